/*
 * Plain data records for guild screens: a guild summary, one guild member and one guild's league
 * standing. Values are copied in through the constructors. GuildInfo alone adds logic: it replaces
 * the rank limit whenever the join condition is NONE, and it offers a field-by-field check against
 * another GuildInfo. The read-only properties on the member and league records re-expose stored
 * fields under other names, or, for the league place, shifted by one.
 */
using UnityEngine;

/// <summary>
/// Summary of one guild; SetInfo refreshes it in place.
/// </summary>
public class GuildInfo
{
	public int 					m_rank 		= 0;
	public int 					m_id 		= 0;
	public int 					m_honor	 	= 0;
	public GuildJoinMethodEnum 	m_joinMethod 	= GuildJoinMethodEnum.AUTO_JOIN;
	public GuildJoinConditionEnum m_joinCond 	= GuildJoinConditionEnum.NONE;
	public int 					m_limitRankIdx 	= 0;
	public int 					m_markId 	= 0;
	public int 					m_memberCnt 	= 0;
	public string 				m_name 	= "";
	public int 					m_prevRank 	= 0;
	public LeagueStateEnum 		m_leagueState 	= LeagueStateEnum.NONE;

	public GuildInfo (int rank, int id, int honor, GuildJoinMethodEnum joinMethod, GuildJoinConditionEnum joinCond, 
	                  int limitRankIdx, int markId, int memberCnt, string name, int prevRank, LeagueStateEnum leagueState) {

		// Both construction and later refreshes go through the same setter, so the join-condition
		// rule for m_limitRankIdx applies in both cases.
		SetInfo(rank, id, honor, joinMethod, joinCond, limitRankIdx, markId, memberCnt, name, prevRank, leagueState);
	}

	public void SetInfo(int rank, int id, int honor, GuildJoinMethodEnum joinMethod, GuildJoinConditionEnum joinCond, 
	                                int limitRankIdx, int markId, int memberCnt, string name, int prevRank, LeagueStateEnum leagueState) {

		m_rank 		= rank;
		m_id		= id;
		m_honor		= honor;
		m_joinMethod	= joinMethod;
		m_joinCond		= joinCond;
		// With no join condition, the given limit is ignored and replaced by the rank index the
		// rank table gives for 0 points.
		m_limitRankIdx	= (GuildJoinConditionEnum.NONE == joinCond) ? 
			MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(0) : limitRankIdx;
		m_markId	= markId;
		m_memberCnt	= memberCnt;
		m_name		= name;
		m_prevRank	= prevRank;
		m_leagueState	= leagueState;
	}

	/// <summary>
	/// Writes nothing: returns true only when rank, id, honor, join method, join condition, mark
	/// id, name and previous rank all match info. Rank limit, member count and league state are not
	/// compared, so a change in only those still returns true. Names are compared by value.
	/// </summary>
	public bool SetDataGuildInfoAll (GuildInfo info) {

		if (m_rank != info.m_rank) { return false; }
		if (m_id != info.m_id) { return false; }
		if (m_honor != info.m_honor) {return false; }
		if (m_joinMethod != info.m_joinMethod) { return false; }
		if (m_joinCond != info.m_joinCond) { return false; }
		if (m_markId != info.m_markId) { return false; }
		if (m_name != info.m_name) { return false; }
		if (m_prevRank != info.m_prevRank) { return false; }
		
		return true;
	}
}

/// <summary>
/// One guild member's data, filled once by the constructor.
/// </summary>
public class GuildMemberInfo {

	public ulong						m_UserNo			= 0;
	public int						m_UserLevel			= 0;
	public string 					m_UserName 			= "";
	public ulong 					m_UserScore 		= 0;
	public GuildPositionEnum		m_GuildPosition		= GuildPositionEnum.NONE;
	public int 						m_ContributionPoint = 0;
	public int						m_SupportUnitIndex	= 0;
	public int 						m_WriteIndex 		= 0;
	public GuildMemberStateEnum 	m_MemberState 		= GuildMemberStateEnum.NONE;

	public GuildMemberInfo (ulong userNo, int userLevel, string userName, ulong userScore, 
	                        GuildPositionEnum position, int contributionPoint, int supportUnitIndex, 
	                        int writeIndex, GuildMemberStateEnum memberState) {
	
		m_UserNo			= userNo;
		m_UserLevel			= userLevel;
		m_UserName			= userName;
		m_UserScore			= userScore;
		m_GuildPosition		= position;
		m_ContributionPoint	= contributionPoint;
		m_SupportUnitIndex	= supportUnitIndex;
		m_WriteIndex		= writeIndex;
		m_MemberState		= memberState;
	}

	// Names the member list uses for the values above.
	public ulong honorPoint { get { return m_UserScore; } }
	public int castleCnt { get { return m_ContributionPoint; } }
	public int killCntOnDay { get { return m_SupportUnitIndex; } }
	public int totalDayCnt { get { return m_WriteIndex; } }
}

/// <summary>
/// One guild's league standing; its fields are set only by the constructor.
/// </summary>
public class GuildLeagueInfo {
	public int			m_guildId			= 0;
	public string		m_guildName		= "";
	public int			m_guildMarkId		= 0;
	public int			m_memberCount	= 0;
	public int			m_prevRank		= 0;
	public int			m_curRank				= 0;
	public int			m_battleCnt				= 0;
	public int			m_winRunningCnt		= 0;
	public int			m_honorPoint			= 0;
	public int			m_leagueHonorPoint	= 0;
	
	/// <summary>
	/// Copies every value as given, with no checks.
	/// </summary>
	public GuildLeagueInfo (int guildId, string guildName, int guildMarkId, int memberCount, 
	                        int prevRank, int curRank, int battleCnt, int winRunningCnt, int honorPoint, int leagueHonorPoint) {
		
		m_guildId			= guildId;
		m_guildName		= guildName;
		m_guildMarkId		= guildMarkId;
		m_memberCount	= memberCount;
		m_prevRank		= prevRank;
		m_curRank				= curRank;
		m_battleCnt				= battleCnt;
		m_winRunningCnt		= winRunningCnt;
		m_honorPoint			= honorPoint;
		m_leagueHonorPoint	= leagueHonorPoint;
	}

	// Zero-based place in the league (m_curRank counts from 1).
	public int leaguePos { get { return m_curRank - 1; } }
	// Points won in the league.
	public int m_Score { get { return m_leagueHonorPoint; } }
}
