public class DefenseReplayZone:ReplayZone
{
public DefenseReplayZone(GameClient player,CopiedPlayer copiedPlayer):base(player,copiedPlayer)
{
// Runs after the base constructor, so this zone type replaces whatever type the base assigned.
m_ZoneType=ZoneType.ZONE_DBREPLAY;
}
// The player whose base the replay shows.
public GameClient mReplayMasterClient { get { return MyBF(); } }
}
