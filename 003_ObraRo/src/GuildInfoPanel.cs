/*
 * Shows one guild's details and member roster in an NGUI panel and runs the join, leave, manage
 * and per-member menu actions for it. SetGuildInfo stores the guild in m_curGuildId and rebuilds
 * the buttons through UpdateButtons. It then fills the labels from the player's own guild record
 * or from the guild last picked in the list, and clones the hidden member template once per member
 * into the table. Clicking a row opens a menu whose buttons depend on the viewer's and the
 * target's positions, and it stores the target in m_curSelPlayerId. The kick, delegate and give
 * handlers read that field later, after a confirmation popup calls them back by method name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;


public class GuildInfoPanel : MonoBehaviour
{
	public GameObject m_GuildDrawGO;   		// 길드 문장
	public GameObject m_HonorGO;	   		// 명예
	public GameObject m_CastllanCntGO; 		// 성주 수
	public GameObject m_JoinMethodGO; 		// 가입 방법
	public GameObject m_JoinCondGO;   		// 가입 조건
	public GameObject m_MemberItemGO; 		// 멤버 아이템
	public GameObject m_MemberCameraGO; 	// 멤버 카메라
	public GameObject m_MemberTableGO; 		// 멤버 테이블
	public GameObject m_JoinEnableBtnGO; 	// 가입 버튼
	public GameObject m_JoinDisableBtnGO; 	// 가입 연회의 조건 버튼
	public GameObject m_ManageBtnGO; 		// 관리 버튼
	public GameObject m_WithdrawBtnGO; 		// 탈퇴 버튼
	public GameObject m_WaitBtnGO; 			// 탈퇴 대기 버튼
	public GameObject m_ManagerBtnsGO; 		// 관리 위임, 성주 위임
	public GameObject m_MenuGO; // 메뉴
	public GameObject m_MenuMemberNameGO; // 메뉴 멤버명
	public GameObject m_MenuVisitBtnGO; // 메뉴 방문
	public GameObject m_MenuKickBtnGO; // 메뉴 추방
	public GameObject m_MenuDelegateBtnGO; // 메뉴 관리 위임
	public GameObject m_MenuGiveBtnGO; // 메뉴 연회 위임
	[System.NonSerialized]
	public UITable m_memberTable; 			// for repositioning
	[System.NonSerialized]
	public UIDraggableCameraEx m_memberDraggableCam; // for reset view port
	[System.NonSerialized]
	public int m_curGuildId;
	/// <summary>
	/// Member chosen through the menu; set by OpenMenu and read later by the visit, kick, delegate
	/// and give handlers, which run from popup callbacks.
	/// </summary>
	public ulong m_curSelPlayerId;
	public GameObject m_GuildInfoGO;

	private UIGuildDraw m_GuildDraw;
	private UILabel m_HonorLbl;
	private UILabel m_CastllanCntLbl;
	private UILabel m_JoinMethodLbl;
	private UILabel m_JoinCondLbl;
	private LabelSelector m_MenuMemberNameLbl;
	/// <summary>
	/// Clones made by SetGuildInfo; ClearMemberList destroys them and empties the list.
	/// </summary>
	private List<GameObject> m_MemberListItems = new List<GameObject>();

	private bool m_bInit = false;

	void Awake()
	{
		Init();
	}

	/// <summary>
	/// Runs from both Awake and SetGuildInfo, so the cache exists whichever runs first. It hides
	/// the template row, every action button and the menu until UpdateButtons decides what to show.
	/// The guild mark, the four labels and the menu are used without null checks; the other objects
	/// are optional.
	/// </summary>
	void Init()
	{
		if(!m_bInit)
		{
			m_GuildDraw = m_GuildDrawGO.GetComponent<UIGuildDraw>();
			m_HonorLbl = m_HonorGO.GetComponent<UILabel>();
			m_CastllanCntLbl = m_CastllanCntGO.GetComponent<UILabel>();
			m_JoinMethodLbl = m_JoinMethodGO.GetComponent<UILabel>();
			m_JoinCondLbl = m_JoinCondGO.GetComponent<UILabel>();
			if(m_MemberTableGO)
			{
				m_memberTable = m_MemberTableGO.GetComponent<UITable>();
			}
			if(m_MemberCameraGO)
			{
				m_memberDraggableCam = m_MemberCameraGO.GetComponent<UIDraggableCameraEx>();
				UIViewport v = m_MemberCameraGO.GetComponent<UIViewport>();
				// Points the member list viewport at the popup window camera.
				v.sourceCamera = MyUIManager.instance.m_PopupWindowCam.GetComponent<Camera>();
			}
			if(m_MenuMemberNameGO)
			{
				m_MenuMemberNameLbl = m_MenuMemberNameGO.GetComponent<LabelSelector>();
			}
			if(m_MemberItemGO)
			{
				NGUITools.SetActive(m_MemberItemGO, false);
			}
			if(m_JoinEnableBtnGO)
			{
				NGUITools.SetActive(m_JoinEnableBtnGO, false);
			}
			if(m_JoinDisableBtnGO)
			{
				NGUITools.SetActive(m_JoinDisableBtnGO, false);
			}
			if(m_ManageBtnGO)
			{
				NGUITools.SetActive(m_ManageBtnGO, false);
			}
			if(m_WithdrawBtnGO)
			{
				NGUITools.SetActive(m_WithdrawBtnGO, false);
			}
			if(m_WaitBtnGO)
			{
				NGUITools.SetActive(m_WaitBtnGO, false);
			}
			if(m_ManagerBtnsGO)
			{
				NGUITools.SetActive(m_ManagerBtnsGO, false);
			}
			NGUITools.SetActive(m_MenuGO, false);
			m_bInit = true;
		}
	}

	/// <summary>
	/// Blanks the panel before new data arrives; GuildInfoWindow calls it on open, right after
	/// requesting the guild's DB info.
	/// </summary>
	public void ClearAll()
	{
		m_curGuildId = 0;
		m_GuildDraw.SetGuild(0, string.Empty);
		m_HonorLbl.text = string.Empty;
		m_CastllanCntLbl.text = string.Empty;
		m_JoinMethodLbl.text = string.Empty;
		m_JoinCondLbl.text = string.Empty;
		ClearMemberList();
	}

	/// <summary>
	/// On a guild server disconnect, drops the roster and hides every action button and the info
	/// block.
	/// </summary>
	public void OnRecvDisconGuildServer()
	{
		ClearMemberList();
		NGUITools.SetActive(m_JoinEnableBtnGO, false);
		NGUITools.SetActive(m_JoinDisableBtnGO, false);
		NGUITools.SetActive(m_ManageBtnGO, false);
		NGUITools.SetActive(m_WithdrawBtnGO, false);
		NGUITools.SetActive(m_WaitBtnGO, false);
		NGUITools.SetActive(m_ManagerBtnsGO, false);
		if(m_GuildInfoGO)
		{
			NGUITools.SetActive(m_GuildInfoGO, false);
		}
	}

	public void ClearMemberList()
	{
		for(int i = 0, cnt = m_MemberListItems.Count; i < cnt; i++)
		{
			// Moves each clone out of the member table, back under the template's parent, before
			// passing it to DestroyUIObject.
			m_MemberListItems[i].transform.parent = m_MemberItemGO.transform.parent;
			MyUIManager.instance.DestroyUIObject(m_MemberListItems[i]);
		}
		m_MemberListItems.Clear();
	}

	public void SetGuildInfo(int guildId)
	{
		// Covers a call that arrives before Awake has run.
		Init();

		if(m_GuildInfoGO)
		{
			NGUITools.SetActive(m_GuildInfoGO, true);
		}
		// Hides any open member menu, since its selected player belongs to the previous view.
		NGUITools.SetActive(m_MenuGO, false);
		m_curGuildId = guildId;
		// Buttons are set before the null-info return below, so they match the current guild even
		// when no record is cached.
		UpdateButtons();

		GuildInfo guildInfo = null;
		int myGuildId = MyGameManager.instance.m_ActivePlayer.GuildID;
		// Own guild uses the own-guild record; any other guild uses the record saved when it was
		// picked from the guild list.
		if(m_curGuildId == myGuildId)
		{
			guildInfo = MyGuildManager.Instance.GetMyGuildInfo();
		}
		else
		{
			// just saved guild info from guild list.
			guildInfo = MyGuildManager.Instance.GetLastSelGuildInfo();
		}
		// With no record, the method returns before the roster is cleared, so the previous rows
		// stay.
		if(guildInfo == null) return;
		m_GuildDraw.SetGuild(guildInfo.m_markId, guildInfo.m_name);
		m_HonorLbl.text = guildInfo.m_honor.ToString();
		m_CastllanCntLbl.text = guildInfo.m_memberCnt.ToString();
		m_JoinMethodLbl.text = GuildHelper.GetJoinMethodText(guildInfo.m_joinMethod);
		m_JoinCondLbl.text = GuildHelper.GetLimitRankText(guildInfo.m_limitRankIdx);

		ClearMemberList();
		List<GuildMemberInfo> memberInfos = MyGuildManager.Instance.GetGuildMemberList(m_curGuildId);
		if(memberInfos == null) return;
		// The template is active only while it is being cloned, and it is hidden again after the
		// loop.
		NGUITools.SetActive(m_MemberItemGO,true);
		foreach(GuildMemberInfo info in memberInfos)
		{
			GameObject newObject = MyUIManager.instance.NewUIObject(m_MemberItemGO);
			newObject.transform.localPosition = m_MemberItemGO.transform.localPosition;
			newObject.transform.localScale = m_MemberItemGO.transform.localScale;
			newObject.transform.parent = m_MemberTableGO.transform;
			UIButtonMessage msg = newObject.GetComponent<UIButtonMessage>();
			// Stores the member's user number on the row's button message; OnClickMemberItem reads
			// it back to find the member.
			msg.m_iUserData = (int)info.m_UserNo;
			// Only MASTER counts here; a SUB_MASTER row gets false.
			bool isManager = (GuildPositionEnum.MASTER == info.m_GuildPosition) ? true : false;
			bool isSelf = MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey == info.m_UserNo;
			GuildMemberItem memberItem = newObject.GetComponent<GuildMemberItem>();
			memberItem.SetInfo(info.castleCnt.ToString(), info.m_UserName, GuildHelper.GetPositionText(info.m_GuildPosition), info.m_UserLevel.ToString(),
			                   info.honorPoint.ToString(), info.killCntOnDay.ToString(), info.totalDayCnt.ToString(), isManager, isSelf);
			m_MemberListItems.Add(newObject);
		}
		NGUITools.SetActive(m_MemberItemGO, false);
		
		// Repositions the table and resets the draggable camera in a coroutine after all rows are
		// parented.
		StartCoroutine(MyUIManager.TablePanelRepos(m_memberTable, m_memberDraggableCam));
	}

	/// <summary>
	/// Hides every action button, then shows at most one choice. A player with no guild sees a join
	/// button, enabled or disabled. An own-guild master or sub-master sees the manager buttons. A
	/// normal member sees the wait or withdraw button, depending on their state. A player in a
	/// guild who views another guild sees no button.
	/// </summary>
	void UpdateButtons()
	{
		NGUITools.SetActive(m_JoinEnableBtnGO, false);
		NGUITools.SetActive(m_JoinDisableBtnGO, false);
		NGUITools.SetActive(m_ManageBtnGO, false);
		NGUITools.SetActive(m_WithdrawBtnGO, false);
		NGUITools.SetActive(m_WaitBtnGO, false);
		NGUITools.SetActive(m_ManagerBtnsGO, false);
		int myGuildId = MyGameManager.instance.m_ActivePlayer.GuildID;
		// A GuildID of 0 is treated as having no guild.
		if(myGuildId == 0)
		{
			// my guild is empty.
			Dictionary<ulong, IsoObject> parentObjList = MyGameManager.instance.m_ActivePlayer.GetParentObjList(ObjectTypeEnum.GUILDHOUSE);
			GuildInfo selGuild = MyGuildManager.Instance.GetLastSelGuildInfo();
			if(parentObjList != null && selGuild != null)
			{
				// The disabled button shows when the guild is frozen, or when it has a LEV
				// condition and the player's level is below the rank minimum, or when the
				// temptation check fails. For example, with a LEV condition and a rank minimum of
				// 10, a level 8 player gets the disabled button.
				if(selGuild.m_joinMethod == GuildJoinMethodEnum.FREEZE_REJOIN || // freeze state.
				   selGuild.m_joinMethod == GuildJoinMethodEnum.FREEZE || 
				   (selGuild.m_joinCond == GuildJoinConditionEnum.LEV && MyGameManager.instance.m_ActivePlayer.lev < GuildHelper.GetRankMinPoint(selGuild.m_limitRankIdx)) || // min lev check.
				   !TemptationManager.CheckCanJoinNOpenGuild(false)) // temp check.
				{
					NGUITools.SetActive(m_JoinDisableBtnGO, true);
				}
				else
				{
					// Join button.
					NGUITools.SetActive(m_JoinEnableBtnGO, true);
				}
			}
		}
		else if(m_curGuildId == myGuildId)
		{
			// my guild selected.
			ulong myId = MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey;
			GuildMemberInfo member = MyGuildManager.Instance.GetGuildMember(myGuildId, myId); // get my guild info.
			if(member != null)
			{
				// member..
				if(member.m_GuildPosition == GuildPositionEnum.MASTER || member.m_GuildPosition == GuildPositionEnum.SUB_MASTER)
				{
					// master or submaster.
					NGUITools.SetActive(m_ManagerBtnsGO, true);
				}
				else
				{
					// A normal member who is in neither LEAVE_WAIT nor DURING_JOIN gets no button.
					if(member.m_MemberState == GuildMemberStateEnum.LEAVE_WAIT)
					{
						NGUITools.SetActive(m_WaitBtnGO, true);
					}
					else if(member.m_MemberState == GuildMemberStateEnum.DURING_JOIN)
					{
						NGUITools.SetActive(m_WithdrawBtnGO, true);
					}
				}
			}
		}
	}

	/// <summary>
	/// Checks again before sending: the temptation check, then GuildHelper.CheckJoinGuild. Only
	/// when both pass does it send the join packet for m_curGuildId and close the info window.
	/// </summary>
	void OnClickJoinBtn()
	{
		GuildInfo selGuild = MyGuildManager.Instance.GetLastSelGuildInfo();
		if(selGuild == null) return;
		 
		// temptation guild check
		if(!TemptationManager.CheckCanJoinNOpenGuild(true)) return;
		
		ulong playerId = MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey;
		int playerLev = MyGameManager.instance.m_ActivePlayer.lev;
		if(GuildHelper.CheckJoinGuild(selGuild.m_id, playerId, selGuild.m_joinMethod, selGuild.m_joinCond, selGuild.m_limitRankIdx, playerLev, false))
		{
			GamePacketSend.instance.SendGuildJoinPacket(m_curGuildId);
			MyUIManager.instance.CloseGuildInfoWindow();
		}
	}

	/// <summary>
	/// Opens the manage window, and closes the main guild window only when the shown guild is the
	/// player's own.
	/// </summary>
	void OnClickManaageBtn()
	{
		MyUIManager.instance.OpenGuildManageWindow();
		if(m_curGuildId == MyGameManager.instance.m_ActivePlayer.GuildID)
		{
			MyUIManager.instance.CloseGuildMainWindow();
		}
	}

	void OnClickLeaveBtn()
	{
		// Both leave buttons open a window that calls ProcessLeaveGuild on this object by name, so
		// that method name must stay as it is.
		MyUIManager.instance.OpenLeaveGuildWindow(gameObject, "ProcessLeaveGuild", string.Empty);
	}

	void OnClickLeaveWaitBtn()
	{
		MyUIManager.instance.OpenLeeaveWaitGuildWindow(gameObject, "ProcessLeaveGuild", string.Empty);
	}

	/// <summary>
	/// Confirmation callback: sends the leave request for the shown guild, then closes the info
	/// window.
	/// </summary>
	void ProcessLeaveGuild()
	{
		GamePacketSend.instance.SendGuildLeave(m_curGuildId);
		MyUIManager.instance.CloseGuildInfoWindow();
	}

	void OnClickMemberItem(GameObject sender)
	{
		UIButtonMessage buttonMsg = sender.GetComponent<UIButtonMessage>();
		// The menu is placed at the member camera's local position, not at the clicked row.
		OpenMenu((ulong)buttonMsg.m_iUserData, m_MemberCameraGO.transform.localPosition);
	}

	/// <summary>
	/// Clicking oneself does nothing. Otherwise all four buttons are hidden, then enabled by the
	/// viewer's rank in their own guild. A master gets visit, kick and delegate, plus give unless
	/// the target is already SUB_MASTER. A sub-master gets visit, and kick only on NORMAL members.
	/// Anyone else gets visit. In another guild, only visit shows.
	/// </summary>
	void OpenMenu(ulong playerId, Vector3 pos)
	{
		ulong myPlayerId = MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey;
		if(playerId == myPlayerId)
		{
			// nothing to do.
			return;
		}
		m_curSelPlayerId = playerId;
		NGUITools.SetActive(m_MenuVisitBtnGO, false);
		NGUITools.SetActive(m_MenuKickBtnGO, false);
		NGUITools.SetActive(m_MenuDelegateBtnGO, false);
		NGUITools.SetActive(m_MenuGiveBtnGO, false);
		int myGuildId = MyGameManager.instance.m_ActivePlayer.GuildID;
		if(m_curGuildId == myGuildId)
		{
			GuildMemberInfo myInfo = MyGuildManager.Instance.GetGuildMember(myGuildId, myPlayerId);
			GuildMemberInfo selInfo = MyGuildManager.Instance.GetGuildMember(myGuildId, playerId);
			// If either record is missing, the menu stays closed, although m_curSelPlayerId has
			// already been updated.
			if(myInfo == null || selInfo == null)
			{
				return;
			}
			if(myInfo.m_GuildPosition == GuildPositionEnum.MASTER)
			{
				NGUITools.SetActive(m_MenuVisitBtnGO, true);
				NGUITools.SetActive(m_MenuKickBtnGO, true);
				NGUITools.SetActive(m_MenuDelegateBtnGO, true);
				if(selInfo.m_GuildPosition != GuildPositionEnum.SUB_MASTER)
				{
					NGUITools.SetActive(m_MenuGiveBtnGO, true);
				}
			}
			else if(myInfo.m_GuildPosition == GuildPositionEnum.SUB_MASTER)
			{
				NGUITools.SetActive(m_MenuVisitBtnGO, true);
				if(selInfo.m_GuildPosition == GuildPositionEnum.NORMAL)
				{
					NGUITools.SetActive(m_MenuKickBtnGO, true);
				}
			}
			else
			{
				// normal.
				NGUITools.SetActive(m_MenuVisitBtnGO, true);
			}
			if(null != m_MenuMemberNameLbl)
			{
				m_MenuMemberNameLbl.SetText(selInfo.m_UserName);
			}
		}
		else
		{
			GuildMemberInfo selInfo = MyGuildManager.Instance.GetGuildMember(m_curGuildId, playerId);
			if(selInfo == null)
			{
				return;
			}
			if(null != m_MenuMemberNameLbl)
			{
				m_MenuMemberNameLbl.SetText(selInfo.m_UserName);
			}
			NGUITools.SetActive(m_MenuVisitBtnGO, true);
		}
		if(m_MenuGO)
		{
			m_MenuGO.transform.localPosition = pos;
			NGUITools.SetActive(m_MenuGO, true);
		}
	}

	public void CloseMenu()
	{
		NGUITools.SetActive(m_MenuGO, false);
	}

	public void OnClickCloseMenu()
	{
		CloseMenu();
	}

	/// <summary>
	/// Hands the selected player to the load manager and switches the game stage to ChangeToFriend,
	/// then closes every popup.
	/// </summary>
	void OnClickVisitBtn()
	{
		CloseMenu();
		
		MyUIManager.instance.m_InGameLoadManager.m_toVisitFriendID = m_curSelPlayerId;
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToFriend;
		MyUIManager.instance.CloseAllPopupWindows();
	}

	/// <summary>
	/// Acts only for the player's own guild. It inserts the member's name into the localized format
	/// string and shows a confirm box whose AGREE button calls SendGuildKickMemberPacket by name.
	/// The delegate and give handlers below follow the same pattern.
	/// </summary>
	void OnClickKickBtn()
	{
		// check manager
		int myGuildId = MyGameManager.instance.m_ActivePlayer.GuildID;
		if(m_curGuildId == myGuildId)
		{
			GuildMemberInfo selInfo = MyGuildManager.Instance.GetGuildMember(myGuildId, m_curSelPlayerId);
			if(selInfo == null)
			{
				return;
			}
			string title = Localization.instance.Get("GuildMember_KickOrCancel");
			string msg = string.Format(title, selInfo.m_UserName);
			MyUIManager.instance.ShowPopupMsgBox(null,msg, gameObject, true, Localization.instance.Get("AGREE"), "SendGuildKickMemberPacket", true, Localization.instance.Get("CANCEL"), string.Empty);
		}
	}

	void SendGuildKickMemberPacket()
	{
		// Uses m_curSelPlayerId as it was set when the menu opened.
		GamePacketSend.instance.SendGuildKickMember(m_curGuildId, m_curSelPlayerId);
		CloseMenu();
	}

	void OnClickDelegateBtn()
	{
		// check manager
		int myGuildId = MyGameManager.instance.m_ActivePlayer.GuildID;
		if(m_curGuildId == myGuildId)
		{
			GuildMemberInfo selInfo = MyGuildManager.Instance.GetGuildMember(myGuildId, m_curSelPlayerId);
			if(selInfo == null)
			{
				return;
			}
			string title = Localization.instance.Get("GuildMember_DelegateOrCancel");
			string msg = string.Format(title, selInfo.m_UserName);
			MyUIManager.instance.ShowPopupMsgBox(null,msg, gameObject, true, Localization.instance.Get("AGREE"), "SendGuildDelegatePacket", true, Localization.instance.Get("CANCEL"), string.Empty);
		}
	}

	void SendGuildDelegatePacket()
	{
		GamePacketSend.instance.SendGuildDelegate(m_curGuildId, m_curSelPlayerId);
		CloseMenu();
	}

	void OnClickGiveBtn()
	{
		// check manager
		int myGuildId = MyGameManager.instance.m_ActivePlayer.GuildID;
		if(m_curGuildId == myGuildId)
		{
			GuildMemberInfo selInfo = MyGuildManager.Instance.GetGuildMember(myGuildId, m_curSelPlayerId);
			if(selInfo == null)
			{
				return;
			}
			string title = Localization.instance.Get("GuildMember_GivePositionOrCancel");
			string msg = string.Format(title, selInfo.m_UserName);
			MyUIManager.instance.ShowPopupMsgBox(null,msg, gameObject, true, Localization.instance.Get("AGREE"), "SendGuildGivePositionPacket", true, Localization.instance.Get("CANCEL"), string.Empty);
		}
	}

	/// <summary>
	/// Sends only when the player's own member record is found, and always grants SUB_MASTER to the
	/// selected member.
	/// </summary>
	void SendGuildGivePositionPacket()
	{
		ulong myId = MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey;
		int myGuildId = MyGameManager.instance.m_ActivePlayer.GuildID;
		GuildMemberInfo myInfo = MyGuildManager.Instance.GetGuildMember(myGuildId, myId); // get my guild info.
		if(myInfo != null)
		{
			GamePacketSend.instance.SendGuildGivePosition(m_curGuildId, m_curSelPlayerId, GuildPositionEnum.SUB_MASTER);
			CloseMenu();
		}
	}

	void OnClickGuildLeagueJoinBtn()
	{
		MyUIManager.instance.OpenGuildLeagueWindow();
	}
}
