public enum PARENTZONETYPE
{
	/// <summary>
	/// KENIA is 0 and the default; AIR follows as 1.
	/// </summary>
	KENIA,
	AIR,
}
