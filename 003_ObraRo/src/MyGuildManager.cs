/*
 * Keeps the client-side guild state: the player's own guild, the last guild viewed, the random and
 * searched guild lists, member lists per guild id, and the guild league table with the player's
 * place in it. Callers fill each list through its OnAdd method, usually after a Clear, and then
 * call the matching OnUpdate method, which sorts where needed and redraws the guild window. Join,
 * create, leave and manage events refresh the menu and rebuild the guild mark over the guild house
 * of whichever base the active player's zone shows. Zoom and UpdateGuildMarkBuildingUI then keep
 * that mark's scale and screen position in step with the building.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyGuildManager : MonoBehaviour {
	List<GuildInfo> m_randomGuilds = new List<GuildInfo>();
	List<GuildInfo> m_searchedGuilds = new List<GuildInfo>();
	GuildInfo m_myGuildInfo;
	GuildInfo m_lastSelGuildInfo;
	/// <summary>
	/// Read again from the UI manager each time the mark is placed, so changes to that position
	/// take effect on the next placement.
	/// </summary>
	Vector3 m_guildMarkOffset;
	IsoObject m_guildBuilding;
	UIGuildDraw m_guildMark;
	/// <summary>
	/// Client whose base is on screen, chosen in OnSetGuildMarkBuilding from the zone type; it is
	/// null in any other zone, and then Zoom and UpdateGuildMarkBuildingUI return at once.
	/// </summary>
	private GameClient m_targetClient;
	/// <summary>
	/// Running product of every Zoom factor, starting at 1, used to give a rebuilt mark the current
	/// zoom; e.g. Zoom(2) then Zoom(0.75) leaves 1.5.
	/// </summary>
	float m_Scale = 1;

	/// <summary>
	/// Member lists keyed by guild id; a list is created when the first member of that guild is
	/// added and removed only by ClearGuildMembers.
	/// </summary>
	Dictionary<int, List<GuildMemberInfo>> m_dicGuildMembers = new Dictionary<int, List<GuildMemberInfo>>();

	List<GuildLeagueInfo> m_leagueGuilds = new List<GuildLeagueInfo>();
	int m_myGuildLeagueId;
	/// <summary>
	/// 1-based position of the player's guild in the sorted league list; starts at 1 and keeps its
	/// old value if the guild is not in the list.
	/// </summary>
	int m_myGuildLeagueRank = 1;
	int m_myGuildLeagueRemainedTime;
	LeagueStateEnum m_myGuildLeagueState;
	List<GuildLeagueInfo> m_guildLeagues = new List<GuildLeagueInfo>();
	GuildLeagueInfo m_myLeagueInfo;

	// Use this for initialization
	void Awake () {
	}
	
	static MyGuildManager _instance = null;
	/// <summary>
	/// Lazily fetches this component from the scene object named "MyCommutityManager" and caches
	/// it; returns null while that object is missing, and the setter lets other code replace the
	/// cached instance.
	/// </summary>
	public static MyGuildManager Instance {
		get
		{
			if(null == _instance) {
				GameObject go = GameObject.Find("MyCommutityManager");
				if(null != go) {
					_instance = go.GetComponent<MyGuildManager>();
				}
			}
			return _instance; 
		}
		set { _instance = value; }
	}
	public GuildInfo GetMyGuildInfo()
	{
		return m_myGuildInfo;
	}
	public GuildInfo GetLastSelGuildInfo()
	{
		return m_lastSelGuildInfo;
	}
	public void ClearRandomGuildList()
	{
		m_randomGuilds.Clear();
	}
	public void ClearSearchGuildList()
	{
		m_searchedGuilds.Clear();
	}

	public void ClearGuildMembers(int guildId)
	{
		if (m_dicGuildMembers.ContainsKey(guildId))
		{
			m_dicGuildMembers.Remove(guildId);
		}
	}
	public List<GuildInfo> GetRandomGuildList()
	{
		return m_randomGuilds;
	}
	public List<GuildInfo> GetSearchGuildList()
	{
		return m_searchedGuilds;
	}

	/// <summary>
	/// Returns the stored list itself, or null when no member of that guild has been added.
	/// </summary>
	public List<GuildMemberInfo> GetGuildMemberList(int guildId)
	{
		if (m_dicGuildMembers.ContainsKey(guildId))
		{
			return m_dicGuildMembers[guildId];
		}
		return null;
	}

	/// <summary>
	/// Linear search for the first member whose m_UserNo matches; null when either the guild or the
	/// player is unknown.
	/// </summary>
	public GuildMemberInfo GetGuildMember(int guildId, ulong playerId)
	{
		if (m_dicGuildMembers.ContainsKey(guildId))
		{
			List<GuildMemberInfo> gmi = m_dicGuildMembers[guildId];

			foreach (GuildMemberInfo it in gmi)
			{
				if (playerId == it.m_UserNo)
				{
					return it;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Creates the info object once and afterwards updates it in place, so a reference got from
	/// GetMyGuildInfo stays current.
	/// </summary>
	public void OnUpdateMyGuild(int rank, int id, int honor, GuildJoinMethodEnum joinMethod, GuildJoinConditionEnum joinCond, int limitRankIdx, int markId, int memberCnt, string name, int prevRank, LeagueStateEnum leagueState)
	{
		if(null == m_myGuildInfo)
		{
			m_myGuildInfo = new GuildInfo(rank, id, honor, joinMethod, joinCond, limitRankIdx, markId, memberCnt, name, prevRank, leagueState);
		}
		else 
		{
			m_myGuildInfo.SetInfo(rank, id, honor, joinMethod, joinCond, limitRankIdx, markId, memberCnt, name, prevRank, leagueState);
		}
	}
	public void OnUpdateLastSelGuild(int rank, int id, int honor, GuildJoinMethodEnum joinMethod, GuildJoinConditionEnum joinCond, int limitRankIdx, int markId, int memberCnt, string name, int prevRank, LeagueStateEnum leagueState)
	{
		if(null == m_lastSelGuildInfo)
		{
			m_lastSelGuildInfo = new GuildInfo(rank, id, honor, joinMethod, joinCond, limitRankIdx, markId, memberCnt, name, prevRank, leagueState);
		}
		else {
			m_lastSelGuildInfo.SetInfo(rank, id, honor, joinMethod, joinCond, limitRankIdx, markId, memberCnt, name, prevRank, leagueState);
		}
	
	}
	/// <summary>
	/// The player's own guild refreshes the main guild window and any other guild the guild info
	/// window, each only when that window is open.
	/// </summary>
	public void OnUpdateGuildInfo(int guildId)
	{
		if(guildId == MyGameManager.instance.m_ActivePlayer.m_guildId)
		{
			if(MyUIManager.instance.GuildMainWin.IsActivated())
			{
				MyUIManager.instance.GuildMainWin.UpdateGuildInfo();
			}
		}
		else if(MyUIManager.instance.GuildInfoWin.IsActivated()) 
		{
			MyUIManager.instance.GuildInfoWin.UpdateGuildInfo();
		}
	}
	public void OnAddRandomGuild(int rank, int id, int honor, GuildJoinMethodEnum joinMethod, GuildJoinConditionEnum joinCond, int limitHonor, int markId, int memberCnt, string name, int prevRank, LeagueStateEnum leagueState)
	{
		m_randomGuilds.Add(new GuildInfo(rank, id, honor, joinMethod, joinCond, limitHonor, markId, memberCnt, name, prevRank, leagueState));
	}

	/// <summary>
	/// Called after the random guilds are added; unlike most refreshers here it does not check that
	/// the main window is open.
	/// </summary>
	public void OnUpdateRandomGuildList()
	{
		MyUIManager.instance.GuildMainWin.UpdateRandomList();
	}	

	public void OnAddSearchGuild(int rank, int id, int honor, GuildJoinMethodEnum joinMethod, GuildJoinConditionEnum joinCond, int limitHonor, int markId, int memberCnt, string name, int prevRank, LeagueStateEnum leagueState)
		{
		m_searchedGuilds.Add(new GuildInfo(rank, id, honor, joinMethod, joinCond, limitHonor, markId, memberCnt, name, prevRank, leagueState));
	}

	public void OnUpdateSearchGuildList()
	{
		MyUIManager.instance.GuildMainWin.UpdateSearchList();
	}	

	/// <summary>
	/// Appends without looking for an existing entry, so adding a guild's members again without
	/// ClearGuildMembers first gives duplicates; position and state arrive as ints and are cast to
	/// their enums.
	/// </summary>
	public void OnAddGuildMember(int guildId, int honor, int lv, string name, ulong id, int position, int rank, int recvTroop, int sendTroop, int state)
	{
		List<GuildMemberInfo> gmi = null;

		if (!m_dicGuildMembers.ContainsKey(guildId))
		{
			gmi = new List<GuildMemberInfo>();
			m_dicGuildMembers.Add(guildId, gmi);
		}

		gmi = m_dicGuildMembers[guildId];
		gmi.Add(new GuildMemberInfo(id, lv, name, (ulong)honor, (GuildPositionEnum)position, rank, recvTroop, sendTroop, (GuildMemberStateEnum)state));
	}

	public void OnJoinGuild()
	{
		if(MyUIManager.instance.GuildMainWin.IsActivated())
		{
			MyUIManager.instance.GuildMainWin.OnRecvJoinGuild();
		}
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
		// Rebuilds the mark so the guild house shows the new guild's name and emblem.
		OnSetGuildMarkBuilding();
		MyUIManager.instance.m_SelectManager.UpdateGuildBMenu();
	}
	public void OnCreateGuild()
	{
		if(MyUIManager.instance.GuildMainWin.IsActivated())
		{
			MyUIManager.instance.GuildMainWin.OnRecvCreateGuild();
		}
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
		OnSetGuildMarkBuilding();
		MyUIManager.instance.m_SelectManager.UpdateGuildBMenu();
	}

	public void OnLeaveGuild()
	{
		if(MyUIManager.instance.GuildMainWin.IsActivated())
		{
			MyUIManager.instance.GuildMainWin.UpdateMain(false);
		}
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
		OnSetGuildMarkBuilding();
		// Only the leave path notifies the chat data manager.
		MyUIManager.instance.m_ChatDataManager.OnLeaveGuild();
		MyUIManager.instance.m_SelectManager.UpdateGuildBMenu();
	}
	public void OnKickMember()
	{
		if(MyUIManager.instance.GuildMainWin.IsActivated())
		{
			MyUIManager.instance.GuildMainWin.UpdateMain(false);
		}
	}
	public void OnDelegateAuthority()
	{
		if(MyUIManager.instance.GuildMainWin.IsActivated())
		{
			MyUIManager.instance.GuildMainWin.UpdateMain(false);
		}
	}
	public void OnGrantAuthority()
	{
		if(MyUIManager.instance.GuildMainWin.IsActivated())
		{
			MyUIManager.instance.GuildMainWin.UpdateMain(false);
		}
	}
	public void OnManageGuild(int guildId, GuildJoinMethodEnum joinMethod, GuildJoinConditionEnum joinCond, int limitHonor, int markId)
	{
		// Applies only to the player's own guild, and m_myGuildInfo must already be set.
		if (guildId != m_myGuildInfo.m_id)
		{
			return;
		}
		// Builds a new object that keeps rank, id, honor, member count, name, previous rank and
		// league state and takes the new join rules and mark; references got earlier from
		// GetMyGuildInfo keep the old values.
		m_myGuildInfo = new GuildInfo(m_myGuildInfo.m_rank, m_myGuildInfo.m_id, m_myGuildInfo.m_honor, joinMethod,
									  joinCond, limitHonor, markId, m_myGuildInfo.m_memberCnt, m_myGuildInfo.m_name, 
									  m_myGuildInfo.m_prevRank, m_myGuildInfo.m_leagueState);
		if (MyUIManager.instance.GuildMainWin.IsActivated())
		{
			MyUIManager.instance.GuildMainWin.UpdateGuildInfo();
		}
		OnSetGuildMarkBuilding();
	}
	public void OnSetGuildMarkBuilding() 
	{
		m_guildMark = (UIGuildDraw)MyUIManager.instance.m_GuildBuildingMark.GetComponent<UIGuildDraw>();
		m_targetClient = null;
		// Picks whose base is shown: a friend's client when visiting, the replay's master client
		// in a defense replay, the active player in their own zone.
		if(MyGameManager.instance.m_ActivePlayer.m_Zone is FriendZone)
		{
			FriendZone friendZone = MyGameManager.instance.m_ActivePlayer.m_Zone as FriendZone;
			m_targetClient = friendZone.m_targetClient;
		}
		else if(MyGameManager.instance.m_ActivePlayer.m_Zone is DefenseReplayZone) 
		{
			DefenseReplayZone replayZone = MyGameManager.instance.m_ActivePlayer.m_Zone as DefenseReplayZone;
			m_targetClient = replayZone.mReplayMasterClient;
		}
		else if(MyGameManager.instance.m_ActivePlayer.m_Zone is MyZone) 
		{
			m_targetClient = MyGameManager.instance.m_ActivePlayer;
		}
		// Resets the mark to no guild first, so it stays blank when there is no target client or
		// no guild house.
		m_guildMark.SetGuild(-1, string.Empty);
		if(m_targetClient != null)
		{
			Dictionary<ulong, IsoObject> buildingList = m_targetClient.GetIsoObjectList(ObjectTypeEnum.GUILDHOUSE);
			if(buildingList != null) 
			{
				// Only the first guild house in the dictionary is used; the loop breaks after
				// placing the mark on it.
				foreach(KeyValuePair<ulong, IsoObject> pair in buildingList)
				{
					m_guildMark.SetGuild(m_targetClient.m_guildMarkId, m_targetClient.m_guildName);
					// Sets an absolute scale from m_Scale instead of multiplying, so the mark
					// matches the accumulated zoom however often it is rebuilt.
					Vector3 overlayMarkerScale = new Vector3(1f, 1f, 1f);
					overlayMarkerScale *= m_Scale;
					m_guildMark.transform.localScale = overlayMarkerScale;
					m_guildBuilding = pair.Value;
					UpdateGuildMarkBuildingUI();
					break;
				}
			}
		}
	}
	// 리그
	public int GetMyGuildLeagueId()
	{
		return m_myGuildLeagueId;
	}
	public int GetMyGuildLeagueRemainedTime()
	{
		return m_myGuildLeagueRemainedTime;
	}

	public LeagueStateEnum GetMyGuildLeagueState()
	{
		return m_myGuildLeagueState;
	}
	public int GetMyGuildLeagueRank()
	{
		return m_myGuildLeagueRank;
	}
	public GuildLeagueInfo GetMyGuildLeagueInfo()
	{
		return m_myLeagueInfo;
	}

	public List<GuildLeagueInfo> GetGuildLeagueList()
	{
		return m_guildLeagues;
	}
	public void SetMyGuildLeagueInfo(int guildLeagueId, int guildLeagueRemainedTime, LeagueStateEnum guildLeagueState)
	{
		m_myGuildLeagueId = guildLeagueId;
		m_myGuildLeagueRemainedTime = guildLeagueRemainedTime;
		m_myGuildLeagueState = guildLeagueState;
	}
	public void OnClearAllGuildLeague()
	{
		m_guildLeagues.Clear();
	}
	public void OnAddGuildLeague(int guildId, string guildName, int guildMarkId, int memberCount, int honorPoint, int prevRank, int curRank, int battleCnt, int winRunningCnt, int leagueHonorPoint)
	{
		GuildLeagueInfo gli = new GuildLeagueInfo(guildId, guildName, guildMarkId, memberCount, prevRank, curRank, battleCnt, winRunningCnt, honorPoint, leagueHonorPoint);
		m_guildLeagues.Add(gli);
		// Remembers the entry of the active player's guild so GetMyGuildLeagueInfo returns it
		// without a search.
		if(MyGameManager.instance.m_ActivePlayer.m_guildId == guildId)
		{
			m_myLeagueInfo = gli;
		}
	}

	public void OnUpdateGuildLeagueList()
	{
		// Sorts ascending by m_curRank, then takes the index of the player's guild plus one as its
		// rank; e.g. at index 2 after sorting, the rank becomes 3.
		m_guildLeagues.Sort(sortGuildLeagueList);
		int count = m_guildLeagues.Count;
		int myGuildId = MyGameManager.instance.m_ActivePlayer.m_guildId;
		for(int i = 0 ; i < count ;i++)
		{
			if(myGuildId == m_guildLeagues[i].m_guildId)
			{
				m_myGuildLeagueRank = i + 1;
				break;
			}
		}
		if(MyUIManager.instance.GuildMainWin.IsActivated())
		{
			MyUIManager.instance.GuildMainWin.UpdateGuildLeague();
		}
	}
	
	public void OnChangeMyGuildState(int guildId)
	{
		if(m_myGuildInfo != null) 
		{
			// A guild id of 0 means no guild, so the stored own-guild info is dropped.
			if(guildId == 0)
			{
				m_myGuildInfo = null;
			}
		}
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
		if(MyUIManager.instance.GuildMainWin.IsActivated())
		{
			MyUIManager.instance.GuildMainWin.UpdateMain(false);
		}
		OnSetGuildMarkBuilding();
	}

	/// <summary>
	/// Ascending comparer on m_curRank: rank 1 sorts before rank 3, and equal ranks compare as 0.
	/// </summary>
	int sortGuildLeagueList(GuildLeagueInfo g1, GuildLeagueInfo g2)
	{
		if (g1.m_curRank > g2.m_curRank)
		{
			return 1;
		}
		else if (g1.m_curRank < g2.m_curRank)
		{
			return -1;
		}
		return 0;
	}

	public void Zoom( float scale )
	{
		// The factor is stored before the checks below, so even when the mark cannot be moved now,
		// the next rebuild applies it.
		m_Scale *= scale;
		
		if (m_targetClient == null)
		{
			return;
		}
		if (m_targetClient.m_guildId == 0)
		{
			return;
		}
		if (null == m_guildBuilding)
		{
			return;
		}
		if (null == m_guildMark)
		{
			return;
		}
		m_guildMarkOffset = MyUIManager.instance.m_GuildBuildingMarkPos;
		Vector3 overlayMarkerScale = m_guildMark.transform.localScale;
		// Scales the mark by this step only; m_Scale already holds the running total used on
		// rebuilds.
		overlayMarkerScale *= scale;
		m_guildMark.transform.localScale = overlayMarkerScale;
		// Places the mark at the building's world position plus the UI offset, converted to NGUI
		// coordinates by MyUtil.
		Vector3 pos = m_guildBuilding.m_AIO.transform.position;
		pos += m_guildMarkOffset;
		m_guildMark.transform.position = MyUtil.ConvertJuicePositionToNGUIPosition(pos);
	}

	public void UpdateGuildMarkBuildingUI()
	{
		if (m_targetClient == null)
		{
			return;
		}
		// With no guild the mark is not moved; instead the guild house's AI, if it is an
		// AIGuildHouse, is told that the guild was left.
		if(m_targetClient.m_guildId == 0 ) 
		{
			if(m_guildBuilding != null)
			{
				AIGuildHouse aiGuildHouse = m_guildBuilding.m_AIO as AIGuildHouse;
				if(aiGuildHouse)
				{
					aiGuildHouse.OnLeaveGuild();
				}
			}
			return;
		}
		if (null == m_guildBuilding)
		{
			return;
		}
		if (null == m_guildMark)
		{
			return;
		}
		m_guildMarkOffset = MyUIManager.instance.m_GuildBuildingMarkPos;
		Vector3 pos = m_guildBuilding.m_AIO.transform.position;
		pos += m_guildMarkOffset;
		m_guildMark.transform.position = MyUtil.ConvertJuicePositionToNGUIPosition(pos);
	}
}
