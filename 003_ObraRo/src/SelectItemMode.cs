public enum SelectItemMode
{
	/// <summary>
	/// Only member, value 0, so the default mode is NONE.
	/// </summary>
	NONE,
}
