public enum GameModeState
{
	NORMAL,
}
