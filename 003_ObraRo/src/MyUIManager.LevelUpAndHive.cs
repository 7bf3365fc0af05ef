using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using System;
using System.Text;

public partial class MyUIManager:MonoBehaviour
{
	public class PlayerLevelInfo
    {
        public int level;
        public bool hasReward;
        public MailTypeEnum mailType;
        public EventTypeEnum evtType;
        public EventRewardTypeEnum evtRewardType;
        public int evtRewardCount;

        /// <summary>
        /// Expects six comma-separated fields in ToString order; throws on a short or malformed
        /// record. Example: "5,True,2,0,0,0" gives level 5 with a reward.
        /// </summary>
        public PlayerLevelInfo(string infoStr)
        {
            string[] _split = infoStr.Split(',');
            level = int.Parse(_split[0]);
            hasReward = bool.Parse(_split[1]);
            mailType = (MailTypeEnum)Enum.Parse(typeof(MailTypeEnum), _split[2]);
            evtType = (EventTypeEnum)Enum.Parse(typeof(EventTypeEnum), _split[3]);
            evtRewardType = (EventRewardTypeEnum)Enum.Parse(typeof(EventRewardTypeEnum), _split[4]);
            evtRewardCount = int.Parse(_split[5]);
        }

        public PlayerLevelInfo(int _level, bool _hasReward, MailTypeEnum _mailType, EventTypeEnum _evtType,
            EventRewardTypeEnum _evtRewardType , int _evtRewardCount)
        {
            level = _level;
            hasReward = _hasReward;
            mailType = _mailType;
            evtType = _evtType;
            evtRewardType = _evtRewardType;
            evtRewardCount = _evtRewardCount;
        }

        public override string ToString()
        {
            // Each record ends with ':' so records can be concatenated and split apart again;
            // enums are written as integers, which Enum.Parse in the string constructor reads
            // back.
            return level.ToString() + "," + hasReward.ToString() + "," + ((int)mailType).ToString() + "," + 
                ((int)evtType).ToString() + "," + ((int)evtRewardType).ToString() + "," + ((int)evtRewardCount).ToString() + ":";
        }
    }

	public void CreateTokenAcquireEffect(AIObject ai, int iAcquire, int iTotal)
	{
		if(ai==null)
			return;
		
		Vector3 srcPos = Vector3.zero;
		if(ai != null)
			srcPos = MyUtil.ConvertVec3ToInt(ai.m_IO.transform.position);
		srcPos.z = 0f;
		
		Vector3 dstPos = m_TokenEffectDstPointGO.transform.localPosition;
		Vector3 midPos = m_TokenEffectCurvePointGO.transform.localPosition;
		
		NGUITools.SetActive(m_TokenAcquireEffect, true);
		for(int i=0;i<iAcquire;i++)
		{
			GameObject effObj = NewUIObject(m_TokenAcquireEffect);
			effObj.transform.parent = m_TokenAcquireEffect.transform.parent;
			effObj.transform.localPosition = effObj.transform.parent.transform.InverseTransformPoint(srcPos);
			effObj.transform.localScale = m_TokenAcquireEffect.transform.localScale;
			effObj.name = "TokenFlyEffect_"+m_listTokenEffects.Count.ToString();

			UIMovePos act = effObj.GetComponent<UIMovePos>();
			if(act) {
				act.InitPos(effObj.transform.localPosition, dstPos, midPos);
				act.handler = OnEndTokenFly;
				m_listTokenEffects.Add(act);
				
				// Staggers the tokens 0.2 s apart: with three tokens, delays are 0.2, 0.4 and 0.6
				// s.
				float fDelay = (float)i*0.2f+0.2f;
				StartCoroutine(CreateTokenFlyEffect(fDelay, act));
			}
		}
		// The template is active only while the copies are made, then hidden; each copy is shown
		// when its coroutine starts.
		NGUITools.SetActive(m_TokenAcquireEffect, false);
	}

	void OnEndTokenFly(UIMovePos moveEffect)
	{
		// One visual token is added per finished flight, so the counter grows as each token
		// arrives.
		AddTokenJustVisual(1);
	}

	public void AddTokenJustVisual(int inum)
	{
		TweenScale scaleAct = m_TokenEffectDstPointGO.GetComponent<TweenScale>();
		if(scaleAct) {
			scaleAct.eventReceiver = this.gameObject;
			scaleAct.callWhenFinished = "OnEndScaleOfTokenSaver";
			scaleAct.PlayForward();
		}
		// Only the displayed counter changes here.
		m_iNumGachaToken += inum;
	}
	
	public void OnEndScaleOfTokenSaver(TweenScale ts)
	{
		if(ts) {
			// The scale tween bounces: forward, then reverse, then the scale is reset to one.
			if(ts.direction == AnimationOrTween.Direction.Forward) {
				ts.PlayReverse();
			}
			else { // PlayReverse
				ts.transform.localScale = Vector3.one;
			}
		}
	}
	
	IEnumerator CreateTokenFlyEffect(float fDelay, UIMovePos moveEffect)
	{
		yield return new WaitForSeconds(fDelay);
		moveEffect.gameObject.SetActive(true);
		
		moveEffect.StartMove();
	}
	
	public static bool IsValidEnchantItem(ObjectTypeEnum objtype, int ilevel)
	{
		BuildingEnchantXml bmxml = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetData(objtype, ilevel);
		if(bmxml != null)
			return true;
		
		return false;
	}
	
	public bool CanOpenGacha()
	{
		if(null==MyGameManager.instance || MyGameManager.instance.m_ActivePlayer==null)
		{
			return false;
		}
		
		// Dimension Gate level check
		Dictionary<ulong, IsoObject> dimObjList = MyGameManager.instance.m_ActivePlayer.GetBuildingListByType(ObjectTypeEnum.DIMENSIONGATE);
        // The gacha needs a dimension gate whose castle-level requirement is met, and a castle at
        // level 2 or higher.
        int iCastelLevel = GetMyCastleLv();
        IsoObject isoDimens = null;
		if(dimObjList!=null)
		{
			// Only the first building of the type is checked.
			foreach(KeyValuePair<ulong, IsoObject> entry in dimObjList) {
				isoDimens = entry.Value;
				break;
			}
		}
		if(dimObjList==null || null==isoDimens || iCastelLevel < isoDimens.m_AIO.m_ObjectLevelRecord.m_CastleLevelRequired)
		{
			return false;
		}

		
		// Castle level check
		Dictionary<ulong, IsoObject> castlObjList = MyGameManager.instance.m_ActivePlayer.GetBuildingListByType(ObjectTypeEnum.CASTLE);
		if(castlObjList==null)
		{
			return false;
		}

		IsoObject isoCastel = null;
		foreach(KeyValuePair<ulong, IsoObject> entry in castlObjList) {
			isoCastel = entry.Value;
			break;
		}

		if(null==isoCastel)
		{
			return false;
		}
		
		if(isoCastel.m_AIO.Level < 2)
		{
			return false;
		}
		
		return true;
	}
	
	public void ShowLevelUpEffect(int lv)
	{
		if(MsgBoxManager.instance)
		{
			MsgBoxManager.instance.ShowLevelUpEffect(lv);
		}
	}

	void OnChangeLang()
	{
		m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);
	}

	public void OnLeaveMyZone()
	{
		m_SelectManager.Activate(false);
		m_InGameLoadManager.Activate(true);
		
		m_GameMenuManager.Init(false);
		if(m_CCommunityWindow != null){
			if(NGUITools.GetActive(m_CCommunityWindow)){
				m_CCommunityWindow.CloseWindow();
			}
		}
	}
	
	public void OnProduceUnit(UsingGachaItem item,AIArmyCamp camp)
	{
		if(item == null || camp == null){ return;}
		if(m_CampPopupWindow != null)
		{
			if(NGUITools.GetActive(m_CampPopupWindow.gameObject))
			{
				if(m_CampPopupWindow.m_CurArmyCamp == camp)
				{
					m_CampPopupWindow.OnChangeItemStack(item);
				}
			}
		}
	}
	
	public int GetMyTotalCampUnit(ObjectTypeEnum objtype)
	{
		int itotal = 0;
		ItemManager itemM = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		for(int i=0; i<itemM.m_UsingItems.Count;++i )
		{
			UsingGachaItem item = itemM.m_UsingItems[i];
			if( (item.m_ParentType == (int)ObjectCategoryEnum.ObjBuilding_Army_Camp))
			{
				if( item.m_ObjectType == objtype)
				{
					itotal += item.m_Stack;
				}
			}
		}
		return itotal;
	}
	
	public List<IsoObject> GetEnableCampList()
	{
		List<IsoObject> list = new List<IsoObject>();
		Dictionary<ulong, IsoObject> IOs = MyGameManager.instance.m_ActivePlayer.GetBuildingListByType(ObjectTypeEnum.HABITAT_DEFENSE);
		if(IOs != null)
		{
			foreach(KeyValuePair<ulong, IsoObject> entry in IOs)
			{
				// Camps still being built, and camps busy with anything other than idle or soldier
				// production, are left out.
				if(entry.Value.m_BuildProxy == true){continue;}
				AIObject ai = entry.Value.m_AIO;
				if(ai == null) {continue;}
				if(ai._AIstate == null || ai._AIstate.m_state==null){continue;}

				AIBuilding.AIBuildingStates aist = (AIBuilding.AIBuildingStates)ai._AIstate.m_state;
				if( ((ai.IsComprehensiveIdleState() == false ) && (aist != AIBuilding.AIBuildingStates.BProduceSoldier)) )
				{
					continue;
				}
				list.Add(entry.Value);
			}
		}
		return list;
	}
	
	/// <summary>  
	/// 가지고 있는 유닛 생산 소모템풀을 검색하여 하나 소모시킨다. 
	/// </summary>
	public bool RemoveProducedUnitOne(ObjectTypeEnum objtype)
	{
		List<AIArmyCamp> list = new List<AIArmyCamp>();
		AIArmyCamp reducedAi = null;
		Dictionary<ulong, IsoObject> IOs = MyGameManager.instance.m_ActivePlayer.GetBuildingListByType(ObjectTypeEnum.HABITAT_DEFENSE);
		if(IOs != null)
		{
			foreach(KeyValuePair<ulong, IsoObject> entry in IOs)
			{
				AIArmyCamp ac = entry.Value.m_AIO as AIArmyCamp;
				if(ac == null){ continue;}
				bool b = false;
				List<UsingGachaItem> list_ = MyGameManager.instance.m_ActivePlayer.m_ItemManager.GetEquipedObject(entry.Key);
				// A camp counts only if its first entry of this type still has a positive count.
				for(int i=0; i<list_.Count; ++i)
				{
					
					if(list_[i].m_ObjectType == objtype)
					{
						if(list_[i].m_Stack > 0)
							b = true;
						break;
					}
				}
				if(b == false) {continue;}
				list.Add(ac);
                // First priority is a camp whose production is already due but which cannot fit
                // the finished unit of this type; taking one from it frees space.
                if (ac.currentState.Equals(AIBuilding.AIBuildingStates.BProduceSoldier))
                {
                    if (ac.GetRealRemainedTime() < 1)
                    {
                        if (ac.IsHaveEnoughSpace(objtype) == false && ac.m_WorkingItem != null && ac.m_WorkingItem.m_ObjectType == objtype)
                        {
                            reducedAi = ac;
                            break;
                        }
                    }
                }
			}
		}

		// A single candidate always wins, even over the priority camp chosen above.
		if(list.Count == 1)
		{
			reducedAi = list[0];
		}
		
		if(list.Count == 0)
			return false;

		if (reducedAi == null)
		{
            // 1순위의 캠프가 없다.
            for (int i = 0; i < list.Count; i++)
            {
                // A zero id means no camp has been used yet, so the first candidate is taken.
                if (m_LastUsedUnitCamp == 0)
                {
                    reducedAi = list[0];
                    break;
                }
                else if (list[i].m_IO.m_UniqueId == m_LastUsedUnitCamp)
                {
                    if (i < list.Count - 1)
                        reducedAi = list[i + 1];
                    else
                        reducedAi = list[0];
                    break;
                }
            }
            // The last used camp is no longer a candidate, so the rotation starts over.
            if (reducedAi == null)
                reducedAi = list[0];
        }
		
		if(reducedAi == null)//만족하는 캠프가 없음
			return false;

		// Stored before the decrement so the next call starts its rotation from the camp after
		// this one.
		m_LastUsedUnitCamp = reducedAi.m_IO.m_UniqueId;
		// 최후에 사용됬던 캠프를 저장한다. 다음에 이 캠프부터 검색한다.
        
        List<UsingGachaItem> list2 = MyGameManager.instance.m_ActivePlayer.m_ItemManager.GetEquipedObject(m_LastUsedUnitCamp);
        // Only the first entry matching the type is checked; later duplicates of the same type are
        // never decremented.
        for (int i = 0; i < list2.Count; i++)
        {
            if (list2[i].m_ObjectType == objtype)
            {
                if (list2[i].m_Stack > 0)
                {
                    list2[i].m_Stack--;
                    return true;
                }
                break;
            }
        }
        return false;
    }

    public void OnRecvUpgradeBuilding(ulong buildingId, ObjectTypeEnum beforeType, ObjectTypeEnum afterType)
    {
        StartCoroutine(onRecvUpgradeBuilding(buildingId, beforeType, afterType));
    }

    IEnumerator onRecvUpgradeBuilding(ulong buildingId, ObjectTypeEnum beforeType, ObjectTypeEnum afterType)
    {
        // Waits a frame at a time until the upgraded building and its AI object exist.
        while (!MyGameManager.instance.m_IsoIndexer.ContainsKey(buildingId) || MyGameManager.instance.m_IsoIndexer[buildingId].m_AIO == null)
            yield return 0;

        MyGameManager.instance.m_IsoIndexer[buildingId].m_AIO.ShowUpgradeEffect(beforeType, afterType);
    }
	
	public void OnClickQUATALIAHome()
	{
		PlatformManager.TryQUATALIAHome();
	}
	
	private void RetOfPlayFriends()
	{
		Debug.Log(" -- quatalia -- recv RetOfPlayFriends.");
	}	
	
	private void RetOfNotPlayEtcFriends()
	{
		Debug.Log(" -- quatalia -- recv RetOfNotPlayEtcFriends.");
		foreach(KeyValuePair<string, PlatformManager.PlatfomUserInfo> entry in PlatformManager.instance.m_NonAppFriends) {
			m_FriendDataManager.RecvUserInfoMinimum(false, entry.Value.m_Name, entry.Value.countryIndex, entry.Value.m_szPhotoURL, entry.Value.m_Uid);
		}
		
		if(m_CInviteFriendsWindow!=null){
			if(NGUITools.GetActive(m_CInviteFriendsWindow)){
				m_CInviteFriendsWindow.OnRecNoPlayEtcFriends();
			}
		}
	}	
		
	private void RetOfNotPlayFBFriends()
	{
		Debug.Log(" -- quatalia -- recv RetOfNotPlayFBFriends.");
		foreach(KeyValuePair<string, PlatformManager.PlatfomUserInfo> entry in PlatformManager.instance.m_NonAppFriendsFB) {
			m_FriendDataManager.RecvUserInfoMinimum(true, entry.Value.m_Name, entry.Value.countryIndex, entry.Value.m_szPhotoURL, entry.Value.m_Uid);
		}
		
		if(m_CInviteFriendsWindow!=null){
			if(NGUITools.GetActive(m_CInviteFriendsWindow)){
				m_CInviteFriendsWindow.OnRecvNoPlayFBFriends();
			}
		}
	}
    

    public void LoadPlayerLevelUpAction()
    {
        m_ToShowPlayerLvActions.Clear();

        bool hasDate = PlayerPrefs.HasKey("ToShowPlayerLvUpAction");

        if(hasDate)
        {
            string prevDate = PlayerPrefs.GetString("ToShowPlayerLvUpAction");
            string[] infoSplits = prevDate.Split(':');

            int count = infoSplits.Length;
            for (int i = 0; i < count; ++i )
            {
                // The trailing ':' leaves an empty last piece, which is skipped here.
                if (String.IsNullOrEmpty(infoSplits[i])) continue;

                // A malformed saved record throws and stops loading the rest.
                PlayerLevelInfo actInfo = new PlayerLevelInfo(infoSplits[i]);
                m_ToShowPlayerLvActions.Add(actInfo);

                // Each restored entry is queued again with the same priority and timing as
                // TryLevelUpAction.
                MyZoneProcessQ.Instance.RegistFunctionProcess(this, "ShowLevelUpAction", new object[] { actInfo.level, actInfo.hasReward, actInfo.mailType, actInfo.evtType, actInfo.evtRewardType, actInfo.evtRewardCount }, "OnFinishLevelUpAction", 900, 0.2f, 3.0f);
            }
        }
    }

    public void ResetSavedPlayerLevelUpAction()
    {
        PlayerPrefs.DeleteKey("ToShowPlayerLvUpAction");
    }

    public void SavePlayerLevelUpAction()
    {
        string valueStr = string.Empty;
        int count = m_ToShowPlayerLvActions.Count;
        for (int i = 0; i < count; ++i)
        {
            valueStr += m_ToShowPlayerLvActions[i].ToString();
        }
        PlayerPrefs.SetString("ToShowPlayerLvUpAction", valueStr);
    }

    public void TryLevelUpAction(int playerLv, bool bHasReward = false, MailTypeEnum mailType = MailTypeEnum.EventReward,
            EventTypeEnum evtType = EventTypeEnum.NONE, EventRewardTypeEnum evtRewardType = EventRewardTypeEnum.None, int evtRewardCount = 0)
    {
        // Kept in the list until OnFinishLevelUpAction removes it, so SavePlayerLevelUpAction can
        // persist actions not yet shown.
        m_ToShowPlayerLvActions.Add(new PlayerLevelInfo(playerLv, bHasReward, mailType, evtType, evtRewardType, evtRewardCount));

        MyZoneProcessQ.Instance.RegistFunctionProcess(this, "ShowLevelUpAction", new object[] { playerLv, bHasReward, mailType, evtType, evtRewardType, evtRewardCount }, "OnFinishLevelUpAction", 900, 0.2f, 3.0f);
        // Run is called only here; entries restored by LoadPlayerLevelUpAction wait for the queue
        // to be run elsewhere.
        MyZoneProcessQ.Instance.Run();
    }

    // From the server's level-up notice: the player's level is the one the client holds now.
    public void TryLevelUpAction(GameProtocol.SNLevelupNoticeServerSend notice, bool bHasReward = false, int mailType = (int)MailTypeEnum.EventReward,
            int evtType = (int)EventTypeEnum.NONE, int evtRewardType = (int)EventRewardTypeEnum.None, int mailId = 0)
    {
        TryLevelUpAction(MyGameManager.instance.m_ActivePlayer.Level, bHasReward, (MailTypeEnum)mailType, (EventTypeEnum)evtType, (EventRewardTypeEnum)evtRewardType);
    }

    public void ShowLevelUpAction(int playerLv, bool bHasReward = false, MailTypeEnum mailType = MailTypeEnum.EventReward,
            EventTypeEnum evtType = EventTypeEnum.NONE, EventRewardTypeEnum evtRewardType = EventRewardTypeEnum.None, int evtRewardCount = 0)
    {
        // Without a reward nothing is shown, but the finish callback still removes the entry.
        if (bHasReward)
        {
            string noticeTitle = Localization.instance.Get(mailType.ToString() + "_" + evtType.ToString());

            OpenLevelUpEventWindow(null, null, string.Empty, noticeTitle, playerLv, 0, evtRewardType, evtRewardCount, false);
        }
    }

    public void OnFinishLevelUpAction(int playerLv, bool bHasReward = false, MailTypeEnum mailType = MailTypeEnum.EventReward,
            EventTypeEnum evtType = EventTypeEnum.NONE, EventRewardTypeEnum evtRewardType = EventRewardTypeEnum.None, int evtRewardCount = 0)
    {
        // Removes only the first entry with this level; a second entry for the same level stays
        // and is saved again.
        int count = m_ToShowPlayerLvActions.Count;
        for (int i = 0; i < count; ++i)
        {
            if (m_ToShowPlayerLvActions[i].level == playerLv)
            {
                m_ToShowPlayerLvActions.RemoveAt(i);
                break;
            }
        }
    }

    public void RegistCheckHonorPoint(int iLastHonorPoint)
    {
        PlayerPrefs.SetInt("LastHonorPoint", iLastHonorPoint);
    }

    public void ProcessCheckHonorPoint()
    {
        bool hasData = PlayerPrefs.HasKey("LastHonorPoint");
        if (hasData)
        {
            int currHonorPoint = MyGameManager.instance.m_ActivePlayer.honor_point;
            int lastHonorPoint = PlayerPrefs.GetInt("LastHonorPoint");

            // Only a change of rank index plays the animation; a point change within the same rank
            // shows nothing.
            int last = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(lastHonorPoint);
            int curr = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(currHonorPoint);

            if (last != curr)
            {
                // Plays at once when only the HUD is showing, otherwise waits in the queue behind
                // higher-priority items.
                if(MyZoneProcessQ.CheckCanShowOnlyOnMyHUD())
                {
                    this.PlayPlayerLeagueChange(lastHonorPoint, currHonorPoint);
                }
                else
                {
                    MyZoneProcessQ.Instance.RegistFunctionProcess(MyUIManager.instance, "PlayPlayerLeagueChange", new object[] { lastHonorPoint, currHonorPoint }, "", 850, 0.2f, 3.0f);
                }
            }

            // The saved point is removed after one check, so the change is shown only once.
            PlayerPrefs.DeleteKey("LastHonorPoint");
        }
    }

    public void PlayPlayerLeagueChange(int oldHonorPoint, int newHonorPoint)
    {
        // Reference count on the message box root; WaitPlayerLeagueChange decrements it when the
        // panel closes.
        ++m_iMsgBoxUIRootRef;
        UpdateMsgBoxUIRootShow();

        UIPlayerLeagueChangeDraw uiPlayerLeagueChange = m_PlayerLeagueChangeGO.GetComponent<UIPlayerLeagueChangeDraw>();
        if(null != uiPlayerLeagueChange)
        {
            uiPlayerLeagueChange.SetInfo(oldHonorPoint, newHonorPoint);
            NGUITools.SetActive(this.m_PlayerLeagueChangeGO, true);
            StartCoroutine(WaitPlayerLeagueChange());
        }
    }

    void UpdateMsgBoxUIRootShow()
    {
		bool active = true;
		// The root stays visible while any user holds a reference or the in-app lock mark is
		// showing.
		if(m_iMsgBoxUIRootRef <= 0 && !m_bShowingInappState)
		{
			active = false;
		}
        m_MsgBoxUIRoot.SetActive(active);
    }

    public void OnRecvInappCash(int iCash)
    {
		UnityEngine.Debug.Log(" --quatalia : OnRecvInappCash. ");

		string str = Localization.instance.Get("InAppRecvBuyCash_1");
		string msg = string.Format(str, iCash);
		MsgBoxManager.instance.ShowRMsgBox(msg, gameObject, true, Localization.instance.Get("AGREE"),
			string.Empty, false, string.Empty, string.Empty, MsgBoxType.ForwardMsgBox, 1.0f);
		
		if(m_CShopWindow!=null){
			if(NGUITools.GetActive(m_CShopWindow)){
				// 쇼핏 창 업데이트
				m_CShopWindow.UpdateMyRsc();
				m_CShopWindow.OnRecvInappCash();
			}
		}
    }

	public void OnInAppRestoreFailCanMakePayments(bool bFromPurchase = false)
	{
		if(false == m_NewTutorialMgr.IsRunningTutorrial())
		{
			if(bFromPurchase)
			{
				string str = Localization.instance.Get("InAppFailCanMakePayments");
				MsgBoxManager.instance.ShowRMsgBox(str, gameObject, true, 
					Localization.instance.Get("AGREE"), string.Empty, false, 
					string.Empty, string.Empty, MsgBoxType.ForwardMsgBox, 0.0f);
			}
		}
	}

	public void OnChangeInappState(PlatformManager.InappState oldState)
	{
		if(m_InAppLockMarkGO != null)
		{
			NGUITools.SetActive(m_InAppLockMarkGO, false);
		}
		if(m_InAppFailedMarkGO != null)
		{
			NGUITools.SetActive(m_InAppFailedMarkGO, false);
		}
		if(m_InAppProcessingMarkGO != null)
		{
			NGUITools.SetActive(m_InAppProcessingMarkGO, false);
		}
		if(m_InAppSuccessMarkGO != null)
		{
			NGUITools.SetActive(m_InAppSuccessMarkGO, false);
		}

		// Any state other than Lock releases the lock mark's hold on the message box root.
		if(PlatformManager.m_inappState != PlatformManager.InappState.Lock)
		{
			m_bShowingInappState = false;
			UpdateMsgBoxUIRootShow();
		}

		// The failure message appears only when a purchase in progress fails, not on other moves
		// into Failed.
		if(PlatformManager.m_inappState == PlatformManager.InappState.Failed
			&& oldState == PlatformManager.InappState.InProgressing)
		{
			string str = Localization.instance.Get("InAppFailed");
			MsgBoxManager.instance.ShowRMsgBox(str, gameObject, true, 
				Localization.instance.Get("AGREE"), string.Empty, false, 
				string.Empty, string.Empty, MsgBoxType.ForwardMsgBox, 0.0f);
			
		}
		else if(oldState == PlatformManager.InappState.Lock
			&& PlatformManager.m_inappState == PlatformManager.InappState.InProgressing)
		{
			string str = Localization.instance.Get("InAppInProgressing");
			MsgBoxManager.instance.ShowRMsgBox(str, gameObject, true, 
				Localization.instance.Get("AGREE"), string.Empty, false, 
				string.Empty, string.Empty, MsgBoxType.ForwardMsgBox, 0.0f);
		}
		else if(oldState == PlatformManager.InappState.Ready
			&& PlatformManager.m_inappState == PlatformManager.InappState.Lock)
		{
			if(m_InAppLockMarkGO != null)
			{
				m_bShowingInappState = true;
				UpdateMsgBoxUIRootShow();
				NGUITools.SetActive(m_InAppLockMarkGO, true);
			}
		}
		
	}

	public void OnHiveLogIn()
	{
        UnityEngine.Debug.Log(" -- QUATALIA : MyuiMgr : OnHive Login--- ");

        // A different account id means a different user: reset and log in to the lobby again
        // instead of just refreshing the option window.
        if (PlatformManager.m_C2USID != PlatformManager.m_OldC2USID)
        {
            UnityEngine.Debug.Log(" -- QUATALIA : MyuiMgr : OnHive Login : OnC2USID is diffrent --- ");

            if (MyGameManager.instance.m_ActivePlayer != null)
                MyGameManager.instance.m_ActivePlayer.ResetGCIssue();

            PlatformManager.instance.RequestLoginLobbyServer();
        }
        else
        {
            if (m_COptionPopupWindow != null)
            {
                if (NGUITools.GetActive(m_COptionPopupWindow))
                {
                    // 옵션 다이얼로그 정보 업데이트
                    m_COptionPopupWindow.UpdateLogInOutBtn();
                }
            }
        }
    }

    public void OnHiveLogOut()
    {
        UnityEngine.Debug.Log("-- QUATALIA : MyUIMgr : OnHiveLogOut --- ");
        // 당사의 서버에서 접속 연결 종료

		MyGameManager.instance.netgameshutdown();
    }

    public void OnHiveLogOutFromLoginRet()
    {
        UnityEngine.Debug.Log("-- QUATALIA : MyUIMgr : OnHiveLogOutFromLoginRet --- ");
    }

    public void OnRecvFriendPhoto(FriendData friend)
    {
        if (RUIEventMgr.instance != null)
        {
            RUIEventMgr.instance.SendEvent("OnRecv_FriendPhoto", friend);
        }
    }

    IEnumerator WaitPlayerLeagueChange()
    {
        while (m_PlayerLeagueChangeGO.activeSelf)
            yield return 0;

        // Clamped at zero so an extra decrement cannot leave the count negative.
        if (--m_iMsgBoxUIRootRef < 0)
            m_iMsgBoxUIRootRef = 0;

        UpdateMsgBoxUIRootShow();
    }

    public void OnRecvLobbyIP()
	{
        MyGameManager.instance.restartgame();
	}
	
	
	private void OnRecvQUATALIASelect()
	{
		string curVid = PlatformManager.m_curVid;
		string loginedVid = PlatformManager.m_usedVid;
		PlatformManager.instance.RequestSelectUserInfo(loginedVid, curVid);
	}
	
	public void OnClickPGS()
	{
		StartCoroutine( ShowGooglePlayService() );
	}
	IEnumerator ShowGooglePlayService()
	{
		yield return StartCoroutine(CheckGooglePlayServerShow());
		PlatformManager.instance.TryGooglePlayService();
	}	

	public void OnClickShowHiveEvent()
	{
		PlatformManager.ShowQUATALIANotice(true);   
	}	
	
#if false // repeats of the two methods built from MyUIManager.DelayedActions.cs (see README)
	IEnumerator WaitInitAndShowPGS()
	{
		while( PlatformManager.instance.m_bGPG_init == false)
		{
			yield return 0;
		}
	
		PlatformManager.instance.TryGooglePlayService();
	}
	
	IEnumerator CheckGooglePlayServerShow()
	{
		if( PlatformManager.instance.m_bGPG_init == false)
		{
			// Shows the service only after initialization has been started if it was not done yet.
			yield return StartCoroutine( MyZoneProcessQ.instance.ShowGPGService() );
		}
	}
#endif

    public void OnRecvCompleteTutorial(TutorialTypeEnum nType)
    {
        if (nType == TutorialTypeEnum.OPEN_GACHA_FORSCROLL_3) 
        {
            StartCoroutine(ForceSetTopCamEventMask());
        }
    }


    IEnumerator ForceSetTopCamEventMask()
    {
        // Keeps hiding the top event mask each frame for as long as it stays active after the
        // tutorial step.
        while (RUICanvasPixelPerfect.GetEventMask(UICamFindTypeEnum.UICamFindTypeEnum_Top).gameObject.activeSelf)
        {
            yield return 0;
            RUICanvasPixelPerfect.SetEventMask(UICamFindTypeEnum.UICamFindTypeEnum_Top, false);
        }
    }

}
