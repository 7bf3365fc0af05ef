public enum GameModeState
{
	NORMAL,
	// Fighting in another village: the units the player deploys are his own, not the server's.
	ATTACK,
}
