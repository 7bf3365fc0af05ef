/// <summary>
/// Only member, value 0, so an unset field gives FORSLOT_UNIT.
/// </summary>
public enum BuildingForSlotEnum
{
	FORSLOT_UNIT,
}
