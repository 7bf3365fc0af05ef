public enum ZoneState
{
	/// <summary>
	/// Normal is 0 and the default; later states number up in order.
	/// </summary>
	Normal,
	ZONE_READY,
	ZONESTATE_NOWWAR,
	REALDATA,
	BATTLE,
	LOGIN,
}
