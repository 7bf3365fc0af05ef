public enum PlayerKind
{
	/// <summary>
	/// Only member, value 0, so an unset kind reads as Friend.
	/// </summary>
	Friend,
}
