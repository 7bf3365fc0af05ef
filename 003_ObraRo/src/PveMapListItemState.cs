public enum PveMapListItemState
{
	/// <summary>
	/// Lock is 0, so an unset item state reads as locked.
	/// </summary>
	Lock,
	Clear,
	Open,
}
