/// <summary>
/// Resource kinds. The first three (0 to 2) are the ones the HUD shows (HudManager.SetAllRsc).
/// GOLD and RSC_ELIXIR are other spellings of RSC_GOLD.
/// </summary>
public enum RscTypeEnum
{
	RSC_NONE = -1,
	RSC_GOLD = 0,
	RSC_LUMBER = 1,
	RSC_CASH = 2,
	RSC_FOOD = 3,
	RSC_NORMAL_MEDAL = 4,
	RSC_GOLD_MEDAL = 5,
	RSC_REAL_MONEY = 6,
	GOLD = RSC_GOLD,
	RSC_ELIXIR = RSC_GOLD,
}
