public enum TNTargetType
{
	/// <summary>
	/// UI is 0, the default target; the others number up in order.
	/// </summary>
	UI,
	BUILDING,
	TARGETED_BUILDING,
}
