public enum CurrentBattleStageType
{
	/// <summary>
	/// Only member, value 0; an unset stage field holds CBST_VILLAGE.
	/// </summary>
	CBST_VILLAGE,
}
