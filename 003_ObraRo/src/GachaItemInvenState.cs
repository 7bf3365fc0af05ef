public enum GachaItemInvenState
{
	/// <summary>
	/// Only member, value 0, so the default state is NONE.
	/// </summary>
	NONE,
}
