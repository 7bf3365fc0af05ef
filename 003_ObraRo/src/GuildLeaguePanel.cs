/*
 * Shows the player's guild league status and the league ranking list. UpdateInfo caches components
 * once, raises the list panel's depth one above its parent, refreshes the status block and then
 * rebuilds the list. The status block hides every indicator first. It shows the position and
 * remaining time only while the state is PROCEED and the own league record exists. The list is
 * rebuilt from MyGuildManager's league list as clones of a hidden template.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;

public class GuildLeaguePanel : MonoBehaviour
{
	public GameObject m_LeagueListGO; 				// 리그 스크롤뷰
	public GameObject m_LeagueListGridGO; 			// 리그 그리드
	public GameObject m_LeagueListItemGO; 			// 리그 아이템
	public GameObject m_LeagueChallengeLblGO; 		// 리그 연회 도전중 라벨
	public GameObject m_LeagueChallengeIngGO; 		// 리그 연회 순위
	public GameObject m_LeagueReaminTimeGO; 		// 리그 연회 시간제 라벨
	public GameObject m_LeagueWinCtnLblGO; 			// 리그 승리 연속 라벨
	public GameObject m_LeagueWinGO; 				// 리그 승리 타이틀
	public GameObject m_LeagueReadyGO; 				// 리그 대기 등록 완료
	public GameObject m_LeagueStateGO;				// 연회 진영 나타내줌 
	UIScrollView m_leagueListScrollView;
	UIGrid m_leagueListGrid;
	UILabel m_leagueChallengeLbl;
	UILabel m_leagueRemainLbl;
	UILabel m_leagueWinLbl;
	UIGuildLeagueStateDraw m_leagueLeagueState;
	private List<GameObject> m_LeagueListItems = new List<GameObject>();
	private bool m_bInit = false;
	
	void Awake()
	{
		Init();
	}
	
	void Init()
	{
		if(!m_bInit)
		{
			m_leagueListScrollView = m_LeagueListGO.GetComponent<UIScrollView>();
			m_leagueListGrid = m_LeagueListGridGO.GetComponent<UIGrid>();
			m_leagueChallengeLbl = m_LeagueChallengeLblGO.GetComponent<UILabel>();
			m_leagueRemainLbl = m_LeagueReaminTimeGO.GetComponent<UILabel>();
			m_leagueWinLbl = m_LeagueWinCtnLblGO.GetComponent<UILabel>();
			m_leagueLeagueState = m_LeagueStateGO.GetComponent<UIGuildLeagueStateDraw>();
			NGUITools.SetActive(m_LeagueListItemGO, false);
			m_bInit = true;
		}
	}
	
	public void UpdateInfo()
	{
		Init();
		UIPanel myPanel = m_LeagueListGO.GetComponent<UIPanel>();
		UIPanel parentPanel = this.transform.parent.gameObject.GetComponent<UIPanel>();
		myPanel.depth = parentPanel.depth + 1;
		
		UpdateGuildLeagueInfo();
		UpdateGuildLeagueList();
	}

	public void UpdateGuildLeagueInfo()
	{
		// The state drawer is driven by the player's own GuildID.
		m_leagueLeagueState.UpdateInfo(MyGameManager.instance.m_ActivePlayer.GuildID);
		GuildLeagueInfo myGuildInfo = MyGuildManager.Instance.GetMyGuildLeagueInfo();
		int leagueId = MyGuildManager.Instance.GetMyGuildLeagueId();
		int remainedTime = MyGuildManager.Instance.GetMyGuildLeagueRemainedTime();
		LeagueStateEnum state = MyGuildManager.Instance.GetMyGuildLeagueState();
		NGUITools.SetActive(m_LeagueChallengeLblGO, false);
		NGUITools.SetActive(m_LeagueChallengeIngGO, false);
		NGUITools.SetActive(m_LeagueReaminTimeGO, false);
		NGUITools.SetActive(m_LeagueWinCtnLblGO, false);
		NGUITools.SetActive(m_LeagueWinGO, false);
		NGUITools.SetActive(m_LeagueReadyGO, false);
		if(state == LeagueStateEnum.PROCEED)
		{
			// Without the own league record, every indicator stays hidden.
			if(myGuildInfo == null) return;
			NGUITools.SetActive(m_LeagueChallengeLblGO, true);
			NGUITools.SetActive(m_LeagueChallengeIngGO, true);
			// leaguePos starts at zero, so position 0 is shown as 1.
			m_leagueChallengeLbl.text = (myGuildInfo.leaguePos+1).ToString();
			int sec = remainedTime; // s
			// Seconds become whole minutes by integer division: 150 s passes 2, and 59 s passes 0
			// while still showing the label, because the only check is sec > 0.
			if(0 < sec)
			{
				NGUITools.SetActive(m_LeagueReaminTimeGO, true);
				string format = Localization.instance.Get("GUILD_LEAGUE_REMAIN");
				m_leagueRemainLbl.text = string.Format(format, MyUIManager.GetMinuteTimeString(sec/60));
			}
		}
	}

	void ClearGuildLeagueList()
	{
		for(int i = 0, cnt = m_LeagueListItems.Count; i < cnt; i++)
		{
			MyUIManager.instance.DestroyUIObject(m_LeagueListItems[i]);
		}
		m_LeagueListItems.Clear();
	}

	public void UpdateGuildLeagueList()
	{
		ClearGuildLeagueList();

		List<GuildLeagueInfo> leagueInfos = MyGuildManager.Instance.GetGuildLeagueList();
		int cnt = leagueInfos.Count;
		for(int i = 0; i < cnt; i++)
		{
			GuildLeagueInfo info = leagueInfos[i];
			GameObject newObject = MyUIManager.instance.NewUIObject(m_LeagueListItemGO);
			newObject.transform.localPosition = m_LeagueListItemGO.transform.localPosition;
			newObject.transform.localScale = m_LeagueListItemGO.transform.localScale;
			GuildLeagueListItem item = newObject.GetComponent<GuildLeagueListItem>();
			item.SetInfo(info.m_guildId, info.m_guildMarkId, 
			             info.m_guildName, info.m_memberCount, 
			             info.m_curRank, info.m_prevRank,
			             info.m_battleCnt,
			             info.m_honorPoint, info.m_leagueHonorPoint);
			NGUITools.SetActive(newObject,true);
			m_LeagueListItems.Add(newObject);
		}
		// Repositions only when at least one row was added.
		if(0 < cnt)
		{
			StartCoroutine(MyUIManager.GridDragPanelRepos(m_leagueListGrid, m_leagueListScrollView));
		}
	}
	
	void OnClickGuildLeagueItem(GameObject sender)
	{
		// Forwards the click to the main guild window held by MyUIManager.
		GuildMainWindow uiWin = MyUIManager.instance.GuildMainWin;
		uiWin.OnClickGuildLeagueItem(sender);
	}
}
