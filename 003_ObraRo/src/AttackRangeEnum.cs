/// <summary>
/// Only member, value 0; an unassigned range field reads as ZERO.
/// </summary>
public enum AttackRangeEnum
{
	ZERO,
}
