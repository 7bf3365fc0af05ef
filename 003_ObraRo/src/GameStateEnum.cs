public enum GameStateEnum
{
	/// <summary>
	/// Only member, value 0; default(GameStateEnum) gives DEFENSE_GAME_LOGIC.
	/// </summary>
	DEFENSE_GAME_LOGIC,
}
