/*
 * Gates player actions such as finishing a build with gems, joining a guild, equipping a hero,
 * upgrading, and spending gold, lumber, tokens or gems, behind checks that may show a popup first.
 * Plain checks return a bool right away. Coroutine checks open a window that is given this
 * object's GameObject and callback method names as strings, then poll every 0.1 seconds until one
 * of the public button callbacks sets a pressed flag. Callers then read the shared static result
 * flags and the m_iCash, m_iGold, m_iLumber and m_iToken amounts. Every callback sets both the
 * general flags and the worker flags, so one press releases any check still waiting.
 */
using System.Collections.Generic;
using UnityEngine;

public class TemptationManager : MonoBehaviour
{
    /// <summary>
    /// Created lazily by Instance(); the button callbacks are instance methods, so popups need this
    /// object's GameObject as their receiver.
    /// </summary>
    private static TemptationManager m_instance	= null;
    /// <summary>
    /// Builds the host GameObject on first call and keeps it alive across scene loads with
    /// DontDestroyOnLoad; later calls return the same component.
    /// </summary>
    public static TemptationManager Instance()
    {
        if (null == m_instance)
        {
	        GameObject myObj = (GameObject)(Instantiate(new GameObject("TemptationManager"))) as GameObject;
	        m_instance   = myObj.AddComponent<TemptationManager>();
            DontDestroyOnLoad(myObj);
        }
        return m_instance;
    }
	
	/// <summary>
	/// Synchronous worker check: shows the busy-worker message and returns false when
	/// GetComprehensiveIdleHut finds no idle hut, and returns true without any UI otherwise.
	/// </summary>
	public static bool CheckCanUseWorkerFromHut()
	{
        AIHut comprehensiveIdleHut = AIHut.GetComprehensiveIdleHut();
		if ( null == comprehensiveIdleHut )
		{
        	string strErrmsg = Localization.instance.Get("ERR_WorkerIsBusy");
        	MyUIManager.instance.CreateMsgBox(strErrmsg, false);
			return false;
		}
		return true;
	}

    /// <summary>
    /// Sets m_bWorkerRet for the caller to read after the coroutine ends. An idle hut gives true at
    /// once. Otherwise the player is offered to finish the cheapest running build or upgrade with
    /// gems to free its worker, and the result is true only if they agree and the building is in a
    /// finishable state.
    /// </summary>
    public static System.Collections.IEnumerator CheckCanUseWorker()
    {
        // 작업중인 일꾼 건물이 있으면 선택을 하게함.
        AIHut comprehensiveIdleHut = AIHut.GetComprehensiveIdleHut();
        if (null == comprehensiveIdleHut)
        {
            // Cleared before any prompt so every early exit below reports failure unless a button
            // callback sets it.
            m_bWorkerRet = false;

            // Candidate chosen by GetBuildingCanImmediComplete; a null result means no worker is
            // on a build or upgrade under the cost limit, so only the busy message is shown.
            AIObject _AI = GetBuildingCanImmediComplete();
            if (_AI)
            {
                // Must be reset before the window opens, because the polling loop below ends only
                // when a callback sets it true.
                m_bWorkerPressedBtn = false;

                // Gem price is derived from the building's real remaining time, and the same price
                // is shown in the window, sent to the server and deducted later.
                int iNeedGem = MyUIManager.instance.CalcNeedGemForTime(_AI.GetRealRemainedTime());
                // Cash is checked before prompting, so a player who cannot pay sees an error and
                // never gets the confirm window.
                if( MyGameManager.instance.m_ActivePlayer.GetCurrentCash() < iNeedGem )
                {
                    string strErrmsg = Localization.instance.Get("ERR_DIA_NOTENOUGH");
        	        MyUIManager.instance.CreateMsgBox(strErrmsg, false);
                    m_bWorkerRet = false;
                    yield break;
                }

                string Msg2Send = Localization.instance.Get("NotEnough_Worker_Take");
                string strParm = Localization.instance.Get("AGREE");
                // OnConfirmCompleteImmediOK sets m_bWorkerRet true and OnCompleteImmediCancel
                // leaves it false; both set m_bWorkerPressedBtn to end the wait.
                int nRet = MyUIManager.instance.CreateUseRscWindow(null, Msg2Send, strParm, TemptationManager.Instance().gameObject, "OnConfirmCompleteImmediOK", RscTypeEnum.RSC_CASH, iNeedGem, "OnCompleteImmediCancel", true);

                while (m_bWorkerPressedBtn == false)
                {
                    yield return new WaitForSeconds(0.1f);
                }

                if (m_bWorkerRet == true)
                {
                    // Read from the state before any change, so the packet reports whether this
                    // was an upgrade rather than a first build.
                    bool _isUpgrade = false;
                    if (_AI.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade))
                    {
                        _isUpgrade = true;
                    }

                    AIBuilding _AIBuilding = _AI as AIBuilding;
                    if (null == _AIBuilding)
                    {
                        yield break;
                    }
                    
                    // Set before UpdatePlayerResourcesByPassTimeOnThisObject so that call sees the
                    // building marked for immediate completion.
                    _AIBuilding.m_bEndTimeworkImmediately = true;
                    AIHelper.UpdatePlayerResourcesByPassTimeOnThisObject(_AIBuilding);

                    // Only these four states are finished here; any other state turns the agreed
                    // result back into false, and no packet is sent and no gems are charged.
                    if (_AIBuilding.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade) ||
                        _AIBuilding.currentState.Equals(AIBuilding.AIBuildingStates.BSelfBuild) ||
                        _AIBuilding.currentState.Equals(AIBuilding.AIBuildingStates.BEnchant) ||
                        _AIBuilding.currentState.Equals(AIBuilding.AIBuildingStates.BEnvRemove))
                    {
                        // The server is told first, then the local remaining time is zeroed, the
                        // gems are taken from the player and the info panel is refreshed with the
                        // new balance.
                        GamePacketSend.Instance.SendUpgradeFinishNowPacket(_AI.m_IO.m_UniqueId, (int)_AI.m_AIRecord.m_ObjectTypeEnum, iNeedGem, _isUpgrade);

                        _AI.SetRemainedTime(0);
                        bool bRet = MyGameManager.instance.m_ActivePlayer.UseRsc(iNeedGem);
                        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
                    }
                    else
                    {
                        m_bWorkerRet = false;
                    }
                }
            }
            else
            {
                string strErrmsg = Localization.instance.Get("ERR_WorkerIsBusy");
                MyUIManager.instance.CreateMsgBox(strErrmsg, false);
            }
        }
        else
        {
            m_bWorkerRet = true;
        }
    }

    /// <summary>
    /// Result and pressed flags used only by CheckCanUseWorker; static, so they are shared by every
    /// caller.
    /// </summary>
    public static bool m_bWorkerRet = false;
    public static bool m_bWorkerPressedBtn	= false;

    /// <summary>
    /// Confirm callback for the gem-finish window, given to the UI by name; it also sets the
    /// general flags, so a waiting CheckRsc-style coroutine would finish as well.
    /// </summary>
    public void OnConfirmCompleteImmediOK()
    {
        m_bPressedBtn = true;
        m_bRet = true;

        m_bWorkerPressedBtn	= true;
        m_bWorkerRet = true;
    }

    /// <summary>
    /// Cancel callback: marks both pressed flags but leaves both result flags as they were, which
    /// CheckCanUseWorker has already set to false.
    /// </summary>
    public void OnCompleteImmediCancel()
    {
        m_bPressedBtn = true;

        m_bWorkerPressedBtn = true;
    }

	/////////////////////////////////////////////////////////////////////////////////////////
	// 즉시완성 대상인지 체크한다.
	
	public static AIObject GetBuildingCanImmediComplete()
	{
	    // Each worker's TargetGuid points to the building it works on, so the buildings under
	    // construction are found through the worker list.
	    Dictionary<ulong, IsoObject> worker_dic = MyGameManager.instance.m_ActivePlayer.GetIsoObjectDicByType(ObjectTypeEnum.WORKER);

		if( null != worker_dic )
		{
			IsoObject returnVal = null;
			
		    // Starting bound: only buildings whose gem price is strictly below the price for
		    // 2592000 remaining time are picked.
		    int tempGem = MyUIManager.instance.CalcNeedGemForTime(2592000);

            // Keeps the cheapest candidate; with prices 40, 25 and 25 the first 25 wins, because a
            // later equal price fails the strict less-than test.
            foreach(KeyValuePair<ulong, IsoObject> item in worker_dic)
            {
                IsoObject o = item.Value;

                IsoObject building = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(o.m_AIO.TargetGuid);
				// Workers whose target is not found, such as idle ones, are skipped.
				if( null == building )
					continue;

                if (building.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BSelfBuild) || building.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade))
                {
                    int tempGemTemp = MyUIManager.instance.CalcNeedGemForTime(building.m_AIO.GetRealRemainedTime());
                    if(tempGemTemp < tempGem)
                    {
                        returnVal = building;
                        tempGem = tempGemTemp;
                    }
                }
            }
			
			if(returnVal)
			{
				// Returns the building's AI object, not the IsoObject; null when no dictionary
				// exists or no worker qualifies.
				return returnVal.m_AIO;
			}
		}
		
		return null;
	}
    
    /////////////////////////////////////////////////////////////////////////////////////////
    // 마법사 타워 체크

    public static bool CheckCanBattle()
    {
        // Battle is allowed once the wizard tower level is at least 1; no message is shown here.
        if( MyGameManager.instance.m_ActivePlayer.WizardTowerLv < 1 )
        {
            return false;
        }
        return true;
    }
    
    /////////////////////////////////////////////////////////////////////////////////////////
    // 여관 체크

    public static bool CheckCanJoinNOpenGuild( bool bShowErr = false)
    {
        // Only the first guild house in the dictionary is examined; the loop breaks after one
        // item.
        AIObject _AI = null;
        Dictionary<ulong, IsoObject> GuildHouse_dic = MyGameManager.instance.m_ActivePlayer.GetIsoObjectDicByType(ObjectTypeEnum.GUILDHOUSE);
        if (GuildHouse_dic != null)
        {
            foreach (KeyValuePair<ulong, IsoObject> item in GuildHouse_dic)
            {
                _AI = item.Value.m_AIO;
                break;
            }
        }
        
        // With no guild house dictionary the result is always false; the castle level only selects
        // which message is shown, telling the player either to raise the castle to the shop's
        // minimum level or to build the house.
        if (GuildHouse_dic == null)
        {
            int myCastleLV = MyUIManager.GetMyCastleLv();
            ShopItemXml shopItemXml = MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.GetShopItemXml(ObjectTypeEnum.GUILDHOUSE);

            if (myCastleLV < shopItemXml.m_iMinCastleLevel)
            {
                if (bShowErr)
                {
                    string strErrmsg = Localization.instance.Get("ERR_Need_GuildHouse_NotEnough_CastleLv");
                    strErrmsg = string.Format(strErrmsg, shopItemXml.m_iMinCastleLevel);

                    MyUIManager.instance.CreateMsgBox(strErrmsg, false);
                }
                return false;
            }

            if (bShowErr)
            {
                string strErrmsg = Localization.instance.Get("ERR_Need_GuildHouse");
                MyUIManager.instance.CreateMsgBox(strErrmsg, false);
            }

            return false;
        }
        
        // An empty but non-null dictionary leaves _AI null, so the state test is skipped and the
        // method returns true.
        if (_AI != null && _AI._AIstate != null)
        {
            AIBuilding.AIBuildingStates curState = (AIBuilding.AIBuildingStates)_AI._AIstate.currentState;

            // A house still being built or broken counts as missing (as for the guild chat). Any
            // other state lets the player join or open a guild.
            if( curState == AIBuilding.AIBuildingStates.BSelfBuild || curState == AIBuilding.AIBuildingStates.BBroken )
            {
        		if( bShowErr ) 
                {
        	        string strErrmsg = Localization.instance.Get("ERR_Need_GuildHouse");
            	    MyUIManager.instance.CreateMsgBox(strErrmsg, false);
                }

        	    return false;
        	}
        }
        return true;
    }

    /////////////////////////////////////////////////////////////////////////////////////////
    // 해금 체크

    public static bool CheckCanEquipHero(AIObject parentAI)
    {
        // 해금 되었는지?

        if (null == parentAI)
            return false;

        // itemList is fetched but not read in this method.
        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
        List<GachaItem> itemList = itemManager.m_GachaItems;
        
        // CheckHeroNewItem decides whether the player owns any hero item to equip.
        bool bHaveHero = itemManager.CheckHeroNewItem();

        AIHeroAltar parentAIHero = (AIHeroAltar)parentAI;
        if (null == parentAIHero)
            return false;

        // Only the case of no hero item and no hero spawned at the altar is blocked; that opens
        // the not-enough-hero window, whose button calls OpenGahcaSelWin on this object.
        if (bHaveHero == false)
        {
            if (null == parentAIHero.GetSpawnedHero())
            {
                MyUIManager.instance.OpenNotEnoughHeroWindow(TemptationManager.Instance().gameObject, "OpenGahcaSelWin");

                // 영웅도 없고, 영웅제단도 비어있다면. 완전 빈 상태임
                return false;
            }
        }

        return true;
    }
	
	/// <summary>
	/// Steps the hero popup back one window when it is active so the gacha selection opens over the
	/// correct screen.
	/// </summary>
	public void OpenGahcaSelWin()
	{
        if (MyUIManager.instance.mHeroPopupWin.IsActivated())
        {
            MyUIManager.instance.mHeroPopupWin.MoveToPrevWindow();
        }

        MyUIManager.instance.OpenGachaSelWindow();
	}

    /// <summary>
    /// Altar the two window coroutines below reopen the hero popup for; while it is null they do
    /// nothing.
    /// </summary>
    private static AIHeroAltar	m_checkedHeroAltar		= null;


    /// <summary>
    /// Closes all popups, opens the hero shop and waits until it closes, then reopens the hero
    /// popup for the stored altar if any owned gacha item belongs to the HERO group.
    /// </summary>
    public System.Collections.IEnumerator OpenHeroShopWindow()
    {
        if( null != m_checkedHeroAltar )
        {
            MyUIManager.instance.CloseAllPopupWindows();
            
            MyUIManager.instance.OpenHeroShopWindow( null );
            while(MyUIManager.instance.mShopWin.IsActivated())
            {
                yield return new WaitForSeconds(0.1f);
            }
            
            // 영웅 해금 됐으니 다시 창 연다.
            ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            List<GachaItem> itemList = itemManager.m_GachaItems;
            
            int iItemCount = itemList.Count;
            for(int iIndex=0; iIndex<iItemCount; ++iIndex)
            {
                if (itemList[iIndex].m_ObjectGroup == ObjectGroupEnum.HERO)
                {
                    MyUIManager.instance.mHeroPopupWin.OpenHeroPopupWindow(null, m_checkedHeroAltar);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same flow as OpenHeroShopWindow but through the gacha selection window; the wait ends when
    /// GachaRunWin is no longer active.
    /// </summary>
    public System.Collections.IEnumerator OpenGachaWindow()
    {
        if( null != m_checkedHeroAltar )
        {
            MyUIManager.instance.CloseAllPopupWindows();
            
            MyUIManager.instance.OpenGachaSelWindow();

            while(MyUIManager.instance.GachaRunWin.IsActivated() || MyUIManager.instance.GachaRunWin.IsActivated() )
            {
                yield return new WaitForSeconds(0.1f);
            }
            
            // 영웅 해금 됐으니 다시 창 연다.
            ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            List<GachaItem> itemList = itemManager.m_GachaItems;
            
            int iItemCount = itemList.Count;
            for(int iIndex=0; iIndex<iItemCount; ++iIndex)
            {
                if (itemList[iIndex].m_ObjectGroup == ObjectGroupEnum.HERO)
                {
                    MyUIManager.instance.mHeroPopupWin.OpenHeroPopupWindow(null, m_checkedHeroAltar);
                    break;
                }
            }
        }
    }   

    /// <summary>
    /// Reports full only when the item count exceeds InventoryMaxCount: with a maximum of 50, a
    /// count of 50 returns false and 51 returns true and shows the message.
    /// </summary>
    public static bool CheckInvenFull()
    {
        int nCurItems = MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems.Count;
		if (nCurItems > MyGameManager.instance.m_ActivePlayer.InventoryMaxCount)
		{
        	string strErrmsg = Localization.instance.Get("ERR_INVEN_FULL");
            MyUIManager.instance.CreateMsgBox(strErrmsg, false);
			return true;
		}

        return false;
    }
    
    /// <summary>
    /// Waits until the enchant window is inactive, then reuses it to open the upgrade window for
    /// the given object.
    /// </summary>
    public System.Collections.IEnumerator OpenBuildingUp1(AIObject ai)
    {
        AIObject _ai = ai;
        while( NGUITools.GetActive(MyUIManager.instance.BuildingEnchantWin) )
        {
            yield return new WaitForSeconds(0.1f);
        }

        MyUIManager.instance.BuildingEnchantWin.OpenBuildingUpgradeWindow(null, _ai);
	}

    /////////////////////////////////////////////////////////////////////////////////////////
    // 가차 체크
    public static bool CheckCanOpenGachaWindow()
    {
    	// Needs at least one DIMENSIONGATE; a missing or empty dictionary fails without any
    	// message.
    	Dictionary<ulong, IsoObject> huntSys_dic = MyGameManager.instance.m_ActivePlayer.GetIsoObjectDicByType(ObjectTypeEnum.DIMENSIONGATE);
		if( null == huntSys_dic )
		{
            return false;
		}
		if( huntSys_dic.Count == 0 )
        {
            return false;
        }
        
    	Dictionary<ulong, IsoObject> castle_dic = MyGameManager.instance.m_ActivePlayer.GetIsoObjectDicByType(ObjectTypeEnum.CASTLE);
		if( null == castle_dic )
		{
            return false;
        }

        // 원정에서는 해금우물 사용 체크
        IsoObject isoCastle = null;
        // Only the first castle is read; the gacha needs it at level 2 or higher, and only this
        // level failure shows a message, formatted with 2.
        foreach (KeyValuePair<ulong, IsoObject> pair in castle_dic)
        {
            isoCastle = pair.Value;
            break;
        }
		if( null == isoCastle )
		{
            return false;
		}
        if( isoCastle.m_AIO.Level < 2 )
        {
            string strErrmsg = Localization.instance.Get("ERR_UPGRADE_NEEDS_CastleLevel1");
            MyUIManager.instance.CreateMsgBox(string.Format(strErrmsg, 2.ToString()), false);
            return false;
        }
		
		return true;
    }
    
    /////////////////////////////////////////////////////////////////////////////////////////
    
    public static bool CheckValidCastleLevel(ObjectTypeEnum objtype, int ilevel)
    {
        // A missing AI record fails at once without a message.
        AIRecordXml record = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
        if( null == record )
            return false;

        int castleLevel = MyUIManager.instance.GetCastleLevel(MyGameManager.instance.m_ActivePlayer);

        // Building gacha types skip the level check and always pass once a record exists.
        if( ItemManager.IsBuildingGacha(objtype) == false )
        {
            // Looks up the next level's data: for ilevel 3 it reads level 4, and if that needs
            // castle level 5 while the castle is at 4, the check fails.
            ObjectLevelXml levelData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel + 1);
            // No data for the next level means the object is already at its top level.
            if( null == levelData )
            {
                string strErrmsg = Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY");
                MyUIManager.instance.CreateMsgBox(strErrmsg, false);
                return false;
            }

            if( levelData.m_CastleLevelRequired > castleLevel )
            {
                if(record == null)
                {
                    record = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
                }

                // Move units get the academy message and other objects the castle message; in each
                // branch the same message with the required level is shown whether or not the
                // building is found, and every branch returns false.
                if( record != null &&  record.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT )
                {
                    string strErrmsg = Localization.instance.Get("ERR_UNIT_UPGRADE_NEEDS_ACADEMYLEVEL");
                    Dictionary<ulong, IsoObject> academy_dic = MyGameManager.instance.m_ActivePlayer.GetIsoObjectDicByType(ObjectTypeEnum.ACADEMY);

                    if (null == academy_dic)
                    {
                        MyUIManager.instance.CreateMsgBox(string.Format(strErrmsg, levelData.m_CastleLevelRequired.ToString()), false);
                        return false;
                    }

                    IsoObject isoAcademy = null;

                    foreach(KeyValuePair<ulong, IsoObject> pair in academy_dic)
                    {
                        isoAcademy = pair.Value;
                        break;
                    }
                    
                    if( null == isoAcademy )
                    {
                        MyUIManager.instance.CreateMsgBox(string.Format(strErrmsg, levelData.m_CastleLevelRequired.ToString()), false);
                        return false;
                    }
                        
                    MyUIManager.instance.CreateMsgBox(string.Format(strErrmsg, levelData.m_CastleLevelRequired.ToString()), false);
                }
                else
                {
                    string strErrmsg = Localization.instance.Get("ERR_UPGRADE_NEEDS_CastleLevel1");
                    Dictionary<ulong, IsoObject> castle_dic = MyGameManager.instance.m_ActivePlayer.GetIsoObjectDicByType(ObjectTypeEnum.CASTLE);
                    if (null == castle_dic)
                    {
                        MyUIManager.instance.CreateMsgBox(string.Format(strErrmsg, levelData.m_CastleLevelRequired.ToString()), false);
                        return false;
                    }

                    IsoObject isoCastle = null;

                    foreach(KeyValuePair<ulong, IsoObject> pair in castle_dic)
                    {
                        isoCastle = pair.Value;
                        break;
                    }
                    
                    if( null == isoCastle )
                    {
                        MyUIManager.instance.CreateMsgBox(string.Format(strErrmsg, levelData.m_CastleLevelRequired.ToString()), false);
                        return false;
                    }

                    MyUIManager.instance.CreateMsgBox(string.Format(strErrmsg, levelData.m_CastleLevelRequired.ToString()), false);
                }

                return false;
            }
        }

        return true;
    }

    /////////////////////////////////////////////////////////////////////////////////////////

    public static bool CheckToken(int iCostToken)
    {
        if (MyGameManager.instance.m_ActivePlayer.Token < iCostToken)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sets m_bRet. When the building has an equipped ITEM-group item whose level equals the
    /// building level, a cancel-or-continue window is shown and the coroutine waits for
    /// OnPressedCancelButton or OnPressedKeepProcessing; any other case passes at once.
    /// </summary>
    public static System.Collections.IEnumerator CheckBuildingEnchantItem(AIBuilding aiBuilding)
    {
        m_bRet = false;
        //빌딩에 장착되어 있는 아이템 강화시
        UsingGachaItem rsc = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindRegebItemByParent(aiBuilding.m_IO.m_UniqueId, aiBuilding.m_AIRecord.m_ObjectTypeEnum);
        if (rsc != null)
        {
            if (rsc.m_ObjectGroup == ObjectGroupEnum.ITEM && rsc.m_Level == aiBuilding.Level)
            {
                string strErrmsg = Localization.instance.Get("ERR_Low_Level_EhantItem");
                MyUIManager.instance.OpenNotEnoughSiloWindow(Instance().gameObject, "OnPressedCancelButton", "OnPressedKeepProcessing", strErrmsg);
                m_bPressedBtn = false;
            }
            else
            {
                m_bPressedBtn = true;
                m_bRet = true;
            }
        }
        else
        {
            m_bPressedBtn = true;
            m_bRet = true;
        }
        while (m_bPressedBtn == false)
        {
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Only gold and lumber are checked; any other resource type passes at once.
    /// </summary>
    public static System.Collections.IEnumerator CheckCanTakeResource(RscTypeEnum rscType, int count)
    {
        m_bRet = false;
        
        ObjectTypeEnum objectType = ObjectTypeEnum.NONE;
        if (rscType == RscTypeEnum.RSC_GOLD)
        {
            objectType = ObjectTypeEnum.RSC_SILO_GOLD;
        }
        else if (rscType == RscTypeEnum.RSC_LUMBER)
        {
            objectType = ObjectTypeEnum.RSC_SILO_LUMBER;
        }
        else
        {
            m_bRet = true;
            yield break;
        }
        
        int iCurRsc = 0;
        int iCurSpace = 0;
        MyGameManager.instance.m_ActivePlayer.GetCurrentRscStorage(objectType, out iCurRsc, out iCurSpace);

        // For example, with iCurRsc 1000, iCurSpace 300 and a count of 800 the result is -100, so
        // the window opens and shows 100 as the missing amount.
        int resultCanGetRsc = iCurRsc - iCurSpace - count;
        
        if (resultCanGetRsc < 0)
        {
            string strTmp = Localization.instance.Get("ERR_NOTENOUGH_SPACE_SILO");
            string strErrmsg = string.Format(strTmp, Localization.instance.Get(objectType.ToString()), Localization.instance.Get(rscType.ToString()), MyUIManager.GetHundredNumberString(Mathf.Abs(resultCanGetRsc)));

            // The player may cancel, which gives m_bRet false, or continue anyway, which gives
            // true.
            MyUIManager.instance.OpenNotEnoughSiloWindow(TemptationManager.Instance().gameObject, "OnPressedCancelButton", "OnPressedKeepProcessing", strErrmsg);
            
            m_bPressedBtn = false;
        }
        else
        {
            m_bPressedBtn = true;
            m_bRet = true;
        }

        while (m_bPressedBtn == false)
        {
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Checks gems, then gold, then lumber, and reports only the first shortfall found. On success
    /// m_iCash, m_iGold and m_iLumber hold the requested amounts and m_bRet is true; on a gold or
    /// lumber shortfall the window offers gems for the missing part.
    /// </summary>
    public static System.Collections.IEnumerator CheckRsc(GameObject eventRcv, int iCash, int iGold = 0, int iLumber = 0)
    {
        m_iCash = 0;
        m_iGold = 0;
        m_iLumber = 0;
        m_iToken = 0;
        
        int siloGold = 0;
        int siloLumber = 0;
        // In the player's own world the amounts are summed from each storage building's m_Counter;
        // in any other stage the player's BankRsc and LumberHouseRsc totals are used.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
        {
            List<IsoObject> silos = MyUIManager.instance.GetAllSilos();
            if(silos != null)
            {
                int iCount = silos.Count;
                for(int i = 0; i < iCount; ++i)
                {
                    IsoObject iso = silos[i];
                    if (iso.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.BANK)
                    {
                        siloGold += iso.m_AIO.m_Counter;
                    }
                    else if (iso.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.LUMBERHOUSE)
                    {
                        siloLumber += iso.m_AIO.m_Counter;
                    }
                }
            }
        }
        else
        {
            siloGold = MyGameManager.instance.m_ActivePlayer.BankRsc;
            siloLumber = MyGameManager.instance.m_ActivePlayer.LumberHouseRsc;
        }
        
        m_bRet = false;
        bool bSendNoti = false;
        //다이아 체크를 먼저 한다.
        int iCurrentDia = System.Math.Max(MyGameManager.instance.m_ActivePlayer.GetCurrentCash(), 0);
        if( iCurrentDia < iCash )
        {
            // 경고창! diamond가 부족합니다.
            MyUIManager.instance.OpenNotEnoughCashWindow(Instance().gameObject, "OnClickMoveToCashShop");
            // Set to true so the coroutine ends at once with m_bRet false while the cash-shop
            // prompt stays open.
            m_bPressedBtn = true;
        }
        else if (siloGold < iGold)
        {
            string strErrmsg = Localization.instance.Get("ERR_GOLD_NOTENOUGH");
            // 골드가 부족합니다.
            int iLack = iGold - siloGold;
            m_iGold = siloGold;
            m_iCash = CalculationHelper.GetCashCalculationResult(iLack);
            string strErrmsg2 = Localization.instance.Get("Gold_1");
            strErrmsg2 = string.Format(strErrmsg2, iLack);

            string strErrmsg3 = Localization.instance.Get("ERR_PROCESS_AFTER_ENOUGH_RESOURCE");
            strErrmsg3 = string.Format(strErrmsg3, strErrmsg2);

            string strErrmsg4 = Localization.instance.Get("ERR_CASH_REPLACE_NOT_ENOUGH_RESOURCE");
            strErrmsg4 = string.Format(strErrmsg4, strErrmsg2);

            // m_iCash is set before the window opens because OnPressedUseDiaButton checks the
            // player's gems against it.
            MyUIManager.instance.OpenUseDiaWindow(null, TemptationManager.Instance().gameObject, m_iCash, "OnPressedCancelButton", "OnPressedUseDiaButton", strErrmsg, strErrmsg3, strErrmsg4);
            m_bPressedBtn = false;
        }
        else if (siloLumber < iLumber)
        {
            string strErrmsg = Localization.instance.Get("ERR_WOOD_NOTENOUGH");
            // 나무가 부족합니다.
            int iLack = iLumber - siloLumber;
            m_iLumber = siloLumber;
            m_iCash = CalculationHelper.GetCashCalculationResult(iLack);
            string strErrmsg2 = Localization.instance.Get("Lumber_1");
            strErrmsg2 = string.Format(strErrmsg2, iLack);

            string strErrmsg3 = Localization.instance.Get("ERR_PROCESS_AFTER_ENOUGH_RESOURCE");
            strErrmsg3 = string.Format(strErrmsg3, strErrmsg2);

            string strErrmsg4 = Localization.instance.Get("ERR_CASH_REPLACE_NOT_ENOUGH_RESOURCE");
            strErrmsg4 = string.Format(strErrmsg4, strErrmsg2);

            MyUIManager.instance.OpenUseDiaWindow(null, TemptationManager.Instance().gameObject, m_iCash, "OnPressedCancelButton", "OnPressedUseDiaButton", strErrmsg, strErrmsg3, strErrmsg4);
            m_bPressedBtn = false;
        }
        else
        {
            // No shortfall: the outputs are the requested amounts and no window is shown.
            m_iCash = iCash;
            m_iGold = iGold;
            m_iLumber = iLumber;
            m_iToken = 0;
            m_bPressedBtn = true;
            m_bRet = true;
        }

        while (m_bPressedBtn == false)
        {
            yield return new WaitForSeconds(0.1f);
        }
    }
    
    /// <summary>
    /// Amounts the last check settled on, read by callers after the coroutine ends; m_iCash is also
    /// what OnPressedUseDiaButton checks against.
    /// </summary>
    public static int 		m_iCash = 0;
    public static int 		m_iGold = 0;
    public static int 		m_iLumber = 0;
    public static int 		m_iToken = 0;
    
    /// <summary>
    /// Shared result and pressed flags for the general checks; each coroutine resets m_bRet before
    /// it decides.
    /// </summary>
    public static bool 		m_bRet = false;
    public static bool 		m_bPressedBtn = false;

    /// <summary>
    /// Asks the player to confirm spending iCash gems; too few gems shows an error and finishes
    /// with m_bRet false. Unlike CheckRsc it does not set m_iCash, so OnPressedUseDiaButton
    /// compares against whatever amount was stored last.
    /// </summary>
    public static System.Collections.IEnumerator ConfirmUseCash(int iCash)
    {
        m_bRet = false;
        m_bPressedBtn = false;

        // 다이아 체크를 먼저 한다.
        int iCurrentDia = MyGameManager.instance.m_ActivePlayer.GetCurrentCash();
        if( iCurrentDia < iCash )
        {
            string strErrmsg = Localization.instance.Get("ERR_DIA_NOTENOUGH");
            MyUIManager.instance.CreateMsgBox(strErrmsg, false);
			m_bPressedBtn = true;
        }
        else
        {
            // 다이아를 사용하여 처리한다
            string strDiamond = Localization.instance.Get("Confirm_Use_Cash_0");
            string strErrmsg2 = string.Format(strDiamond, MyUIManager.GetHundredNumberString(iCash));
            // m_bPressedBtn is already false from the reset above, so the loop waits for a button
            // in the confirm window.
            MyUIManager.instance.OpenUseDiaWindow(null, TemptationManager.Instance().gameObject, iCash, "OnPressedCancelButton", "OnPressedUseDiaButton", strErrmsg2, string.Empty, string.Empty);
        }
        
        while (m_bPressedBtn == false)
        {
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Coroutine version of the token check: on a shortfall m_iToken holds the tokens the player
    /// has and m_iCash the price from CalculationHelper.GetCashCalculation for the missing tokens;
    /// otherwise m_iToken is the cost, the other amounts are 0 and m_bRet is true.
    /// </summary>
    public static System.Collections.IEnumerator CheckToken(GameObject eventRcv, int iCostToken)
    {
        m_iCash = 0;
        m_iGold = 0;
        m_iLumber = 0;
        m_iToken = 0;
        
        m_bRet = false;
        bool bSendNoti = false;
        if (MyGameManager.instance.m_ActivePlayer.Token < iCostToken)
        {
            string strErrmsg = Localization.instance.Get("ERR_NotEnough_Token");
            // 경고창! Token이 부족합니다.
            int iLack = iCostToken - MyGameManager.instance.m_ActivePlayer.Token;
            m_iToken = MyGameManager.instance.m_ActivePlayer.Token;
            m_iCash = CalculationHelper.GetCashCalculation(iLack);
            string strErrmsg2 = Localization.instance.Get("Medal_1");
            strErrmsg2 = string.Format(strErrmsg2, iLack);

            string strErrmsg3 = Localization.instance.Get("ERR_PROCESS_AFTER_ENOUGH_RESOURCE");
            strErrmsg3 = string.Format(strErrmsg3, strErrmsg2);

            string strErrmsg4 = Localization.instance.Get("ERR_CASH_REPLACE_NOT_ENOUGH_RESOURCE");
            strErrmsg4 = string.Format(strErrmsg4, strErrmsg2);

            MyUIManager.instance.OpenUseDiaWindow(null, TemptationManager.Instance().gameObject, m_iCash, "OnPressedCancelButton", "OnPressedUseDiaButton", strErrmsg, strErrmsg3, strErrmsg4);
            m_bPressedBtn = false;
        }
        else
        {
            m_iCash = 0;
            m_iGold = 0;
            m_iLumber = 0;
            m_iToken = iCostToken;
            m_bPressedBtn = true;
            m_bRet = true;
        }

        while (m_bPressedBtn == false)
        {
            yield return new WaitForSeconds(0.1f);
        }
    }

    // Button CallBack
    public void OnPressedCancelButton()
    {
        m_bPressedBtn = true;
        m_bRet = false;

        m_bWorkerPressedBtn = true;
        m_bWorkerRet = false;
    }
    
    /// <summary>
    /// Continue callback for the silo and enchant windows: sets both result flags true.
    /// </summary>
    public void OnPressedKeepProcessing()
    {
        m_bPressedBtn = true;
        m_bRet = true;

        m_bWorkerPressedBtn = true;
        m_bWorkerRet = true;
    }
    
    /// <summary>
    /// Accepts gem payment, then checks again that the player still has at least m_iCash gems; if
    /// not, both results are set back to false and the cash-shop prompt opens, while the pressed
    /// flags stay true so any waiting coroutine ends.
    /// </summary>
    public void OnPressedUseDiaButton()
    {
        m_bPressedBtn = true;
        m_bRet = true;

        m_bWorkerPressedBtn = true;
        m_bWorkerRet = true;
        
        int iCurrentDia = Mathf.Max(MyGameManager.instance.m_ActivePlayer.GetCurrentCash(), 0);
        if( iCurrentDia < m_iCash )
        {
            MyUIManager.instance.OpenNotEnoughCashWindow(Instance().gameObject, "OnClickMoveToCashShop");
            
            m_bRet = false;

            m_bWorkerRet = false;
        }
    }

    /// <summary>
    /// Waits one frame, closes open popups unless the shop window is already active, then opens the
    /// cash shop.
    /// </summary>
    public System.Collections.IEnumerator OnClickMoveToCashShop()
    {
        yield return new WaitForEndOfFrame();

        if (MyUIManager.instance.mShopWin.IsActivated())
        {
        }
        else
        {
            MyUIManager.instance.CloseAllPopupWindows();
        }

        MyUIManager.instance.OpenCashShop(null);
    }
}
