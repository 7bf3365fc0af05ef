/*
 * Handles incoming server messages for guild chat, missions, events, mail rewards, leagues,
 * friends, nicknames and ping. Each handler casts the untyped payload with `as` to its protocol
 * message and logs receipt. Most then compare Result with RET_SUCCESS, pass failures to
 * Handle_lastError and return early. On success they push the data into singleton managers
 * (MyMissionManager, MyEventManager, MyGuildManager, MyRankManager, and the chat and friend data
 * managers on MyUIManager) and then refresh UI. Several handlers clear a manager's list before
 * refilling it, so a response replaces the earlier state instead of adding to it. A few send a
 * follow-up request: the direct event list sends DailyEventListRequest, nickname registration
 * sends EventTutorialListRequest, and ping answers with Pong.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ObraRo;
using GameProtocol;
using LitJson;

public partial class GamePacketRecvDef : IGamePacketRecvDef
{
	

	// SNGuildMessageListServerSend
	private void Handle_SNGuildMessageListServerSend(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Guild chat push with no status check. Ret is stored as the new-guild-message count, and
		// each listed message is forwarded as a GUILD room entry with room id 0.
		FDebug.Log( "Recv Handle_SNGuildMessageListServerSend" );
		SNGuildMessageListServerSend snGuildMessageListServerSend = (payload as SNGuildMessageListServerSend);

		MyUIManager.instance.m_iNumNewGuildMsg = snGuildMessageListServerSend.Ret; //군단 채팅 -_-+		

		// Messages are added in list order. An empty list changes only the counter set above.
		for (int i = 0; i < snGuildMessageListServerSend.List.Count; i++)
		{
			SNGuildMessageListServerSend.SNGuildMessage snGuildMessage = snGuildMessageListServerSend.List[i];
			if (MyUIManager.instance != null)
			{
				// MsgType is cast straight to ChatMessagetypeEnum, so the server's numbering must
				// match the enum's values.
				MyUIManager.instance.m_ChatDataManager.AddChatMsg (
					snGuildMessage.Id, ChatRoomTypeEnum.GUILD, 0
					, (ChatMessagetypeEnum)snGuildMessage.MsgType
					, snGuildMessage.Text
					, snGuildMessage.Time
					, snGuildMessage.Nickname
					,snGuildMessage.Category
					,snGuildMessage.Title
					,snGuildMessage.Grade
					,snGuildMessage.ObjectId
					,snGuildMessage.ObjectType
					);
			}
		}
	}	

	private void Handle_SNGetChatRoomIdServerSend(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Switches the normal chat channel to the first room id in the reply. RoomId must hold at
		// least one element, or indexing [0] throws.
		FDebug.Log( "Recv Handle_SNGetChatRoomIdServerSend" );
		SNGetChatRoomIdServerSend snGetChatRoomIdServerSend = (payload as SNGetChatRoomIdServerSend);

		MyUIManager.instance.m_ChatDataManager.ChangeNormalChannel( snGetChatRoomIdServerSend.RoomId[0] );		
	}

	
	// GameProtocol.SNRepairTrapResponse
	private void Handle_SNRepairTrapResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// On failure this reports the error, logs it and shows a restart message box carrying the
		// result as text and as an int code. On success it clears the current selection.
		FDebug.Log( "Recv Handle_SNRepairTrapResponse" );
		SNRepairTrapResponse snRepairTrapResponse = (payload as SNRepairTrapResponse);
		if (snRepairTrapResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNRepairTrapResponse error", snRepairTrapResponse.Result, true);
			FDebug.Log ("Recv Handle_SNRepairTrapResponse error");
			MyGameManager.instance.ShowErrRestartMsgBox ("Recv Handle_SNRepairTrapResponse error!!" + snRepairTrapResponse.Result.ToString (), (int)snRepairTrapResponse.Result, true);
			return;
		}

		for (int i = 0; i < snRepairTrapResponse.List.Count; i++)
		{
			int ndx = (int)snRepairTrapResponse.List[i].ObjectIndex;
			int cnt = (int)snRepairTrapResponse.List [i].RepairCount;
		}

		// RegisterSelected(null) drops whatever object was selected once the repair reply
		// succeeds.
		MyUIManager.instance.m_SelectManager.RegisterSelected (null);
	}

	
	// GameProtocol.SNMissionListResponse
	private void Handle_SNMissionListResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Rebuilds the mission list from scratch, then recomputes the cleared count, the menu's
		// new-mission badge and the list UI, in that order.
		FDebug.Log( "Recv Handle_SNMissionListResponse" );
		SNMissionListResponse snMissionListResponse = (payload as SNMissionListResponse);
		if (snMissionListResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNMissionListResponse Error", snMissionListResponse.Result, true);
			return;
		}

		// Cleared first so missions absent from this reply do not linger from an earlier list.
		MyMissionManager.Instance.RemoveAllInfo ();

		foreach (SNMissionListResponse.Mission mission in snMissionListResponse.List)
		{
			MyMissionManager.Instance.AddInfo ((MissionTypeEnum)mission.MissionType, mission.Step, mission.StepGroup, mission.Completed);
		}
		// Runs after every mission is added, so the cleared count covers the whole new list before
		// the badge and list UI read it.
		MyMissionManager.Instance.UpdateClearedMissionCnt();
		MyUIManager.instance.m_GameMenuManager.UpdateNewMission ();
		MyMissionManager.Instance.OnUpdateListUI ();
	}

	
	// GameProtocol.SNMissionCompleteServerSend
	private void Handle_SNMissionCompleteServerSend(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Completion push: the payload's fields are not read. Only the pending-mission counter and
		// the menu badge change.
		FDebug.Log( "Recv Handle_SNMissionCompleteServerSend" );
		SNMissionCompleteServerSend snMissionCompleteServerSend = (payload as SNMissionCompleteServerSend);
		
		// Paired with DecreaseMissionCnt in the reward reply: a completion raises the count, and
		// claiming its reward lowers it.
		MyMissionManager.Instance.IncreaseMissionCnt ();
		MyUIManager.instance.m_GameMenuManager.UpdateNewMission ();
	}

	
	// GameProtocol.SNMissionRewardResponse
	private void Handle_SNMissionRewardResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		FDebug.Log( "Recv Handle_SNMissionRewardResponse" );
		SNMissionRewardResponse snMissionRewardResponse = (payload as SNMissionRewardResponse);
		if (snMissionRewardResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNMissionRewardResponse Error", snMissionRewardResponse.Result, true);
			return;
		}

		// After the sound plays, the local mission record is overwritten with the state the server
		// returns for that mission.
		MyAudioManager.PlaySoundType(ObjectTypeEnum.UI_REWARD_SOUND, false);
		{
			var clr = snMissionRewardResponse.Mission;
			MyMissionManager.Instance.OnUpdateInfo ((MissionTypeEnum)clr.MissionType, clr.Step, clr.StepGroup, clr.Completed);
		}
		MyMissionManager.Instance.DecreaseMissionCnt ();


		// Only cash rewards show a message box and change the local cash resource. Point is passed
		// as the first format argument of the localized "Env_Acquire_Dia" text, so a Point of 50
		// puts 50 into that message.
		if( snMissionRewardResponse.RewardType == (int)EventRewardTypeEnum.Rsc_Cash )
		{
			string cash = Localization.instance.Get ("Env_Acquire_Dia");
			MyUIManager.instance.CreateMsgBox(string.Format (cash, snMissionRewardResponse.Point.ToString ()), false, false, NoticeMsgType.NONE);		
			int myCash = MyGameManager.instance.m_ActivePlayer.UpdatePlayerRsc(RscTypeEnum.RSC_CASH, snMissionRewardResponse.Point );
		}	
		

		// Runs for every successful reward, not only cash. The menu refresh afterwards shows both
		// the attribute change and any cash change.
		MyGameManager.instance.m_ActivePlayer.UpdateAttributesInfo (snMissionRewardResponse.Mission.CompleteKind);
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo (MyGameManager.instance.m_ActivePlayer, false);
	}

	
	// GameProtocol.SNDirectEventListResponse
	private void Handle_SNDirectEventListResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Rebuilds the active event set and its side tables: events, diamond price bonuses, login
		// combo rewards and shop discount object types. It then reacts to attendance-combo and
		// resource-production events and finally asks for the daily event list.
		FDebug.Log( "Recv Handle_SNDirectEventListResponse" );
		SNDirectEventListResponse snDirectEventListResponse = (payload as SNDirectEventListResponse);
		if (snDirectEventListResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNDirectEventListResponse Error", snDirectEventListResponse.Result, true);
			return;
		}

		// Clearing first makes the reply the full event set, so events the server no longer lists
		// are dropped.
		MyEventManager.Instance.ClearAllEvent ();

		int evtCnt = snDirectEventListResponse.EventList.Count;
		for (int l = 0; l < evtCnt; l++)
		{
			SNDirectEventListResponse.Event evt = snDirectEventListResponse.EventList[l];

			Debug.Log ("~~~~~~~~~~~~ DirectEventLis " + evt.EventId + " " + evt.StartTime );
			// Listed events carry their server StartTime. A live start push registers its event
			// with 0 instead.
			MyEventManager.Instance.AddEventInfo (evt.EventId, evt.StartTime);

			// Only events whose reward table row has type EVT_DIA_PRICE_DC get their Reward_1 text
			// parsed. Events with no row are still registered but skip this step.
			EventRewardXml xml = MyGameManager.instance.m_XmlDb.m_EventRewardXmlDb.GetData (evt.EventId);
			if (xml != null && xml.m_EventType == EventTypeEnum.EVT_DIA_PRICE_DC)
			{
				// Reward_1 is JSON holding per-platform arrays of productId and additionalDia
				// pairs. For example, {"androidEventDia":[{"productId":"p1","additionalDia":10}]}
				// on Android produces AddDiaDcInfo("p1", 10).
				string dialist = evt.Reward_1;
				if (!string.IsNullOrEmpty (dialist)) {
					JsonData jd_additionalDia = JsonMapper.ToObject (dialist);
					// Only Android and iPhone players read a list. On any other runtime platform
					// no bonus entries are added.
					if (Application.platform == RuntimePlatform.Android) {
						if (jd_additionalDia ["androidEventDia"] != null) {
							for (int k = 0; k < jd_additionalDia ["androidEventDia"].Count; ++k) {
								// additionalDia goes through JsonData's explicit int conversion; productId is stored as
								// its string form.
								MyEventManager.Instance.AddDiaDcInfo (jd_additionalDia ["androidEventDia"] [k] ["productId"].ToString (), (int)jd_additionalDia ["androidEventDia"] [k] ["additionalDia"]);
							}
						}
					} 
					else if (Application.platform == RuntimePlatform.IPhonePlayer) {
						// Same as the Android branch, but reads the "appleEventDia" array.
						if (jd_additionalDia ["appleEventDia"] != null) {
							for (int k = 0; k < jd_additionalDia ["appleEventDia"].Count; ++k) {
								MyEventManager.Instance.AddDiaDcInfo (jd_additionalDia ["appleEventDia"] [k] ["productId"].ToString (), (int)jd_additionalDia ["appleEventDia"] [k] ["additionalDia"]);								
							}
						}
					}
				}
			}
		}

		// RewardType and Category are cast straight to their enums, so server values must match
		// the enums' numbering.
		int comboCnt = snDirectEventListResponse.LoginComboRewardList.Count;
		for (int l = 0; l < comboCnt; l++)
		{
			SNDirectEventListResponse.LoginComboReward evt = snDirectEventListResponse.LoginComboRewardList[l];
			MyEventManager.Instance.AddLoginComboReward ((EventRewardTypeEnum)evt.RewardType, evt.Point, (ObjectTypeEnum)evt.Category, evt.ResourceName);
		}

		// Only each discounted item's ObjectType is kept, added to the event manager's shop
		// discount set.
		int oidCnt = snDirectEventListResponse.ShopDcList.Count;
		for (int l = 0; l < oidCnt; l++)
		{
			SNDirectEventListResponse.ShopDc evt = snDirectEventListResponse.ShopDcList[l];
			MyEventManager.Instance.AddShopDcObject ((ObjectTypeEnum)evt.ObjectType);
		}

		// Checked after all events are registered, so the attendance combo event can be found. The
		// daily window opens only when that event exists and Result, read as an int, is -1.
		EventInfo ccEvt = MyEventManager.Instance.GetEventByEventType (EventTypeEnum.EVT_ATTENDANCE_COMBO);
		if (ccEvt != null) {
			if ((int)snDirectEventListResponse.Result == -1) { // 리워드 받을수 있음, 듬 , 이창 띄우도록 한다.
				MyUIManager.instance.OpenDailyEventWindow ();
			}
		}

		// When a production-boost event is active, every gold and lumber mine the player owns
		// refreshes its reward touch mark. A null mine collection is skipped.
		ccEvt = MyEventManager.Instance.GetEventByEventType (EventTypeEnum.EVT_RSC_PRODUCE_UP);
		if (ccEvt != null) {
			Dictionary<ulong, IsoObject> goldCol = MyGameManager.instance.m_ActivePlayer.Dic_MyPlayerObjectLists (ObjectTypeEnum.RSC_MINE_GOLD);
			if (goldCol != null) {
				foreach (KeyValuePair<ulong, IsoObject> pair in goldCol) {				
					IsoObject iso = pair.Value;
					RscMine mine = iso.m_AIO as RscMine;
					// Uses RscMine's bool conversion, so entries whose m_AIO is not an RscMine are
					// skipped.
					if (mine) {
						mine.TryUpdateRewardTouchMark ();
					}
				}
			}
			Dictionary<ulong, IsoObject> woodCol = MyGameManager.instance.m_ActivePlayer.Dic_MyPlayerObjectLists (ObjectTypeEnum.RSC_MINE_LUMBER);
			if (woodCol != null) {
				foreach (KeyValuePair<ulong, IsoObject> pair in woodCol) {				
					IsoObject iso = pair.Value;
					RscMine mine = iso.m_AIO as RscMine;
					if (mine) {
						mine.TryUpdateRewardTouchMark ();
					}
				}
			}
		}

		//이벤트 리스트 쿼리 성공후 이벤트 정보 리스트 쿼리 하도록 한다.
		GamePacketSend.instance.Send_DailyEventListRequest ();
	}

	
	// GameProtocol.SNMailEventRewardServerSend
	private void Handle_SNMailEventRewardServerSend(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Shows the reward notice for a mail push. It then bumps the new-mail counter when Point
		// is positive.
		FDebug.Log( "Recv Handle_SNMailEventRewardServerSend" );
		SNMailEventRewardServerSend snMailEventRewardServerSend = (payload as SNMailEventRewardServerSend);

		EventRewardXml xml = null;
		// MailType 10 skips the reward table lookup, leaving xml null. For any other type, a
		// missing table row ends the handler with nothing shown.
		if (snMailEventRewardServerSend.MailType != 10) { // 리그 보상은 시트에 없다.
			xml = MyGameManager.instance.m_XmlDb.m_EventRewardXmlDb.GetData (snMailEventRewardServerSend.EventId);
			if (xml == null)
				return;
		}
		MailTypeEnum mailType = (MailTypeEnum)snMailEventRewardServerSend.MailType;

		// Only these five mail types go on. Any other type returns without a notice and without
		// touching the mail counter.
		if (mailType != MailTypeEnum.LeagueReward &&
		    mailType != MailTypeEnum.GuildRankingReward &&
		    mailType != MailTypeEnum.FriendSendPresent &&
		    mailType != MailTypeEnum.EventReward &&
		    mailType != MailTypeEnum.TutorialReward) {
			return; //획득 메시지 뿌릴 리액션을 알수가 없다.
		}
		
		// The label comes from the table row's event type for the first three mail types. For
		// EventReward it is the key "EventReward_" plus the enum name of SenderId, e.g.
		// "EventReward_EVT_SPECIAL_LEVEL_UP". TutorialReward leaves it empty.
		string eventType = string.Empty;
		// SenderId is reinterpreted as an event type, and AbilityUp below as a reward type.
		EventTypeEnum evtType = (EventTypeEnum)snMailEventRewardServerSend.SenderId;

		switch (mailType)
		{
		case MailTypeEnum.LeagueReward:				
		case MailTypeEnum.GuildRankingReward:
		case MailTypeEnum.FriendSendPresent:				
			eventType = Localization.instance.Get (xml.m_EventType.ToString ());
			break;
		case MailTypeEnum.EventReward:
			eventType = Localization.instance.Get (mailType.ToString () + "_" + evtType.ToString ());
			break;
		}
		EventRewardTypeEnum ert = (EventRewardTypeEnum)snMailEventRewardServerSend.AbilityUp;
		int point = snMailEventRewardServerSend.Point;
		// A special level-up event opens the event reward window with the mail's ObjectId. Other
		// EventReward mails show no window here.
		if (mailType == MailTypeEnum.EventReward && evtType == EventTypeEnum.EVT_SPECIAL_LEVEL_UP) {
			MyUIManager.instance.OpenEventRewardWindow(null,null,string.Empty, eventType, 1, snMailEventRewardServerSend.ObjectId, (EventRewardTypeEnum)ert, point, true);
		}
        else if (mailType == MailTypeEnum.TutorialReward) {
			// The tutorial window calls back "OnTutorialRewardOk" on the tutorial manager's
			// GameObject.
			MyUIManager.instance.OpenTutorialRewardWindow(MyUIManager.instance.m_NewTutorialMgr.gameObject, "OnTutorialRewardOk", Localization.instance.Get("Tutorial_Reward"), ert, ObjectTypeEnum.NONE, 0, point);
		}
		else if (mailType != MailTypeEnum.EventReward) {
			// For league, guild ranking and friend present mails, the notice is the label followed
			// by the formatted amount. Reward types other than cash, gold, lumber and gacha leave
			// se empty, so only the label shows.
			string se = string.Empty;
			string rewardValue = string.Empty;
			if (ert == EventRewardTypeEnum.Rsc_Cash) {
				rewardValue = "Cash";
			}
			else if (ert == EventRewardTypeEnum.Rsc_Gold) {
				rewardValue = "Gold_1";
			}
			else if (ert == EventRewardTypeEnum.Rsc_Lumber) {
				rewardValue = "Lumber_1";
			}
			else if (ert == EventRewardTypeEnum.GachaItem) {
				rewardValue = "GachaItem";
			}

			if (!string.IsNullOrEmpty(rewardValue))
			{
				// E.g. ert Rsc_Gold with point 300 formats the localized "Gold_1" text with 300.
				se = string.Format (Localization.instance.Get (rewardValue) , point);
			}

			MyUIManager.instance.CreateMsgBox(eventType + " " + se, false, true, NoticeMsgType.NONE);
		}

		// Checked after whichever branch ran above. A zero or negative Point shows any notice but
		// leaves the new-mail counter unchanged.
		if (point > 0) {
			MyMailManager.Instance.OnIncreaseNewMail ();
		}

		// 유저 정보 경신건은 리액션이 오기 때문에 수행할 필요가 없다.
	}

	
	// GameProtocol.SNEventStartServerSend
	private void Handle_SNEventStartServerSend(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		FDebug.Log( "Recv Handle_SNEventStartServerSend" );
		SNEventStartServerSend snEventStartServerSend = (payload as SNEventStartServerSend);

		Debug.Log ("~~~~~~~~~~~~ Event Start " + snEventStartServerSend.EventId);

		// A start time of 0 is recorded because this push carries only the EventId.
		MyEventManager.Instance.AddEventInfo (snEventStartServerSend.EventId, 0);
	}

	
	// GameProtocol.SNEventEndServerSend
	private void Handle_SNEventEndServerSend(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		FDebug.Log( "Recv Handle_SNEventEndServerSend" );
		SNEventEndServerSend snEventEndServerSend = (payload as SNEventEndServerSend);

		Debug.Log ("~~~~~~~~~~~~ Event End " + snEventEndServerSend.EventId);

		// Removes the event that the start push or the event list added under the same EventId.
		MyEventManager.Instance.DelEventInfo (snEventEndServerSend.EventId);
	}

	
	// GameProtocol.SNGetMyGuildLeagueResonse
	private void Handle_SNGetMyGuildLeagueResonse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Stores the guild league totals and state, then rebuilds the guild league list and
		// refreshes its UI.
		FDebug.Log( "Recv Handle_SNGetMyGuildLeagueResonse" );
		SNGetMyGuildLeagueResonse snGetMyGuildLeagueResonse = (payload as SNGetMyGuildLeagueResonse);
		if (snGetMyGuildLeagueResonse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNGetMyGuildLeagueResonse Error", snGetMyGuildLeagueResonse.Result, true);
			return;
		}

		// 내 리그 정보 셋팅
		MyGuildManager.Instance.SetMyGuildLeagueInfo (snGetMyGuildLeagueResonse.TotalLeageGuildCnt,
		                                              snGetMyGuildLeagueResonse.RemainLeagueTime,
		                                              (LeagueStateEnum)snGetMyGuildLeagueResonse.MyLeagueState);
		// 군단 리그 정보 셋팅
		MyGuildManager.Instance.OnClearAllGuildLeague ();
		// The previous-rank argument is Ranking + ChangeRanking, e.g. rank 5 with change 2 gives
		// 7. The emblem comes from the guild boss, and the remaining numeric arguments are 0.
		foreach (var g in snGetMyGuildLeagueResonse.List)
		{
			MyGuildManager.Instance.OnAddGuildLeague (g.Guild.GuildId, g.Guild.GuildName, g.Boss.Emblem,
			                                          g.MemberCnt, 0, g.Ranking + g.ChangeRanking, g.Ranking, 0, 0, 0);
		}
		// Called once after all entries are added, so the UI sees the complete list.
		MyGuildManager.Instance.OnUpdateGuildLeagueList ();
	}

	
	// GameProtocol.SNGetFriendsGameInfoResponse
	private void Handle_SNGetFriendsGameInfoResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Adds each friend's game info, fires the "OnRecv_AppFriendsInfo" UI event and hides the
		// loading mark. On failure it returns before the mark is hidden here.
		FDebug.Log( "Recv Handle_SNGetFriendsGameInfoResponse" );
		SNGetFriendsGameInfoResponse snGetFriendsGameInfoResponse = (payload as SNGetFriendsGameInfoResponse);
		if (snGetFriendsGameInfoResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNGetFriendsGameInfoResponse Error", snGetFriendsGameInfoResponse.Result, true);
			return;
		}

		for( int i=0; i<snGetFriendsGameInfoResponse.List.Count; i++ )
		{
			// Entries are appended without clearing, so earlier friend info stays in the data
			// manager.
			MyUIManager.instance.m_FriendDataManager.OnAddFriendInfo( snGetFriendsGameInfoResponse.List[i] );
		}		
		RUIEventMgr.instance.SendEvent ("OnRecv_AppFriendsInfo", null);

		MsgBoxManager.instance.ShowLoadingMark (false);
	}

	
	//GameProtocol.SNEventStartRequest
	private void Handle_SNEventStartRequest(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		FDebug.Log( "Recv Handle_SNEventStartRequest" );
		SNEventStartRequest snEventStartServerSend = (payload as SNEventStartRequest);		
	}
	
	// GameProtocol.SNRegisterNicknameResponse
	private void Handle_SNRegisterNicknameResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// The net lock is released before anything else, so it clears on the failure path too.
		MyUIManager.instance.m_bNetLock = false;
		FDebug.Log( "Recv Handle_SNRegisterNicknameResponse" );
		SNRegisterNicknameResponse snRegisterNicknameResponse = (payload as SNRegisterNicknameResponse);
		if (snRegisterNicknameResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			// Failure shows a specific message for two result codes: -23 uses
			// "Err_CreateNick_Already", and -35 formats "ERR_Too_long_For_Name_1" with 12. Any
			// other code gets only the error handling.
			Handle_lastError ("Handle_SNRegisterNicknameResponse Error", snRegisterNicknameResponse.Result, true);
			this.Handle_lastError ("Handle_SNRegisterNicknameResponse Error", snRegisterNicknameResponse.Result);
			if ((int)snRegisterNicknameResponse.Result == -23) {
				MyUIManager.instance.CreateMsgBox (Localization.instance.Get ("Err_CreateNick_Already"), false, false, NoticeMsgType.NONE );
			}
			else if ((int)snRegisterNicknameResponse.Result == -35) {
				string sms = Localization.instance.Get ("ERR_Too_long_For_Name_1");
				string smsResult = string.Format (sms, 12);
				MyUIManager.instance.CreateMsgBox (smsResult, false, false, NoticeMsgType.NONE);
			}
            // An open nickname window is told of the failure with an empty name so it can react.
            if (MyUIManager.instance.mCreateNickWin != null)
            {
                MyUIManager.instance.mCreateNickWin.OnRecvCreateNickname(false, string.Empty);
            }
            return;
		}

		// Success acts only while the nickname window is open. It requests the tutorial event
		// list, hands the window the server-returned Nickname and sends a CREATE_NICKNAME
		// condition to the tutorial.
		if (MyUIManager.instance.mCreateNickWin != null)
		{
			GamePacketSend.instance.Send_EventTutorialListRequest ();
			MyUIManager.instance.mCreateNickWin.OnRecvCreateNickname(true, snRegisterNicknameResponse.Nickname);		
			MyUIManager.instance.SendTutorialMessage (new ProcCondition (ProcConditionType.CREATE_NICKNAME, string.Empty, 0));
		}
	}
	
	// GameProtocol.SNHeroListResponse
	private void Handle_SNHeroListResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		FDebug.Log( "Recv Handle_SNHeroListResponse" );
		SNHeroListResponse snHeroListResponse = (payload as SNHeroListResponse);

		// Cleared before the result check, so a failed reply also leaves the friend info empty.
		MyUIManager.instance.m_FriendDataManager.OnClearAllFriendInfo();
		if (snHeroListResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNHeroListResponse Error", snHeroListResponse.Result, true);
			return;
		}
	}
	
	// GameProtocol.SNSendPresentResponse
	private void Handle_SNSendPresentResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		FDebug.Log( "Recv Handle_SNSendPresentResponse" );
		SNSendPresentResponse snSendPresentResponse = (payload as SNSendPresentResponse);
		if (snSendPresentResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNSendPresentResponse Error", snSendPresentResponse.Result, true);
			return;
		}
		// A success reply only shows the localized "Success_Send_Gift" message.
		MyUIManager.instance.CreateMsgBox (Localization.instance.Get ("Success_Send_Gift"), false, false, NoticeMsgType.NONE);	
	}

	// GameProtocol.SNInviteFriendResponse
	private void Handle_SNInviteFriendResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// The suggestion list is cleared before the result check, so it empties on failure too.
		MyUIManager.instance.m_FriendDataManager.m_SuggestInfoList.Clear ();
		FDebug.Log( "Recv Handle_SNInviteFriendResponse" );
		SNInviteFriendResponse snInviteFriendResponse = (payload as SNInviteFriendResponse);
		if (snInviteFriendResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNInviteFriendResponse Error", snInviteFriendResponse.Result, true);
			return;
		}

		// InviteCnt goes to the player's contribution info, and the menu refresh then shows it
		// before the success message appears.
		MyGameManager.instance.m_ActivePlayer.UpdateContriInfo (snInviteFriendResponse.InviteCnt);
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo (MyGameManager.instance.m_ActivePlayer, false);
		MyUIManager.instance.CreateMsgBox (Localization.instance.Get("Success_Invite_FBFriends"), false, false, NoticeMsgType.NONE);			
	}
	
	// GameProtocol.SNUserLeagueListResponse
	private void Handle_SNUserLeagueListResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Sets the league's remaining time, then rebuilds the personal league ranking list and
		// refreshes it.
		FDebug.Log( "Recv Handle_SNUserLeagueListResponse" );
		SNUserLeagueListResponse snUserLeagueListResponse = (payload as SNUserLeagueListResponse);
		if (snUserLeagueListResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNUserLeagueListResponse Error", snUserLeagueListResponse.Result, true);
			return;
		}

		// 리그 종료 시간 설정
		MyRankManager.Instance.OnSetLeagueFinishRemainTime (snUserLeagueListResponse.RemainLeagueTime);
		// 개인 리그 랭킹 정보 셋팅
		MyRankManager.Instance.OnClearLeagueRankList ();
		foreach (var u in snUserLeagueListResponse.List)
		{
			// The previous rank is Ranking + RankingChange, e.g. rank 12 with change -3 gives 9.
			// SocialUid is cast to ulong.
			MyRankManager.Instance.OnAddLeagueRank(u.Ranking, 0, u.CharacterType, string.Empty, u.Win, (ulong)u.SocialUid, u.Level, u.Nickname, u.Ranking + u.RankingChange);
		}
		MyRankManager.Instance.OnUpdateLeagueList ();
	}

	// GameProtocol.SNChangeGuildStateServerSend
	private void Handle_SNChangeGuildStateServerSend(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Guild state push with no RET_SUCCESS check. Result is passed to Handle_lastError along
		// with the guild id, position and state, then to OnChangeMyGuildState.
		FDebug.Log( "Recv Handle_SNChangeGuildStateServerSend" );
		SNChangeGuildStateServerSend snChangeGuildStateServerSend = (payload as SNChangeGuildStateServerSend);
		Handle_lastError ("Handle_SNChangeGuildStateServerSend", snChangeGuildStateServerSend.Result, snChangeGuildStateServerSend.GuildId, (GuildPositionEnum)snChangeGuildStateServerSend.Position, (GuildMemberStateEnum)snChangeGuildStateServerSend.State);
		MyGuildManager.Instance.OnChangeMyGuildState (snChangeGuildStateServerSend.Result);
	}

	// GameProtocol.SNStartEditModeResponse
	private void Handle_SNStartEditModeResponse(PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext)
	{
		// Only the failure path does anything. A successful reply causes no change here.
		FDebug.Log( "Recv Handle_SNStartEditModeResponse" );
		SNStartEditModeResponse snStartEditModeResponse = (payload as SNStartEditModeResponse);
		if (snStartEditModeResponse.Result != GameProtocol.RET.RET_SUCCESS)
		{
			Handle_lastError ("Handle_SNStartEditModeResponse Error", snStartEditModeResponse.Result, true);
			return;
		}
	}
	

	// GameProtocol.SNPing
	private void Handle_SNPing( PlayerSessionProxy s, object payload, Action<PlayerSessionProxy, object> onHandlerContext )
	{
		// Each ping is answered right away with a pong.
		FDebug.Log( "Recv Handle_SNPing" );
		SNPing snPing = (payload as SNPing);

		GamePacketSend.instance.Send_Pong();
	}

}
