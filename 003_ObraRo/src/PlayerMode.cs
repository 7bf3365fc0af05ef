public enum PlayerMode
{
	/// <summary>
	/// Values follow declaration order from 0; default mode is Normal.
	/// </summary>
	Normal,
	Friend,
	Attack,
	Attack_Wait,
}
