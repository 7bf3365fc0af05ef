public enum IsoObjectState
{
	/// <summary>
	/// Upgrade is 0 and the default; rebuild is 1 by order.
	/// </summary>
	BUILDING_UPGRADE,
	BUILDING_REBUILD,
}
