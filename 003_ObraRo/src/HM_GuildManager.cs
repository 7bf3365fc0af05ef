using UnityEngine;

public class GuildInfo
{
	public int 					m_GuildId 		= 0;
	public int 					m_GMUserNo 		= 0;
	public int 					m_GuildMark	 	= 0;
	public GuildJoinMethodEnum 	m_AcceptType 	= GuildJoinMethodEnum.AUTO_JOIN;
	public GuildJoinConditionEnum m_JoinCond 	= GuildJoinConditionEnum.NONE;
	public int 					m_JoinScoreIdx 	= 0;
	public int 					m_GuildScore 	= 0;
	public int 					m_MemberCount 	= 0;
	public string 				m_GuildName 	= "";
	public int 					m_WriteIndex 	= 0;
	public LeagueStateEnum 		m_LeagueState 	= LeagueStateEnum.NONE;

	public GuildInfo (int guildId, int gmUserNo, int guildMark, GuildJoinMethodEnum acceptType, GuildJoinConditionEnum joinCond, 
	                  int joinScoreIdx, int guildScore, int memberCount, string guildName, int writeIndex, LeagueStateEnum leagueState) {

		// Both construction and later refreshes go through the same setter, so the join-condition
		// rule for m_JoinScoreIdx applies in both cases.
		SetDataGuildInfoAll(guildId, gmUserNo, guildMark, acceptType, joinCond, joinScoreIdx, guildScore, memberCount, guildName, writeIndex, leagueState);
	}

	public void SetDataGuildInfoAll(int guildId, int gmUserNo, int guildMark, GuildJoinMethodEnum acceptType, GuildJoinConditionEnum joinCond, 
	                                int joinScoreIdx, int guildScore, int memberCount, string guildName, int writeIndex, LeagueStateEnum leagueState) {

		m_GuildId 		= guildId;
		m_GMUserNo		= gmUserNo;
		m_GuildMark		= guildMark;
		m_AcceptType	= acceptType;
		m_JoinCond		= joinCond;
		// With no join condition, the index is always replaced by the rank index for a score of 0,
		// whatever the caller passed.
		m_JoinScoreIdx	= (GuildJoinConditionEnum.NONE == joinCond) ? 
			MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(0) : joinScoreIdx;
		m_GuildScore	= guildScore;
		m_MemberCount	= memberCount;
		m_GuildName		= guildName;
		m_WriteIndex	= writeIndex;
		m_LeagueState	= leagueState;
	}

	/// <summary>
	/// Despite the name, this only compares and assigns nothing. It returns true when the listed
	/// fields match. Member count, join score index and league state are not compared, so a change
	/// in only those fields still reports equal.
	/// </summary>
	public bool SetDataGuildInfoAll (GuildInfo info) {

		if (m_GuildId != info.m_GuildId) { return false; }
		if (m_GMUserNo != info.m_GMUserNo) { return false; }
		if (m_GuildMark != info.m_GuildMark) {return false; }
		if (m_AcceptType != info.m_AcceptType) { return false; }
		if (m_JoinCond != info.m_JoinCond) { return false; }
		if (m_GuildScore != info.m_GuildScore) { return false; }
		if (m_GuildName != info.m_GuildName) { return false; }
		if (m_WriteIndex != info.m_WriteIndex) { return false; }
		
		return true;
	}
}

public class GuildMemberInfo {

	public int						m_UserNo			= 0;
	public int						m_UserLevel			= 0;
	public string 					m_UserName 			= "";
	/// <summary>
	/// The score is unsigned 64-bit, unlike the int guild score, so it cannot be negative.
	/// </summary>
	public ulong 					m_UserScore 		= 0;
	public GuildPositionEnum		m_GuildPosition		= GuildPositionEnum.NONE;
	public int 						m_ContributionPoint = 0;
	public int						m_SupportUnitIndex	= 0;
	public int 						m_WriteIndex 		= 0;
	public GuildMemberStateEnum 	m_MemberState 		= GuildMemberStateEnum.NONE;

	public GuildMemberInfo (int userNo, int userLevel, string userName, ulong userScore, 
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
}

public class GuildLeagueInfo {
	public int			m_LeagueStageId			= 0;
	public string		m_FindBotInfoList		= "";
	public int			m_ResetLimitScore		= 0;
	public int			m_ResetSelectDiaCount	= 0;
	public int			m_ResetFreeCount		= 0;
	public int			m_BoostCost				= 0;
	public int			m_BoostTime				= 0;
	public int			m_BsSearchTimeOut		= 0;
	public int			m_FindBossCount			= 0;
	public int			m_findBossResetDiaCount	= 0;
	
	public GuildLeagueInfo (int leagueStageId, string findBotInfoList, int resetLimitScore, int resetSelectDiaCount, 
	                        int resetFreeCount, int boostCost, int boostTime, int bsSearchTimeOut, int findBossCount, int findBossResetDiaCount) {
		
		m_LeagueStageId			= leagueStageId;
		m_FindBotInfoList		= findBotInfoList;
		m_ResetLimitScore		= resetLimitScore;
		m_ResetSelectDiaCount	= resetSelectDiaCount;
		m_ResetFreeCount		= resetFreeCount;
		m_BoostCost				= boostCost;
		m_BoostTime				= boostTime;
		m_BsSearchTimeOut		= bsSearchTimeOut;
		m_FindBossCount			= findBossCount;
		m_findBossResetDiaCount	= findBossResetDiaCount;
	}
}
