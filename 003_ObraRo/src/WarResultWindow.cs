/*
 * Shows the outcome of an attack as an NGUI popup: win or defeat, rank points, gold and lumber,
 * destruction percentage, stars, the deployed units and any chest item won. OpenWindow reads the
 * active player's CombatResult, fills every widget, spawns one bonus-item window per entry in
 * m_AcquireBonusItems and sends the result confirmation to the server. Closing is gated by
 * m_bCanClose, which stays false after a win with a chest item until ShowUpBonusItem has displayed
 * it. The chest animation runs from OpenItemBoxStart through OnChestScaleFinish and OpenItemBox to
 * ShowUpBonusItem. The CloseWindow coroutine destroys the spawned objects and moves the game stage
 * on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WarResultWindow : MonoBehaviour
{
/// <summary>
/// One row of the deployed-unit list; m_iSortOrder is the index of the unit's type in the
/// align-order table and orders rows, with m_iLevel as the tiebreaker.
/// </summary>
class UsedUnitInfo
{
    public ulong m_nID;
    public ObjectTypeEnum m_UsedObjType;
    public int m_iLevel;
    public int m_iDeployedNum = 0;
    public int m_iSortOrder;
}
    /// <summary>
    /// Sentinel stored in m_iBonusItem when no chest item was won; OpenWindow compares against it
    /// to decide whether closing is blocked.
    /// </summary>
    private const int NoBonusItem = 8;

    /// <summary>
    /// Star slots for PvP results; the PvE set below is used instead when the stage is
    /// PveAttackResult.
    /// </summary>
    public List<GameObject> m_VictoryStars = new List<GameObject>();
    public List<GameObject> m_VictoryPveStars = new List<GameObject>();

	private AIObject m_CurrentTarget;
    /// <summary>
    /// Clones made by AddUsedUnitItem; ClearData destroys them through MyUIManager.
    /// </summary>
    private List<GameObject>  m_UsedUnitItems = new List<GameObject>();
    /// <summary>
    /// Bonus-item windows cloned in OpenWindow, destroyed and cleared in ClearData.
    /// </summary>
    private List<GameObject> m_AcquireItemWindows = new List<GameObject>();
	
	/// <summary>
	/// Makes Init run once even though both Start and OpenWindow call it.
	/// </summary>
	private bool   m_bInited = false;
	
	private TweenScale m_TweenScale;
	private TweenAlpha m_TweenAlpha;

    public GameObject m_WinGO;
    public GameObject m_DefeatGO;

    public GameObject m_HonorGO;
    public GameObject m_txtHonorGO;

    public GameObject m_GoldGO;
    public GameObject m_LumberGO;
    public GameObject m_FoodGO;
    public GameObject m_ExpGO;
    public GameObject m_DestructRateLabel;
    
    public GameObject m_UsedUnitScrollPanel;
    public GameObject m_UsedUnitScrollItem;
    public GameObject m_UnitBtnTemplate = null;

    public GameObject m_LabelBonusNormalToken;

    public GameObject m_ChestWindow;
    int m_iCurChestEffectCount = 0;
    /// <summary>
    /// Number of extra chest tween plays after the first one before the chest opens; see
    /// OnChestScaleFinish.
    /// </summary>
    public int m_iChestEffectCount = 2;

    public GameObject m_BtnOpenChest;
    public GameObject m_BtnReOpenChest;
    public GameObject m_LabelReOpenPrice;
    public float m_RotSpeed = 1.0f;

    public GameObject m_ChestNormal;
    public GameObject m_ChestNormalOpened;
    public GameObject m_ChestRare;
    public GameObject m_ChestRareOpened;
    public GameObject m_ChestSuperRare;
    public GameObject m_ChestSuperRareOpened;

    public GameObject m_ItemAreaObj;
    public GameObject m_ItemGO;

    public GameObject m_BtnGoMyHome;
    public GameObject m_BtnFindEnemy;

    [System.NonSerialized]
    public bool m_bWarWin = false;

    //온라인 전투 결과
    [System.NonSerialized]
    public int m_iAcquireGold = 0;
    [System.NonSerialized]
    public int m_iAcquireLumber = 0;
    [System.NonSerialized]
    public int m_iAcquireFood = 0;
    [System.NonSerialized]
    public int m_iAcuireHonor = 0;
    [System.NonSerialized]
    public int m_iAcquireExp = 0;

    /// <summary>
    /// Chooses which opened-chest object OpenItemBox shows: 1 normal, 2 rare, 3 super rare.
    /// </summary>
    [System.NonSerialized]
    public int m_iAcquireItemGrade = 0;

    /// <summary>
    /// One cloned WarResultBonusItemWindow is created for each entry when the window opens.
    /// </summary>
    [HideInInspector]
    public List<WarBonusItem> m_AcquireBonusItems = new List<WarBonusItem>();

    public GameObject m_rewardPanelGO;
    public GameObject m_rewardIconGO;
    private GachaItemIcon m_rtRewardItemIcon;

    bool m_RotateChestOpenEffect;
    /// <summary>
    /// Object type of the item shown by ShowUpBonusItem, or NoBonusItem.
    /// </summary>
    int m_iBonusItem;
    private string m_szChestOpenFirst;
    // Use this for initialization
    void Start()
    {
        // Init is guarded, so the later call from OpenWindow does nothing if this one already ran.
        Init();
    }

    // Update is called once per frame
    void Update()
    {
        // Set by SetDeployedUnits so the scroll view is reset once more on the following frame,
        // then the flag is cleared.
        if (m_bNeedResetDragPanel)
        {
            UIScrollView scrollView = m_UsedUnitScrollPanel.GetComponent<UIScrollView>();
            if (scrollView)
                scrollView.ResetPosition();

            m_bNeedResetDragPanel = false;
        }
        if (m_RotateChestOpenEffect == true)
        {
            Vector3 axis = new Vector3(0.0f, 0.0f, Time.deltaTime * 360.0f * m_RotSpeed);
        }
    }

	/// <summary>
	/// Caches the tween components on this object and the reward icon, and hides the reward panel;
	/// only the first call does anything.
	/// </summary>
	public void Init()
	{
		if(m_bInited == true)
			return;
		
		m_bInited = true;

		m_TweenScale = gameObject.GetComponent<TweenScale>();
		
		m_TweenAlpha = gameObject.GetComponent<TweenAlpha>();
        // The reward panel starts hidden and is only shown by ShowRewardPanel.
        if (null != m_rewardPanelGO)
        {
            NGUITools.SetActive(m_rewardPanelGO, false);
        }
        if(m_rewardIconGO)
        {
            m_rtRewardItemIcon = m_rewardIconGO.GetComponent<GachaItemIcon>();
        }
	}
	
	void Reset()
	{
	}

    /// <summary>
    /// Destroys every spawned row and bonus window and empties both lists, so a second call in the
    /// same close does nothing.
    /// </summary>
    void ClearData()
    {
        for (int i = 0; i < m_UsedUnitItems.Count; ++i)
            MyUIManager.instance.DestroyUIObject(m_UsedUnitItems[i]);

        m_UsedUnitItems.Clear();

        for (int i = 0; i < m_AcquireItemWindows.Count; i++)
            MyUIManager.instance.DestroyUIObject(m_AcquireItemWindows[i]);

        m_AcquireItemWindows.Clear();
        
    }

	/// <summary>
	/// Ends at once without touching any state.
	/// </summary>
	public IEnumerator OnSearchEnemyBtn (GameObject sender)
	{
        yield break;
    }

    private bool bNeedConsume = false;
    /// <summary>
    /// Coroutine that either refuses to close, playing a commander voice line, or tears the window
    /// down and advances the game stage.
    /// </summary>
    public IEnumerator CloseWindow (GameObject sender)
	{
        bNeedConsume = false;

        if (m_bCanClose == false)
        {
            // An even roll from 0 to 9 picks the first voice line and an odd roll the second, so
            // each line has five chances in ten.
            System.Random rd = new System.Random((int)System.DateTime.Now.Ticks);
            int r2 = rd.Next(0, 10);
            if (r2 % 2 == 0)
                SoundManager.Instance.PlayCommanderSound("CommanderSpeak-I need to go back to my castle.");
            else
                SoundManager.Instance.PlayCommanderSound("CommanderSpeak-I want to spend this time building my castle.");
            // Stops here so nothing is cleared while a won chest item is still unrevealed.
            yield break; 
        }

        // Results shown at login are closed immediately, without the loading screen.
        if (MyGameManager.instance.m_ActivePlayer.m_CombatResult != null)
        {
            if(MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_CombatResultInLogin == true)
            {
                if (MyGameManager.instance.m_ActivePlayer.m_CombatResult != null
                    && MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_EnemyCastleDestruct == true)
                {
                    // The chest completion request is sent only when the castle was destroyed and
                    // a chest item exists, the same condition that makes OpenWindow show the chest
                    // area.
                    if (MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_AcquiredChestItem != null)
                    {
                        GamePacketSend.instance.Send_CG_ITEM_CHEST_COMPLETE_REQ();
                    }
                }
                ClearData();

                NGUITools.SetActive(gameObject, false);
                float waittime = MyUIManager.instance.ActivatePopupUI(false);
                // After one frame execution continues into the stage check below, which still runs
                // if the stage is WarResult or PveAttackResult.
                yield return null;
            }
        }

		// Only these two stages take the loading-screen path; in any other stage nothing more
		// happens.
		if(MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.WarResult)
            || MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.PveAttackResult))
		{
			MyUIManager.instance.m_InGameLoadManager.Activate(true);
            // The loading screen is activated first and left up for the one-second wait before the
            // window is hidden.
            yield return StartCoroutine(WaitLoadingImgs());

            ClearData();

            NGUITools.SetActive(gameObject, false);
			float waittime = MyUIManager.instance.ActivatePopupUI(false);
			
			// 행성으로 이동
            if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.WarResult))
			{
				// The stage is switched before the world unit request goes out, so the stage
				// already reads ChangeToMyWorldFromWarResult when the request is sent.
				MyGameManager.instance.GameStage.currentState	=	GameStageFsm.GameStageState.ChangeToMyWorldFromWarResult;
                GamePacketSend.instance.Send_CG_MY_WORLD_UNIT_INFO_REQ();
            }
            else if(MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.PveAttackResult))
            {
                // PvE results stay in their stage here and only acknowledge the death penalty.
                GamePacketSend.instance.Send_CG_ASTAROTH_DEATH_PENALTY_ACKNOWLEDGE_REQ();
            }
        }
	}

    /// <summary>
    /// Fills the whole window from the active player's CombatResult; does nothing when there is no
    /// result.
    /// </summary>
    public void OpenWindow()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_CombatResult == null)
            return;

        GameObject itemWindowTemplate = MyUIManager.instance.m_WarAcquireItemWindow;
        bNeedConsume = false;

        float waittime = MyUIManager.instance.ActivatePopupUI(true);
        NGUITools.SetActive(gameObject, true);
        // The object is activated before Init so the cached components belong to the live window.
        Init();

        NGUITools.SetActive(m_BtnOpenChest, false);
        NGUITools.SetActive(m_BtnReOpenChest, false);

        CombatResult currentHistory = MyGameManager.instance.m_ActivePlayer.m_CombatResult;

        // The template is active only while copies are made and is hidden afterwards; each copy
        // takes the template's parent, position and scale and is tracked for ClearData.
        NGUITools.SetActive(itemWindowTemplate, true);
        for (int i = 0; i < m_AcquireBonusItems.Count; ++i)
        {
            GameObject new_window = MyUIManager.instance.NewUIObject(itemWindowTemplate);
            new_window.transform.parent = itemWindowTemplate.transform.parent;
            new_window.transform.localPosition = itemWindowTemplate.transform.localPosition;
            new_window.transform.localScale = itemWindowTemplate.transform.localScale;
            m_AcquireItemWindows.Add(new_window);

            WarResultBonusItemWindow bonusWindow = new_window.GetComponent<WarResultBonusItemWindow>();
            if (bonusWindow)
            {
                bonusWindow.OpenWindow(null);
                bonusWindow.SetWarRetItem(m_AcquireBonusItems[i]);
            }
        }
        NGUITools.SetActive(itemWindowTemplate, false);

        // Exactly one of the win and defeat banners is shown.
        m_bWarWin = currentHistory.IsWarWin();
        NGUITools.SetActive(m_WinGO, m_bWarWin);
        NGUITools.SetActive(m_DefeatGO, !m_bWarWin);

        if (m_ItemGO != null)
            NGUITools.SetActive(m_ItemGO, false);

        UILabel label = m_txtHonorGO.GetComponent<UILabel>();
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.PveAttackResult))
        {
            NGUITools.SetActive(m_HonorGO, false);
        }
        else
        {
            NGUITools.SetActive(m_HonorGO, true);
            if (label != null)
            {
                // Shown as a loss when m_Victory is false, for example 15 rank points become
                // "-15".
                int rankPoint = currentHistory.m_RankPoint;
                if (currentHistory.m_Victory == false)
                    rankPoint *= -1;
                label.text = rankPoint.ToString();
            }
        }

        if (m_LabelBonusNormalToken != null)
        {
            label = m_LabelBonusNormalToken.GetComponent<UILabel>();
            // One normal token is shown for a victory, zero otherwise.
            if (currentHistory.m_Victory)
                label.text = "1";
            else
                label.text = "0";
        }

        // Battle loot and castle loot are added before rounding, for example 10.4 + 2.3 = 12.7
        // shows as 13; lumber below works the same way.
        int iGold = Mathf.RoundToInt(currentHistory.m_CurrentGoldAcquired + currentHistory.m_GoldFromCastle);
        label = m_GoldGO.GetComponentInChildren<UILabel>();
        if (label != null)
            label.text = iGold.ToString();

        int iLumber = Mathf.RoundToInt(currentHistory.m_CurrentWoodAcquired + currentHistory.m_WoodFromCastle);
        label = m_LumberGO.GetComponentInChildren<UILabel>();
        if (label != null)
            label.text = iLumber.ToString();

        label = m_DestructRateLabel.GetComponent<UILabel>();
        if (label)
        {
            float destructSize = currentHistory.m_CurrentDestructBuildingSize;
            float maxSize = currentHistory.m_MaxBuildingSize;
            // The percentage is truncated, for example 30 of 120 gives 0.25 and shows "25%", while
            // 0.999 shows "99%".
            float destructRate = destructSize / maxSize;
            int iPercent = (int)(destructRate * 100.0f);
            label.text = iPercent.ToString() + "%";
        }

        // This first pass hides the earned slots in both star sets, so the set not chosen below
        // keeps its earned slots hidden and its others untouched.
        for (int i = 0; i < m_VictoryStars.Count; ++i)
        {
            if (i < currentHistory.m_StarNumber)
                NGUITools.SetActive(m_VictoryStars[i], false);
        }
        for (int i = 0; i < m_VictoryPveStars.Count; ++i)
        {
            if (i < currentHistory.m_StarNumber)
                NGUITools.SetActive(m_VictoryPveStars[i], false);
        }

        // The set matching the stage shows the first m_StarNumber stars and hides the rest, for
        // example 2 stars out of 3 slots shows slots 0 and 1.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.PveAttackResult))
        {
            for (int i = 0; i < m_VictoryPveStars.Count; ++i)
            {
                if (i < currentHistory.m_StarNumber)
                    NGUITools.SetActive(m_VictoryPveStars[i], true);
                else
                    NGUITools.SetActive(m_VictoryPveStars[i], false);
            }
        }
        else
        {
            for (int i = 0; i < m_VictoryStars.Count; ++i)
            {
                if (i < currentHistory.m_StarNumber)
                    NGUITools.SetActive(m_VictoryStars[i], true);
                else
                    NGUITools.SetActive(m_VictoryStars[i], false);
            }
        }

        // The chest UI appears only when the enemy castle was destroyed and a chest item exists;
        // the open button and the closed normal chest are shown, the re-open button stays hidden.
        m_iBonusItem = NoBonusItem;
        if (currentHistory.m_EnemyCastleDestruct && currentHistory.m_AcquiredChestItem != null)
        {
            m_iBonusItem = (int)currentHistory.m_AcquiredChestItem.m_Type;
            NGUITools.SetActive(m_ItemAreaObj, true);
            NGUITools.SetActive(m_BtnOpenChest, true);
            NGUITools.SetActive(m_BtnReOpenChest, false);
            NGUITools.SetActive(m_ChestNormal, true);
        }
        else
        {
            NGUITools.SetActive(m_ItemAreaObj, false);
        }

        // The ordered unit list is built and the grid and scroll view are repositioned here.
        SetDeployedUnits();

        MyGameManager.instance.m_ActivePlayer.m_AttackHistory.RefreshHistory();

        // The scale tween is restarted from its start on every open; the alpha tween is restarted
        // only when a scale tween exists too.
        if (m_TweenScale)
        {
            m_TweenScale.ResetToBeginning();
            m_TweenScale.Play(true);

            if (m_TweenAlpha)
            {
                m_TweenAlpha.ResetToBeginning();
                m_TweenAlpha.Play(true);
            }
        }

        // Closing is blocked only after a win with a chest item, and ShowUpBonusItem sets the flag
        // back to true.
        if (m_bWarWin && m_iBonusItem != NoBonusItem)
            m_bCanClose = false;
        else
            m_bCanClose = true;

        UIButtonMessage btnmsg = m_BtnGoMyHome.GetComponent<UIButtonMessage>();
        if (btnmsg)
            btnmsg.SetEnableColor(m_bCanClose);

        // Login results hide the find-enemy button; otherwise its tint follows m_bCanClose.
        if (currentHistory.m_CombatResultInLogin)
        {
            NGUITools.SetActive(m_BtnFindEnemy, false);
        }
        else
        {
            NGUITools.SetActive(m_BtnFindEnemy, true);
            btnmsg = m_BtnFindEnemy.GetComponent<UIButtonMessage>();
            if (btnmsg)
                btnmsg.SetEnableColor(m_bCanClose);

            // With no daily free searches left the button is tinted disabled whatever m_bCanClose
            // is.
            if (MyGameManager.instance.m_ActivePlayer.m_lDailyFreeSearchAmount < 1)
                btnmsg.SetEnableColor(false);
        }

        bNeedConsume = false;

        // PvE results never show find-enemy; on a victory whose map gives a gacha item as normal
        // reward, that item is shown in the reward panel.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.PveAttackResult))
        {
            NGUITools.SetActive(m_BtnFindEnemy, false);
            if (currentHistory.m_Victory)
            {
                int iMapID = currentHistory.m_PveMapID;
                PveMapXml mapXml = MyGameManager.instance.m_XmlDb.m_PveMapXmlDb.GetFromIndex(iMapID);
                if (mapXml.m_NormalRewardType == EventRewardTypeEnum.GachaItem)
                {
                    ObjectTypeEnum rewardType = (ObjectTypeEnum)mapXml.m_NormalRewardVal0;
                    int iRewardLevel = mapXml.m_NormalRewardVal1;
                    AIRecordXml record = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(rewardType);
                    int iGrade = 0;
                    int iLevel = 0;
                    // The grade filled in here is passed on to ShowRewardPanel, with the record's
                    // type and group and the map's reward level.
                    bool bIsValid = MyUIManager.instance.GetGachaGradeLevel(rewardType, iRewardLevel, out iGrade, out iLevel);
                    ShowRewardPanel(record.m_ObjectTypeEnum, record.m_ObjectGroupEnum, iRewardLevel, iGrade);
                }
            }
        }
        else
        {
            // Login results confirm with zero ids; live results confirm with the attacker and
            // defender ids held by ReplayManager.
            if (currentHistory.m_CombatResultInLogin)
                GamePacketSend.instance.Send_CG_WAR_RESULT_CONFIRM_REQ(0ul, 0ul);
            else
                GamePacketSend.instance.Send_CG_WAR_RESULT_CONFIRM_REQ(ReplayManager.Instance.m_AttackerId, ReplayManager.Instance.m_DefenserId);

            // Recording data is cleared only after the confirmation has been sent.
            ReplayManager.Instance.ClearRecordingData();
        }
    }

    /// <summary>
    /// Clones the used-unit row template, writes the count into its label and sets the UnitSprite
    /// child to the type's icon and atlas.
    /// </summary>
    void AddUsedUnitItem(ObjectTypeEnum objtype, int inum, bool bUnit)
    {
        GameObject new_item = null;

        new_item = MyUIManager.instance.NewUIObject(m_UsedUnitScrollItem);
        new_item.transform.localPosition = m_UsedUnitScrollItem.transform.localPosition;
        new_item.transform.localScale = m_UsedUnitScrollItem.transform.localScale;

        UILabel label = new_item.GetComponentInChildren<UILabel>();
        if (label)
            label.text = inum.ToString();

        Transform trans = new_item.transform.FindChild("UnitSprite");
        if (trans)
        {
            UISprite spr = trans.gameObject.GetComponent<UISprite>();
            if (spr)
            {
                int levelAddOn = 0;
                int iterConst = 1;
                UIAtlas new_atlas = null;
                string iconname = string.Empty;
                // The level argument works out as (1 + 0) * 1 = 1, so the icon for level 1 is
                // requested.
                bool bIsValid =  MyUIManager.instance.GetObjectTypeIconAndAtlas(objtype, (1+levelAddOn)*iterConst, out new_atlas, out iconname);
                spr.atlas = new_atlas;
                spr.spriteName = iconname;
            }
        }

        // The name carries the running index in m_UsedUnitItems, and the prefix tells attack units
        // from scroll units.
        if(bUnit)
            new_item.name = "AttackUnit" + m_UsedUnitItems.Count.ToString();
        else
            new_item.name = "ScrollUnit" + m_UsedUnitItems.Count.ToString();
        m_UsedUnitItems.Add(new_item);
    }

    /// <summary>
    /// Appends attack units and then scroll units to unitorderlist, each group ordered by
    /// align-order index and then by level, ascending.
    /// </summary>
    void GetOrderedUsedUnit(ref List<UsedUnitInfo> unitorderlist)
    {
        CombatResult currentHistory = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
        List<ObjectTypeEnum> unitorderlist_enum = MyGameManager.instance.m_XmlDb.m_ObjectAlignOrderXmlDb.m_UnitOrders;
        List<UsedUnitInfo> tempUnitOrderList = new List<UsedUnitInfo>();
        foreach (var attackunit in currentHistory.m_DicAttackUnit)
        {
            UsedUnitInfo uui = new UsedUnitInfo();
            uui.m_nID = attackunit.Key;
            uui.m_UsedObjType = attackunit.Value.m_ObjType;
            uui.m_iLevel = attackunit.Value.m_iLevel;
            uui.m_iDeployedNum = attackunit.Value.m_iNumDeploy;
            // A type missing from the align-order table keeps the default sort order 0 and sorts
            // with the first group.
            for (int sortIter = 0; sortIter < unitorderlist_enum.Count; ++sortIter)
            {
                if (unitorderlist_enum[sortIter] == uui.m_UsedObjType)
                {
                    uui.m_iSortOrder = sortIter;
                    break;
                }
            }
            tempUnitOrderList.Add(uui);
        }

        // Insertion sort: a row goes before the first row with a higher order, or with the same
        // order and a higher level. Equal rows go after existing ones, so [(2, lv3)] plus (2, lv1)
        // becomes [(2, lv1), (2, lv3)].
        for (int iter = 0; iter < tempUnitOrderList.Count; ++iter)
        {
            bool bInserted = false;
            for (int sortIter = 0; sortIter < unitorderlist.Count; ++sortIter)
            {

                if (tempUnitOrderList[iter].m_iSortOrder == unitorderlist[sortIter].m_iSortOrder)
                {
                    // An equal order with an equal or higher level does not insert here; the scan
                    // moves on to later rows.
                    if (tempUnitOrderList[iter].m_iLevel < unitorderlist[sortIter].m_iLevel)
                    {
                        bInserted = true;
                        unitorderlist.Insert(sortIter, tempUnitOrderList[iter]);
                        break;
                    }
                }
                else if (tempUnitOrderList[iter].m_iSortOrder < unitorderlist[sortIter].m_iSortOrder)
                {
                    bInserted = true;
                    unitorderlist.Insert(sortIter, tempUnitOrderList[iter]);
                    break;
                }
            }
            // Nothing larger was found, so the row goes at the end.
            if (bInserted == false)
            {
                unitorderlist.Add(tempUnitOrderList[iter]);
            }
        }
        List<ObjectTypeEnum> unitorderlist_scroll = MyGameManager.instance.m_XmlDb.m_ObjectAlignOrderXmlDb.m_UnitOrders;
        List<UsedUnitInfo> tempUsedScroll = new List<UsedUnitInfo>();
        // Scroll entries with the same type and level are merged into one row with a count; for
        // example A lv2, A lv2, A lv1 becomes [A lv1 x1, A lv2 x2].
        for (int attackunit = 0; attackunit < currentHistory.m_DicDeployedScroll.Count; ++attackunit)
        {
            bool bInserted = false;
            for (int iter = 0; iter < tempUsedScroll.Count; ++iter)
            {
                if (tempUsedScroll[iter].m_UsedObjType == currentHistory.m_DicDeployedScroll[attackunit].m_ObjType
                   )
                {
                    // A matching type but a different level falls through and becomes a separate
                    // row.
                    if (tempUsedScroll[iter].m_iLevel == currentHistory.m_DicDeployedScroll[attackunit].m_iLevel)
            {
                        bInserted = true;
                        tempUsedScroll[iter].m_iDeployedNum++;
                        break;
                    }
                    }
                }
                
            if (bInserted == false)
                {
                UsedUnitInfo uui = new UsedUnitInfo();
                uui.m_nID = (ulong)currentHistory.m_DicDeployedScroll[attackunit].m_ItemID;
                uui.m_UsedObjType = currentHistory.m_DicDeployedScroll[attackunit].m_ObjType;
                uui.m_iLevel = currentHistory.m_DicDeployedScroll[attackunit].m_iLevel;
                uui.m_iDeployedNum = 1;
                for (int sortIter = 0; sortIter < unitorderlist_scroll.Count; ++sortIter)
                {
                    if (unitorderlist_scroll[sortIter] == uui.m_UsedObjType)
                    {
                        uui.m_iSortOrder = sortIter;
                        break;
                    }
                }

                // The new scroll row is placed with the same order-then-level insertion rule as
                // attack units.
                for (int sortIter = 0; sortIter < tempUsedScroll.Count; ++sortIter)
                {
                    if (uui.m_iSortOrder == tempUsedScroll[sortIter].m_iSortOrder)
                    {
                        if (uui.m_iLevel < tempUsedScroll[sortIter].m_iLevel)
                        {
                            bInserted = true;
                            tempUsedScroll.Insert(sortIter, uui);
                            break;
                        }
                    }
                    else if (uui.m_iSortOrder < tempUsedScroll[sortIter].m_iSortOrder)
                    {
                        bInserted = true;
                        tempUsedScroll.Insert(sortIter, uui);
                        break;
                    }
                }
                if (bInserted == false)
                {
                    tempUsedScroll.Add(uui);
                }
            }
        }
        // Scroll rows are added after every attack unit, so attack units always come first in the
        // list.
        for (int iter =0; iter < tempUsedScroll.Count;++iter)
        {
            unitorderlist.Add(tempUsedScroll[iter]);
        }
    }

    /// <summary>
    /// Read and cleared in Update, so the scroll reset happens again one frame after
    /// SetDeployedUnits.
    /// </summary>
    bool m_bNeedResetDragPanel = false;
    /// <summary>
    /// Builds the ordered unit list, then sorts and repositions the grid that holds the row
    /// template and resets the scroll view.
    /// </summary>
    void SetDeployedUnits()
    {
        m_bNeedResetDragPanel = true;
        UIScrollView scrollView = m_UsedUnitScrollPanel.GetComponent<UIScrollView>();

        NGUITools.SetActive(m_UnitBtnTemplate, true);

        // 공격 유닛 먼저
        List<UsedUnitInfo> orderedUsedUnitList = new List<UsedUnitInfo>();
        GetOrderedUsedUnit(ref orderedUsedUnitList);
        
        // The grid is found by walking up from the template, which is hidden again right after the
        // lookup.
        UIGrid grid = NGUITools.FindInParents<UIGrid>(m_UnitBtnTemplate);
        NGUITools.SetActive(m_UnitBtnTemplate, false);
        if (grid != null)
        {
            grid.sorted = true;
            grid.Reposition();
        }

        // Reset immediately, and a second time from Update on the next frame.
        if (scrollView)
            scrollView.ResetPosition();

    }


    /// <summary>
    /// Fixed one-second pause used while the loading screen is up in CloseWindow.
    /// </summary>
    protected IEnumerator WaitLoadingImgs()
    {
        yield return new WaitForSeconds(1f);
    }

	/// <summary>
	/// Gate checked by CloseWindow; OpenWindow sets it and ShowUpBonusItem sets it back to true.
	/// </summary>
	private bool m_bCanClose	=	false;
    /// <summary>
    /// Disables the finished window tween; after a forward run, replay data is sent when the replay
    /// info reports it can be sent.
    /// </summary>
    private void OnScaleFinish()
    {
        m_TweenScale.enabled = false;

        if (m_TweenScale.direction == AnimationOrTween.Direction.Forward)
        {
            if (MyGameManager.instance.m_ActivePlayer.m_ReplayInfo.CanReplayData() == true)
                MyGameManager.instance.m_ActivePlayer.m_ReplayInfo.Send_ReplayInfoToServer();
        }
    }

    /// <summary>
    /// Ping-pongs the chest tween to pulse the chest, then stops it and opens the box.
    /// </summary>
    void OnChestScaleFinish()
    {
        TweenScale tween = m_ChestWindow.GetComponent<TweenScale>();
        if (tween)
        {
            bool bExpand = (tween.direction == AnimationOrTween.Direction.Forward);

            bExpand = !bExpand;
            // With m_iChestEffectCount 2 the tween runs forward, reverse, forward, and the third
            // finish stops it and starts OpenItemBox.
            if (m_iCurChestEffectCount >= m_iChestEffectCount)
            {
                tween.enabled = false;
				tween.ResetToBeginning();
                StartCoroutine(OpenItemBox());
            }
            else
            {
				tween.Play(bExpand);
                m_iCurChestEffectCount++;
            }
        }
    }


    /// <summary>
    /// Starts the chest pulse half a second later by enabling and playing the chest tween forward.
    /// </summary>
    protected IEnumerator OpenItemBoxStart()
    {
        yield return new WaitForSeconds(0.5f);
        TweenScale tween = m_ChestWindow.GetComponent<TweenScale>();
        if (tween)
        {
            tween.enabled = true;
            tween.Play(true);
        }
    }

    /// <summary>
    /// Swaps the closed chests for the opened one matching m_iAcquireItemGrade, waits one second,
    /// then reveals the item.
    /// </summary>
    protected IEnumerator OpenItemBox()
    {
        {
            HideAllItemChest();

            // A grade other than 1, 2 or 3 leaves every chest hidden.
            if (m_iAcquireItemGrade == 1)
                NGUITools.SetActive(m_ChestNormalOpened, true);
            else if (m_iAcquireItemGrade == 2)
                NGUITools.SetActive(m_ChestRareOpened, true);
            else if (m_iAcquireItemGrade == 3)
                NGUITools.SetActive(m_ChestSuperRareOpened, true);
        }

        yield return new WaitForSeconds(1.0f);

        Coroutine co = StartCoroutine(ShowUpBonusItem());
    }

    public void CloseBonusItemWindow()
    {
    }

    protected IEnumerator OpenItemBoxeffect()
    {
        yield break;
    }

    /// <summary>
    /// Hides all six chest objects so only one can be shown afterwards.
    /// </summary>
    void HideAllItemChest()
    {
        NGUITools.SetActive(m_ChestNormal, false);
        NGUITools.SetActive(m_ChestNormalOpened, false);
        NGUITools.SetActive(m_ChestRare, false);
        NGUITools.SetActive(m_ChestRareOpened, false);
        NGUITools.SetActive(m_ChestSuperRare, false);
        NGUITools.SetActive(m_ChestSuperRareOpened, false);
    }

	/// <summary>
	/// Hides the chests, shows the item icon for m_iBonusItem, and re-enables closing and the
	/// navigation button tints.
	/// </summary>
	protected IEnumerator ShowUpBonusItem()
	{
        HideAllItemChest();
        
        NGUITools.SetActive(m_ItemGO, true);

        UISprite itemicon = m_ItemGO.GetComponentInChildren<UISprite>();
        if(itemicon)
            itemicon.spriteName = MyUIManager.GetObjectTypeIconName(m_iBonusItem);

        m_bCanClose = true;

        if (m_bCanClose == true)
        {
            UIButtonMessage btnmsg = m_BtnGoMyHome.GetComponent<UIButtonMessage>();
            if (btnmsg)
                btnmsg.SetEnableColor(m_bCanClose);

            // The find-enemy button is updated only when it is visible, which is not the case for
            // login or PvE results.
            if(m_BtnFindEnemy.activeSelf == true)
            {
                btnmsg = null;
                btnmsg = m_BtnFindEnemy.GetComponent<UIButtonMessage>();
                if (btnmsg)
                    btnmsg.SetEnableColor(m_bCanClose);

                    if (MyGameManager.instance.m_ActivePlayer.m_lDailyFreeSearchAmount < 1)
                    {
                    	btnmsg.SetEnableColor(false);
                    }
            }
        }
		
        // No yield comes earlier, so the coroutine finishes inside StartCoroutine and the close
        // gate is open before the caller continues.
        yield break;
	}

    /// <summary>
    /// Reveals the item at once without the chest animation and swaps the open button for the
    /// re-open button.
    /// </summary>
    void OnOpenChestBtn(GameObject sender)
    {
        Coroutine co = StartCoroutine(ShowUpBonusItem());
        NGUITools.SetActive(m_BtnOpenChest, false);
        NGUITools.SetActive(m_BtnReOpenChest, true);
    }

    /// <summary>
    /// Requests another chest opening at the level of the result's m_ChestItem; the new item
    /// arrives through SetReRecvItem.
    /// </summary>
    void OnReOpenChestBtn(GameObject sender)
    {
        int itemlevel = MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_ChestItem.m_Level;

        GamePacketSend.instance.Send_CG_ITEM_CHEST_OPEN_REQ(itemlevel);
    }

    /// <summary>
    /// Replaces the displayed item with the type received and shows it again through
    /// ShowUpBonusItem.
    /// </summary>
    public void SetReRecvItem(ObjectTypeEnum objtype, int ilevel, ulong nID)
    {
        m_iBonusItem = (int)objtype;
        Coroutine co = StartCoroutine(ShowUpBonusItem());
    }

    /// <summary>
    /// Shows the reward panel and puts the item type and level into the cached GachaItemIcon;
    /// either step is skipped when its object is missing.
    /// </summary>
    public void ShowRewardPanel(ObjectTypeEnum objtype, ObjectGroupEnum objgroup, int ilevel, int igrade)
    {
        if(null != m_rewardPanelGO)
        {
            NGUITools.SetActive(m_rewardPanelGO, true);
        }

		if(null != m_rtRewardItemIcon)
        {
            m_rtRewardItemIcon.SetItem(objtype, ilevel);
        }
    }



}
