/// <summary>
/// Plain record of a league: an id, a level, a rank range from m_MinRank to m_MaxRank, and a reward
/// value.
/// </summary>
public class League
{
	public int m_LeagueId;
	public int m_Level;
	public int m_MinRank;
	public int m_MaxRank;
	public int m_Reward;
}
