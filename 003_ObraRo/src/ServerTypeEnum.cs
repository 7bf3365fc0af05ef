public enum ServerTypeEnum
{
	/// <summary>
	/// LOBBY is 0, the default server type; GAME is 1.
	/// </summary>
	LOBBY,
	GAME,
}
