public enum ProperActionAI
{
	NONE,
	POPCORN,
	ARMEDPOPCORN,
	CHIKERER,
	ODINIE,
	BOMBERPIPIN,
	ALISON,
	BARONPISOS,
	SIR_ARTOO,
	KASA,
	EMPRESS_KEITH,
	HealTarget,
	COOK,
	AttackTarget,
	MoveToExit,
	DeffendHero,
	HELPER,
	// The same record values under the names other callers test: healers heal, fighters attack.
	HEAL = HealTarget,
	HEALER = HealTarget,
	Attack = AttackTarget,
}
