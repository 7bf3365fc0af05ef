/*
 * Handles several UI tasks for the active player. It builds buff list rows, saves the in-progress
 * war result on pause or quit, and restarts the game after a long pause. It works out how many
 * more buildings the shop can offer under castle-level build caps and reconciles storage counters
 * against a server reply. It also shows confirmation popups and launches the token fly effects.
 * Most methods read shared state through MyGameManager.instance.m_ActivePlayer and the XML tables
 * in m_XmlDb, so these must be loaded before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

using GameProtocol;

public partial class MyUIManager : MonoBehaviour {
    //-------------------------------------------------
    // War Result 
    //--------------------------------------------------------
    //-------------------------------------------------------
	public static bool IsWarDefenseBuff(BuffSkillXml buffxml, bool bFromWarResult = false)
	{
		// Returns true for the damage and hitpoint buffs of both units and buildings, in their
		// PLUS and UP forms, which is eight types in all. Any other buff type gives false.
		if(buffxml.m_bufftype == BuffSkillTypeEnum.UNIT_DAMAGE_PLUS
           || buffxml.m_bufftype == BuffSkillTypeEnum.UNIT_DAMAGE_UP
		   )
			return true;

        if(buffxml.m_bufftype == BuffSkillTypeEnum.UNIT_HITPOINT_PLUS
		  || buffxml.m_bufftype == BuffSkillTypeEnum.UNIT_HITPOINT_UP
		  )
			return true;
		
		if(buffxml.m_bufftype == BuffSkillTypeEnum.BUILDING_DAMAGE_PLUS
		   || buffxml.m_bufftype == BuffSkillTypeEnum.BUILDING_DAMAGE_UP
		   )
			return true;
		
		if(buffxml.m_bufftype == BuffSkillTypeEnum.BUILDING_HITPOINT_PLUS
		   || buffxml.m_bufftype == BuffSkillTypeEnum.BUILDING_HITPOINT_UP
		   )
			return true;

        return false;
	}

	//------------------------------------------------------
    //
    //------------------------------------------------------------
	public static void UpdateBuffList(ItemManager itemMgr, List<GameObject> Items, UIScrollView ScrollView, UIGrid Grid, 
                                      GameObject ListItem, bool bOnlyWarDefense = false, bool bOnlyWarAttack = false, bool bFromWarResult = false)
	{
		// With no item manager the method returns at once and Items is left as it was.
		if(itemMgr == null)
			return;
			
		// ScrollView, Grid, Items and ListItem must all be non-null. If any one is null, no row is
		// created and Items is unchanged.
		if(null != ScrollView)
		{
			if(null != Grid && null != Items)
			{
				//---------------------------------------------------
				if(null != ListItem)
				{
					// Each active buff is cloned from the ListItem template unless a filter
					// rejects it. When both filter flags are set, a buff must pass the attacker
					// test and the defense test to get a row.
					for(int j = 0, jmax = itemMgr.m_ActiveBuffSkills.Count; j < jmax ; j++)
					{
						BuffSkillXml temp1 = itemMgr.m_ActiveBuffSkills[j];
						//-------------------------------------------
						if(bOnlyWarAttack)
						{
							if(!IsWarAttackerBuff(temp1, bFromWarResult))
								continue;
						}

						if(bOnlyWarDefense)
						{
							if(!IsWarDefenseBuff(temp1, bFromWarResult))
								continue;
						}
						//------------------------------------------------
                        GameObject newlistitem = instance.NewUIObject(ListItem);

						// Each clone takes the template's local position and scale, so rows start
						// where the template sits until the grid lays them out.
						newlistitem.transform.localPosition = ListItem.transform.localPosition;
						newlistitem.transform.localScale = ListItem.transform.localScale;
						
						// The template must carry a UIBuffItemDraw component, because SetBuffInfo
						// is called on the result without a null check.
						UIBuffItemDraw uiitem = newlistitem.GetComponent<UIBuffItemDraw>();

						uiitem.SetBuffInfo(temp1);
						//-----------------------------------------------
						NGUITools.SetActive(newlistitem, true);
						//---------------------------------------------
						Items.Add(newlistitem);
					}
					
					// Setting sorted only marks the grid. Rows are placed when Reposition runs, as
					// DragPanelRepos does.
					Grid.sorted = true;
				}
			}
		}
    }

	//-------------------------------------------
	public static void DragPanelRepos(UIGrid grid, UIScrollView dragpanel)
	{
		// The RTItemIcon flag is held true for the whole off/on toggle below and cleared
		// afterward. Code that reads it during the re-activation sees true; at any other time it
		// sees false.
		RTItemIcon.m_bWillActiveSoon = true;

		if(grid)
		{
			// Turning the grid off and back on re-runs activation for its children before the
			// sorted Reposition lays them out.
			NGUITools.SetActive(grid.gameObject, false);
			NGUITools.SetActive(grid.gameObject, true);
			grid.sorted = true;
			grid.Reposition();
		}

		// The scroll view is reset after the grid is repositioned, so it scrolls back to the start
		// of the new layout.
		if(dragpanel)
			dragpanel.ResetPosition();

		RTItemIcon.m_bWillActiveSoon = false;
	}

    //-------------------------------------------
    //
    //-------------------------------------------
	public void OnUpgradeGachaItemTimeEnd(AIBuilding aibuilding, UsingGachaItem item)
	{
		// Reacts only to academy buildings, and only while the camp popup exists and is active; in
		// every other case nothing happens.
		if(aibuilding.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.ACADEMY)
		{
			if(m_CampPopupWindow != null)
			{
				if(NGUITools.GetActive(m_CampPopupWindow))
				{
					string format = Localization.instance.Get("Unit_UpgradeEnd_1");
					// The item's object type enum name is used as a localization key, and its text
					// fills the format slot of the "Unit_UpgradeEnd_1" string.
					instance.CreateMsgBox(string.Format(format, Localization.instance.Get(item.m_ObjectType.ToString())));
					CloseAllPopupWindows();
				}
			}
		}
	}

	//---------------------------------------------------------
	public void OnRecvInviteFriendRet(bool bSuccess)
	{
		// An empty m_asdas list does nothing. On success the list is sent as a friend gift
		// request. On failure the list is cleared and an error box is shown.
		if(m_FriendDataManager.m_asdas.Count > 0)
		{
			if(bSuccess)
			{
				GamePacketSend.instance.ARequestFriendGift(m_FriendDataManager.m_asdas);
			}
			else
			{
				m_FriendDataManager.m_asdas.Clear();
				CreateMsgBox(Localization.instance.Get("Err_Invite_FBFriends"));
			}
		}
	}

    //---------------------------------------------
    //
    //----------------------------------------------
	public void OnFBLogin(bool bLogin)
	{
	}

	//-----------------------------------------------------
	public void OnRecvFBFriendsInfo()
	{
	}

	//------------------------------------------
	public void OnRecvFriendHeroInWar(ObjectTypeEnum friendHeroType, int friendHeroLevel, ulong nFriendID, int nFriendServerID)
	{
		//------------------------------------
		m_FriendDataManager.ResetSelectedGachaFaceness();

		// The previous gacha selection is reset first, so a NONE hero type leaves no stale
		// selection behind.
		ItemManager itemMgr = MyGameManager.instance.m_ActivePlayer.m_ItemMgr;

		ObjectTypeEnum enemyHeroObjType = friendHeroType;
		
		int gachaHeroId = 0;
		// With NONE, no item is made and gachaHeroId stays 0. The friend code and index fields
		// keep their old values, but the camp manager is still told NONE with id 0.
		if(enemyHeroObjType != ObjectTypeEnum.NONE)
		{
			// Builds a hero item with a fresh item id at the friend's hero level, placed in base
			// for the unit slot. This item is what the friend data manager keeps as the selected
			// gacha item.
			UsingGachaItem usingitem = itemMgr.MakeUsingItem((ulong)ItemManager.GetNewItemID(), 
			                                                   ObjectGroupEnum.HERO, 
			                                                   friendHeroType,
			                                                   friendHeroLevel,
			                                                   1,
			                                                   0,
			                                                   0,
			                                                   (int)(BuildingForSlotEnum.FORSLOT_UNIT), 
			                                                   ItemState.InBase, 
			                                                   false,
			                                                   false);
			instance.m_FriendDataManager.m_UsingGachaItem = usingitem;
			
			// The item's unique id is cast to int before it is handed to the camp manager.
			gachaHeroId = (int)usingitem.m_UniqueID;

			instance.m_FriendDataManager.m_SelectFriendCode = nFriendID;
			instance.m_FriendDataManager.m_SelectFriendHeroIndex = nFriendServerID;
        }

		MyGameManager.instance.m_ActivePlayer.m_CampMgr.SetFriendHeroInfo(friendHeroType, friendHeroLevel, gachaHeroId);
    }
	//----------------------------------------------    
    
    //--------------------------------------------
    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
			// A pause counts as expected when m_bMayBeWillLostFocus is set and focus was released
			// less than 5 seconds earlier. Such a pause, or either platform lock, sets
			// m_bDisablePauseRestart so the next resume will not restart the game.
			bool bReceiveNotTouchable = false;

			if(PlatformManager.m_bMayBeWillLostFocus)
			{
				if((Time.realtimeSinceStartup - PlatformManager.m_fLastReleaseFocusTime) < 5.0f)
				{
					bReceiveNotTouchable = true;
				}
			}

			if(PlatformManager.m_bQUATALIAInappLock ||
			   PlatformManager.m_bQUATALIASnsLock   ||
			   bReceiveNotTouchable)
			{
				m_bDisablePauseRestart = true;
			}

			// Records the pause moment in real time, which keeps running regardless of
			// Time.timeScale, so the resume branch can measure how long the app was away.
			m_fPauseTime = Time.realtimeSinceStartup;
        }
        else
        {
			//--------------------------------------
			float fLastPauseTime = Mathf.Max(PlatformManager.m_fLastReleaseFocusTime, m_fPauseTime);

			float fDiffTime = Time.realtimeSinceStartup - fLastPauseTime;

			if(fDiffTime > 100.0f)
			{
				if(MyGameManager.instance != null && ! m_bDisablePauseRestart)
				{
					m_bDisablePauseRestart = false;
					MyGameManager.instance.restartgame();
				}
			}

			// The flag is cleared on every resume, so one suppressed restart covers only a single
			// pause.
			m_bDisablePauseRestart = false;
        }
        //-------------------------------
        if(pauseStatus)
        {
            // The war result is saved on every pause, after the pause bookkeeping above.
            TrySaveWarRet();
        }
    }

    public void OnApplicationQuit()
    {
        // Saves the war result first and the level-up action second, then shuts down the social
        // mission manager and finally sets m_realquit.
        TrySaveWarRet();        

        SavePlayerLevelUpAction();

		SocialMissionManager.instance.OnDestroy();

		MyGameManager.m_realquit = true;
    }

    //--------------------------------------
    // War Result
    //--------------------------------------
    public void TrySaveWarRet()
    {
        // Returns without saving when there is no active player, no attack manager, or no war in
        // progress.
        if (MyGameManager.instance.m_ActivePlayer == null)
        {
            return;
        }

        if(MyGameManager.instance.m_ActivePlayer.m_AttackMgr == null)
        {
            return;
        }
        //-------------------------------
        //-------------------------------
        if( ! MyGameManager.instance.m_ActivePlayer.m_AttackMgr.IsInWar() )
        {       
			return;
        }
        
        // Saving also requires a manager instance and a current stage state. The stage must be in
        // war or changing to the war result.
        if( (instance != null) && 
            (MyGameManager.instance.GameStage.currentState != null)
            )
        {
            if ( AttackMenuManager.IsNowWarState() ||
                 MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ChangeToWarResult)
                )
            {
                // The PvE flag is true only when the target map type is ZoneType.PVE; every other
                // zone saves as non-PvE.
                bool bPvE = false;
                if (MyGameManager.instance.m_ActivePlayer.m_AttackMgr.m_WillAttackedMapType == ZoneType.PVE)
                {
                    bPvE = true;
                }

                SaveWarRet(bPvE);
            }
        }
    }

    public void SaveWarRet(bool bPve)
    {
        // A new serializer is created for each save, so no serializer state carries over between
        // calls.
        PeldeRixSerializer NextSerializer = new PeldeRixSerializer();
        NextSerializer.NextSaveWarResult(bPve);
    }

    public void ReleaseSaveWarResult()
    {
        // Zeroes both stored war-result keys and flushes them with PlayerPrefs.Save, so the
        // cleared state is written at once rather than only on a normal exit.
        PlayerPrefs.SetInt("HaveCombatResult", 0);
        PlayerPrefs.SetInt("PveCombatResult", 0);
        
        PlayerPrefs.Save();
    }

    //-----------------------------------
    //
    //-----------------------------------
    public void UpdateNumEnableShopItem()
    {
        // The overall shop count is the sum of the building and defence category counts; other
        // categories are not counted.
        m_iNumNewShopBuildingItem = GetNumCanBuy(ShopCategory.BUILDING);
        m_iNumNewShopDefenceItem = GetNumCanBuy(ShopCategory.DEFFENCE);

        m_iNumNewShopItem = m_iNumNewShopBuildingItem + m_iNumNewShopDefenceItem;
    }
    //----------------------------------------    
    
    //----------------------------------------
    private int GetNumWithOutBuildProxy(Dictionary<ulong, IsoObject> typedic)
    {
        // A null dictionary counts as 0.
        if( typedic == null)
        {
            return 0;
        }

        int num = 0;
        //------------------------------------------
        foreach(KeyValuePair<ulong, IsoObject> pair in typedic)
        {
            // Entries whose m_BuildProxy is set are skipped, so only objects without a build proxy
            // count toward the total.
            if(pair.Value.m_BuildProxy)
            {
                continue;
            }

            num++;
        }

        return num;
    }
    //----------------------------------------

    //---------------------------------------
    // check shopitem, we must check num , datas...
    //-----------------------------------------
    public int GetNumCanBuy(ShopCategory shopcategory)
    {
        // The castle level of the active player decides which shop items are visible and which
        // build caps apply.
        GameClient client = MyGameManager.instance.m_ActivePlayer;
        int castleLevel = GetCastleLevel(client);

        List<ShopItemXml> itemList = null;
        int size = 0;

        // A category with no list in the shop table leaves size at 0, so the method returns 0.
        if (MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.m_Dic.ContainsKey(shopcategory))
        {
            itemList = MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.m_Dic[shopcategory];
            size = itemList.Count;
        }

        int result = 0;

        for (int i = 0; i < size; i++)
        {
            // Items that need a higher castle level are skipped.
            if (castleLevel < itemList[i].m_iMinCastleLevel)
            {
                continue;
            }

            //시설법로가 보이지 않았지만, 상점에 판매하는 데이타가 있는 경우가 있음. 
            ShopItemXml shopitemdata = itemList[i];
            AIRecordXml aiRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(shopitemdata.m_ObjType);
            // Items with no AI record are skipped, and so are HUT and HEROALTAR classes, so none
            // of them add to the count.
            if (aiRecord == null)
            {
                continue;
            }

            if (aiRecord.m_ObjectClassType == ObjectClassTypeEnum.HUT
                || aiRecord.m_ObjectClassType == ObjectClassTypeEnum.HEROALTAR)
            {
                continue;
            }

            //-----------------------------0
            bool buildbytype = true;

            // The per-type cap is tried first. When it is 0, the class cap is used instead, and
            // buildbytype switches counting to every object of that class.
            int maxEnableNum = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetObjTypeEnableSize(shopitemdata.m_ObjType, castleLevel);
            if (maxEnableNum == 0)
            {
                buildbytype = false;
                maxEnableNum = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetBuildingSize(aiRecord.m_ObjectClassType, castleLevel);
            }

            //-----maxEnableNum이 0인경우 상점에 나타나지로 지나감 
            if (maxEnableNum == 0)
            {
                // If both caps are 0, the item adds nothing.
                continue;
            }

            //--------------------------------------
            int num = 0;
            Dictionary<ulong, IsoObject> enableIsoObjDic = null;

            if (buildbytype)
            {
                enableIsoObjDic = client.GetIsoObjectsByType(aiRecord.m_ObjectTypeEnum);
            }
            else
            {
                enableIsoObjDic = MyGameManager.instance.m_ActivePlayer.GetIsoObjectsByClassType(aiRecord.m_ObjectClassType);
            }
            
            
            // Objects that have a build proxy are left out of the owned count.
            num = GetNumWithOutBuildProxy(enableIsoObjDic);
            
            // Adds the remaining room, cap minus owned. For example, a cap of 3 with 1 counted
            // object adds 2. If owned objects exceed the cap, the difference is negative and
            // lowers the total.
            result += (maxEnableNum - num);
        }

        return result;
    }
    //---------------------------------------

    //------------------------------------------
    public void InitShopCoolTime()
    {
        m_DicShopCoolTime.Clear();
    }

	//-------------------------------
	public void AddShopCoolTime(ObjectTypeEnum objtype, int itime)
	{
		// Stores an absolute expiry time, the current network time cut to int plus itime. An
		// existing entry for the type is overwritten.
		if(m_DicShopCoolTime.ContainsKey(objtype))
			m_DicShopCoolTime[objtype] = itime + (int)GetNetTime();
		else
			m_DicShopCoolTime.Add(objtype, itime + (int)GetNetTime());
    }

    //----------------------------------------
    public static IsoObject GetMyCastleIso()
    {
        // Returns the first castle the active player's dictionary yields. It returns null when the
        // dictionary is null or empty.
        GameClient client = MyGameManager.instance.m_ActivePlayer;

		Dictionary<ulong, IsoObject> typedic = client.GetIsoObjectsByType(ObjectTypeEnum.CASTLE);
        if (typedic == null)
        {
            return null;
        }

        foreach (KeyValuePair<ulong, IsoObject> pair in typedic)
        {
            return pair.Value;
        }

        return null;        
    }

    //---------------------------------------
    public static int GetMyCastleLv()
    {
        // Same lookup as GetMyCastleIso but returns the castle's level, or 0 when there is no
        // castle.
        GameClient client = MyGameManager.instance.m_ActivePlayer;

		Dictionary<ulong, IsoObject> typedic = client.GetIsoObjectsByType(ObjectTypeEnum.CASTLE);
        if (typedic == null)
        {
            return 0;
        }

        foreach (KeyValuePair<ulong, IsoObject> pair in typedic)
        {
            IsoObject iso = pair.Value;
            return iso.m_AIO.Level;
        }

        return 0;
    }   

    //-------------------------------------------
	public int GetMaxCastleLevel()
	{
		// The highest castle level comes from the castle's AI record; it is 0 when the record is
		// missing.
		AIRecordXml aiRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(ObjectTypeEnum.CASTLE);

		if (aiRecord == null)
		{
			return 0;
		}

		return aiRecord.m_MaxLevel;
    }

    //----------------------------------------
    public int GetMaxEnableTypeNum(ObjectTypeEnum objtype)
    {
        // Uses the per-type cap at the top castle level only, with no fallback to the class cap as
        // in GetMaxEnable.
        int castleLevel = GetMaxCastleLevel();
        return MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetObjTypeEnableSize(objtype, castleLevel);
    }
    
    //-------------------------------
    public int GetMaxEnable(ObjectTypeEnum objtype)
    {				
		int castleLevel = GetMaxCastleLevel();

		// A missing castle record gives level 0, and the method returns 0 before any cap lookup.
		if(castleLevel == 0)
        {
            return 0;
        }

        int result = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetObjTypeEnableSize(objtype, castleLevel);       
        
        // When the per-type cap is 0, the building-class cap at the same level is used instead. An
        // object type with no AI record gives 0.
        if(result == 0)
        {
            AIRecordXml aiRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
            if(aiRecord == null)
            {
                return 0;
            }
            result = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetBuildingSize(aiRecord.m_ObjectClassType, castleLevel);
        }
        
        return result;
    }

    //------------------------------------------
    public int GetChildUnitSpace(AIArmyCamp camp)
    {
        // Sums room count times stack for each item equipped in the camp. For example, a stack of
        // 3 of a unit needing 2 rooms adds 6. Units with no AI record add nothing.
        int totalNeedSpace = 0;
        List<UsingGachaItem> childList = MyGameManager.instance.m_ActivePlayer.m_ItemMgr.GetEquipedObject(camp.m_IO.m_UniqueId);

        for(int i = 0; i < childList.Count; i++)
        {
            AIRecordXml unitAIRec = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(childList[i].m_ObjectType);
            if(unitAIRec == null)
                continue;
            
            totalNeedSpace += unitAIRec.m_CampNeedRoomCount * childList[i].m_Stack;
        }

        return totalNeedSpace;
    }

    //-----------------------------------------
    public void CheckSilosWithServer(string szDesc, List<SilosCheck.SilosInfo> silos)
    {
        // A null silo list returns at once, with no boxes shown and no counters changed.
        if(silos == null) 
        {
            return;
        }

        string strLog = "Check Silos \\n";
        strLog += szDesc + "\\n";
        strLog += Time.realtimeSinceStartup.ToString() + "\\n";

        // Tolerance for every comparison below: a difference of 2 or less is ignored. For example,
        // server gold of 1002 against client gold of 1000 passes, but 1003 raises the 9903 box.
        int G_ERR = 2;

        int totalGoldOnServer = 0;
        int totalLumberOnServer = 0;
        // A reply lists the silos it tells of (a collect, those of the mine's kind): each total is
        // compared only when silos of its kind are listed.
        bool goldListed = false;
        bool lumberListed = false;
        

        for (int i = 0; i < silos.Count; i++)
        {
            // The server's object id is mapped to the client iso id for an owned object of that
            // type before the lookup.
            ulong clientSiloID = GenerateID.GetClientIsoId(silos[i].objectid, Relation.OWN, silos[i].objectype);
            AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(clientSiloID);
            
            if(ai == null)
            {
                string strNoExist = strLog + "+++ no exist , id : " + silos[i].objectid.ToString()
                    + " , type : " + silos[i].objectype.ToString()
                    + " , counter : " + silos[i].counter.ToString();
				// A missing silo shows a restart box, but the loop goes on with the rest of the
				// list.
				MyGameManager.instance.ShowErrRestartMsgBox(strNoExist, 9902);
			}
			else if(ai.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.BANK)
			{
				// Only BANK and LUMBERHOUSE classes add to the totals; silos of any other class
				// are ignored in this pass.
				totalGoldOnServer += silos[i].counter;
				goldListed = true;
			}
			else if(ai.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.LUMBERHOUSE)
			{
				totalLumberOnServer += silos[i].counter;
				lumberListed = true;
			}
        }

		// Totals are only compared after the loop. A silo id that is missing only shows the 9902
		// box and adds nothing to either total, so one missing bank beside a found one can also set
		// off the 9903 gold mismatch.
		if(goldListed && Mathf.Abs(totalGoldOnServer - MyGameManager.instance.m_ActivePlayer.Gold) > G_ERR)
		{
			string strGoldErr = strLog + "--- Gold Total Diff : " + Mathf.Abs(totalGoldOnServer - MyGameManager.instance.m_ActivePlayer.Gold).ToString();
			MyGameManager.instance.ShowErrRestartMsgBox(strGoldErr, 9903);
		}
		
		if(lumberListed && Mathf.Abs(totalLumberOnServer - MyGameManager.instance.m_ActivePlayer.Lumber) > G_ERR)
		{
			string strLumberErr = strLog + "--- Lumber Total Diff : " + Mathf.Abs(totalLumberOnServer - MyGameManager.instance.m_ActivePlayer.Lumber).ToString();
			MyGameManager.instance.ShowErrRestartMsgBox(strLumberErr, 9904);
		}


        //----------------------------------
        bool bErr = false;
        //----------------------------------
        string strErrNo = "++ SILO : player : " + MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey.ToString() + "  ++ \\n";
        // The second pass compares each found silo's counter with the server value. It then
        // overwrites the client counter with the server value even when the difference is within
        // tolerance, so after the call the counters match the server.
        for(int i = 0; i < silos.Count; i++)
        {
            ulong clientSiloID = GenerateID.GetClientIsoId(silos[i].objectid, Relation.OWN, silos[i].objectype);
            AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(clientSiloID);
            if(ai != null)
            {
                int diff = Mathf.Abs(ai.m_Counter - silos[i].counter);
                if(diff > G_ERR)
                {
                    bErr = true;
                    strErrNo += "ID : " + silos[i].objectid.ToString() 
                        + " , client : " + ai.m_Counter.ToString() + " , server : " + silos[i].counter.ToString() + "\\n";
                }

                //---------------------------
                ai.m_Counter = silos[i].counter;
            }
        }

        if (bErr)
        {
            strLog += strErrNo;
            // All mismatching silos are reported together in one 9905 box after the loop.
            MyGameManager.instance.ShowErrRestartMsgBox(strLog, 9905);
        }
        //-----------------------------------
        instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
    }
    //--------------------------------------------------

	//--------------------------------------------------
	public void OnRecvRalratiaCPIReward(int iDia)
	{
		// The reward amount is shown as a bare number with a single OK button and no callback
		// target.
		string strMessage = iDia.ToString();
		string strOK = Localization.instance.Get("AGREE");
		ShowPopupMsgBox(null, strMessage, null, true, strOK, string.Empty, false, string.Empty, string.Empty);

		m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
	}
	//--------------------------------------------------
    //-----------------------------------
    public void OpenConfirmHiveLogout()
    {
        string strMessage = Localization.instance.Get("ConfirmHiveLogOut");
        string strOK = Localization.instance.Get("AGREE");
        string strCancel = Localization.instance.Get("CANCEL");
        // The callback is passed by name on this object, so the string must match the method
        // OnClickConfirmHiveLogOut exactly; renaming that method stops the popup from reaching it.
        ShowPopupMsgBox(null, strMessage, base.gameObject, true, strOK, "OnClickConfirmHiveLogOut", true, strCancel, string.Empty);
    }

    private void OnClickConfirmHiveLogOut()
    {
        // The quit is scheduled one second later whatever TryLogout returns.
        bool bLogout = PlatformManager.TryLogout();
		Coroutine coroLogout = StartCoroutine(WillShutDown(1.0f));
    }

    //-----------------------------------------
	IEnumerator WillShutDown(float fDelay)
	{
		// The wait uses scaled game time, so the quit comes after fDelay seconds of game time.
		yield return new WaitForSeconds(fDelay);

		Application.Quit();
		
		yield return 0;
	}
    //-------------------------------
	//리뷰 페이지 
	public void ShowConfirmReviewPage()
	{
		string strMessage = Localization.instance.Get("RemainReview");
        string strOK = Localization.instance.Get("AGREE");
        string strCancel = Localization.instance.Get("CANCEL");
        // As with the logout popup, "OnClickRemainReview" must match the handler's method name
        // exactly.
        ShowPopupMsgBox(null, strMessage, base.gameObject, true, strOK, "OnClickRemainReview", true, strCancel, string.Empty);
    }

	public void OnClickRemainReview()
	{
		Application.OpenURL(string.Empty);
	}
	//-------------------------------
	public void OnClickConfirmEventReward(ulong mailId)
	{
		// Requests the event reward for the given mail id, with the flag set to true.
		GamePacketSend.instance.ARequestEventReward(mailId, true);
	}
	//-------------------------------

	private void InitBuffFont()
	{
		// Dictionary.Add throws on a key that is already present, so this must run once on an
		// empty m_DicBuffFont.
		m_DicBuffFont.Add(ObjectTypeEnum.UNIT_DAMAGE_PLUS           , "_a");//UNIT_ATTACK
		m_DicBuffFont.Add(ObjectTypeEnum.UNIT_DAMAGE_UP             , "_b");//UNIT_ATTACK_RATE
		m_DicBuffFont.Add(ObjectTypeEnum.BUILDING_DAMAGE_PLUS       , "_c");//BUILDING_ATTACK
		m_DicBuffFont.Add(ObjectTypeEnum.BUILDING_DAMAGE_UP			, "_d");//BUILDING_ATTACK_RATE
		m_DicBuffFont.Add(ObjectTypeEnum.UNIT_HITPOINT_PLUS			, "_e");//UNIT_HP
		m_DicBuffFont.Add(ObjectTypeEnum.UNIT_HITPOINT_UP			, "_f");//UNIT_HP_RATE
		m_DicBuffFont.Add(ObjectTypeEnum.BUILDING_HITPOINT_PLUS		, "_g");//BUILDING_HP
		m_DicBuffFont.Add(ObjectTypeEnum.BUILDING_HITPOINT_UP		, "_h");//BUILDING_HP_RATE
		m_DicBuffFont.Add(ObjectTypeEnum.SHIELD_TIME_UP				, "_i");//SHIELD_TIME
		m_DicBuffFont.Add(ObjectTypeEnum.RESOURCE_PRODUCE_UP		, "_j");//RESOURCE_PRODUCTIVITY
		m_DicBuffFont.Add(ObjectTypeEnum.RESOURCE_LOOT_UP			, "_k");//RESOURCE_DROPPING
		m_DicBuffFont.Add(ObjectTypeEnum.RESOURCE_INSURANCE			, "_l");//RESOURCE_SAFETY
		m_DicBuffFont.Add(ObjectTypeEnum.UNIT_TRAINING_REDUCE		, "_m");//UNIT_FOOD
		m_DicBuffFont.Add(ObjectTypeEnum.UNIT_RETURN				, "_n");//UNIT_RECOVER
		m_DicBuffFont.Add(ObjectTypeEnum.UNIT_UPGRADE_REDUCE		, "_o");//UNIT_UPGRADE_COST
		m_DicBuffFont.Add(ObjectTypeEnum.UNIT_UPGRADE_TIME_REDUCE	, "_p");//UNIT_UPGRADE_TIME
		m_DicBuffFont.Add(ObjectTypeEnum.BUILDING_UPGRADE_REDUCE	, "_q");//BUILDING_UPGRADE_COST
		m_DicBuffFont.Add(ObjectTypeEnum.BUILDING_UPGRADE_TIME_REDUCE, "_r");//BUILDING_UPGRADE_TIME
		m_DicBuffFont.Add(ObjectTypeEnum.BUILDING_ENCHANT_REDUCE   , "_s");//BUILDING_REINFORCE_COST
		m_DicBuffFont.Add(ObjectTypeEnum.BUILDING_ENCHANT_VOLUME_REDUCE, "_t");//BUILDING_REINFORCE_HP
		m_DicBuffFont.Add(ObjectTypeEnum.HERO_EXP_UP				, "_u");//HERO_EXP
		m_DicBuffFont.Add(ObjectTypeEnum.HERO_SLEEP_REDUCE			, "_v");//HERO_RECOVER
		m_DicBuffFont.Add(ObjectTypeEnum.SUMMON_BONUS_UP			, "_w");//SUMMON_CHANCE
		m_DicBuffFont.Add(ObjectTypeEnum.SCROLL_BONUS_UP			, "_x");//SCROLL_CHANCE
		m_DicBuffFont.Add(ObjectTypeEnum.HERO_CAPTURE_UP			, "_y");//HERO_SUMMON_CHANCE 
		m_DicBuffFont.Add(ObjectTypeEnum.STAMINA_REDUCE				, "_z");//일반 전쟁 스테미너(dungeon)			
		m_DicBuffFont.Add(ObjectTypeEnum.SEARCH_REDUCE				, "_A");//일반 전쟁 수색시간(dungeon)
	}

	//----------------------------------------------
	public static bool IsRateBuffItem(BuffSkillTypeEnum buffSkillType)
	{
		// Flat PLUS buffs are not rates. Every other type, including the UP variants and any type
		// not listed, counts as a rate.
		switch(buffSkillType)
		{
		case BuffSkillTypeEnum.UNIT_DAMAGE_PLUS:
		case BuffSkillTypeEnum.BUILDING_DAMAGE_PLUS:
		case BuffSkillTypeEnum.UNIT_HITPOINT_PLUS:
		case BuffSkillTypeEnum.BUILDING_HITPOINT_PLUS:
			return false;

		default:
			return true;
		}
	}
	//---------------------------------------------
	public string GetBuffFont(ObjectTypeEnum buffObjType)
	{
		return string.Empty;
	}
	//----------------------------------------------
	public string GetRscFont(RscTypeEnum rsctype)
	{
		// Only cash, food and lumber have a code; every other resource type gives an empty string.
		if(rsctype == RscTypeEnum.RSC_CASH)
			return "_D";
		else if(rsctype == RscTypeEnum.RSC_FOOD)
			return "_B";
		else if(rsctype == RscTypeEnum.RSC_LUMBER)
			return "_C";

		return string.Empty;
	}
		

	//---------------------------------------------
	public string GetBuffTypeValueString(BuffSkillTypeEnum buff1, bool bIsBuff1Rate, bool bIsPlus1, BuffSkillTypeEnum buff2 = BuffSkillTypeEnum.NONE, bool bIsBuff2Rate = false, bool bIsPlus2 = false)
	{
		// Builds a suffix such as "(+10% , -5)" from the current values of one or two buffs. Each
		// value is prefixed with the text GetBuffFont returns for the buff's object type. Values
		// of 0 or less are left out, and when both are left out the result is empty.
		string strResult = string.Empty;

		int value1 = MyGameManager.instance.m_ActivePlayer.m_ItemMgr.GetBuffSkillValue(buff1, false);
		int value2 = 0;
		if(buff2 != BuffSkillTypeEnum.NONE)
			value2 = MyGameManager.instance.m_ActivePlayer.m_ItemMgr.GetBuffSkillValue(buff2, false);

		if(value1 > 0 || value2 > 0)
			strResult = "(";

		if(value1 > 0)
		{

			ObjectTypeEnum objType = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffObjType(buff1);
			if(bIsPlus1)
				strResult = strResult + instance.GetBuffFont(objType) + "+" + value1.ToString();
			else
				strResult = strResult + instance.GetBuffFont(objType) + "-" + value1.ToString();

			if(bIsBuff1Rate)
				strResult += "%";

			// The separator is added only when the second value will also be printed.
			if(value2 > 0)
				strResult += " , ";

		}

		if(value2 > 0)
		{
			ObjectTypeEnum objType = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffObjType(buff2);
			if(bIsPlus2)
				strResult = strResult + instance.GetBuffFont(objType) + "+" + value2.ToString();
			else
				strResult = strResult + instance.GetBuffFont(objType) + "-" + value2.ToString();

			if(bIsBuff2Rate)
				strResult += "%";

		}

		// The closing parenthesis is added only when an opening one was, because any printed value
		// also added "(".
		if(strResult != string.Empty)
			strResult += ")";

		return strResult;
	}

	//---------------------------------------------------------
	private void DeleteDiedTokenEffect()
	{
		// Removes at most one effect per call, the first that has started and is no longer
		// playing. It returns right away, so removing from the list inside the loop does not skip
		// entries.
		for(int i = 0; i < m_listTokenEffects.Count; i++)
		{
			if(m_listTokenEffects[i].IsStarted() && !m_listTokenEffects[i].IsPlaying())
			{
				GameObject diedeffect = m_listTokenEffects[i].gameObject;
				bool bRemove = m_listTokenEffects.Remove(m_listTokenEffects[i]);
                DestroyUIObject(diedeffect);

				return;
			}
		}
	}

	//----------------------------------------
	public void CreateTokenAcquireEffectCoroutine(List<AcquireToken> acquireTokens)
	{
		// Each token record updates m_iWarResultTokens with its total, so the last record's total
		// wins. A record with objectid 0 or objectype 8 finds no source object, and no effect is
		// shown for it.
		for(int iToken = 0; iToken < acquireTokens.Count; iToken++)
		{
			AcquireToken worldTokenObj = acquireTokens[iToken];
			AIObject aio = null;

			IsoObject iso = null;
			if(worldTokenObj.objectid != 0 && worldTokenObj.objectype != 8)
			{
				ulong objectId = GenerateID.GetClientIsoId(worldTokenObj.objectid, Relation.OWN, worldTokenObj.objectype);

				iso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(objectId);
				if(iso != null)
					aio = iso.m_AIO;
			}

			MyGameManager.instance.m_ActivePlayer.m_iWarResultTokens = worldTokenObj.totalCount;
			
			if(aio != null)
			{
				AIObject owner = aio;
				int numEffects = worldTokenObj.acquireCount;
				int numTotalTokens = worldTokenObj.totalCount;
				
				Vector3 posToken = Vector3.zero;
				if(owner != null)
					posToken = MyUtil.GetCenterPos(owner.m_IO.transform.position);
				// The source building's center is flattened to z 0, then turned into the effect
				// parent's local space so the effect starts over that building.
				posToken.z = 0;
				
				Vector3 posWorldToken = m_TokenEffectDstPointGO.transform.localPosition;
				
				
				Vector3 posCurve = m_TokenEffectCurvePointGO.transform.localPosition;
				
				// One effect is cloned per acquired token. All of them fly from the building to
				// the destination point along the curve point.
				for(int i = 0; i < numEffects; i++)
				{
					GameObject effect = NewUIObject(m_TokenAcquireEffect);
					NGUITools.SetActive(effect, true);
					effect.transform.parent = m_TokenAcquireEffect.transform.parent;
					effect.transform.localPosition = effect.transform.parent.transform.InverseTransformPoint(posToken);
					effect.transform.localScale = m_TokenAcquireEffect.transform.localScale;
					// The name numbers effects by the current list size, which grows only when an
					// effect has a UIMovePos.
					effect.name = "TokenFlyEffect_" + m_listTokenEffects.Count.ToString();
					
					UIMovePos effectPos = effect.GetComponent<UIMovePos>();
					if((bool)effectPos)
					{
						effectPos.InitPos(effect.transform.localPosition, posWorldToken, posCurve);
						// OnEndTokenFly is called when a flight ends. Tracked effects are later
						// removed by DeleteDiedTokenEffect once they have stopped playing.
						effectPos.handler = OnEndTokenFly;
						m_listTokenEffects.Add(effectPos);

						// Effects are staggered by 0.2s per effect and 0.2s per token record. For
						// example, effect 2 of record 1 starts after 0.2×2 + 0.2 + 0.2 = 0.8s.
						float pivotDelay = (i * 0.2f) + 0.2f;
						pivotDelay += (iToken * 0.2f);
						Coroutine coroAction = StartCoroutine(CreateTokenFlyEffect(pivotDelay, effectPos));
					}
				}
			}
		}
	}
	//---------------------------------------
}
