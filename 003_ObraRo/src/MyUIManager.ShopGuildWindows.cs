/*
 * Handles this manager's requests to open and close popups, in several groups. It puts the item
 * inventory into enchant modes and opens the guild, ranking, shop and gacha windows. It shows the
 * many special message boxes and passes enchant results and gem events on to their windows. The
 * two inventory windows, m_ItemInvenWindow and m_ItemInvenWindow2, are shared: opening uses only
 * one of them, while a result refreshes each one that is active. Preview models are shared clones
 * counted in m_ListIsoGameRT, so each RegisterGameObjImg call must be paired with a
 * ReleaseGameObjImg call. UI objects come from Instantiate or the "ui" pool, as m_bUseUIPool
 * chooses, and DestroyUIObject frees them by the same flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public partial class MyUIManager : MonoBehaviour
{
    //enchant item window
    public void OpenEnchantItemListInInven(AIObject ai, BasePopupWindow prev, GameObject retReceiver, string szFunctionName, bool bMyHeroEquipInven)
    {
        // If the primary inventory is already showing, the second one is driven so the open list
        // is not replaced; otherwise the primary is reused. If the primary is showing and
        // m_ItemInvenWindow2 is null, ivenWindow stays null and nothing opens.
        ItemInventory ivenWindow = null;
        if (m_ItemInvenWindow.activeSelf)
        {
            if (m_ItemInvenWindow2 != null)
                ivenWindow = m_ItemInvenWindow2.GetComponent<ItemInventory>();
        }
        else
            ivenWindow = m_ItemInvenWindow.GetComponent<ItemInventory>();

        // Unity's bool conversion is false for both a null and a destroyed component, so this also
        // skips a component whose object has been destroyed.
        if (ivenWindow)
        {
            // The window is opened with prev first, and only then is its mode set, with the
            // receiver and the callback name szFunctionName passed through.
            ivenWindow.OpenWindow(prev);

            // The item passed with Enchant mode is the AI's m_EnchantRetItem; with no AI it is
            // null. The three zero ulongs fill the nExcept slots that the material modes below
            // use.
            Item aiitem = null;
            if (ai != null)
                aiitem = ai.m_EnchantRetItem;
            ivenWindow.SetInvenMode(InvenMode.Enchant, ai, aiitem, retReceiver, szFunctionName, 0uL, 0uL, 0uL, bMyHeroEquipInven);
        }
    }
    /// <summary>
    /// Chooses the inventory the same way as OpenEnchantItemListInInven but sets EnchantMaterial
    /// mode with no AI. It forwards the three ids nExcept1 to nExcept3 unchanged and a false flag
    /// where the enchant list passes bMyHeroEquipInven.
    /// </summary>
    public void OpenEnchantMaterialItemListInInven(Item item, BasePopupWindow prev, GameObject retReceiver, string szFunction, ulong nExcept1, ulong nExcept2, ulong nExcept3)
    {
        ItemInventory ivenWindow = null;
        if (m_ItemInvenWindow.activeSelf)
        {
            if (m_ItemInvenWindow2 != null)
                ivenWindow = m_ItemInvenWindow2.GetComponent<ItemInventory>();
        }
        else
            ivenWindow = m_ItemInvenWindow.GetComponent<ItemInventory>();

        if (ivenWindow)
        {
            ivenWindow.OpenWindow(prev);
            ivenWindow.SetInvenMode(InvenMode.EnchantMaterial, null, item, retReceiver, szFunction, nExcept1, nExcept2, nExcept3, false);
        }
    }

    /// <summary>
    /// Same as OpenEnchantMaterialItemListInInven in every step except the mode, which is
    /// SecondMaterial.
    /// </summary>
    public void OpenSecondMaterialItemListInInven(Item item, BasePopupWindow prev, GameObject retReceiver, string szFunctionName, ulong nExcept1, ulong nExcept2, ulong nExcept3)
    {
        ItemInventory ivenWindow = null;
        if (m_ItemInvenWindow.activeSelf)
        {
            if (m_ItemInvenWindow2 != null)
                ivenWindow = m_ItemInvenWindow2.GetComponent<ItemInventory>();
        }
        else
            ivenWindow = m_ItemInvenWindow.GetComponent<ItemInventory>();

        if (ivenWindow)
        {
            ivenWindow.OpenWindow(prev);
            ivenWindow.SetInvenMode(InvenMode.SecondMaterial, null, item, retReceiver, szFunctionName, nExcept1, nExcept2, nExcept3, false);
        }
    }

    //guild
    public void OpenGuildMainWindow()
    {
        // A false result from the TemptationManager check returns with no window and no message
        // from this method.
        if (TemptationManager.CheckCanJoinNOpenGuild() == false)
            return;

        // Stops a second open while the guild main window's object is already active.
        if (m_CGuildMainWindow != null && NGUITools.GetActive(m_CGuildMainWindow))
            return;

        GuildMainWin.OpenWindow(null);
    }

    public void OpenGuildChatWindow()
    {
        AIObject houseAI = null;
        // Looks up the player's objects of type GUILDHOUSE. A null dictionary is taken to mean
        // there is no house, and shows ERR_Need_GuildHouse as a System notice.
        Dictionary<ulong, IsoObject> dicObj = MyGameManager.instance.m_ActivePlayer.GetObjDictByType(ObjectTypeEnum.GUILDHOUSE);
        if (dicObj == null)
        {
            String sMsg = Localization.instance.Get("ERR_Need_GuildHouse");
            MyUIManager.instance.CreateMsgBox(sMsg, false, false, NoticeMsgType.System);
            return;
        }

        // Only the first entry is used. Dictionary enumeration order is not defined, so if there
        // are several houses, which one is checked is not fixed.
        foreach (KeyValuePair<ulong, IsoObject> item in dicObj)
        {
            houseAI = item.Value.m_AIO;
            break;
        }

        // The state value is cast through int to AIBuilding states. A broken or self-building
        // house counts the same as no house and shows the same key, but through the shorter
        // CreateMsgBox overload.
        if (houseAI._AIstate != null)
        {
            AIBuilding.AIBuildingStates state = (AIBuilding.AIBuildingStates)(int)(houseAI._AIstate.cyv);
            if (state == AIBuilding.AIBuildingStates.BBroken || state == AIBuilding.AIBuildingStates.BSelfBuild)
            {
                String sMsg = Localization.instance.Get("ERR_Need_GuildHouse");
                MyUIManager.instance.CreateMsgBox(sMsg, false);
                return;
            }
        }

        // Membership is checked only after the house checks, so when both fail the player sees the
        // guild house message, not ERR_Need_Guild.
        if (!IsCanOpenGuildChatWindow())
        {
            String sMsg = Localization.instance.Get("ERR_Need_Guild");
            MyUIManager.instance.CreateMsgBox(sMsg, false);
            return;
        }

        GuildMainWin.OpenChatWindow(null);
    }

    public bool IsCanOpenGuildChatWindow()
    {
        // A guild id of 0 means no guild. Otherwise the player must also have myGuildState equal
        // to 1: id 42 with state 1 gives true, while id 42 with state 0 gives false.
        if (MyGameManager.instance.m_ActivePlayer.myGuildId == 0) return false;
        return (int)MyGameManager.instance.m_ActivePlayer.myGuildState == 1;
    }

    /// <summary>
    /// This and the three helpers after OpenEnchantItemWindow forward straight to ItemMainWin with
    /// a null previous window.
    /// </summary>
    public void OpenBuffItemWindow(GachaItem parentHero, int iBuffSlot, GachaItem targetItem)
    {
        ItemMainWin.OpenBuffItemWindow(null, parentHero, iBuffSlot, targetItem);
    }

    public void OpenEnchantItemWindow(AIObject parentAI, GachaItem targetItem)
    {
        // Searches the active units for the entry whose m_UniqueID equals the AI's
        // m_IO.m_UniqueId. If none matches, parentHero stays null and is still passed on.
        List<UsingGachaItem> HeroUsingItems = MyGameManager.instance.m_ActivePlayer.m_ActiveUnits.milArray;
        int iCnt = HeroUsingItems.Count;
        GachaItem parentHero = null;

        for (int i = 0; i < iCnt; i++)
        {
            UsingGachaItem item = HeroUsingItems[i];
            if (item.m_UniqueID == parentAI.m_IO.m_UniqueId)
            {
                parentHero = item;
                break;
            }
        }
        ItemMainWin.OpenEnchantItemWindow(null, parentAI, parentHero);
    }

    public void OpenBuffItemChangeWindow(GachaItem parentHero, int iBuffSlot, GachaItem targetItem)
    {
        ItemMainWin.OpenBuffItemChangeWindow(null, parentHero, iBuffSlot, targetItem);
    }

    public void OpenBuffItemAddExpWindow(GachaItem targetItem)
    {
        ItemMainWin.OpenBuffItemAddExpWindow(null, targetItem);
    }

    public void OpenEnchantItemAddExpWindow(GachaItem targetItem)
    {
        ItemMainWin.OpenEnchantItemAddExpWindow(null, targetItem);
    }

	//platform friend
	public void OpenPlatformFriendMenu(FriendData frienddata)
	{
        // The active check reads the m_FriendPopupMenu object, but the open goes through the
        // separate friendPopupMenu component, and each is checked for null on its own.
        if (m_FriendPopupMenu != null && NGUITools.GetActive(m_FriendPopupMenu))
			return;

        if (friendPopupMenu != null)
            friendPopupMenu.OpenFriendPopupMenu(frienddata);
    }
    public void OpenInputPlatformMsgWindow(FriendData frienddata)
    {
        // Same guard as the friend menu, using m_InputPlatformMsgWin for the active check and
        // inputPlatformMsgWin for the open.
        if (m_InputPlatformMsgWin != null && NGUITools.GetActive(m_InputPlatformMsgWin))
            return;

        if (inputPlatformMsgWin != null)
            inputPlatformMsgWin.OpenIFriendPopupMenu(frienddata);
    }
    public void CloseGuildMainWindow()
    {
        // Closing is done only when the window reports itself activated, so calling this while it
        // is closed does nothing.
        if (GuildMainWin.IsActivated())
        {
            GuildMainWin.CloseWindow(null);
        }
    }

    public void OpenGuildInfoWindow(int guildId)
    {
        // The guild id is stored on the window before OpenWindow, so it is already set by the time
        // the window opens.
        GuildInfoWin.m_guildId = guildId;
        GuildInfoWin.OpenWindow(null);
    }

    public void CloseGuildInfoWindow()
    {
        if (GuildInfoWin.IsActivated())
        {
            GuildInfoWin.CloseWindow(null);
        }
    }

    public void OpenGuildManageWindow()
    {
        GuildManageWin.OpenWindow(null);
    }

    public void OpenCommunityWindow()
    {
        CommunityWin.OpenWindow(null);
    }

    /// <summary>
    /// Like the guild manage, community, league, test packet and web view helpers, this opens with
    /// no previous window and no check of whether the window is already open.
    /// </summary>
    public void OpenRankMainWindow()
    {
        RankMainWin.OpenWindow(null);
    }

    public void CloseRankMainWindow()
    {
        if (RankMainWin.IsActivated())
        {
            RankMainWin.CloseWindow(null);
        }
    }

    public void OpenGuildLeagueWindow()
    {
        GuildLeagueWin.OpenWindow(null);
    }

    public void OpenTestSendPacketWindow()
    {
        TestSendPacketWin.OpenWindow(null);
    }

    public void OpenWebViewWindow(String strUrl)
    {
        WebViewWin.OpenWebWindow(null, strUrl);
    }

    public void OpenLockHUDPickingWindow()
    {
        // Guarded against opening twice; CloseLockHUDPickingWindow below has no matching guard and
        // always calls CloseWindow.
        if (LockHUDPickWin.IsActivated())
            return;
        LockHUDPickWin.OpenWindow(null);
    }

    public void CloseLockHUDPickingWindow()
    {
        LockHUDPickWin.CloseWindow(null);
    }

    public void UpdateEnchantResult(bool bSuccess, ulong nTargetItem, ulong nMatItem, ulong nPearlItem)
    {
        // Unlike the open methods, which use one inventory, this refreshes each inventory that is
        // active, so both can get the target, material and pearl ids when both are open.
        ItemInventory ivenWindow = null;
        if (m_ItemInvenWindow.activeSelf)
        {
            ivenWindow = m_ItemInvenWindow.GetComponent<ItemInventory>();
            if (ivenWindow != null)
            {
                ivenWindow.UpdateRegisterInvenItems(nTargetItem, nMatItem, nPearlItem);
            }
        }

        if (m_ItemInvenWindow2 != null)
        {
            if (m_ItemInvenWindow2.activeSelf)
            {
                ivenWindow = m_ItemInvenWindow2.GetComponent<ItemInventory>();
                if (ivenWindow != null)
                {
                    ivenWindow.UpdateRegisterInvenItems(nTargetItem, nMatItem, nPearlItem);
                }
            }
        }

        // The enchant window's coroutine is started on this manager rather than on that window, so
        // it runs for as long as this manager's GameObject stays active.
        EnchantWindow enchantWindow =  m_EnchantWindow.GetComponent<EnchantWindow>();
        if (enchantWindow)
        {
			StartCoroutine(enchantWindow.OnRecvEnchantRet(bSuccess, nTargetItem));
        }
    }


    public void OnEndCreatingGem()
    {
        // The event is relayed by name to m_CreatingGemListener. DontRequireReceiver means no
        // error is raised if no script there has a method by that name.
        if (m_CreatingGemListener != null)
        {
            m_CreatingGemListener.SendMessage("OnEndCreatingGem", SendMessageOptions.DontRequireReceiver);
        }
    }
    public void OnHarvestGem()
    {
        if (m_CreatingGemListener != null)
        {
            m_CreatingGemListener.SendMessage("OnHarvestGem", SendMessageOptions.DontRequireReceiver);
        }
    }



    public void ShowPopupMsgBox(BasePopupWindow prev, string msg, GameObject eventReceiver,
        bool bok, string okCaption, string szOkEvent, bool bcancel, string cancelCaption, string szCancelEvent)
    {
        // The message box is opened first, then given its text, and then given its buttons; the OK
        // and cancel callbacks are method names to call on eventReceiver.
        PopupMsgBox msgBox = m_PopupMsgBox.GetComponent<PopupMsgBox>();
        if (msgBox != null)
        {
            msgBox.OpenWindow(prev);
            msgBox.SetMsg(msg);
            msgBox.SetBtn(eventReceiver, bok, okCaption, szOkEvent, bcancel, cancelCaption, szCancelEvent);
        }
    }

    public void OpenMsgEnchantNotEnoughMoney(BasePopupWindow prev, GameObject eventreceiver, int icash, string szCancelMsg)
    {
        // Each special message helper from here gets its window from
        // PopupSpecialWindow.GetValidWindow and does nothing when no window comes back.
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenNEnoughMoneyWindow(prev, eventreceiver, icash, szCancelMsg);
    }

    public void OpenMsgEnchantLessMatItem(BasePopupWindow prev)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenLessMatItemWindow(prev);
    }

    public void OpenMsgMoveToCashShop(BasePopupWindow prev, GameObject eventReceiver, string szCancelMsg)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenNEnoughCashWindow(prev, eventReceiver, szCancelMsg);
    }

    public void OpenUseDiaWindow(BasePopupWindow prev, GameObject eventReceiver, int iCash, string szCancelMsg, string szOkMsg,
        string szMainMsg, string szFirstMsg, string szSecMsg)
    {
        // The parameters list szCancelMsg before szOkMsg, but the call passes szOkMsg first; keep
        // this swap in mind when changing either signature.
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenUseDiaWindow(prev, eventReceiver, iCash, szOkMsg, szCancelMsg, szMainMsg, szFirstMsg, szSecMsg);
    }

    public void OpenShiedWarMsgBox(BasePopupWindow prev, GameObject eventReceiver, string szOkMsg)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenShieldAttackWindow(prev, eventReceiver, szOkMsg);
    }

    public void OpenForcedFinishForTutMsgBox(BasePopupWindow prev, GameObject eventReceiver, string szOkMsg)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenForcedFinishForTutWindow(prev, eventReceiver, szOkMsg);
    }

    public void OpenForcedFinishForTutReqMsgBox(BasePopupWindow prev, GameObject eventReceiver, string szOkMsg)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenForcedFinishForTutReqWindow(prev, eventReceiver, szOkMsg);
    }

    public void OpenAppCloseWindowWithLocalMsg(BasePopupWindow prev, string szMsg)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenAppCloseWindowWithLocalMsg(prev, szMsg);
    }

    public void OpenLevelUpEventWindow(BasePopupWindow prev, GameObject eventReceiver, string szOKMsg, string szMsg, int playerLv, ulong mailId, EventRewardTypeEnum evtRewardType, int cnt, bool bIsSpecial)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenEventLevelUpWindow(prev, eventReceiver, szOKMsg, szMsg, playerLv, mailId, evtRewardType, cnt, bIsSpecial);
    }

    /// <summary>
    /// Every argument after szMsg has a default, so a call such as OpenTutorialRewardWindow(go,
    /// "OnOk", msg) passes None, NONE, 0, 0 and false.
    /// </summary>
    public void OpenTutorialRewardWindow(GameObject eventReceiver, string szOKFunc, string szMsg,
        EventRewardTypeEnum evtRewardType = EventRewardTypeEnum.None, ObjectTypeEnum objType = ObjectTypeEnum.NONE,
        int objLv = 0, int cnt = 0, bool bDontAddToQ = false)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenTutorialRewardWindow(eventReceiver, szOKFunc, szMsg, evtRewardType, objType, objLv, cnt, bDontAddToQ);
    }

    public void OpenNotEnoughSiloWindow(GameObject eventReceiver, string szOkFunc, string szCancelFunc, string szMsg)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenNotEnoughSiloWindow(eventReceiver, szOkFunc, szCancelFunc, szMsg);
    }

    public void OpenConfirmNickWindow(GameObject eventReceiver, string szOkFunc, string szNick)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenConfirmNickWindow(eventReceiver, szOkFunc, szNick);
    }

    public void OpenNotEnoughStaminaWindow(GameObject eventReceiver, string szOkFunc, string szCancelFunc)
    {
        // The stamina, token, cash and hero helpers all use the same two-key goto-shop box, each
        // with its own fixed pair of localization keys.
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenNEnoughGotoShopWindow(eventReceiver, "ERR_Packet_NotEnough_Stamina",
                "NotEnough_Stamina_MoveToShop", szOkFunc, szCancelFunc);
    }

    public void OpenNotEnoughTokenWindow(GameObject eventReceiver, string szOkFunc, string szCancelFunc)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenNEnoughGotoShopWindow(eventReceiver, "ERR_NotEnough_Token",
                "NotEnough_Token_MoveToShop", szOkFunc, szCancelFunc);
    }

    /// <summary>
    /// szCancelFunc defaults to an empty string, so callers may pass only the OK callback.
    /// </summary>
    public void OpenNotEnoughCashWindow(GameObject eventReceiver, string szOkFunc, string szCancelFunc = "")
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenNEnoughGotoShopWindow(eventReceiver, "ERR_DIA_NOTENOUGH",
                "NotEnough_Cash_MoveToShop", szOkFunc, szCancelFunc);
    }

    public void OpenLeaveGuildWindow(GameObject eventReceiver, string szOkFunc, string szCancelFunc)
    {
        // Leaving a guild reuses the goto-shop box with the keys GUILD_LEAVE and Confirm_leave;
        // OpenLeeaveWaitGuildWindow changes only the first key, to WAIT_PERMISSION_CANCEL.
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenNEnoughGotoShopWindow(eventReceiver, "GUILD_LEAVE",
                "Confirm_leave", szOkFunc, szCancelFunc);
    }
    public void OpenLeeaveWaitGuildWindow(GameObject eventReceiver, string szOkFunc, string szCancelFunc)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenNEnoughGotoShopWindow(eventReceiver, "WAIT_PERMISSION_CANCEL",
                "Confirm_leave", szOkFunc, szCancelFunc);
    }

    public void OpenNotEnoughHeroWindow(GameObject eventReceiver, string szOkFunc, string szCancelFunc = "")
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenNEnoughGotoShopWindow(eventReceiver, "ERR_HERO_NOTENOUGH",
                "NotEnough_Hero_MoveToGacha", szOkFunc, szCancelFunc);
    }

    public void OpenWinRewardWindow(GameObject eventReceiver, string szOkFunc, RscTypeEnum rscType, int rscCnt)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenWinRewardWindow(eventReceiver, szOkFunc, rscType, rscCnt);
    }

    public void OpenEventRewardWindow(BasePopupWindow prev, GameObject eventReceiver, string szOKMsg, string szMsg, int playerLv, ulong mailId, EventRewardTypeEnum evtRewardType, int cnt, bool bIsSpecial)
    {
        PopupSpecialWindow msgBox = PopupSpecialWindow.GetValidWindow();
        if (msgBox)
            msgBox.OpenEventRewardWindow(prev, eventReceiver, szOKMsg, szMsg, playerLv, mailId, evtRewardType, cnt, bIsSpecial);
    }

    public void CloseWinRewardWindow()
    {
        // Looks for the reward window under MsgBoxManager. GetComponentInChildren without
        // includeInactive skips inactive objects, so a hidden reward window is not found and
        // nothing happens.
        WinRewardWindow win = MsgBoxManager.instance.GetComponentInChildren<WinRewardWindow>();
        if (win)
        {
            // The popup to close is the nearest BasePopupWindow on the reward window's object or
            // above it, and it is closed only if it is activated.
            BasePopupWindow basewin = win.gameObject.GetComponentInParent<BasePopupWindow>();
            if (basewin.IsActivated())
                basewin.CloseWindow();
        }
    }
	
    public void OpenShopWindow()
    {
        OpenBaseShopWindow(null);
    }

    public void OpenBaseShopWindow(BasePopupWindow prev)
    {
        // Opens the shop without choosing a category; OpenShopWindow calls this with no previous
        // window.
        if (mShopWin)
            mShopWin.OpenWindow(prev);
    }

    public void OpenCashShopWindow(BasePopupWindow prev)
    {
        if (mShopWin)
        {
            // If the shop is already showing, only its page changes; otherwise it opens on that
            // category. OpenRscShopWindow below uses the same DIAMOND category.
            ShopCategory cat = ShopCategory.DIAMOND;
            if (mShopWin.IsActivated())
                mShopWin.OpenShopPage(cat);
            else
                mShopWin.OpenCategoryWindow(prev, cat);
        }
    }

    public void OpenRscShopWindow(BasePopupWindow prev)
    {
        if (mShopWin)
        {
            ShopCategory cat = ShopCategory.DIAMOND;
            if (mShopWin.IsActivated())
                mShopWin.OpenShopPage(cat);
            else
                mShopWin.OpenCategoryWindow(prev, cat);
        }
    }

    public void OpenHeroShopWindow(BasePopupWindow prev)
    {
        if (mShopWin)
        {
            // Unlike the other shop helpers, this always goes through OpenCategoryWindow, even
            // when the shop is already active.
            mShopWin.OpenCategoryWindow(prev, ShopCategory.Eating);
        }
    }

    public void OpenBuildingShopWindow(BasePopupWindow prev)
    {
        if (mShopWin)
        {
            if (mShopWin.IsActivated())
                mShopWin.OpenShopPage(ShopCategory.BUILDING);
            else
                mShopWin.OpenCategoryWindow(prev, ShopCategory.BUILDING);
        }
    }

    public void OpenShopWin(BasePopupWindow prev, ShopCategory cat)
    {
        // The general form of the helpers around it: switch pages if the shop is active, otherwise
        // open it on cat with prev.
        if (mShopWin)
        {
            if (mShopWin.IsActivated())
                mShopWin.OpenShopPage(cat);
            else
                mShopWin.OpenCategoryWindow(prev, cat);
        }
    }

    public void OpenStaminaShop(BasePopupWindow prev)
    {
        if (mShopWin)
        {
            // An active shop switches to its STAMINA page; a closed one opens as the stamina-only
            // shop.
            if (mShopWin.IsActivated())
                mShopWin.OpenShopPage(ShopCategory.STAMINA);
            else
                mShopWin.OpenOnlyStaminaShop(prev);
        }
    }

    public void OpenTokenShop(BasePopupWindow prev)
    {
        if (mShopWin)
        {
            // When the shop is already active this switches to the STAMINA page, as the stamina
            // helper does; only a closed shop opens as the token-only shop.
            if (mShopWin.IsActivated())
                mShopWin.OpenShopPage(ShopCategory.STAMINA);
            else
                mShopWin.OpenOnlyTokenShop(prev);
        }
    }

    public void OpenCashShop(BasePopupWindow prev)
    {
        if (mShopWin)
        {
            if (mShopWin.IsActivated())
                mShopWin.OpenShopPage(ShopCategory.DIAMOND);
            else
                mShopWin.OpenOnlyCashShop(prev);
        }
    }

    public void OpenGachaSelWindow()
    {
        // Both gates must pass: a failed open check or a full inventory returns without opening.
        if (TemptationManager.CheckCanOpenGachaWindow() == false)
            return;

        if (TemptationManager.CheckInvenFull() == true)
            return;

        GachaSelWin.OpenWindow(null);
    }

    public void OpenGachaRunWindow()
    {
        if (TemptationManager.CheckCanOpenGachaWindow() == false)
            return;

        if (TemptationManager.CheckInvenFull() == true)
            return;

        GachaRunWin.OpenWindow(null);
    }

    public void OpenGachaRunWindow(GachaTypeEnum gachaType)
    {
        if (TemptationManager.CheckCanOpenGachaWindow() == false)
            return;

        if (TemptationManager.CheckInvenFull() == true)
            return;
        // The gacha type is set before the window opens, so the type is already in place when it
        // opens.
        GachaRunWin.SetGachaType(gachaType);
        GachaRunWin.OpenWindow(null);
    }

    public void OpenGachaResultWindow()
    {
        // Does nothing if the result window is already activated.
        if (GachaResultWin.IsActivated())
            return;

        GachaResultWin.OpenWindow(null);
    }

    public void OpenAttackWindow()
    {
        int iAttackableUnitCount;
        // The check is given this object and the callback name OnContinueOpenAttackWin; a false
        // result stops here. The unit count it returns is not read in this method.
        bool bCanIgnore = instance.CheckContinueAttackWithoutUnit(gameObject, "OnContinueOpenAttackWin", out iAttackableUnitCount);
        if (!bCanIgnore) return;

        // Opens only if the attack window's object is inactive, so repeated calls do not reopen
        // it.
        if (AttackWin.gameObject.activeSelf == false)
            AttackWin.OpenWindow(null);
    }

    public void OpenMissionWindow()
    {
        if (MissionWin.gameObject.activeSelf == true) return;
        MissionWin.OpenWindow(null);
    }

    public void OpenDailyEventWindow()
    {
        if (DailyEventWin.gameObject.activeSelf == true) return;
        DailyEventWin.OpenWindow(null);
    }

    public void OpenCastleLvUpRewardWindow()
    {
        if (CastleLvUpRewardWin.gameObject.activeSelf == true) return;
        CastleLvUpRewardWin.OpenWindow(null);
    }

    public bool CheckCountEnableItemInShop(ObjectTypeEnum objtype, bool bshowmsg)
    {
        return true;
    }

    public void RefundUnit(ObjectTypeEnum objtype, int ilevel, int inum)
    {
        // Missing level data for the type and level ends the refund with nothing returned.
        ObjectLevelXml levData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
        if (levData == null)
            return;
        int iAmtRefund = 0;

        // Each resource is refunded as its per-unit cost times inum, and only if that cost is
        // positive. For example, gold 50 per unit and 3 units refund 150 gold, while a lumber cost
        // of 0 makes no lumber call.
        if (levData.m_GoldForProduceInUnit > 0)
        {
            iAmtRefund = levData.m_GoldForProduceInUnit * inum;
            MyGameManager.instance.m_ActivePlayer.RefundRscByWithdrawLimit(ObjectTypeEnum.RSC_SILO_GOLD, iAmtRefund);
        }

        if (levData.m_LumberForProduceInUnit > 0)
        {
            iAmtRefund = levData.m_LumberForProduceInUnit * inum;
            MyGameManager.instance.m_ActivePlayer.RefundRscByWithdrawLimit(ObjectTypeEnum.RSC_SILO_LUMBER, iAmtRefund);
        }
    }

    public void OnUnitEquipChange(int islotindex, UsingGachaItem item)
    {
        // A negative slot index is ignored; otherwise the index only gates the call, and the hero
        // popup is told only when its object is active.
        if (islotindex < 0)
            return;

        if (m_CHeroPopupWindow != null && m_CHeroPopupWindow.gameObject.activeSelf)
        {
            m_CHeroPopupWindow.OnHeroEquip(item);
        }
    }

    public CIsoRTForUI CreateIsoRT(ObjectTypeEnum objtype, int ilevel, float fscale)
    {
        // With no template set, create returns null and release does nothing, so the two stay
        // consistent.
        if (null == m_IsoRTTemplate)
            return null;

        return CIsoRTForUI.CreateIsoRT(m_IsoRTTemplate, objtype, ilevel, fscale);
    }

    public void ReleaseIsoRT(CIsoRTForUI rt)
    {
        if (null == m_IsoRTTemplate)
            return;

        CIsoRTForUI.ReleaseIsoRT(rt);
    }

    public GameObject RegisterGameObjImg(GameObject src)
    {
        // The clone may be shared with earlier callers. It is moved onto the layer of
        // m_GameObjCam, and that object is switched on even when src was null and no clone was
        // made.
        GameObject ret = UICreateIsoGameObject(src);
        if (ret)
            SetLayerRecursively(ret, m_GameObjCam.layer);

        NGUITools.SetActiveSelf(m_GameObjCam, true);

        return ret;
    }

    public void ReleaseGameObjImg(GameObject src)
    {
        IsoGameRTInfo IgRT = null;
        // The entry is found by the clone (gobj), not by the source that registered it, so callers
        // must release the object RegisterGameObjImg returned.
        foreach (IsoGameRTInfo igrt in m_ListIsoGameRT)
        {
            if (src == igrt.gobj)
            {
                IgRT = igrt;
                break;
            }
        }

        if (IgRT == null)
            return;

        if (IgRT != null)
            IgRT.usageCount--;

        // Only the last user tears down. For example, if a source is registered twice its count is
        // 2; the first release leaves 1 and returns, and the second removes and destroys the
        // clone.
        if (IgRT.usageCount > 0)
            return;

		// The source is saved before the entry is removed so it can still be hidden after
		// teardown.
		GameObject orig = IgRT.profile;
        ReleaseIsoGameObj(IgRT.gobj);

        // DestroyImmediate is used in the editor and Destroy, which is deferred to the end of the
        // frame, is used at runtime.
        if (Application.isEditor)
            UnityEngine.Object.DestroyImmediate(IgRT.gobj);
        else
            UnityEngine.Object.Destroy(IgRT.gobj);

        m_ListIsoGameRT.Remove(IgRT);

        // The source object, not the clone, is deactivated once no user remains.
        NGUITools.SetActiveSelf(orig, false);

    }

    /// <summary>
    /// One clone per source object, shared: registering the same source again reuses its clone
    /// and counts one more user, which ReleaseGameObjImg takes back.
    /// </summary>
    GameObject UICreateIsoGameObject(GameObject src)
    {
        if (src == null)
            return null;

        foreach (IsoGameRTInfo igrt in m_ListIsoGameRT)
        {
            // The match is on the source object, and a new entry starts with a count of 1 for its
            // first user.
            if (src == igrt.profile)
            {
                igrt.usageCount++;
                return igrt.gobj;
            }
        }

        IsoGameRTInfo info = new IsoGameRTInfo();
        info.profile = src;
        info.gobj = (GameObject)UnityEngine.Object.Instantiate(src);
        info.usageCount = 1;
        m_ListIsoGameRT.Add(info);
        return info.gobj;
    }

    /// <summary>
    /// A model of the object at that level for a window's 3D view, scaled down to the window.
    /// </summary>
    public GameObject CreateIsoGameObj(ObjectTypeEnum objtype, int ilevel, float fscale)
    {
        GameObject go = ResourceManager.instance.Create(objtype, ilevel, null, null);
        if (go != null)
            go.transform.localScale = new Vector3(fscale, fscale, fscale);
        return go;
    }

    public void ReleaseIsoGameObj(GameObject go)
    {
        IsoObject isoObj = go.GetComponent<IsoObject>();

        // Only objects that carry an IsoObject with an AI are handed back to ResourceManager,
        // using their type and level; any other object is left as it is here.
        if (isoObj != null)
        {
            if (isoObj.m_AIO != null)
            {
                ResourceManager.instance.Destroy(isoObj.Def.m_ObjectTypeEnum, isoObj.m_AIO.Level, isoObj.gameObject, isoObj.m_AIO);
            }
        }
    }

    /// <summary>
    /// Puts go and every object below it on the given layer.
    /// </summary>
    static void SetLayerRecursively(GameObject go, int layer)
    {
        go.layer = layer;
        // Enumerating a transform yields only its direct children, so the recursion is what
        // reaches deeper descendants.
        foreach (Transform child in go.transform)
            SetLayerRecursively(child.gameObject, layer);
    }

    public GameObject NewUIObject(GameObject prefab)
    {
        GameObject ret = null;
        // The flag chooses between Instantiate and the "ui" pool. DestroyUIObject chooses by the
        // same flag, so an object made under one setting and freed under the other takes the other
        // path.
        if (!m_bUseUIPool)
        {
            ret = Instantiate(prefab) as GameObject;
        }
        else
        {
            ret = PoolManager.Pools["ui"].Spawn(prefab);
        }

        SetLayerRecursively(ret, prefab.layer);
        // The new object is placed next to the prefab under the prefab's parent and takes the
        // prefab's layer.
        ret.transform.parent = prefab.transform.parent;

        // Pooled objects are switched on here; instantiated copies keep the prefab's own active
        // state.
        if (m_bUseUIPool)
            ret.SetActive(true);

        if (!m_bUseUIPool)
        {
            // pull in original transformation due to bug in Instantiate() function not taking
            // local coordinates into account...
            ret.transform.localPosition = prefab.transform.localPosition;
            ret.transform.localRotation = prefab.transform.localRotation;
            ret.transform.localScale = prefab.transform.localScale;
        }

        return ret;
    }

    public void DestroyUIObject(GameObject o)
    {
        if (!m_bUseUIPool)
        {
            if (Application.isEditor)
                UnityEngine.Object.DestroyImmediate(o);
            else
                UnityEngine.Object.Destroy(o);
        }
        else
        {
            // If no pool named "ui" is registered, the object is neither despawned nor destroyed
            // and stays in the scene.
            if (PoolManager.Pools.ContainsKey("ui"))
            {
                PoolManager.Pools["ui"].Despawn(o);
            }
        }
    }
}
