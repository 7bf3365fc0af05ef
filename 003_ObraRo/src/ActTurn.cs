/// <summary>
/// Only member, value 0, so default(ActTurn) gives CU_FIGHT.
/// </summary>
public enum ActTurn
{
	CU_FIGHT,
}
