/*
 * Shows the outcome of a finished battle, read from the active player's CombatResult: the enemy's
 * level, name, league, remaining resources and defence buffs; the player's resources, fame and
 * buffs; war time, destruction rate and stars; the win or lose banner; the honor point change; a
 * loot breakdown; and the unit cards used. OnOpenWindow hides the stars and calls UpdateAll.
 * UpdateAll first sets the acquired-resource multiplier, which UpdateWarResult reads, and then
 * fills each section in turn. UpdateWarResult delays the total and owned-resource numbers until
 * the loot labels before them end, and on a victory schedules the reward window after that. The
 * two button coroutines leave the window, one by paying the search fee for a new enemy and one by
 * going home, and close it through CloseWindow, which stops pending coroutines and clears
 * level-change flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NewWarResultWindow : BasePopupWindow
{
    /// <summary>
    /// Enemy-panel widgets filled by UpdateEnemyInfo; most are null-checked there, so leaving one
    /// unassigned skips its label.
    /// </summary>
    public GameObject m_LabelEnemyLvGO = null;
    public GameObject m_LabelEnemyNameGO = null;
    public GameObject m_PlayerLeagueMarkEnemyGO = null;
    public GameObject m_LabelEnemyGoldGO = null;
    public GameObject m_LabelEnemyWoodGO = null;
    public GameObject m_LabelEnemyRankGO = null;
    public GameObject m_LabelEnemyRankPlusGO = null;
    public GameObject m_ScrollEnemyBuffListGO = null;
    public GameObject m_GridEnemyBuffListGO = null;
    public GameObject m_ItemEnemyBuffListGO = null;
    /// <summary>
    /// m_HeroGO receives the icon of a hero found among the enemy's dead defence units;
    /// UpdateEnemyInfo deactivates both hero objects first.
    /// </summary>
    public GameObject m_HeroGO = null;
    public GameObject m_FriendHeroGO = null;
    public GameObject m_LabelSearchFeeGO = null;
    /// <summary>
    /// The gold and wood labels here are written twice: UpdateMyInfo sets them to the current
    /// amounts, then UpdateWarResult sets them again, with a start delay, to the amount after loot
    /// capped at the maximum.
    /// </summary>
    public GameObject m_SliderMyGoldGO = null;
    public GameObject m_LabelMyGoldGO = null;
    public GameObject m_LabelMyGoldMaxGO = null;
    public GameObject m_SliderMyWoodGO = null;
    public GameObject m_LabelMyWoodGO = null;
    public GameObject m_LabelMyWoodMaxGO = null;
    public GameObject m_SliderStaminaGO = null;
    public GameObject m_LabelStaminaGO = null;
    public GameObject m_LabelStaminaPlusGO = null;
    public GameObject m_ScrollMyBuffListGO = null;
    public GameObject m_GridMyBuffListGO = null;
    public GameObject m_ItemMyBuffListGO = null;
    public GameObject m_StaminaGOs = null;
    public GameObject m_TokenGO = null;
    public GameObject m_LabelTokenGO = null;
    public GameObject m_LabelTokenPlusGO = null;
    public GameObject m_LabelTimeGO = null;
    public GameObject m_LabelDestroyRateGO = null;
    /// <summary>
    /// Stars and the destroy-rate label are filled only when this list holds exactly three entries;
    /// OnOpenWindow hides every star before UpdateWarResult switches on the earned ones.
    /// </summary>
    public List<GameObject> m_DestroyStarGOs = null;
    /// <summary>
    /// Banners and backgrounds are toggled only when both m_WinGO and m_LoseGO are assigned; the
    /// backgrounds themselves are not checked.
    /// </summary>
    public GameObject m_WinGO = null;
    public GameObject m_LoseGO = null;
    public GameObject m_WinBGGO = null;
    public GameObject m_LoseBGGO = null;
    /// <summary>
    /// Holds an ArrangeNguiWidget that lays its children out again after the rank labels change
    /// width.
    /// </summary>
    public GameObject m_ArrangeUIRankGO = null;
    public GameObject m_LabelRankGO = null;
    public GameObject m_LabelRankPlusMinusGO = null;
    /// <summary>
    /// Loot breakdown labels; the rows that end up non-zero decide when the total labels begin (see
    /// UpdateWarResult).
    /// </summary>
    public GameObject m_EventBonusGO = null;
    public GameObject m_LabelEventLootGoldGO = null;
    public GameObject m_LabelEventLootWoodGO = null;
    public GameObject m_LabelLootGoldGO = null;
    public GameObject m_LabelLootWoodGO = null;
    public GameObject m_LabelRankBonusGoldGO = null;
    public GameObject m_LabelRankBonusWoodGO = null;
    public GameObject m_LabelBuffBonusGoldGO = null;
    public GameObject m_LabelBuffBonusWoodGO = null;
    public GameObject m_LabelTotalLootGoldGO = null;
    public GameObject m_LabelTotalLootWoodGO = null;
    public GameObject m_WarTimeGOs = null;

    /// <summary>
    /// Colour of the rank-change number: plus colour on victory, minus colour on defeat.
    /// </summary>
    public Color m_RankPlusColor;
    public Color m_RankMinusColor;

    /// <summary>
    /// Template and containers for the used-card list; clones of m_ItemUsedCardListGO are kept in
    /// m_UsedCardItems.
    /// </summary>
    public GameObject m_ScrollUsedCardListGO = null;
    public GameObject m_GridUsedCardListGO = null;
    public GameObject m_ItemUsedCardListGO = null;

    //   hard-core
    public GameObject m_BuffLootUpGO = null;
    /// <summary>
    /// Shown with the training-reduction buff's info when the player has that buff, hidden
    /// otherwise.
    /// </summary>
    public GameObject m_BuffTrannigReduceGO = null;
    public GameObject m_buffSearchReduceGO = null;

    /// <summary>
    /// Active only after a victory.
    /// </summary>
    public GameObject m_EffectEmitterGO = null;
    public GameObject m_BtnSearchGO = null;
    /// <summary>
    /// Switched on at open only for a victory and switched off by PlayFlyTokenAnim once the reward
    /// window opens.
    /// </summary>
    public GameObject m_WaitBoxColliderGO = null;

    /// <summary>
    /// Clones made by this window; each list is destroyed through MyUIManager.DestroyUIObject and
    /// emptied before it is refilled, so reopening the window does not stack old rows under new
    /// ones.
    /// </summary>
    List<GameObject> m_EnemyBuffItems = new List<GameObject>();
    List<GameObject> m_MyBuffItems = new List<GameObject>();
    List<GameObject> m_UsedCardItems = new List<GameObject>();

    /// <summary>
    /// Reset to zero on each open and raised by one on each CompleteStarAnim call.
    /// </summary>
    int m_animStarCnt = 0;

    /// <summary>
    /// Fraction of the computed loot the player keeps: 1.0 on victory, 0.25 on defeat. Example:
    /// loot of 1000 gold gives 1000 on a win and 250 on a loss.
    /// </summary>
    float m_fAcquiredRscPercent = 1.0f;

    protected override void OnOpenWindow()
    {
        m_animStarCnt = 0;
        // UpdateWarResult only ever activates stars and never turns them off, so without this
        // reset a reopened window would keep stars from an earlier battle.
        for (int i = 0, max = m_DestroyStarGOs.Count; i < max; ++i)
            NGUITools.SetActive(m_DestroyStarGOs[i], false);

        // Runs before the login check below, so every section is filled even when the menu is
        // reinitialised.
        UpdateAll();

        //   combat win/lose message set.
        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
        if (null != combatResult)
        {
            // A result delivered at login initialises the game menu with false here;
            // OnClickGotoHome calls Init(true) for the same case.
            if (true == combatResult.m_CombatResultInLogin)
            {
                MyUIManager.instance.m_GameMenuManager.Init(false);
            }

            if ( m_WaitBoxColliderGO)
            {
                // Tied to victory so it stays active only while a reward is still to come from
                // PlayFlyTokenAnim.
                NGUITools.SetActive(m_WaitBoxColliderGO, combatResult.m_Victory);
            }
        }

        // Base open runs last, after all widgets already hold their values.
        base.OnOpenWindow();
    }

    public override void CloseWindow(GameObject sender)
    {
        // Clears every using item's level-changed flag so ShowHeroLevelUp does not show the same
        // level-up marks again on a later result.
        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
        for (int i = 0; i < itemManager.m_UsingItems.Count; i++)
        {
            itemManager.m_UsingItems[i].m_IsLevelChanged = false;
        }

        // Stops PlayFlyTokenAnim, showLevelUpMarks and the reposition coroutines so none of them
        // touch widgets or open the reward window after the close.
        StopAllCoroutines();

        MyUIManager.instance.CloseWinRewardWindow();

        base.CloseWindow(null);
    }

    //   착취하기.
    IEnumerator OnClickSearchEnemy(GameObject senter)
    {
        // Runs as a button coroutine. The search fee comes from the rank row that matches the
        // player's current honor point; if TemptationManager.CheckRsc reports failure in m_bRet
        // the coroutine ends and the window stays open.
        MyUIManager.instance.m_FriendDataManager.PopLastFriendData();
        MyGameManager.instance.m_ActivePlayer.m_IsoObjectManager.SetSelectedIsoObject(ObjectTypeEnum.NONE);                            //   공격 타겟 지우기.
        MyUIManager.instance.m_FriendDataManager.PushFriendData();

        int honorPoint = MyGameManager.instance.m_ActivePlayer.m_HonorPoint;
        int nIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(honorPoint);
        RankXml rankXml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromIndex(nIndex);
        yield return StartCoroutine(TemptationManager.CheckRsc(null, 0, rankXml.m_SearchFee, 0));
        if (false == TemptationManager.m_bRet)
            yield break;

        // CheckRsc leaves in these static fields how much of the fee is paid in cash, gold and
        // lumber; they are read right away because later calls could overwrite them.
        int iciCash = TemptationManager.m_iCash;
        int igold   = TemptationManager.m_iGold;
        int ilumber = TemptationManager.m_iLumber;

        // Loading screen on, retreat sent, then a one-second wait, and only after that are cash
        // and resources deducted, the stage set to ChangeToWarPreview and the search packet sent
        // with the cash amount.
        MyUIManager.instance.m_InGameLoadManager.Activate(true);
        GamePacketSend.instance.Send_RetreatToWorld();
        yield return StartCoroutine(WaitLoadingImgs());

        //   정찰비 차감.
        bool bRet1 = MyGameManager.instance.m_ActivePlayer.DecreaseCash(iciCash);           //   캐쉬
        bool bRet2 = MyUIManager.instance.m_GameMenuManager.DecreaseRsc(igold, ilumber, 0);  //   리소스

        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToWarPreview;
        GamePacketSend.instance.Send_Packet_Password_Search_Enemy(false, 0, 0, iciCash, 0, 0, null);

        // Closing last keeps the coroutine alive through the wait; CloseWindow then stops any
        // remaining coroutines of this window.
        CloseWindow(null);
    }

    //   청사로가기.
    IEnumerator OnClickGotoHome(GameObject senter)
    {
        // Three paths: a result from login only reinitialises the menu with true and rechecks
        // honor points, with no loading screen or packet; any other result, and a null result,
        // shows the loading screen, waits one second, sets ChangeToMyWorldFromWarResult and
        // requests a home refresh.
        MyUIManager.instance.m_FriendDataManager.PopLastFriendData();
        MyGameManager.instance.m_ActivePlayer.m_IsoObjectManager.SetSelectedIsoObject(ObjectTypeEnum.NONE);                            //   공격 타겟 지우기.

        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;

        if (null != combatResult)
        {
            if (true == combatResult.m_CombatResultInLogin)
            {
                MyUIManager.instance.m_GameMenuManager.Init(true);

                MyUIManager.instance.ProcessCheckHonorPoint();
            }
            else
            {
                MyUIManager.instance.m_InGameLoadManager.Activate(true);
                yield return StartCoroutine(WaitLoadingImgs());

                MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToMyWorldFromWarResult;
                GamePacketSend.instance.Send_HomeRefreshInWarResult();
            }
        }
        else
        {
            MyUIManager.instance.m_InGameLoadManager.Activate(true);
            yield return StartCoroutine(WaitLoadingImgs());

            MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToMyWorldFromWarResult;
            GamePacketSend.instance.Send_HomeRefreshInWarResult();
        }


        // Reached on all three paths, so the window always closes after going home.
        CloseWindow(null);
    }

    /// <summary>
    /// A fixed one-second pause; it does not check whether anything has finished loading.
    /// </summary>
    protected IEnumerator WaitLoadingImgs()
    {
        yield return new WaitForSeconds(1.0f);
    }

    void OnClickOpenAttackCamp(GameObject senter)
    {

        // Opens the camp window with null for the first two arguments and true for the third.
        MyUIManager.instance.OpenCampWindow(null, null, true);
    }

    void UpdateAll()
    {
        // m_Victory is read here without a null check; the section updaters below check for null
        // themselves.
        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;

        // Must be set before UpdateWarResult, which multiplies the loot by it.
        m_fAcquiredRscPercent = 1.0f;
        if (false == combatResult.m_Victory)
            m_fAcquiredRscPercent = 0.25f;

        //   @EnemyInfo.
        UpdateEnemyInfo();

        //   @MyInfo.
        UpdateMyInfo();

        //   @WarResult.
        UpdateWarResult();

        //   @UsedCard.
        UpdateUsedUnitCardList();

        //   @LevelUp.
        ShowHeroLevelUp();
    }

    /// <summary>
    /// Destroys the enemy buff clones made by UpdateCombatBuffList and empties the list for the
    /// next fill.
    /// </summary>
    void ClearEnemyBuffItems()
    {
        foreach (GameObject item in m_EnemyBuffItems)
        {
            MyUIManager.instance.DestroyUIObject(item);
        }
        m_EnemyBuffItems.Clear();
    }

    /// <summary>
    /// Virtual, so a derived window can replace the enemy panel. Returns early with nothing filled
    /// when there is no combat result.
    /// </summary>
    protected virtual void UpdateEnemyInfo()
    {
        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;

        if (null == combatResult)
            return;

        UILabel uiLabel = null;
        UILabelNumber uiActiveNumber = null;

        //   m_LabelMyLvGO.
        if (m_LabelEnemyLvGO)
        {
            uiLabel = m_LabelEnemyLvGO.GetComponent<UILabel>();
            uiLabel.text = combatResult.m_EnemyPlayerLevel.ToString();
        }

        //   m_LabelMyNameGO.
        if (m_LabelEnemyNameGO)
        {
            uiLabel = m_LabelEnemyNameGO.GetComponent<UILabel>();
            uiLabel.text = combatResult.m_EnemyName;
        }

        if (m_PlayerLeagueMarkEnemyGO)
        {
            UIPlayerLeagueDraw leagueDraw = m_PlayerLeagueMarkEnemyGO.GetComponent<UIPlayerLeagueDraw>();
            if (null != leagueDraw)
                leagueDraw.SetInfoByHonorPoint(combatResult.m_EnemyHonorPoint);
        }

        int iLootGold = 0;
        int iLootWood = 0;
        // Loot is LootRate's amount plus the castle amount rounded to the nearest integer;
        // UpdateWarResult repeats this same sum. Example: LootRate gold 1500 and castle gold 499.6
        // give 1500 + 500 = 2000.
        combatResult.LootRate(out iLootGold, out iLootWood);

        iLootGold += Mathf.RoundToInt((float)combatResult.m_GoldFromCastle);
        iLootWood += Mathf.RoundToInt((float)combatResult.m_WoodFromCastle);

        if (m_LabelEnemyGoldGO)
        {
            uiActiveNumber = m_LabelEnemyGoldGO.GetComponent<UILabelNumber>();
            if ( uiActiveNumber)
            {
                // The pair of calls sets the label with true to the enemy's combined maximum and
                // then with false to what remains after loot. Example: maximum 5000 plus castle
                // maximum 1000, loot 2000: 6000 with true, then 4000 with false.
                uiActiveNumber.SetNumberText(combatResult.m_MaxGoldToBeAcquired + combatResult.m_MaxGoldToBeAcquiredCastle, true);
                uiActiveNumber.SetNumberText((combatResult.m_MaxGoldToBeAcquired + combatResult.m_MaxGoldToBeAcquiredCastle) - iLootGold, false);
            }
        }

        if (m_LabelEnemyWoodGO)
        {
            uiActiveNumber = m_LabelEnemyWoodGO.GetComponent<UILabelNumber>();
            if (uiActiveNumber)
            {
                uiActiveNumber.SetNumberText(combatResult.m_MaxWoodToBeAcquired + combatResult.m_MaxWoodToBeAcquiredCastle, true);
                uiActiveNumber.SetNumberText((combatResult.m_MaxWoodToBeAcquired + combatResult.m_MaxWoodToBeAcquiredCastle) - iLootWood, false);
            }
        }

        //   m_LabelEnemyRankGO.
        if (m_LabelEnemyRankGO )
        {
            if (m_LabelEnemyRankPlusGO)
            {
                uiLabel = m_LabelEnemyRankGO.GetComponent<UILabel>();
                uiLabel.text = MyUIManager.GetHundredNumberString(combatResult.m_EnemyHonorPoint);

                uiLabel = m_LabelEnemyRankPlusGO.GetComponent<UILabel>();
                // The enemy's change is shown as the negative of the player's m_RankPoint.
                // Example: m_RankPoint 20 is shown as -20 in red; only a positive result is green,
                // and zero is red.
                int nRankPlusMinus = combatResult.m_RankPoint * -1;
                uiLabel.text = MyUIManager.GetPlusMinusString(nRankPlusMinus);

                if (0 < nRankPlusMinus)
                    uiLabel.color = new Color(0, 1, 0, 1);
                else
                    uiLabel.color = new Color(1, 0, 0, 1);
            }
        }

        // Cleared even when the list widgets below are missing, so old enemy buff rows never
        // remain.
        ClearEnemyBuffItems();

        //   buff.
        if (m_ScrollEnemyBuffListGO)
        {
            if (m_GridEnemyBuffListGO)
            {
                if (m_ItemEnemyBuffListGO)
                {
                    UIScrollView scrollView = m_ScrollEnemyBuffListGO.GetComponent<UIScrollView>();
                    UIGrid grid = m_GridEnemyBuffListGO.GetComponent<UIGrid>();

                    // false selects defence buffs, because these are the enemy's buffs.
                    UpdateCombatBuffList(combatResult.m_ListEnemyBuffs, m_EnemyBuffItems, scrollView, grid, m_ItemEnemyBuffListGO, false);

                    // Grid layout is left to this coroutine; UpdateCombatBuffList only marks the
                    // grid as sorted.
                    Coroutine coroutineReposition = StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollView));
                }
            }
        }

        //   Hero.
        NGUITools.SetActive(m_HeroGO, false);
        // Both hero objects start hidden for each result; the loop below only sets the icon on
        // m_HeroGO.
        NGUITools.SetActive(m_FriendHeroGO, false);

        // Looks through the enemy's dead defence units for one whose AI record is a hero. The
        // break leaves only the inner loop, so when several outer entries hold a hero the last one
        // sets the icon.
        foreach (KeyValuePair<ulong, Dictionary<ulong, GachaDefenceUnit>> entry in combatResult.m_DicDieDefenceUnit)
        {
            foreach (KeyValuePair<ulong, GachaDefenceUnit> entryUnit in entry.Value)
            {
                AIRecordXml AIData = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(entryUnit.Value.m_ObjType);
                if (AIData != null)
                {
                    if (AIData.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
                    {
                        GachaItemIcon gachaItemIcon = m_HeroGO.GetComponent<GachaItemIcon>();
                        gachaItemIcon.SetItem(AIData.m_ObjectTypeEnum, entryUnit.Value.m_iLevel);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds one clone of ListItem to Items for each buff that has a BuffSkillXml entry for its type
    /// and level and passes the attacker or defence filter that bAttacker chooses. Nothing happens
    /// if buffs, ScrollView, Grid, Items or ListItem is null. Items is owned by the caller, which
    /// must destroy the clones before the next call. ScrollView is only checked for null here.
    /// </summary>
    void UpdateCombatBuffList(List<CombatBuff> buffs, List<GameObject> Items, UIScrollView ScrollView, UIGrid Grid, GameObject ListItem, bool bAttacker)
    {
        if (null != buffs)
        {
            if (null != ScrollView)
            {
                if (null != Grid && null != Items)
                {
                    if (null != ListItem)
                    {
                        for (int i = 0, max = buffs.Count; i < max; ++i)
                        {
                            BuffSkillXml buffSkill = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(buffs[i].m_Type, buffs[i].m_iLevel);
                            if (null == buffSkill)
                                continue;

                            //   버프 타입에 맞는 버프들만 리스트에 나오게한다.
                            if (true == bAttacker)
                            {
                                if (false == MyUIManager.IsWarAttackerBuff(buffSkill, true))
                                    continue;
                            }
                            else
                            {
                                if (false == MyUIManager.IsWarDefenseBuff(buffSkill, true))
                                    continue;
                            }

                            GameObject listSelected = MyUIManager.instance.NewUIObject(ListItem);
                            // Copies the template's local position and scale onto the clone.
                            listSelected.transform.localPosition    = ListItem.transform.localPosition;
                            listSelected.transform.localScale       = ListItem.transform.localScale;

                            UIBuffItemDraw uiListItem = listSelected.GetComponent<UIBuffItemDraw>();
                            uiListItem.SetBuffInfo(buffSkill);

                            NGUITools.SetActive(listSelected, true);

                            Items.Add(listSelected);
                        }

                        // Only flags the grid for sorting; callers run the reposition coroutine
                        // that actually places the rows.
                        Grid.sorted = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Destroys the player's buff clones and empties the list.
    /// </summary>
    void ClearMyBuffItems()
    {
        foreach (GameObject item in m_MyBuffItems)
        {
            MyUIManager.instance.DestroyUIObject(item);
        }
        m_MyBuffItems.Clear();
    }

    /// <summary>
    /// Fills the player's panel with current resources, fame, buffs and the training buff icon;
    /// returns early when there is no combat result.
    /// </summary>
    void UpdateMyInfo()
    {
        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;

        if (null == combatResult)
            return;

        GameClient myPlayer = MyGameManager.instance.m_ActivePlayer;
        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;

        UISlider uiSlider = null;
        UILabel uiLabel = null;
        UILabelNumber uiActiveNumber = null;

        if (m_SliderMyGoldGO)
        {
            if (m_LabelMyGoldGO)
            {
                if (m_LabelMyGoldMaxGO)
                {
                    uiSlider = m_SliderMyGoldGO.GetComponent<UISlider>();
                    // Slider fill is current over maximum in floats. Example: 3000 of 12000 gold
                    // gives 0.25.
                    float fPercent = (float)myPlayer.currentResourceGold / (float)myPlayer.currentMaxResourceGold;
                    uiSlider.sliderValue = fPercent;

                    uiActiveNumber = m_LabelMyGoldGO.GetComponent<UILabelNumber>();
                    // Set with true to the current amount here; UpdateWarResult later sets the
                    // same label with false to the amount after loot.
                    uiActiveNumber.SetNumberText(myPlayer.currentResourceGold, true);

                    uiLabel = m_LabelMyGoldMaxGO.GetComponent<UILabel>();
                    uiLabel.text = "Max " + MyUIManager.GetHundredNumberString(myPlayer.currentMaxResourceGold);
                }
            }
        }

        if (m_SliderMyWoodGO)
        {
            if (m_LabelMyWoodGO)
            {
                if (m_LabelMyWoodMaxGO)
                {
                    uiSlider = m_SliderMyWoodGO.GetComponent<UISlider>();
                    float fPercent = (float)myPlayer.currentResourceWood / (float)myPlayer.currentMaxResourceWood;
                    uiSlider.sliderValue = fPercent;

                    uiActiveNumber = m_LabelMyWoodGO.GetComponent<UILabelNumber>();
                    uiActiveNumber.SetNumberText(myPlayer.currentResourceWood, true);

                    uiLabel = m_LabelMyWoodMaxGO.GetComponent<UILabel>();
                    uiLabel.text = "Max " + MyUIManager.GetHundredNumberString(myPlayer.currentMaxResourceWood);
                }
            }
        }

        if (m_TokenGO)
        {
            if (m_LabelTokenPlusGO)
            {
                uiLabel = m_LabelTokenPlusGO.GetComponent<UILabel>();
                if (uiLabel)
                {
                    // The token plus label is always cleared; no value is ever written to it.
                    uiLabel.text = "";
                }
            }
        }

        if (m_TokenGO)
        {
            if (m_LabelTokenGO)
            {
                uiLabel = m_LabelTokenGO.GetComponent<UILabel>();
                if (uiLabel)
                {
                    // Shows the player's fame minus the fame in the combat result. Example: 150
                    // now and 30 in the result gives 120.
                    uiLabel.text = (myPlayer.currentFame - combatResult.CurrentFame).ToString();
                }
            }
        }

        //   buff.
        if (m_ScrollMyBuffListGO)
        {
            if (m_GridMyBuffListGO)
            {
                if (m_ItemMyBuffListGO)
                {
                    // Cleared only when all three list widgets exist; otherwise old rows stay.
                    ClearMyBuffItems();

                    UIScrollView scrollView  = m_ScrollMyBuffListGO.GetComponent<UIScrollView>();
                    UIGrid       grid        = m_GridMyBuffListGO.GetComponent<UIGrid>();

                    // The list is filled by the shared MyUIManager.UpdateBuffList rather than
                    // UpdateCombatBuffList, using the player's item manager and its own flag
                    // values.
                    MyUIManager.UpdateBuffList(itemManager, m_MyBuffItems, scrollView, grid, m_ItemMyBuffListGO, false, true, true);

                    Coroutine coroutineReposition = StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollView));
                }
            }
        }

        // The training-reduction icon is tied to whether the item manager currently holds that
        // buff.
        BuffSkillXml buffSkillTraining = itemManager.GetBuffSkill(BuffSkillTypeEnum.UNIT_TRAINING_REDUCE);
        if (buffSkillTraining != null)
        {
            NGUITools.SetActive(m_BuffTrannigReduceGO, true);

            UIBuffItemDraw uiListItem = m_BuffTrannigReduceGO.GetComponent<UIBuffItemDraw>();
            uiListItem.SetBuffInfo(buffSkillTraining);
        }
        else
        {
            NGUITools.SetActive(m_BuffTrannigReduceGO, false);
        }

    }

    /// <summary>
    /// Fills time, destruction, win/lose, rank and the loot breakdown. The loot rows are computed
    /// in order because the event and buff bonuses are percentages of the acquired amount and the
    /// total is their sum.
    /// </summary>
    void UpdateWarResult()
    {
        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;

        if (null == combatResult)
            return;

        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;

        UILabel uiLabel = null;
        UILabelNumber uiActiveNumber = null;

        if (m_WarTimeGOs != null)
        {
            NGUITools.SetActive(m_WarTimeGOs, true);
        }

        //   m_LabelTimeGO.
        if (m_LabelTimeGO)
        {
            // Elapsed seconds are cast to int, then split. Example: 125.7 becomes 125, so 2
            // minutes and 5 seconds, shown as "2 : 05" because only seconds are padded to two
            // digits.
            int iMin	= (int)combatResult.m_ElapsedTime / 60;
            int iSec	= (int)combatResult.m_ElapsedTime % 60;
            string sMin = string.Format("{0:0}", iMin);
            string sSec	= string.Format("{0:00}", iSec);

            uiLabel = m_LabelTimeGO.GetComponent<UILabel>();
            uiLabel.text = sMin + " : " + sSec;
        }

        //   m_LabelDestroyRateGO, m_DestroyStarGOs.
        if (m_LabelDestroyRateGO && null != m_DestroyStarGOs)
        {
            //   파괴율.
            if (3 == m_DestroyStarGOs.Count)
            {
                uiActiveNumber = m_LabelDestroyRateGO.GetComponent<UILabelNumber>();
                if (uiActiveNumber)
                {
                    // The percentage is truncated, not rounded. Example: 45 of 60 destroyed gives
                    // 0.75 and rate 75; the label is set to 0 with true and then 75 with false.
                    float fCurrent  = combatResult.m_CurrentDestructBuildingSize;
                    float fMax      = combatResult.m_MaxBuildingSize;
                    float fRatio    = fCurrent / fMax;
                    int rate        = (int)(fRatio * 100.0f);
                    uiActiveNumber.SetNumberText(0, true);
                    uiActiveNumber.SetNumberText(rate, false);
                }

                //   별 개수.
                for (int i = 0; i < m_DestroyStarGOs.Count; ++i)
                {
                    // Only the first m_StarNumber stars are activated. Example: m_StarNumber 2
                    // lights the first and second stars and leaves the third off from
                    // OnOpenWindow.
                    if (i < combatResult.m_StarNumber)
                        NGUITools.SetActive(m_DestroyStarGOs[i], true);
                }
            }
        }

        //   m_WinGO, m_LoseGO.
        if (m_WinGO)
        {
            if (m_LoseGO)
            {
                if (combatResult.m_Victory)
                {
                    MyAudioManager.PlaySoundType(ObjectTypeEnum.UI_WIN_SOUND, false);

                    NGUITools.SetActive(m_WinGO, true);
                    NGUITools.SetActive(m_WinBGGO, true);
                    NGUITools.SetActive(m_LoseGO, false);
                    NGUITools.SetActive(m_LoseBGGO, false);

                    // The effect emitter follows the banner: on for a win, off for a loss.
                    NGUITools.SetActive(m_EffectEmitterGO, true);
                }
                else
                {
                    MyAudioManager.PlaySoundType(ObjectTypeEnum.UI_LOSE_SOUND, false);

                    NGUITools.SetActive(m_LoseGO, true);
                    NGUITools.SetActive(m_LoseBGGO, true);
                    NGUITools.SetActive(m_WinGO, false);
                    NGUITools.SetActive(m_WinBGGO, false);

                    NGUITools.SetActive(m_EffectEmitterGO, false);
                }
            }
        }

        // Reset so the check further down stays false when no plus/minus label is assigned and the
        // variable would otherwise hold an earlier label.
        uiActiveNumber = null;

        //   m_LabelRankGO.
        int honorPoint = MyGameManager.instance.m_ActivePlayer.m_HonorPoint;

        if (m_LabelRankGO)
        {
            uiLabel = m_LabelRankGO.GetComponent<UILabel>();
            uiLabel.text = honorPoint.ToString();

            //   m_LabelRankPlusMinusGO.
            if (m_LabelRankPlusMinusGO)
            {
                uiActiveNumber = m_LabelRankPlusMinusGO.GetComponent<UILabelNumber>();
                if (combatResult.m_Victory)
                {
                    // Victory shows a "+" prefix; on defeat the prefix is empty and any sign comes
                    // from m_RankPoint itself.
                    uiActiveNumber.sprefix = "+";
                    uiActiveNumber.color = m_RankPlusColor;
                }
                else
                {
                    uiActiveNumber.sprefix = string.Empty;
                    uiActiveNumber.color = m_RankMinusColor;
                }
            }

            // Only runs when m_LabelRankPlusMinusGO is assigned, because of the reset above.
            if (uiActiveNumber)
            {
                uiActiveNumber.SetNumberText(0, true);
                uiActiveNumber.SetNumberText(combatResult.m_RankPoint, false);
            }

            //   m_ArrangeUIRankGO.
            //   레벨 텍스트에 여백이 너무 생겨서 여기서 레벨을 정렬해준다.
            if (m_ArrangeUIRankGO)
            {
                ArrangeNguiWidget arrange = m_ArrangeUIRankGO.GetComponent<ArrangeNguiWidget>();
                if (null != arrange)
                {
                    arrange.ArrangeTargetChildren(false);
                }
            }
        }

        int iLootGold = 0;
        int iLootWood = 0;
        // The same loot sum as in UpdateEnemyInfo: LootRate plus the rounded castle amounts.
        combatResult.LootRate(out iLootGold, out iLootWood);

        iLootGold += Mathf.RoundToInt((float)combatResult.m_GoldFromCastle);
        iLootWood += Mathf.RoundToInt((float)combatResult.m_WoodFromCastle);

        //   @Acquired
        int iAcquiredGold = (int)(iLootGold * m_fAcquiredRscPercent);
        int iAcquiredWood = (int)(iLootWood * m_fAcquiredRscPercent);
        if (m_LabelLootGoldGO)
        {
            if (m_LabelLootWoodGO)
            {
                uiActiveNumber = m_LabelLootGoldGO.GetComponent<UILabelNumber>();
                if (uiActiveNumber)
                {
                    uiActiveNumber.SetNumberText(0, true);
                    uiActiveNumber.SetNumberText(iAcquiredGold, false);
                    // On defeat a non-zero full loot is appended after a slash. Example: 250 shown
                    // with " / 1001". Victory and zero loot get no postfix.
                    uiActiveNumber.spostfix = combatResult.m_Victory == true
                                            ? string.Empty
                                            : (0 != iLootGold)
                                                ? " / " + iLootGold.ToString()
                                                : string.Empty;
                }
                uiActiveNumber = m_LabelLootWoodGO.GetComponent<UILabelNumber>();
                if (uiActiveNumber)
                {
                    uiActiveNumber.SetNumberText(0, true);
                    uiActiveNumber.SetNumberText(iAcquiredWood, false);
                    uiActiveNumber.spostfix = combatResult.m_Victory == true
                                            ? string.Empty
                                            : (0 != iLootWood)
                                                ? " / " + iLootWood.ToString()
                                                : string.Empty;
                }
            }
        }

        // These stay zero when there is no event bonus or no m_EventBonusGO, and they are part of
        // the totals below.
        int iEventLootGold = 0;
        int iEventLootWood = 0;

        //   @EventBonus.
        if (0.0f < combatResult.m_EvtLootUpRate)
        {
            if (m_EventBonusGO)
            {
                NGUITools.SetActive(m_EventBonusGO, true);

                // The event rate is a percentage of the acquired amount. Example: 250 gold at rate
                // 20 gives 50, truncated.
                iEventLootGold = (int)(iAcquiredGold * combatResult.m_EvtLootUpRate / 100.0f);
                iEventLootWood = (int)(iAcquiredWood * combatResult.m_EvtLootUpRate / 100.0f);

                //   @EventBonus.
                if (m_LabelEventLootGoldGO)
                {
                    uiActiveNumber = m_LabelEventLootGoldGO.GetComponent<UILabelNumber>();
                    if (uiActiveNumber)
                    {
                        uiActiveNumber.SetNumberText(0, true);
                        uiActiveNumber.SetNumberText(iEventLootGold, false);
                    }
                }

                if (m_LabelEventLootWoodGO)
                {
                    uiActiveNumber = m_LabelEventLootWoodGO.GetComponent<UILabelNumber>();
                    if (uiActiveNumber)
                    {
                        uiActiveNumber.SetNumberText(0, true);
                        uiActiveNumber.SetNumberText(iEventLootWood, false);
                    }
                }
            }
        }
        else
        {
            if (m_EventBonusGO)
                NGUITools.SetActive(m_EventBonusGO, false);
        }

        int iRankLootGold = 0;
        int iRankLootWood = 0;

        //   @RankBonus.
        if (m_LabelRankBonusGoldGO)
        {
            if (m_LabelRankBonusWoodGO)
            {
                // Only a victory gets the rank row's league bonus; on defeat, or with no rank row,
                // the labels are still set and show 0.
                if ( combatResult.m_Victory)
                {
                    int iRankIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(honorPoint);
                    RankXml rankXml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromIndex(iRankIndex);
                    if (null != rankXml)
                    {
                        iRankLootGold = rankXml.m_LeagueBonusGold;
                        iRankLootWood = rankXml.m_LeagueBonusWood;
                    }
                }

                uiActiveNumber = m_LabelRankBonusGoldGO.GetComponent<UILabelNumber>();
                if (uiActiveNumber)
                {
                    uiActiveNumber.SetNumberText(0, true);
                    uiActiveNumber.SetNumberText(iRankLootGold, false);
                }
                uiActiveNumber = m_LabelRankBonusWoodGO.GetComponent<UILabelNumber>();
                if (uiActiveNumber)
                {
                    uiActiveNumber.SetNumberText(0, true);
                    uiActiveNumber.SetNumberText(iRankLootWood, false);
                }
            }
        }

        int iBuffLootUpGold = 0;
        int iBuffLootUpWood = 0;

        if (m_LabelBuffBonusGoldGO)
        {
            if (m_LabelBuffBonusWoodGO)
            {
                // The loot-up buff adds its m_EffectValue as a percentage of the acquired amount.
                // Example: 2000 gold and effect 15 gives 300. Without the buff its icon and labels
                // are hidden and the bonus stays 0.
                BuffSkillXml buffSkill = itemManager.GetBuffSkill(BuffSkillTypeEnum.RESOURCE_LOOT_UP);
                if (null != buffSkill)
                {
                    NGUITools.SetActive(m_BuffLootUpGO, true);
                    NGUITools.SetActive(m_LabelBuffBonusGoldGO, true);
                    NGUITools.SetActive(m_LabelBuffBonusWoodGO, true);

                    UIBuffItemDraw uiListItem = m_BuffLootUpGO.GetComponent<UIBuffItemDraw>();
                    uiListItem.SetBuffInfo(buffSkill);


                    uiActiveNumber = m_LabelBuffBonusGoldGO.GetComponent<UILabelNumber>();
                    if (uiActiveNumber)
                    {
                        iBuffLootUpGold = (int)((float)iAcquiredGold * (float)buffSkill.m_EffectValue / 100.0f);
                        uiActiveNumber.SetNumberText(0, true);
                        uiActiveNumber.SetNumberText(iBuffLootUpGold, false);
                    }

                    uiActiveNumber = m_LabelBuffBonusWoodGO.GetComponent<UILabelNumber>();
                    if (uiActiveNumber)
                    {
                        iBuffLootUpWood = (int)((float)iAcquiredWood * (float)buffSkill.m_EffectValue / 100.0f);
                        uiActiveNumber.SetNumberText(0, true);
                        uiActiveNumber.SetNumberText(iBuffLootUpWood, false);
                    }
                }
                else
                {
                    NGUITools.SetActive(m_BuffLootUpGO, false);
                    NGUITools.SetActive(m_LabelBuffBonusGoldGO, false);
                    NGUITools.SetActive(m_LabelBuffBonusWoodGO, false);
                }
            }
        }

        //   @TotalLoot.
        if (m_LabelTotalLootGoldGO)
        {
            if (m_LabelTotalLootWoodGO)
            {
                // The totals start when the latest contributing row ends. A row counts only when
                // its gold plus wood is positive, and its gold label's fstartDelay plus fdur is
                // the end time used for both resources. Example: loot ending at 1.0 and rank bonus
                // at 1.5 give a delay of 1.5.
                float fStartDelay = 0.0f;

                if (0 < (iAcquiredGold + iAcquiredWood))
                {
                    uiActiveNumber = m_LabelLootGoldGO.GetComponent<UILabelNumber>();
                    if (uiActiveNumber)
                    {
                        fStartDelay = Mathf.Max(fStartDelay, uiActiveNumber.fstartDelay + uiActiveNumber.fdur);
                    }
                }

                if (0 < (iEventLootGold + iEventLootWood))
                {
                    uiActiveNumber = m_LabelEventLootGoldGO.GetComponent<UILabelNumber>();
                    if (uiActiveNumber)
                    {
                        fStartDelay = Mathf.Max(fStartDelay, uiActiveNumber.fstartDelay + uiActiveNumber.fdur);
                    }
                }

                if (0 < (iRankLootGold + iRankLootWood))
                {
                    uiActiveNumber = m_LabelRankBonusGoldGO.GetComponent<UILabelNumber>();
                    if (uiActiveNumber)
                    {
                        fStartDelay = Mathf.Max(fStartDelay, uiActiveNumber.fstartDelay + uiActiveNumber.fdur);
                    }
                }

                if (0 < (iBuffLootUpGold + iBuffLootUpWood))
                {
                    uiActiveNumber = m_LabelBuffBonusGoldGO.GetComponent<UILabelNumber>();
                    if (uiActiveNumber)
                    {
                        fStartDelay = Mathf.Max(fStartDelay, uiActiveNumber.fstartDelay + uiActiveNumber.fdur);
                    }
                }

                uiActiveNumber = m_LabelTotalLootGoldGO.GetComponent<UILabelNumber>();
                // Total gold is acquired plus rank, event and buff bonuses. Example: 2000 + 300 +
                // 0 + 300 = 2600.
                int sum = iAcquiredGold + iRankLootGold + iEventLootGold + iBuffLootUpGold;
                if (uiActiveNumber)
                {
                    uiActiveNumber.fstartDelay = fStartDelay;
                    uiActiveNumber.SetNumberText(0, true);
                    uiActiveNumber.SetNumberText(sum, false);
                }

                uiActiveNumber = m_LabelTotalLootWoodGO.GetComponent<UILabelNumber>();
                int sumWood = iAcquiredWood + iRankLootWood + iEventLootWood + iBuffLootUpWood;
                if (uiActiveNumber)
                {
                    uiActiveNumber.fstartDelay = fStartDelay;
                    uiActiveNumber.SetNumberText(0, true);
                    uiActiveNumber.SetNumberText(sumWood, false);
                }

                //   @My소유갯수.
                uiActiveNumber = m_LabelMyGoldGO.GetComponent<UILabelNumber>();
                GameClient myPlayer = MyGameManager.instance.m_ActivePlayer;
                if (uiActiveNumber)
                {
                    uiActiveNumber.fstartDelay = fStartDelay;
                    // The owned amount moves to current plus total, capped at the maximum.
                    // Example: 11000 gold plus 2600 with a 12000 cap ends at 12000.
                    uiActiveNumber.SetNumberText(Mathf.Min(myPlayer.currentResourceGold + sum, myPlayer.currentMaxResourceGold), false);
                }

                uiActiveNumber = m_LabelMyWoodGO.GetComponent<UILabelNumber>();
                if (uiActiveNumber)
                {
                    uiActiveNumber.fstartDelay = fStartDelay;
                    uiActiveNumber.SetNumberText(Mathf.Min(myPlayer.currentResourceWood + sumWood, myPlayer.currentMaxResourceWood), false);
                }


                if (combatResult.m_Victory)
                {
                    // On victory the reward window opens half a second after the owned wood
                    // label's start delay plus duration, since uiActiveNumber now refers to that
                    // label.
                    StartCoroutine(PlayFlyTokenAnim(fStartDelay + uiActiveNumber.fdur + 0.5f));
                }
            }
        }
    }

    /// <summary>
    /// Destroys the used-card clones and empties the list before the list is rebuilt.
    /// </summary>
    void ClearUsedCardItems()
    {
        foreach (GameObject item in m_UsedCardItems)
        {
            MyUIManager.instance.DestroyUIObject(item);
        }
        m_UsedCardItems.Clear();
    }

    /// <summary>
    /// Returns the first used-card icon whose stored type and level match, or null. This lets
    /// several attack units of the same move-unit type and level share one icon.
    /// </summary>
    ItemIcon GetUnitIcon(ObjectTypeEnum objtype, int ilevel)
    {
        ItemIcon itemicon = null;
        for (int i=0; i < m_UsedCardItems.Count; ++i)
        {
            itemicon = m_UsedCardItems[i].GetComponent<ItemIcon>();
            if (itemicon == null)
                continue;

            if (itemicon.m_DataType == objtype && itemicon.m_DataLevel == ilevel)
            {
                return itemicon;
            }
        }

        return null;
    }

    /// <summary>
    /// Shows the revive count on the icon only when the result's vipresult has an entry for this
    /// type; it returns quietly for a null icon or a null result.
    /// </summary>
    void SetReviveNum(ItemIcon itemicon, ObjectTypeEnum objtype, int inumRevive)
    {
        // 살린 유닛 표시.
        if (itemicon == null)
            return;

        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;

        if (null == combatResult)
            return;

        // VIP 유닛 부활 !
        if (combatResult.vipresult.ContainsKey(objtype))
        {
            itemicon.ShowReviveNum(true, inumRevive);
        }
    }
    //   1.사용된카드리스트.
    void UpdateUsedUnitCardList()
    {
        // Builds one icon per attack unit, except that move units reuse an icon already made for
        // the same type and level. Every new icon stores the combat unit's type and level so
        // GetUnitIcon can match it later. A guild-house icon is added at the end when the battle
        // involved one.
        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;

        //   @UsedCard리스트.
        if (m_ScrollUsedCardListGO)
        {
            if (m_GridUsedCardListGO)
            {
                if (m_ItemUsedCardListGO)
                {
                    ClearUsedCardItems();

                    UIScrollView scrollView = m_ScrollUsedCardListGO.GetComponent<UIScrollView>();
                    UIGrid grid = m_GridUsedCardListGO.GetComponent<UIGrid>();

                    //   Attacker들
                    if (null != combatResult)
                    {
                        foreach (KeyValuePair<ulong, GachaCombatUnit> entry in combatResult.m_DicAttackUnit)
                        {
                            UsingGachaItem gachaItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem((ulong)entry.Value.m_ItemID);
                            ItemIcon usedItemIcon = null;
                            if (gachaItem != null && gachaItem.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT)
                            {
                                usedItemIcon = GetUnitIcon(gachaItem.m_ObjectType, gachaItem.m_Level);
                            }
                            if(usedItemIcon == null)
                            {
                                GameObject listSelected = MyUIManager.instance.NewUIObject(m_ItemUsedCardListGO);
                                listSelected.transform.localPosition = m_ItemUsedCardListGO.transform.localPosition;
                                listSelected.transform.localScale = m_ItemUsedCardListGO.transform.localScale;

                                usedItemIcon = listSelected.GetComponent<ItemIcon>();

                                NGUITools.SetActive(listSelected, true);

                                m_UsedCardItems.Add(listSelected);

                                usedItemIcon.m_DataType = entry.Value.m_ObjType;
                                usedItemIcon.m_DataLevel = entry.Value.m_iLevel;
                            }

                            // Units with no using gacha item are drawn from the combat unit's type
                            // and level; the rest are drawn from their gacha item.
                            if(gachaItem == null)
                            {
                                usedItemIcon.SetItem(entry.Value.m_ObjType, entry.Value.m_iLevel);                                            // 아이템 정보.
                            }
                            else
                            {
                                usedItemIcon.SetItemIcon(gachaItem);
                            }
                            if (gachaItem != null &&
                                gachaItem.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT &&
                                combatResult.vipresult != null)
                            {
                                if (combatResult.vipresult.ContainsKey(gachaItem.m_ObjectType))
                                {
                                    SetReviveNum(usedItemIcon, gachaItem.m_ObjectType, combatResult.vipresult[gachaItem.m_ObjectType]);
                                }
                            }
                            // Hero experience widgets start hidden on every icon; only heroes
                            // below switch them back on.
                            usedItemIcon.ShowHeroExpSlider(false, null);
                            usedItemIcon.ShowHeroAcquireExp(false, 0);
                            if (gachaItem != null && gachaItem.m_ObjectGroup == ObjectGroupEnum.HERO)
                            {
                                usedItemIcon.ShowStack(false);
                                // The hero held by the friend data manager gets no experience
                                // slider or gained experience; other heroes show the experience
                                // from the m_UsedHeros entry whose gacha item ID matches their
                                // unique ID.
                                if (MyUIManager.instance.m_FriendDataManager.m_UsingGachaItem != gachaItem)
                                {
                                    usedItemIcon.ShowHeroExpSlider(true, gachaItem);

                                    for (int i = 0, max = combatResult.m_UsedHeros.Count; i < max; ++i)
                                    {
                                        if (combatResult.m_UsedHeros[i].m_iGachaItemID != (int)gachaItem.m_UniqueID)
                                            continue;

                                        usedItemIcon.ShowHeroAcquireExp(true, combatResult.m_UsedHeros[i].m_iExp);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                usedItemIcon.ShowStack(true);
                                // Non-hero icons show how many of this type and level were used,
                                // which also covers icons shared between several units.
                                int nStack = combatResult.GetUsedGachaNum(entry.Value.m_ObjType, entry.Value.m_iLevel);
                                usedItemIcon.SetStackLabel(nStack);
                            }
                        }

                        if (combatResult.m_IsGuildHouse)
                        {
                            GameObject listSelected = MyUIManager.instance.NewUIObject(m_ItemUsedCardListGO);
                            listSelected.transform.localPosition = m_ItemUsedCardListGO.transform.localPosition;
                            listSelected.transform.localScale = m_ItemUsedCardListGO.transform.localScale;

                            ItemIcon usedItemIcon = listSelected.GetComponent<ItemIcon>();
                            if (usedItemIcon != null)
                            {
                                usedItemIcon.SetItemIcon(ObjectTypeEnum.GUILDHOUSE, combatResult.m_GuildHouseLevel);
                                usedItemIcon.ShowStack(false);
                            }

                            NGUITools.SetActive(listSelected, true);

                            m_UsedCardItems.Add(listSelected);
                        }
                    }

                    // Called directly here, unlike the buff lists, which reposition through a
                    // coroutine.
                    MyUIManager.DragPanelRepos(grid, scrollView);
                }
            }
        }
    }

    /// <summary>
    /// Waits, then opens the win reward window with the result's fame as the medal amount and turns
    /// off the wait box collider; CloseWindow stops it if the window closes first.
    /// </summary>
    public IEnumerator PlayFlyTokenAnim(float startTime)
    {
        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;

        yield return new WaitForSeconds(startTime);

        MyUIManager.instance.OpenWinRewardWindow(null, string.Empty, RscTypeEnum.RSC_NORMAL_MEDAL, combatResult.CurrentFame);

        if (m_WaitBoxColliderGO)
        {
            NGUITools.SetActive(m_WaitBoxColliderGO, false);
        }
    }

    /// <summary>
    /// Raises m_animStarCnt by one per call; the result fetched here is not used further.
    /// </summary>
    public void CompleteStarAnim()
    {
        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;

        m_animStarCnt++;
    }

    /// <summary>
    /// Gathers the attack units' gacha items whose level-changed flag is set and, if any exist,
    /// shows their level-up marks after one second, one second apart. The marks rely on the icons
    /// that UpdateUsedUnitCardList builds just before this in UpdateAll, and CloseWindow clears the
    /// flags afterwards.
    /// </summary>
    void ShowHeroLevelUp()
    {
        List<UsingGachaItem> listLevelUpItems = new List<UsingGachaItem>();

        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
        if (null != combatResult)
        {
            foreach (KeyValuePair<ulong, GachaCombatUnit> entry in combatResult.m_DicAttackUnit)
            {
                UsingGachaItem gachaItem = itemManager.FindUsingGachaItem((ulong)entry.Value.m_ItemID);
                if (gachaItem != null && gachaItem.m_IsLevelChanged)
                {
                    listLevelUpItems.Add(gachaItem);
                }
            }
        }

		if (listLevelUpItems.Count > 0)
		{
			// The used-card scroll view gives the visible range for each mark's effect.
			UIScrollView clippingScrollView = m_ScrollUsedCardListGO.GetComponent<UIScrollView>();
			Coroutine coroutineLevelUp = StartCoroutine(showLevelUpMarks(listLevelUpItems, 1.0f, 1.0f, clippingScrollView));
		}
    }

    /// <summary>
    /// Matches icons by reference to their m_DataItem; returns null when no icon holds this item.
    /// </summary>
    ItemIcon GetUsedItemIcon(GachaItem item)
    {
        for (int i = 0; i < m_UsedCardItems.Count; ++i)
        {
            ItemIcon itemicon = m_UsedCardItems[i].GetComponent<ItemIcon>();
            if (itemicon == null)
                continue;

            if (itemicon.m_DataItem == item)
            {
                return itemicon;
            }
        }

        return null;
    }

    /// <summary>
    /// For each item, shows a localized level-up message and marks its icon, waiting fStartDelay
    /// before the first and fInterval after each one.
    /// </summary>
    IEnumerator showLevelUpMarks(List<UsingGachaItem> items, float fStartDelay, float fInterval, UIScrollView clippingScrollView )
    {
        yield return new WaitForSeconds(fStartDelay);

        foreach (UsingGachaItem item in items )
        {
            string szFormat = Localization.instance.Get("HeroLevelUpMsg_2");
            int nGradeCount = 0;
            int nLevelCountPerGrade = 0;
            // The grade count becomes that many star characters, followed by the level within the
            // grade. Example: grade 3, level 2 gives "★★★2".
            bool bRet = MyUIManager.instance.GetGachaGradeLevel(item.m_ObjectType, item.m_Level, out nGradeCount, out nLevelCountPerGrade);
            string szStar = string.Empty;
            for (int k = 0; k < nGradeCount; ++k)
                szStar += '★';
            szStar += nLevelCountPerGrade.ToString();

            string szMsg = string.Format(szFormat, Localization.instance.Get(item.m_ObjectType.ToString()), szStar);
            MyUIManager.instance.CreateMsgBox(szMsg, false);

            // With no matching icon the message is still shown but no mark is drawn.
            ItemIcon itemIcon = GetUsedItemIcon(item);
            if (itemIcon != null)
            {
                // Items whose IsLevelUpBuffSkill is true show the max-level mark; the rest show
                // the level-up mark.
                if ( item.IsLevelUpBuffSkill())
                {
                    itemIcon.ShowMaxLevel(true);
                }
                else
                {
                    itemIcon.UpdateLevelUpMark(true);
                }

                // UIScrollView의 스크롤 범위보다 현재 위치가 높은지 낮은지 파악하여 이펙트 표현 유무를 결정한다.
                float fStartPos = clippingScrollView.panel.baseClipRegion.x;
                // The visible range starts at the clip region's x plus the panel's local x plus
                // the clip offset, and ends one view width later. Example: 0 + (-200) + 50 = -150
                // with a 400 width gives -150 to 250, so an icon at 300 gets its mark but no
                // effect.
                fStartPos += clippingScrollView.panel.transform.localPosition.x;
                fStartPos += clippingScrollView.panel.clipOffset.x;
                float fEndPos = fStartPos + clippingScrollView.panel.GetViewSize().x;
                if (itemIcon.transform.localPosition.x > fStartPos && itemIcon.transform.localPosition.x < fEndPos)
                {
                    itemIcon.PlayUIEffectGO();
                }
            }

            // 다음 초기화 시간까지 기다린다.
            yield return new WaitForSeconds(fInterval);
        }
    }
}
