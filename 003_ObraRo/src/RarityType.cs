public enum RarityType
{
	/// <summary>
	/// NORMAL is 0 and the default; later rarities number up in order.
	/// </summary>
	NORMAL,
	RARE,
	UNIQUE,
}
