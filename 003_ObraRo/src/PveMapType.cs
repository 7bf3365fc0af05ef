public enum PveMapType
{
	/// <summary>
	/// Values follow order from 0; NORMAL is the default map type.
	/// </summary>
	NORMAL,
	BOSS,
	BossMap,
}
