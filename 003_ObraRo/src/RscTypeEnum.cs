/// <summary>
/// Resource kinds. The first three (0 to 2) are in the mines' and silos' order (ObjectTypeEnum
/// RSC_MINE_* 1100 + n, RSC_SILO_* 1200 + n; AIHelper.TargetRsrcType), and these numbers go on the
/// wire (a sale credits 0 and 2 into the silos). GOLD and RSC_ELIXIR are other spellings of RSC_GOLD.
/// </summary>
public enum RscTypeEnum
{
	RSC_NONE = -1,
	RSC_GOLD = 0,
	RSC_FOOD = 1,
	RSC_LUMBER = 2,
	RSC_CASH = 3,
	RSC_NORMAL_MEDAL = 4,
	RSC_GOLD_MEDAL = 5,
	RSC_REAL_MONEY = 6,
	GOLD = RSC_GOLD,
	RSC_ELIXIR = RSC_GOLD,
}
