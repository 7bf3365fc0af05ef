public enum PreferEnum
{
	/// <summary>
	/// NONE is 0 and the default; reordering members renumbers them.
	/// </summary>
	NONE,
	GROUND,
	AIR,
	MILITARY,
}
