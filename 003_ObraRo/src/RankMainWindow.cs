/*
 * Shows a ranking popup with three tabs (league, guild and player ranking) and a composition
 * panel. The composition panel replaces the league list when the active player has not joined a
 * league or sits in a league of group 0. Each opening clears the request flags and selects the
 * league tab. Each tab then sends its ranking request only once until the next opening. The public
 * Update*List methods rebuild a tab's rows from MyRankManager by cloning a hidden template item,
 * and the clones are destroyed on deactivation. Clicking a league or player row opens a small
 * visit/invite menu, and clicking a guild row opens a guild window.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
public class RankMainWindow : BasePopupWindow
{
	public GameObject m_LeagueRankTabGO = null;
	public GameObject m_GuildRankTabGO = null;
	public GameObject m_PlayerRankTabGO = null;
	
	public GameObject m_LeagueRankGO = null;
	public GameObject m_GuildRankGO = null; 
	public GameObject m_PlayerRankGO = null; 
	
	public GameObject m_CompositionGO = null;
	
	// 길드랭킹 프리팹
	public GameObject m_GuildRankCameraGO = null;
	public GameObject m_GuildRankTableGO = null;
	public GameObject m_GuildRankItemGO = null;
	public GameObject m_GuildRankRemainLblGO = null;
	/// <summary>
	/// Cached in Awake from the tab GameObjects; each OnClick*Tab method sets exactly one of these
	/// three to Selected.
	/// </summary>
	private UISelectionButton m_leagueRankSelBtn = null;
	private UISelectionButton m_guildRankSelBtn = null;
	private UISelectionButton m_playerRankSelBtn = null;
	
	// 클랜전 리그 정보
	// 높은 리그 정보
	public GameObject m_LeagueRankHighGO = null;
	public GameObject m_LeagueRankHighMarkDrawGO = null;
	// 현재 리그 정보
	public GameObject m_LeagueRankCurGO = null;
	public GameObject m_LeagueRankCurMarkDrawGO = null;
	public GameObject m_LeagueRankCurGoldLabelGO = null;
	public GameObject m_LeagueRankCurWoodLabelGO = null;
	// 낮은 리그 정보
	public GameObject m_LeagueRankLowGO = null;
	public GameObject m_LeagueRankLowMarkDrawGO = null;
	/// <summary>
	/// Filled by UpdateLeagueInfo with SetInfo(group, section) from the RankXml rows next to and at
	/// the player's current index.
	/// </summary>
	private UIPlayerLeagueDraw m_leagueRankHighMarkDraw = null;
	private UIPlayerLeagueDraw m_leagueRankCurMarkDraw = null;
	private UILabel m_leagueRankCurGoldLabel = null;
	private UILabel m_leagueRankCurWoodLabel = null;
	private UIPlayerLeagueDraw m_leagueRankLowMarkDraw = null;
	// 다음 시즌 남은 시간
	public GameObject m_LeagueRemainLabelGO = null;
	private UILabel m_leagueRemainLabel = null;
	// 하이 리그 정보 명예점수출력
	public GameObject m_LeagueRankHighHonorGO = null;
	// 로우 리그 정보 명예점수출력
	public GameObject m_LeagueRankLowHonorGO = null;	
	
	// 리그랭킹
	public GameObject m_LeagueRankCameraGO = null;
	public GameObject m_LeagueRankTableGO = null;
	public GameObject m_LeagueRankItemGO = null;
	
	// 플레이어랭킹
	public GameObject m_PlayerMenuGO = null;
	public GameObject m_PlayerMenuNameLblGO = null;
	public GameObject m_PlayerMenuVisitBtnGO = null;
	public GameObject m_PlayerMenuInviteBtnGO = null;
	
	public GameObject m_PlayerRankCameraGO = null;
	public GameObject m_PlayerRankTableGO = null;
	public GameObject m_PlayerRankItemGO = null; // 리스트아이템 프리팹
	/// <summary>
	/// Fetched only when m_PlayerMenuNameLblGO is assigned, which is why OpenMenu checks it for
	/// null.
	/// </summary>
	private LabelSelector m_plaeyrMenuNameLbl = null;
	
	// 컴포지션
	public GameObject m_CompCurLeagueInfoGO = null;
	public GameObject m_CompNoEntryLeagueInfoGO = null;
	public GameObject m_CompLeagueDrawGO = null;
	private UIPlayerLeagueDraw m_compLeagueMarkDraw = null;
	public GameObject m_CompGoldLabelGO = null;
	private UILabel m_compGoldLabel = null;
	public GameObject m_CompWoodLabelGO = null;
	private UILabel m_compWoodLabel = null;
	public GameObject m_CompFinishRemainGO = null;
	private UILabel m_compFinisRemainLabel = null;
	public GameObject m_CompLeagueTreeDrawGO = null;
	private UILeagueMarkTreeDraw m_compLeagueTreeDraw = null;
	
	/// <summary>
	/// Each table and draggable camera pair is passed to MyUIManager.TablePanelRepos after its list
	/// is rebuilt.
	/// </summary>
	private UITable m_leagueRankTable = null;
	private UIDraggableCameraEx m_leagueRankDraggableCam = null;
	
	private UITable m_guildRankTable = null;
	private UIDraggableCameraEx m_guildRankDraggableCam = null;
	private UILabel m_guildRankRemainLabel = null;
	
	private UITable m_plRankTable = null;
	private UIDraggableCameraEx m_plRankDraggableCam = null;
	
	/// <summary>
	/// Set by OnClickLeagueItem or OnClickPlayerItem before the menu opens. OpenMenu,
	/// OnClickVisitBtn and OnClickInviteBtn read it later, so a row click must come before the menu
	/// buttons.
	/// </summary>
	private ulong m_curSelPlayerId = 0;
	
	/// <summary>
	/// Clones made from the template items, one per displayed row; the matching Clear*List method
	/// destroys them and empties the list.
	/// </summary>
	private List<GameObject> m_LeagueRankListItems = new List<GameObject>();
	private List<GameObject> m_GuildRankListItems = new List<GameObject>();
	private List<GameObject> m_PlayerRankListItems = new List<GameObject>();
	
	/// <summary>
	/// Stop a tab from resending its request on every tab switch; OnOpenWindow resets all three, so
	/// each opening requests each visited tab once.
	/// </summary>
	private bool m_bReqLeagueList = false;
	private bool m_bReqGuildList = false;
	private bool m_bReqPlayerList = false;
	/// <summary>
	/// The tab, league mark, league label and remain-label GameObjects are read without null
	/// checks, so they must be assigned. The rest are guarded. Each scroll camera's UIViewport
	/// takes the popup window camera as its source.
	/// </summary>
	private void Awake()
	{
		m_leagueRankSelBtn = m_LeagueRankTabGO.GetComponent<UISelectionButton>();
		m_guildRankSelBtn = m_GuildRankTabGO.GetComponent<UISelectionButton>();
		m_playerRankSelBtn = m_PlayerRankTabGO.GetComponent<UISelectionButton>();
		
		m_leagueRankHighMarkDraw = m_LeagueRankHighMarkDrawGO.GetComponent<UIPlayerLeagueDraw>();
		
		m_leagueRankCurMarkDraw = m_LeagueRankCurMarkDrawGO.GetComponent<UIPlayerLeagueDraw>();
		m_leagueRankCurGoldLabel = m_LeagueRankCurGoldLabelGO.GetComponent<UILabel>();
		m_leagueRankCurWoodLabel = m_LeagueRankCurWoodLabelGO.GetComponent<UILabel>();
		
		m_leagueRankLowMarkDraw = m_LeagueRankLowMarkDrawGO.GetComponent<UIPlayerLeagueDraw>();
		
		m_leagueRemainLabel = m_LeagueRemainLabelGO.GetComponent<UILabel>();
		
		if(m_LeagueRankTableGO)
			m_leagueRankTable = m_LeagueRankTableGO.GetComponent<UITable>();
	
		if(m_LeagueRankCameraGO)
		{
			m_leagueRankDraggableCam = m_LeagueRankCameraGO.GetComponent<UIDraggableCameraEx>();
			UIViewport viewport = m_LeagueRankCameraGO.GetComponent<UIViewport>();
			viewport.sourceCamera = MyUIManager.instance.m_PopupWindowCam.GetComponent<Camera>();
		}
		
		if(m_GuildRankRemainLblGO)
		{
			m_guildRankRemainLabel = m_GuildRankRemainLblGO.GetComponent<UILabel>();
		}
		
		if(m_GuildRankTableGO)
		{
			m_guildRankTable = m_GuildRankTableGO.GetComponent<UITable>();
		}
		
		if(m_GuildRankCameraGO)
		{
			m_guildRankDraggableCam = m_GuildRankCameraGO.GetComponent<UIDraggableCameraEx>();
			UIViewport viewport = m_GuildRankCameraGO.GetComponent<UIViewport>();
			viewport.sourceCamera = MyUIManager.instance.m_PopupWindowCam.GetComponent<Camera>();
		}
		
		if(m_PlayerMenuNameLblGO)
		{
			m_plaeyrMenuNameLbl = m_PlayerMenuNameLblGO.GetComponent<LabelSelector>();
		}
		
		if(m_PlayerRankCameraGO)
		{
			m_plRankDraggableCam = m_PlayerRankCameraGO.GetComponent<UIDraggableCameraEx>();
			UIViewport viewport = m_PlayerRankCameraGO.GetComponent<UIViewport>();
			viewport.sourceCamera = MyUIManager.instance.m_PopupWindowCam.GetComponent<Camera>();
		}
		
		if(m_PlayerRankTableGO)
		{
			m_plRankTable = m_PlayerRankTableGO.GetComponent<UITable>();
		}
		
		if(m_PlayerRankItemGO)
		{
			NGUITools.SetActive(m_PlayerRankItemGO, false);
		}
		
		if(m_CompLeagueDrawGO)
		{
			m_compLeagueMarkDraw = m_CompLeagueDrawGO.GetComponent<UIPlayerLeagueDraw>();
		}
		
		if(m_CompGoldLabelGO)
		{
			m_compGoldLabel = m_CompGoldLabelGO.GetComponent<UILabel>();
		}
		
		if(m_CompWoodLabelGO)
		{
			m_compWoodLabel = m_CompWoodLabelGO.GetComponent<UILabel>();
		}
		
		if(m_CompFinishRemainGO)
		{
			m_compFinisRemainLabel = m_CompFinishRemainGO.GetComponent<UILabel>();
		}
		
		if(m_CompLeagueTreeDrawGO)
		{
			m_compLeagueTreeDraw = m_CompLeagueTreeDrawGO.GetComponent<UILeagueMarkTreeDraw>();
		}
	}
	/// <summary>
	/// Hides the three templates and the player menu, and also the high, current and low league
	/// rows; UpdateLeagueInfo turns those rows back on as data allows.
	/// </summary>
	override public void OnceInit()
	{
		if(m_LeagueRankItemGO)
			NGUITools.SetActive(m_LeagueRankItemGO, false);
		
		if(m_GuildRankItemGO)
			NGUITools.SetActive(m_GuildRankItemGO, false);
		
		if(m_PlayerRankItemGO)
			NGUITools.SetActive(m_PlayerRankItemGO, false);
		
		if(m_PlayerMenuGO)
			NGUITools.SetActive(m_PlayerMenuGO, false);
		
		NGUITools.SetActive(m_LeagueRankHighGO, false);
		NGUITools.SetActive(m_LeagueRankCurGO, false);
		NGUITools.SetActive(m_LeagueRankLowGO, false);
	}
	
	/// <summary>
	/// Destroys every cloned row before base deactivation, so the next opening starts from empty
	/// lists.
	/// </summary>
	override protected void OnDeactivate()
	{
		ClearLeagueRankList();
		
		ClearGuildRankList();
		
		ClearPlayerRankList();
		
		base.OnDeactivate();
	}
	
	/// <summary>
	/// Flags are cleared before OnClickLeagueRankTab runs, so the league request can be sent again
	/// on this opening.
	/// </summary>
	override protected void OnOpenWindow()
	{	
		m_bReqLeagueList	= false;
		m_bReqGuildList		= false;
		m_bReqPlayerList	= false;
		
		OnClickLeagueRankTab();
		
		base.OnOpenWindow();
	}
	
	/// <summary>
	/// Each clone is moved from the table to the template's parent before it is destroyed, then the
	/// list is emptied. m_LeagueRankItemGO must be set whenever the list is not empty.
	/// </summary>
	void ClearLeagueRankList()
	{
		for(int i=0, count=m_LeagueRankListItems.Count; i<count; i++)
		{
			m_LeagueRankListItems[i].transform.parent = m_LeagueRankItemGO.transform.parent;
			MyUIManager.instance.DestroyUIObject(m_LeagueRankListItems[i]);
		}
		m_LeagueRankListItems.Clear();
	}
	
	void ClearGuildRankList()
	{
		for(int i=0, count=m_GuildRankListItems.Count; i<count; i++)
		{
			m_GuildRankListItems[i].transform.parent = m_GuildRankItemGO.transform.parent;
			MyUIManager.instance.DestroyUIObject(m_GuildRankListItems[i]);
		}
		m_GuildRankListItems.Clear();
	}
	
	void ClearPlayerRankList()
	{
		for(int i=0, count=m_PlayerRankListItems.Count; i<count; i++)
		{
			m_PlayerRankListItems[i].transform.parent = m_PlayerRankItemGO.transform.parent;
			MyUIManager.instance.DestroyUIObject(m_PlayerRankListItems[i]);
		}
		m_PlayerRankListItems.Clear();
	}
	
	/// <summary>
	/// Maps the player's m_LeagueMark to a RankXml row. When the player has not joined a league or
	/// the row's m_Group is 0, it shows the composition panel. Otherwise it shows the league list
	/// and sends the first request. The guild and player panels are hidden and the menu is closed
	/// in both cases.
	/// </summary>
	void OnClickLeagueRankTab()
	{
		m_leagueRankSelBtn.Selected = true;
		m_guildRankSelBtn.Selected = false;
		m_playerRankSelBtn.Selected = false;
			
		// 리그에 가입하지 않았으면 컴포지션 랭킹을 보여준다.
		GameClient client = MyGameManager.instance.m_ActivePlayer;
		int rankIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(client.m_LeagueMark);
		RankXmlDb rankDb = MyGameManager.instance.m_XmlDb.m_RankXmlDb;
		RankXml curRank = rankDb.GetFromIndex(rankIndex);
		
		if(false == client.m_bJoinLeague || 0 ==curRank.m_Group)
		{
			OnClickCompositionBtn();
		}
		else
		{
			OnClickLeagueRankBtn();
			
			if(false == m_bReqLeagueList)
			{
				GamePacketSend.Get().C2L_RankRequest(1);
				// Set right after sending, so returning to this tab before the window reopens does
				// not send the request again.
				m_bReqLeagueList	= true;
			}
		}
				
		NGUITools.SetActive(m_GuildRankGO, false);
		NGUITools.SetActive(m_PlayerRankGO, false);

		CloseMenu();
	}
	
	/// <summary>
	/// Shows only the guild panel and sends the guild ranking request once per opening.
	/// </summary>
	void OnClickGuildRankTab()
	{
		m_leagueRankSelBtn.Selected = false;
		m_guildRankSelBtn.Selected = true;
		m_playerRankSelBtn.Selected = false;
			
		NGUITools.SetActive(m_GuildRankGO, true);
		NGUITools.SetActive(m_LeagueRankGO, false);
		NGUITools.SetActive(m_PlayerRankGO, false);
		NGUITools.SetActive(m_CompositionGO, false);
		
		if(false == m_bReqGuildList)
		{
			GamePacketSend.Get().C2L_GuildRankingRequest();
			m_bReqGuildList = true;
		}
		CloseMenu();
	}
	
	/// <summary>
	/// Shows only the player panel and sends the player ranking request once per opening.
	/// </summary>
	void OnClickPlayerRankTab()
	{
		m_leagueRankSelBtn.Selected = false;
		m_guildRankSelBtn.Selected = false;
		m_playerRankSelBtn.Selected = true;
			
		NGUITools.SetActive(m_PlayerRankGO, true);
		NGUITools.SetActive(m_LeagueRankGO, false);
		NGUITools.SetActive(m_GuildRankGO, false);
		NGUITools.SetActive(m_CompositionGO, false);
		
		if(false == m_bReqPlayerList)
		{
			GamePacketSend.Get().C2L_ReqPlayerRanking(1);
			m_bReqPlayerList = true;
		}
		
		CloseMenu();
	}
	
	/// <summary>
	/// Returns at once while the window is inactive. Otherwise it refreshes the league header,
	/// destroys old rows and adds one clone per LeagueRankInfo in list order; for example, three
	/// entries give three rows. It then starts the table reposition coroutine.
	/// </summary>
	public void UpdateLeagueRankList()
	{
		if(false == gameObject.activeSelf)
			return;
		
		UpdateLeagueInfo();
		
		ClearLeagueRankList();
			
		List<LeagueRankInfo> rankList = MyRankManager.Instance.GetLeagueRankList();
		
		// The template is active only while cloning, so clones are made from an active object
		// while the template itself stays hidden afterwards.
		NGUITools.SetActive(m_LeagueRankItemGO, true);
		for(int i = 0, count = rankList.Count; i < count; i++)
		{
			LeagueRankInfo src = rankList[i];
			GameObject newItem = MyUIManager.instance.NewUIObject(m_LeagueRankItemGO);
			newItem.transform.localPosition = m_LeagueRankItemGO.transform.localPosition;
			newItem.transform.localScale = m_LeagueRankItemGO.transform.localScale;
			// Position and scale are copied from the template before the clone is parented to the
			// table; the later reposition lays the rows out.
			newItem.transform.parent = m_LeagueRankTableGO.transform;
			
			LeagueRankListItem listItem = newItem.GetComponent<LeagueRankListItem>();
			listItem.SetInfo(src.m_curRank, src.m_prevRank, src.m_playerId, src.m_playerLv, src.m_playerName, src.m_guildMarkId, src.m_guildName, src.m_honorPoint);
			
			m_LeagueRankListItems.Add(newItem);
		}
		NGUITools.SetActive(m_LeagueRankItemGO, false);
		Coroutine blah = StartCoroutine(MyUIManager.TablePanelRepos(m_leagueRankTable, m_leagueRankDraggableCam));
	}
	
	/// <summary>
	/// Adjacent RankXml indices are neighbouring leagues, with the lower index being the higher
	/// league. For example, index 5 fills the current row from 5, the high row from 4 and the low
	/// row from 6. A row whose index is missing from m_IndexDic is hidden. The high and low rows
	/// show their honour range as m_Min ~ m_Max.
	/// </summary>
	public void UpdateLeagueInfo()
	{
		if(false == gameObject.activeSelf)
			return;
		
		// 현재 리그 정보
		GameClient client = MyGameManager.instance.m_ActivePlayer;
		RankXmlDb rankDb = MyGameManager.instance.m_XmlDb.m_RankXmlDb;
		int rankIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(client.m_LeagueMark);
		if(client.m_bJoinLeague)
		{
			
			RankXml rankxml = rankDb.GetFromIndex(rankIndex);
			if(0 != rankxml.m_Group)
			{
				int nextHighRank = rankIndex - 1;
				int nextLowRank = rankIndex + 1;
				
				if(rankxml != null)
				{
					NGUITools.SetActive(m_LeagueRankCurGO, true);
					
					m_leagueRankCurMarkDraw.SetInfo(rankxml.m_Group, rankxml.m_Section);
					
					m_leagueRankCurGoldLabel.text = MyUIManager.GetHundredNumberString(rankxml.m_LeagueBonusGold);
					m_leagueRankCurWoodLabel.text = MyUIManager.GetHundredNumberString(rankxml.m_LeagueBonusWood);
				}
				else
				{
					NGUITools.SetActive(m_LeagueRankCurGO, false);
				}
				
				// 높은 리그 정보
				if(rankDb.m_IndexDic.ContainsKey(nextHighRank))
				{
					rankxml = rankDb.GetFromIndex(nextHighRank);
					NGUITools.SetActive(m_LeagueRankHighGO, true);
					
					m_leagueRankHighMarkDraw.SetInfo(rankxml.m_Group, rankxml.m_Section);
					
					UILabel label = m_LeagueRankHighHonorGO.GetComponent<UILabel>();
					label.text = MyUIManager.GetHundredNumberString(rankxml.m_Min) + " ~ " + MyUIManager.GetHundredNumberString(rankxml.m_Max);
				}
				else
				{
					NGUITools.SetActive(m_LeagueRankHighGO, false);
				}
				
				// 낮은 리그 정보
				if(rankDb.m_IndexDic.ContainsKey(nextLowRank))
				{
					rankxml = rankDb.GetFromIndex(nextLowRank);
					// The low row is shown only when the lower neighbour has a non-zero group.
					if(0 != rankxml.m_Group)
					{
						NGUITools.SetActive(m_LeagueRankLowGO, true);
						
						m_leagueRankLowMarkDraw.SetInfo(rankxml.m_Group, rankxml.m_Section);
						
						// 낮은 리그 정보 명예점수출력
						UILabel label = m_LeagueRankLowHonorGO.GetComponent<UILabel>();
						label.text = MyUIManager.GetHundredNumberString(rankxml.m_Min) + " ~ " + MyUIManager.GetHundredNumberString(rankxml.m_Max);
					}
				}
				else
				{
					NGUITools.SetActive(m_LeagueRankLowGO, false);
				}
			}
		}
		
		// 시즌이 끝난 다음 남는 시간
		int leagueRemainTime = MyRankManager.Instance.GetLeagueFinishRemainTime();
		// A positive remaining time is formatted into the localized "League_Remain_Time" string;
		// zero or a negative value empties the label.
		if(0 < leagueRemainTime)
		{
			string tempString = Localization.instance.Get("League_Remain_Time");
			string finishRemainTimeString = string.Format(tempString, MyUIManager.GetTimeString(MyRankManager.Instance.GetLeagueFinishRemainTime()));
			m_leagueRemainLabel.text = finishRemainTimeString;
		}
		else
		{
			m_leagueRemainLabel.text = string.Empty;
		}
	}
	
	/// <summary>
	/// The selected id is stored before the lookup, so it changes even when MyRankManager has no
	/// entry and the menu stays closed. The menu opens at the league camera's local position.
	/// </summary>
	void OnClickLeagueItem(GameObject sender)
	{
		LeagueRankListItem clickListItem = sender.GetComponent<LeagueRankListItem>();
		m_curSelPlayerId = clickListItem.PlayerId;
		LeagueRankInfo info = MyRankManager.Instance.GetLeagueRank(m_curSelPlayerId);
		
		if(null == info)
			return;
		
		OpenMenu(info.m_playerName, info.m_guildId, m_LeagueRankCameraGO.transform.localPosition);
	}
	
	/// <summary>
	/// Swaps the league list for the composition panel and refreshes its contents each time it is
	/// shown.
	/// </summary>
	void OnClickCompositionBtn()
	{			
		NGUITools.SetActive(m_LeagueRankGO, false);
		NGUITools.SetActive(m_CompositionGO, true);
		
		UpdateCompositionInfo();
	}
	
	void OnClickLeagueRankBtn()
	{
		NGUITools.SetActive(m_LeagueRankGO, true);
		NGUITools.SetActive(m_CompositionGO, false);
	}
	
	/// <summary>
	/// Starts with the no-entry panel showing. It switches to the current-league panel only when
	/// the player has joined a league and the matched RankXml exists with a non-zero group. It then
	/// fills the mark, the league tree, the gold and wood bonuses and the season remaining time.
	/// </summary>
	void UpdateCompositionInfo()
	{
		GameClient client = MyGameManager.instance.m_ActivePlayer;
		NGUITools.SetActive(m_CompCurLeagueInfoGO, false);
		NGUITools.SetActive(m_CompNoEntryLeagueInfoGO, true);
		
		if(client.m_bJoinLeague)
		{
			// 현재 리그 정보
			RankXmlDb rankDb = MyGameManager.instance.m_XmlDb.m_RankXmlDb;
			int rankIndex = rankDb.GetIndexFromPoint(client.m_LeagueMark);
			RankXml rankxml = rankDb.GetFromIndex(rankIndex);
			
			if(null == rankxml)
				return;
			
			if(0 == rankxml.m_Group)
				return;
			
			NGUITools.SetActive(m_CompCurLeagueInfoGO, true);
			NGUITools.SetActive(m_CompNoEntryLeagueInfoGO, false);
			
			m_compLeagueMarkDraw.SetInfo(rankxml.m_Group, rankxml.m_Section);
			
			m_compLeagueTreeDraw.SetInfo(rankxml.m_Group, rankxml.m_Section);
			
			m_compGoldLabel.text = MyUIManager.GetHundredNumberString(rankxml.m_LeagueBonusGold);
			m_compWoodLabel.text = MyUIManager.GetHundredNumberString(rankxml.m_LeagueBonusWood);

			// 시즌이 끝난 다음 남는 시간
			int leagueRemainTime = MyRankManager.Instance.GetLeagueFinishRemainTime();
			if(0 < leagueRemainTime)
			{
				string tempString = Localization.instance.Get("League_Remain_Time");
				string finishRemainTimeString = string.Format(tempString, MyUIManager.GetTimeString(MyRankManager.Instance.GetLeagueFinishRemainTime()));
				m_compFinisRemainLabel.text = finishRemainTimeString;
			}
			else
			{
				m_compFinisRemainLabel.text = string.Empty;
			}
		}
	}
	
	/// <summary>
	/// Returns while inactive. The player's own guild is added first and flagged as mine, then
	/// every guild in the ranking list; a null own guild is skipped by AddGuildRankItem.
	/// </summary>
	public void UpdateGuildRankList()
	{
		if(false == gameObject.activeSelf)
			return;
		
		UpdateGuildRankInfo();
		
		ClearGuildRankList();
			
		NGUITools.SetActive(m_GuildRankItemGO, true);
		
		GuildInfo guildInfo = MyRankManager.Instance.GetMyGuildRankInfo();
		AddGuildRankItem(guildInfo, true);
		
		List<GuildInfo> rankList = MyRankManager.Instance.GetGuildRankList();
		for(int i=0, count=rankList.Count; i<count; i++)
		{
			AddGuildRankItem(rankList[i]);
		}
		
		NGUITools.SetActive(m_GuildRankItemGO, false);
		Coroutine blah = StartCoroutine(MyUIManager.TablePanelRepos(m_guildRankTable, m_guildRankDraggableCam));
	}
	
	/// <summary>
	/// Returns without adding a row when guildInfo is null; otherwise it clones the template under
	/// the table and records the clone for ClearGuildRankList.
	/// </summary>
	void AddGuildRankItem(GuildInfo guildInfo, bool bMine=false)
	{
		if(null == guildInfo)
			return;
		
		GameObject newItem = MyUIManager.instance.NewUIObject(m_GuildRankItemGO);
		newItem.transform.localPosition = m_GuildRankItemGO.transform.localPosition;
		newItem.transform.localScale = m_GuildRankItemGO.transform.localScale;
		newItem.transform.parent = m_GuildRankTableGO.transform;
		
		GuildRankListItem listItem = newItem.GetComponent<GuildRankListItem>();

		listItem.SetInfo(guildInfo.m_id, guildInfo.m_rank, guildInfo.m_markId
		, guildInfo.m_name, guildInfo.m_memberCnt
		, guildInfo.m_honor, guildInfo.m_rank
		, guildInfo.m_prevRank, bMine);
		
		m_GuildRankListItems.Add(newItem);
	}
	
	/// <summary>
	/// Keeps the label hidden unless the remaining time is positive. Seconds are converted to whole
	/// minutes by truncation; for example, 150 seconds gives 2.5, shown as 2 minutes.
	/// </summary>
	void UpdateGuildRankInfo()
	{
		NGUITools.SetActive(m_GuildRankRemainLblGO, false);
		
		int guildRankRemainTime = MyRankManager.Instance.GetGuildRankRemainTime();

	
		if(0 < guildRankRemainTime)
		{
			NGUITools.SetActive(m_GuildRankRemainLblGO, true);
			
			string tempString = Localization.instance.Get("GUILD_RANK_REMAIN");
			m_guildRankRemainLabel.text = string.Format(tempString, MyUIManager.GetMinuteTimeString((int)(guildRankRemainTime / 60.0f)));
		}
	}
	
	/// <summary>
	/// A row whose guild id matches the active player's guild opens the guild main window; any
	/// other guild opens the info window for that id.
	/// </summary>
	void OnClickGuildRankItem(GameObject sender)
	{
		GuildRankListItem clickListItem = sender.GetComponent<GuildRankListItem>();
		if(clickListItem)
		{
			if(clickListItem.GuildId == MyGameManager.instance.m_ActivePlayer.m_uGuildId)
			{
				MyUIManager.instance.OpenGuildMainWindow();
			}
			else
			{
				MyUIManager.instance.OpenGuildInfoWindow(clickListItem.GuildId);
			}
		}
	}
	
	/// <summary>
	/// Follows the same pattern as the guild list: the player's own entry is added first with bMine
	/// true, then the ranking list, and then the table is repositioned.
	/// </summary>
	public void UpdatePlayerRankList()
	{
		if(false == gameObject.activeSelf)
			return;
		
		ClearPlayerRankList();
		
		NGUITools.SetActive(m_PlayerRankItemGO, true);
		
		PlayerRankInfo myInfo = MyRankManager.Instance.GetMyPleyrerRankInfo();
		AddPlayerRankItem(myInfo, true);
		
		List<PlayerRankInfo> rankList = MyRankManager.Instance.GetPlayerRankList();
		for(int i=0, count=rankList.Count; i<count; i++)
		{
			AddPlayerRankItem(rankList[i]);
		}
		
		NGUITools.SetActive(m_PlayerRankItemGO, false);
		Coroutine blah = StartCoroutine(MyUIManager.TablePanelRepos(m_plRankTable, m_plRankDraggableCam));
	}
	
	/// <summary>
	/// Skips null entries, so a missing own-player entry adds no row.
	/// </summary>
	void AddPlayerRankItem(PlayerRankInfo player, bool bMine=false)
	{
		if(null == player)
			return;
		
		GameObject newItem = MyUIManager.instance.NewUIObject(m_PlayerRankItemGO);
		newItem.transform.localPosition = m_PlayerRankItemGO.transform.localPosition;
		newItem.transform.localScale = m_PlayerRankItemGO.transform.localScale;
		newItem.transform.parent = m_PlayerRankTableGO.transform;
		
		PlayerRankListItem listItem = newItem.GetComponent<PlayerRankListItem>();
		
		listItem.SetInfo(player.m_playerId, player.m_curRank, player.m_playerLv
		, player.m_playerName, player.m_guildMarkId, player.m_guildName, player.m_honorPoint, player.m_curRank, player.m_prevRank, bMine);
		
		m_PlayerRankListItems.Add(newItem);
	}
	
	/// <summary>
	/// The selected id is stored before the lookup; the menu opens at the player camera's local
	/// position only when MyRankManager knows the player.
	/// </summary>
	void OnClickPlayerItem(GameObject sender)
	{
		PlayerRankListItem clickListItem = sender.GetComponent<PlayerRankListItem>();
		m_curSelPlayerId = clickListItem.PlayerId;
		PlayerRankInfo info = MyRankManager.Instance.GetPlayerRank(m_curSelPlayerId);
		
		if(null == info)
			return;
		
		OpenMenu(info.m_playerName, info.m_guildId, m_PlayerRankCameraGO.transform.localPosition);
	}
	
	void OnClickCloseMenu()
	{
		NGUITools.SetActive(m_PlayerMenuGO, false);
	}
	
	/// <summary>
	/// Closes the menu, hands the selected id to the in-game load manager, switches the game stage
	/// to ChangeToFriend and closes this window.
	/// </summary>
	void OnClickVisitBtn()
	{
		OnClickCloseMenu();
		
		MyUIManager.instance.m_InGameLoadManager.m_toVisitFriendID = m_curSelPlayerId;
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToFriend;
		
		CloseWindow(null);
	}
	
	/// <summary>
	/// Sends the active player's guild id and the last selected player id; the invite button is
	/// visible only under OpenMenu's conditions.
	/// </summary>
	void OnClickInviteBtn()
	{
		OnClickCloseMenu();
		
		int myGuildId = MyGameManager.instance.m_ActivePlayer.m_uGuildId;
		GamePacketSend.Get().C2G_InviteRequest(myGuildId, m_curSelPlayerId);
	}
	
	/// <summary>
	/// The invite button shows only when the active player is in a guild, the target's guild id is
	/// 0, and the active player is Master or SubMaster. For example, a SubMaster of guild 12
	/// clicking an unguilded player sees it, but not when the target is in guild 7. The menu is
	/// moved and shown only when the selected id differs from the player's own database key.
	/// </summary>
	void OpenMenu(string playerName, int playerGuildId, Vector3 pos)
	{
		GameClient client = MyGameManager.instance.m_ActivePlayer;
		
		if(null != m_plaeyrMenuNameLbl)
		{
			m_plaeyrMenuNameLbl.SetText(playerName);
		}
		
		bool bShowInviteBtn = client.m_uGuildId != 0 && playerGuildId == 0 && (GuildPositionEnum.Master == client.m_eGuildPosition || GuildPositionEnum.SubMaster == client.m_eGuildPosition);
		if(bShowInviteBtn)
		{
			NGUITools.SetActive(m_PlayerMenuInviteBtnGO, true);
		}
		else
		{
			NGUITools.SetActive(m_PlayerMenuInviteBtnGO, false);
		}
		
		if(m_curSelPlayerId != MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey)
		{
			m_PlayerMenuGO.transform.localPosition = pos;
			NGUITools.SetActive(m_PlayerMenuGO, true);
		}
	}
	
	/// <summary>
	/// Hides the player menu only when it is currently active; every tab switch calls this.
	/// </summary>
	void CloseMenu()
	{
		if(NGUITools.GetActive(m_PlayerMenuGO))
		{
			NGUITools.SetActive(m_PlayerMenuGO, false);
		}
	}
}
