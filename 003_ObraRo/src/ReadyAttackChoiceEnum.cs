public enum ReadyAttackChoiceEnum
{
	/// <summary>
	/// Only member, value 0; an unset choice reads as TROOP.
	/// </summary>
	TROOP,
}
