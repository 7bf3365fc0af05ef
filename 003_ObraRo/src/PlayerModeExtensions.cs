/// <summary>
/// What the player does in the zone beyond PlayerMode: a replay is a zone of its own (ReplayZone),
/// and the defender watches an attack on his village live (Attack_Wait). Neither records commands.
/// </summary>
public static class PlayerModeExtensions
{
	public static bool IsReplaying(this PlayerMode mode)
	{
		GameClient gc = MyGameManager.instance.m_ActivePlayer;
		return gc != null && gc.IsReplayMode();
	}

	public static bool isBattleObserverMode(this PlayerMode mode)
	{
		return mode == PlayerMode.Attack_Wait || mode.IsReplaying();
	}
}
