/*
 * Holds the ranking tables shown in the rank window: league ranks of players, guild ranks, player
 * ranks, the player's own guild and player entries, and two remaining-time values. LeagueRankInfo
 * and PlayerRankInfo are plain records, while guild entries reuse GuildInfo. Each table is filled
 * by its OnClear and OnAdd methods and then shown by its OnUpdate method, which redraws the rank
 * window only when it is open. Only the guild table is sorted, ascending by rank; the league and
 * player tables keep the order they were added in.
 */
using UnityEngine;
using System.Collections.Generic;

public class LeagueRankInfo
{
	public int m_curRank;
	public int m_guildId;
	public int m_guildMarkId;
	public string m_guildName;
	public int m_honorPoint;
	public ulong m_playerId;
	public int m_playerLv;
	public string m_playerName;
	public int m_prevRank;

	public LeagueRankInfo(int curRank, int guildId, int guildMarkId, string guildName, int honorPoint, ulong playerId, int playerLv, string playerName, int prevRank)
	{
		m_curRank = curRank;
		m_guildId = guildId;
		m_guildMarkId = guildMarkId;
		m_guildName = guildName;
		m_honorPoint = honorPoint;
		m_playerId = playerId;
		m_playerLv = playerLv;
		m_playerName = playerName;
		m_prevRank = prevRank;
	}
}

/// <summary>
/// Same fields as LeagueRankInfo, but its constructor takes the current and previous rank last.
/// </summary>
public class PlayerRankInfo
{
	public int m_guildId;
	public int m_guildMarkId;
	public string m_guildName;
	public int m_honorPoint;
	public ulong m_playerId;
	public int m_playerLv;
	public string m_playerName;
	public int m_curRank;
	public int m_prevRank;

	public PlayerRankInfo(int guildId, int guildMark, string guildName, int honor, ulong playerId, int playerLv, string playerName, int curRanking, int prevRanking)

	{
		m_guildId = guildId;
		m_guildMarkId = guildMark;
		m_guildName = guildName;
		m_honorPoint = honor;
		m_playerId = playerId;
		m_playerLv = playerLv;
		m_playerName = playerName;
		m_curRank = curRanking;
		m_prevRank = prevRanking;
	}
}

public class MyRankManager : MonoBehaviour {

	List<LeagueRankInfo> m_leagueRanks = new List<LeagueRankInfo>();
	List<GuildInfo> m_guildRanks = new List<GuildInfo>();
	List<PlayerRankInfo> m_playerRanks = new List<PlayerRankInfo>();

	/// <summary>
	/// Remaining times are stored as given and returned unchanged; nothing here counts them down.
	/// </summary>
	int m_leagueFinishRemainTime;
	int m_GuildRankRemainTime;
	/// <summary>
	/// Own entries are held apart from the lists and are null after their OnClear method until set
	/// again.
	/// </summary>
	GuildInfo m_myGuildRank;
	PlayerRankInfo m_myPlayerRank;

	static MyRankManager _instance = null;
	/// <summary>
	/// Same lookup as the other community managers: the component on the "MyCommutityManager"
	/// object, cached after the first find.
	/// </summary>
	public static MyRankManager Instance {
		get
		{
			if(null == _instance) {
				GameObject go = GameObject.Find("MyCommutityManager");
				if(null != go) {
					_instance = go.GetComponent<MyRankManager>();
				}
			}
			return _instance; 
		}
		set { _instance = value; }
	}

	public List<LeagueRankInfo> GetLeagueRankList()
	{
		return m_leagueRanks;
	}
	public GuildInfo GetMyGuildRankInfo()
	{
		return m_myGuildRank;
	}
	public List<GuildInfo> GetGuildRankList()
	{
		return m_guildRanks;
	}

	public PlayerRankInfo GetMyPleyrerRankInfo()
	{
		return m_myPlayerRank;
	}

	public List<PlayerRankInfo> GetPlayerRankList()
	{
		return m_playerRanks;
	}

	/// <summary>
	/// Linear search returning the first league entry with that player id, or null if there is
	/// none.
	/// </summary>
	public LeagueRankInfo GetLeagueRank(ulong playerId)
	{
		foreach (LeagueRankInfo lri in m_leagueRanks)
		{
			if (playerId == lri.m_playerId)
			{
				return lri;
			}
		}
		return null;
	}
	/// <summary>
	/// Same first-match search over the player ranks.
	/// </summary>
	public PlayerRankInfo GetPlayerRank(ulong playerId)
	{
		foreach (PlayerRankInfo pri in m_playerRanks)
		{
			if (playerId == pri.m_playerId)
			{
				return pri;
			}
		}
		return null;
	}
	public int GetLeagueFinishRemainTime()
	{
		return m_leagueFinishRemainTime;
	}
	public int GetGuildRankRemainTime()
	{
		return m_GuildRankRemainTime;
	}
	public void OnSetLeagueFinishRemainTime(int remainTime)
	{
		m_leagueFinishRemainTime = remainTime;
	}

	public void OnSetGuildRankReaminTime(int remainTime)
	{
		m_GuildRankRemainTime = remainTime;
	}

	public void OnClearLeagueRankList()
	{
		m_leagueRanks.Clear();
	}
	/// <summary>
	/// Appends in arrival order; the league list is never sorted here, so it is shown as added.
	/// </summary>
	public void OnAddLeagueRank(int curRank,
                               int guildId,
                               int guildMarkId,
                               string guildName,
                               int honorPoint,
                               ulong playerId,
                               int playerLv,
                               string playerName,
                               int prevRank)
	{
		m_leagueRanks.Add(new LeagueRankInfo(curRank, guildId, guildMarkId, guildName, honorPoint, playerId, playerLv, playerName, prevRank));
	}

	public void OnUpdateLeagueList()
	{
		if(MyUIManager.instance.RankMainWin.IsActivated())
		{
			MyUIManager.instance.RankMainWin.UpdateLeagueRankList();
		}

	}

	public void OnClearMyGuildRankInfo()
	{
		m_myGuildRank = null;
	}
		
		
	public void OnSetMyGuildRankInfo(int rank,
                                   int id,
                                   int honor,
                                   GuildJoinMethodEnum joinMethod,
                                   GuildJoinConditionEnum joinCond,
                                   int limitHonor,
                                   int markId,
                                   int memberCnt,
                                   string name,
                                   int prevRank,
	                             LeagueStateEnum leagueState)
	{
		// Replaces the own guild entry with a new object on each call, so earlier references keep
		// the old values.
		m_myGuildRank = new GuildInfo(rank, id, honor, joinMethod, joinCond, limitHonor, markId, memberCnt, name, prevRank, leagueState);
	}
	public void OnClearGuildRankList()
	{
		m_guildRanks.Clear();
	}
	
	public void OnAddGuildRank(int rank,
                              int id,
                              int honor,
                              GuildJoinMethodEnum joinMethod,
                              GuildJoinConditionEnum joinCond,
                              int limitHonor,
                              int markId,
                              int memberCnt,
                              string name,
                              int prevRank,
	                         LeagueStateEnum leagueState)
	{
		m_guildRanks.Add(new GuildInfo(rank, id, honor, joinMethod, joinCond, limitHonor, markId, memberCnt, name, prevRank, leagueState));
	}

	public void OnUpdateGuildRankList()
	{
		// Sorts before redrawing so the lowest rank number comes first.
		m_guildRanks.Sort(sortGuildRankList);
		if(MyUIManager.instance.RankMainWin.IsActivated())
		{
			MyUIManager.instance.RankMainWin.UpdateGuildRankList();
		}
	}

	/// <summary>
	/// Ascending comparer on m_rank; e.g. ranks 4 and 2 return 1, putting 2 first, while equal
	/// ranks return 0 and List.Sort may leave them in any order.
	/// </summary>
	int sortGuildRankList(GuildInfo g1, GuildInfo g2)
	{
		if (g1.m_rank > g2.m_rank)
		{
			return 1;
		}
		else if (g1.m_rank < g2.m_rank)
		{
			return -1;
		}
		return 0;
	}

	public void OnClearMyPleyrerRankInfo()
	{
		m_myPlayerRank = null;
	}
	
	public void OnSetMyPlayerRankInfo(int guildId,
                                     int guildMark,
                                     string guildName,
                                     int honor,
                                     ulong playerId,
                                     int playerLv,
                                     string playerName,
                                     int curRanking,
                                     int prevRanking)
	{
		m_myPlayerRank = new PlayerRankInfo(guildId, guildMark, guildName, honor, playerId, playerLv, playerName, curRanking, prevRanking);
	}
	public void OnClearPlayerRankList()
	{
		m_playerRanks.Clear();
	}
	
	/// <summary>
	/// Player ranks are not sorted; their m_curRank values are kept as received.
	/// </summary>
	public void OnAddPlayerRank(int guildId,
                               int guildMark,
                               string guildName,
                               int honor,
                               ulong playerId,
                               int playerLv,
                               string playerName,
                               int curRanking,
                               int prevRanking)
	{
		m_playerRanks.Add(new PlayerRankInfo(guildId, guildMark, guildName, honor, playerId, playerLv, playerName, curRanking, prevRanking));
	}

	public void OnUpdatePlayerRankList()
	{
		if(MyUIManager.instance.RankMainWin.IsActivated())
		{
			MyUIManager.instance.RankMainWin.UpdatePlayerRankList();
		}
	}

}
