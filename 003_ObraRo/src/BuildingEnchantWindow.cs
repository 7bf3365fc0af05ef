/*
 * Shows one popup for a building: its level upgrade, an upgrade already in progress that can be
 * shortened with items, and enchanting with a scroll item. The current mode in m_mode decides
 * which NGUI groups are shown. OpenBuildingUpgradeWindow and OpenBuildingEnchantWindow store the
 * target AI in m_ParentAI and pick the mode. They then refresh the icons, the mode panels, the
 * candidate item list and the stat comparison, in that order, because each step reads the target
 * and the mode. Candidate icons report clicks to OnSelectCandidate, which either toggles up to
 * five time-reduction items or picks a single enchant material. The button handlers run checks,
 * set MyUIManager's shared m_bNetLock and send a packet. The OnRecv methods then refresh or close
 * the window, and OnDeactivate resets the per-target state before the window is reused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Derives from BasePopupWindow; the overridden hooks OnOpenWindow, OnOpenningEnd and OnDeactivate
/// drive m_bOpenEnd and reset the target state.
/// </summary>
public class BuildingEnchantWindow : BasePopupWindow
{
    // NGUI
    public GameObject m_BeforeItemIcon;
    /// <summary>
    /// Icon for the result: the next level in the upgrade modes, or the enchanted building in
    /// ENCHANT mode once a material is picked.
    /// </summary>
    public GameObject m_AfterItemIcon;
    /// <summary>
    /// Placeholder shown in place of m_AfterItemIcon while no enchant material is selected.
    /// </summary>
    public GameObject m_AfterEmptyIcon;

    /// <summary>
    /// Holds an InfoGages component, refreshed by UpdateCompareUI.
    /// </summary>
    public GameObject m_CompareGages;
    /// <summary>
    /// Holds a CompareStatInfo component; UpdateCompareUI refreshes it only while this object is
    /// active.
    /// </summary>
    public GameObject m_CompareStatInfos;

    /// <summary>
    /// Carries the UIScrollView that is reset after every rebuild of the candidate list and on each
    /// frame while the window is opening.
    /// </summary>
    public GameObject m_CandidateItemDragPanel;
    /// <summary>
    /// Template cloned once per candidate item; it is activated during a rebuild and deactivated
    /// again afterwards, and its child UIGrid lays out the clones.
    /// </summary>
    public GameObject m_CandidateItemDragPanelItem;

    /// <summary>
    /// Shown when a mode that lists candidates ends up with none.
    /// </summary>
    public GameObject m_EmptyCandidateMark;
    /// <summary>
    /// Type description label; it is visible only in UPGRADE mode with no candidates, and it is
    /// hidden again whenever the unlock area is shown.
    /// </summary>
    public GameObject m_LabelDescription;

    /// <summary>
    /// Disable mark shown by ShowDisableGuide together with a reason text.
    /// </summary>
    public GameObject m_DisableMarkGO;
    /// <summary>
    /// Label inside the disable mark that receives the localized reason string.
    /// </summary>
    public GameObject m_LabelDisableResaon;

    //---upgarde
    public GameObject m_UpgradeAreaObjs; // upgrade need light

    /// <summary>
    /// Parent whose ArrangeNguiWidget is re-run after the buff label is shown or hidden, so the
    /// time labels are laid out again.
    /// </summary>
    public GameObject m_ParentOfUpgradeTime;

    /// <summary>
    /// Upgrade duration text from MyUIManager.GetTimeString.
    /// </summary>
    public GameObject m_LabelUpgradeTime;
    /// <summary>
    /// Buff text for the upgrade time reduction, shown only when the buff time is above zero.
    /// </summary>
    public GameObject m_LabelUpgradeTimeBuff;
    /// <summary>
    /// Only one of the two upgrade buttons is active at a time; UpdateUpgradeBtnState picks which.
    /// </summary>
    public GameObject m_EnableUpgradeButton;
    public GameObject m_DisableUpgradeButton;
    /// <summary>
    /// Holds a ResourceCostUI that shows the buffed upgrade price next to the base price.
    /// </summary>
    public GameObject m_UpgradeCostUIGO; // ResourceCostUI
    /// <summary>
    /// Shown when the player's resources cover the base upgrade price.
    /// </summary>
    public GameObject m_EnoughResourceForAdviceGO;
    //---upgrading
    public GameObject m_UpgradingAreaObjs; // upgrading need light

    /// <summary>
    /// Countdown text, rewritten each frame while the mode is UPGRADING.
    /// </summary>
    public GameObject m_LabelRemainedTime;
    /// <summary>
    /// UISlider whose value is the elapsed fraction of the upgrade time.
    /// </summary>
    public GameObject m_SliderRemainedTime;

	//-----------------------
    public GameObject m_EnableReduceTimeButton;
    public GameObject m_DisableReduceTimeButton;
    /// <summary>
    /// GradualSlider that previews the progress the selected items would give; it is hidden
    /// whenever their total reduction is zero.
    /// </summary>
    public GameObject m_ReduceTimeSlider; // apply preview
    /// <summary>
    /// ResourceCostUI that shows the summed price of the selected reduce-time items.
    /// </summary>
    public GameObject m_ReduceTimeCostUIGO; //ResourceCostUI
    /// <summary>
    /// Shows the total time the selected items would remove; hidden while that total is zero.
    /// </summary>
    public GameObject m_LabelReduceTimeGO; // apply preview
	//-----------------------
	//enchant
    public GameObject m_EnchantModeObjs;

    /// <summary>
    /// The enable and disable enchant buttons are toggled as a pair by UpdateEnchantArea.
    /// </summary>
    public GameObject m_EnableEnchantButton;
    public GameObject m_DisableEnchantButton;
    /// <summary>
    /// ResourceCostUI filled by SetEnchantCostUI with the enchant cost for the chosen material.
    /// </summary>
    public GameObject m_CostEnchantGO; // ResourceCostUI	

    //-------------------------------------
    //CastleUpgrade 
    public GameObject m_CastleUpgradeObjs;
    public GameObject m_CastleUnlockScrollView;
    public GameObject m_CastleUnlockItemTemplate;

    //-------------------------------------
    //unlock

    public GameObject m_UnlockInfoAreaGO;
    /// <summary>
    /// Scroll view that holds the unlock icons built for castle, camp and academy upgrades.
    /// </summary>
    public GameObject m_UnlockItemsScrollView;
    /// <summary>
    /// Template cloned by AddUnlockObjType; its child UIGrid holds the unlock icons and it is
    /// hidden outside a rebuild.
    /// </summary>
    public GameObject m_UnlockItemTemplate;

    /// <summary>
    /// The castle, camp and academy unlock sub-areas; at most one of them is shown, by
    /// UpdateUnlockItemObjs.
    /// </summary>
    public GameObject m_UnlockCastleArea;
    public GameObject m_UnlockCampArea;
    public GameObject m_UnlockAcademyArea;
    //-------------------------------------	

    public GameObject m_TimeReduceEffecntGO;

    /// <summary>
    /// "from level to level" guide label, shown in both upgrade modes and hidden in ENCHANT.
    /// </summary>
    public GameObject m_LabelNextLevelGO;
    //-------------------------------------
	//mode Ref MyUIManager.BuildingEnchantWindowMode
    [System.NonSerialized] BuildingEnchantWindowMode m_mode;

    /// <summary>
    /// Building the window acts on; it is null between a deactivate and the next open, and most
    /// update methods read it without a null check.
    /// </summary>
    [System.NonSerialized] AIObject m_ParentAI=null;

	/// <summary>
	/// Every icon made by CreateCandidateDragItem; the window owns these objects and destroys them
	/// in ClearCandidateItems.
	/// </summary>
	[System.NonSerialized] List<GachaItemIcon> m_CandidateItems=new List<GachaItemIcon>();

    /// <summary>
    /// Icons chosen for time reduction in UPGRADING mode, capped at five; the entries point into
    /// m_CandidateItems, so the list is cleared whenever those icons are destroyed.
    /// </summary>
    [System.NonSerialized] List<GachaItemIcon> m_SelectedCandidateItemss = new List<GachaItemIcon>();

    /// <summary>
    /// Unlock icons made by AddUnlockObjType and destroyed by ClearUnlockItems before each rebuild.
    /// </summary>
    [System.NonSerialized] List<ItemIcon> m_CastleUnlockItems=new List<ItemIcon>();

    /// <summary>
    /// Selected enchant material; null means nothing is selected, and IsCanEnchant then fails at
    /// once.
    /// </summary>
    [System.NonSerialized] GachaItem m_CandidateItem = null;

    /// <summary>
    /// Set to false in OnOpenWindow and to true in OnOpenningEnd; while it is false, Update keeps
    /// resetting the drag panel position instead of ticking the countdown.
    /// </summary>
    [System.NonSerialized] bool m_bOpenEnd = false;

    /// <summary>
    /// Window ID that OnUseCashForLackItem must match before it acts; OnDeactivate resets it to 0.
    /// </summary>
    [System.NonSerialized] int m_UseCashWindowIDForLackItem = 0;
    /// <summary>
    /// Cash amount charged in OnUseCashForLackItem.
    /// </summary>
    [System.NonSerialized] int m_CashForLackItem=0;

    /// <summary>
    /// Building level when the upgrade view was opened or a reduction was sent; a higher current
    /// level means the upgrade finished.
    /// </summary>
    [System.NonSerialized] int m_UpgradeStartLevel=0;
	//-------------------------------------
	
	void Start ()
	{
	}

    /// <summary>
    /// Before the opening finishes, only the scroll position is maintained; after that, the
    /// countdown is refreshed every frame, but only in UPGRADING mode.
    /// </summary>
    void Update()
    {
        if (!m_bOpenEnd)
        {
            UpdateDragPanelPos();
        }
        else if (m_mode == BuildingEnchantWindowMode.UPGRADING)
        {
            UpdateUpgradingUI();
        }
    }

    /// <summary>
    /// Returns the live list, not a copy, so callers see and affect the window's own icons.
    /// </summary>
    public List<GachaItemIcon> GetCandidateList()
    {
        return m_CandidateItems;
    }
    /// <summary>
    /// Puts the result icon back to the empty placeholder, then drops the target, the selection and
    /// every candidate icon.
    /// </summary>
    protected override void OnDeactivate()
    {
        if (m_AfterEmptyIcon != null)
        {
            NGUITools.SetActive(m_AfterEmptyIcon, true);
        }

        if (m_AfterItemIcon != null)
        {
            NGUITools.SetActive(m_AfterItemIcon, false);
        }

        if (m_BeforeItemIcon != null)
        {
            NGUITools.SetActive(m_BeforeItemIcon, false);
        }

        m_UseCashWindowIDForLackItem = 0;
        m_CashForLackItem = 0;

        m_ParentAI=null;
        m_CandidateItem = null;
        ClearCandidateItems();
		
        // Marks the opening as finished so Update stops resetting the scroll view while the window
        // is inactive.
        m_bOpenEnd = true;

        m_UpgradeStartLevel = 0;

        base.OnDeactivate();
    }
    /// <summary>
    /// Clears m_bOpenEnd so Update re-anchors the candidate panel every frame until OnOpenningEnd,
    /// and hides any disable reason left from a previous target.
    /// </summary>
    protected override void OnOpenWindow()
    {
        m_bOpenEnd = false;

        if (m_DisableMarkGO != null)
        {
            NGUITools.SetActive(m_DisableMarkGO, false);
        }

        base.OnOpenWindow();
    }

    /// <summary>
    /// Opens the upgrade view for a building; a null target returns before the window is activated.
    /// </summary>
    public void OpenBuildingUpgradeWindow(BasePopupWindow prev, AIObject target)
    {
        if (target == null)
            return;

        ActivateAndWaitInit(prev);
        
        m_ParentAI = target;

        // Baseline for completion: UpdateUpgradingUI leaves the window once m_ParentAI.Level goes
        // above this value.
        m_UpgradeStartLevel = m_ParentAI.Level;

        // UPGRADING is chosen only when the AI has a state object and its current state equals
        // BUpgrade; any other state shows the plain upgrade view.
        if (m_ParentAI._AIstate != null && m_ParentAI.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade))
        {
            m_mode = BuildingEnchantWindowMode.UPGRADING;
        }
        else
        {
            m_mode = BuildingEnchantWindowMode.UPGRADE;
        }

        // These run after m_ParentAI and m_mode are set, because each reads them; the candidate
        // list is built after UpdateModeUI because both the filter and the empty mark depend on
        // the mode.
        UpdateTargetItemIcon();
        UpdateAfterItemIcon();

        UpdateModeUI();
        UpdateCandidateDragPanel();

        UpdateCompareUI();

        StartBodyOpen();
    }

    /// <summary>
    /// Opens the enchant view; unlike the upgrade path it does not record m_UpgradeStartLevel, and
    /// it starts with whatever m_CandidateItem holds, which OnDeactivate sets to null.
    /// </summary>
    public void OpenBuildingEnchantWindow(BasePopupWindow prev, AIObject target)
    {
        if (target == null)
            return;

        ActivateAndWaitInit(prev);

        m_ParentAI = target;

        m_mode = BuildingEnchantWindowMode.ENCHANT;
        
	
        UpdateTargetItemIcon();
        UpdateAfterItemIcon();

        UpdateModeUI();
        UpdateCandidateDragPanel();

        UpdateCompareUI();

        StartBodyOpen();
    }

    /// <summary>
    /// Toggles one icon for time reduction; icons with no data item are ignored. Turning on a sixth
    /// item is undone at once, so with five selected a click flips the icon on and straight back
    /// off, and the list stays at five.
    /// </summary>
    void UpdateReduceTimeSelect(GachaItemIcon item)
    {
        if (item.m_DataItem == null)
            return;
         

        item.SetSelected(!item.m_bSelected);

        if (item.m_bSelected)
        {
            if (m_SelectedCandidateItemss.Count < 5)
            {
                m_SelectedCandidateItemss.Add(item);
            }
            else
            {
                item.SetSelected(false);
            }
        }
        else
        {
            // Deselection just removes the icon; the result of Remove is not used.
            bool bRet = m_SelectedCandidateItemss.Remove(item);            
        }        
    }

    /// <summary>
    /// Single selection for enchanting: every candidate is unmarked, then only the clicked one is
    /// marked. A null item clears the choice, and the result icon, enchant area and comparison are
    /// refreshed to match.
    /// </summary>
    void UpdateEnchantItemSelect(GachaItemIcon item)
    {       
        
        m_CandidateItem = null;
        if (item != null )
        {
            m_CandidateItem = item.m_DataItem;
        }

        for (int i = 0; i < m_CandidateItems.Count; i++)
        {
            m_CandidateItems[i].SetSelected(false);
        }

        if (item != null)
        {
            item.SetSelected(true);
        }

        UpdateAfterItemIcon();
        UpdateEnchantArea();

        UpdateCompareUI();
    }

    /// <summary>
    /// Click handler registered on every candidate icon through SetEventMsg; clicks do nothing in
    /// UPGRADE mode, and other modes with no branch here are also ignored.
    /// </summary>
    void OnSelectCandidate(GachaItemIcon item)
    {
        if (m_mode == BuildingEnchantWindowMode.UPGRADE)
            return;

        if (m_mode == BuildingEnchantWindowMode.UPGRADING)
        {
            // After the selection changes, the reduce-time cost, slider and button are recomputed.
            UpdateReduceTimeSelect(item);
            UpdateReduceTimeUI();
        }
        else if (m_mode == BuildingEnchantWindowMode.ENCHANT)
        {
            UpdateEnchantItemSelect(item);            
        }
    }

    /// <summary>
    /// Shows or hides the level guide; when shown, the localized format receives the two levels,
    /// for example 4 and 5.
    /// </summary>
    void SetUpgradeLevelGuide(bool bshow, int ifrom, int ito)
    {
        if (m_LabelNextLevelGO == null)
            return;

        NGUITools.SetActive(m_LabelNextLevelGO, bshow);

        if (bshow)
        {
            UILabel label = m_LabelNextLevelGO.GetComponent<UILabel>();
            if (label)
            {
                string str = Localization.instance.Get("UpgradeFromTo_2");
                label.text = string.Format(str, ifrom, ito);
            }
        }

    }

    /// <summary>
    /// Shows the area group for the current mode and fills it. The description, castle and unlock
    /// areas after the branches are refreshed in every mode.
    /// </summary>
    void UpdateModeUI()
    {
        if (m_mode == BuildingEnchantWindowMode.UPGRADE)
        {
            
            NGUITools.SetActive(m_UpgradeAreaObjs, true);
            NGUITools.SetActive(m_UpgradingAreaObjs, false);
            NGUITools.SetActive(m_EnchantModeObjs, false);

            ObjectTypeEnum objType = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;
            int iLevel = m_ParentAI.Level;

            int iLevelForGuide = iLevel;
            // The guide always shows the current level and the one after it, such as 7 to 8.
            SetUpgradeLevelGuide(true, iLevelForGuide, iLevelForGuide+1);

            int iBuffTime = 0;
            // Returns the upgrade duration and writes the buff part into iBuffTime; only the
            // duration is shown as text.
            int iTime = MyUIManager.instance.GetUpgradeTime(objType, iLevel, out iBuffTime);

            if (m_LabelUpgradeTime != null)
            {
                UILabel timeLabel = m_LabelUpgradeTime.GetComponent<UILabel>();
                timeLabel.text = MyUIManager.GetTimeString(iTime);
            }

            if (m_LabelUpgradeTimeBuff != null)
            {
                if (iBuffTime > 0)
                {
                    NGUITools.SetActive(m_LabelUpgradeTimeBuff, true);

                    UILabel timeBuffLabel = m_LabelUpgradeTimeBuff.GetComponent<UILabel>();
                    if (timeBuffLabel)
                    {
                        bool bAddSignForPercent = true;
                        bool bIsValue = false;
                        string sztime = MyUIManager.instance.GetBuffTypeValueString(BuffSkillTypeEnum.BUILDING_UPGRADE_TIME_REDUCE,
                            bAddSignForPercent, bIsValue);
                        timeBuffLabel.text = sztime;
                    }
                }
                else
                {
                    NGUITools.SetActive(m_LabelUpgradeTimeBuff, false);
                }
            }


            // Rearranged after the buff label's visibility changes, so the layout matches the
            // labels now shown.
            if (m_ParentOfUpgradeTime != null)
            {
                ArrangeNguiWidget arrangebg = m_ParentOfUpgradeTime.GetComponent<ArrangeNguiWidget>();
                if (arrangebg)
                {
                    arrangebg.ArrangeTargetChildren();
                }
            }

            RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
            int iPrice = 0;
            int iBuffPrice = 0;

            // Fills the resource type, base price and buff price for the next level of this type.
            MyUIManager.instance.GetUpgradePrice(objType, iLevel, out rsctype, out iPrice, out iBuffPrice);

            if (m_UpgradeCostUIGO != null)
            {
                ResourceCostUI costUI = m_UpgradeCostUIGO.GetComponent<ResourceCostUI>();

                // Shown price is base plus buff amount; for example 1000 plus a buff amount of
                // -200 shows 800 against the base 1000.
                int newprice = iPrice+iBuffPrice;

                bool bAddSignForPercent = true;
                bool bIsValue = false;
                string szcost = MyUIManager.instance.GetBuffTypeValueString(BuffSkillTypeEnum.BUILDING_UPGRADE_REDUCE,
                            bAddSignForPercent, bIsValue);

                // The cost UI receives an empty buff text here, so only the two prices appear.
                szcost = string.Empty;

				costUI.SetChangedCost(rsctype, newprice, iPrice, szcost);
            }

            if (m_EnoughResourceForAdviceGO != null)
            {
                // Checks against the base price, not the buffed one; false in the last argument
                // matches the no-message calls elsewhere in this class.
                bool bEnough=MyUIManager.instance.CheckRscToUse(rsctype, iPrice, false);

                NGUITools.SetActive(m_EnoughResourceForAdviceGO, bEnough);
            }

            UpdateUpgradeBtnState();
        }
        else if (m_mode == BuildingEnchantWindowMode.UPGRADING)
        {
            NGUITools.SetActive(m_UpgradeAreaObjs, false);
            NGUITools.SetActive(m_UpgradingAreaObjs, true);           
            NGUITools.SetActive(m_EnchantModeObjs, false);

            int iLevel = m_ParentAI.Level;
            int iLevelForGuide = iLevel;
            SetUpgradeLevelGuide(true, iLevelForGuide, iLevelForGuide + 1);    

            UpdateUpgradingUI();
            UpdateReduceTimeUI();
        }
        else if (m_mode == BuildingEnchantWindowMode.ENCHANT)
        {
            NGUITools.SetActive(m_UpgradeAreaObjs, false);
            NGUITools.SetActive(m_UpgradingAreaObjs, false);       
            NGUITools.SetActive(m_EnchantModeObjs, true);

            // The enchant view computes its buttons, cost and disable reason from the current
            // material; the level guide does not apply here.
            UpdateEnchantArea();
            SetUpgradeLevelGuide(false, 0, 0);
        }
        else if (m_mode == BuildingEnchantWindowMode.REQ_CUR_SHOW)
        {
           
        }

        UpdateDescripsion();        
        UpdateCastleUpgradeObjs();
        UpdateUnlockItemObjs();
    }

    /// <summary>
    /// Each flag turns on one check. They run in the order type, count, level, cost, and the first
    /// that fails returns false. Messages appear only for the count and level failures, and for the
    /// cost check through CheckRscToUse, when bShowMsg is true. The enchant table row is looked up
    /// for the material's type at the building's current level.
    /// </summary>
    bool IsCanEnchant(bool bCheckType, bool bCheckCount, bool bCheckCost, bool bShowMsg, bool bCheckLevel)
    {
        if (m_CandidateItem == null)
            return false;

        BuildingEnchantXml xml = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetData(m_CandidateItem.m_ObjectType, m_ParentAI.Level);    
                
        if (bCheckType)
        {
            if (xml.m_ObjectClassType != m_ParentAI.m_AIRecord.m_ObjectClassType)
                return false;
        }

        if (bCheckCount)
        {
            int iRequireCount=0;
            // A false return means no count is defined for this material and level, and that also
            // blocks enchanting; for example, needing 3 with a stack of 2 fails.
            if (MyUIManager.instance.GetEnchantScrollNeedCount(m_CandidateItem.m_ObjectType, m_ParentAI.Level, out iRequireCount))
            {
                if (iRequireCount > m_CandidateItem.m_Stack)
                {
                    if (bShowMsg)
                    {
                        string szMsg = Localization.instance.Get("ERR_ENCHANT_COUNT");
                        MyUIManager.instance.CreateMsgBox(string.Format(szMsg, iRequireCount.ToString()), false);
                    }
                    return false;
                }
            }
            else
            {
                return false;
            }            
        }

        if (bCheckLevel)
        {
            // The material's level may not exceed the building's; a level 5 scroll on a level 4
            // building fails here.
            if (m_CandidateItem.m_Level > m_ParentAI.Level)
            {
                if (bShowMsg)
                {
                    string szMsg = Localization.instance.Get("ERR_Enchant_RequreLevel");
                    MyUIManager.instance.CreateMsgBox(szMsg, false);
                }
                return false;
            }
        }

        if (bCheckCost)
        {

            RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
            int iPrice = 0;
            int iBuffPrice = 0;

            // No cost entry for this material and level means it cannot be enchanted.
            if (!MyUIManager.instance.GetEnchantCost(m_CandidateItem.m_ObjectType, m_ParentAI.Level,
                    out rsctype, out iPrice, out iBuffPrice))
            {
                return false;
            }

            // Only the base price is tested, with the same bShowMsg flag passed through.
            if (!MyUIManager.instance.CheckRscToUse(rsctype, iPrice, bShowMsg))
            {
                return false;
            }
        }

        return true;
    }

	/// <summary>
	/// Destroys every unlock icon and empties the list, so each rebuild starts from zero.
	/// </summary>
	void ClearUnlockItems()
	{
        for (int i = 0; i < m_CastleUnlockItems.Count; i++)
        {
            MyUIManager.instance.DestroyUIObject(m_CastleUnlockItems[i].gameObject);
        }

        m_CastleUnlockItems.Clear();
	}

    /// <summary>
    /// The unlock area appears only in UPGRADE mode for a castle, camp or academy, and exactly one
    /// sub-area is then filled. Any other class, or any other mode, hides the whole area.
    /// </summary>
    void UpdateUnlockItemObjs()
	{
        if (m_UnlockItemTemplate != null)
        {
            // The template is always hidden here; the Add methods show it only while cloning.
            NGUITools.SetActive(m_UnlockItemTemplate, false);
        }

        if (m_ParentAI == null)
        {
            NGUITools.SetActive(m_UnlockInfoAreaGO, false);
            return;
        }

        bool bCastleUp = false;
        bool bCamp = false;
		bool bAcademy = false;
        bool bShow = false;

        if (m_mode == BuildingEnchantWindowMode.UPGRADE)
        {
            if (m_ParentAI.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.CASTLE)
            {
                bCastleUp = true;
                bShow = true;
            }
            else if (m_ParentAI.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.CAMP)
            {
                bCamp = true;
                bShow = true;
            }            
            else if (m_ParentAI.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.ACADEMY)
            {
                bAcademy = true;
                bShow = true;
            }
        }

        NGUITools.SetActive(m_UnlockInfoAreaGO, bShow);

        if (bShow)
        {
            if (m_UnlockCastleArea != null)
            {
                NGUITools.SetActive(m_UnlockCastleArea, bCastleUp);
            }

            if (m_UnlockCampArea != null)
            {
                NGUITools.SetActive(m_UnlockCampArea, bCamp);
            }

            if (m_UnlockAcademyArea != null)
            {
                NGUITools.SetActive(m_UnlockAcademyArea, bAcademy);
            }

            // The unlock list takes the description's place, which overrides the choice
            // UpdateDescripsion just made.
            if (m_LabelDescription != null)
            {
                NGUITools.SetActive(m_LabelDescription, false);
            }

            if (bCastleUp)
            {
                int iCurLevel = m_ParentAI.Level;
                int iNextLevel = iCurLevel + 1;

                // Castle upgrades list what the next castle level allows beyond the current one.
                AddUnlockItemsForCastleUp(iCurLevel, iNextLevel);
            }
            else if (bCamp)
            {
                AddUnlockUnitForCamp();
            }
            else if (bAcademy)
            {
                AddUnlockUnitUpgradeItems();
            }
        }
        
	}

    /// <summary>
    /// Toggles the castle-only group and, for a castle in UPGRADE mode, rebuilds the unlock list.
    /// That list is rebuilt again in UpdateUnlockItemObjs, and because each rebuild first calls
    /// ClearUnlockItems the icons are not doubled.
    /// </summary>
    void UpdateCastleUpgradeObjs()
    {
        if (m_CastleUpgradeObjs != null)
        {
            bool bCastleUp = false;
            if (m_ParentAI != null
                && m_ParentAI.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.CASTLE 
                && m_mode ==BuildingEnchantWindowMode.UPGRADE)
            {
                bCastleUp = true;
            }

            NGUITools.SetActive(m_CastleUpgradeObjs, bCastleUp);

            if (bCastleUp)
            {
                int iCurLevel = m_ParentAI.Level;
                int iNextLevel = iCurLevel + 1;

                AddUnlockItemsForCastleUp(iCurLevel, iNextLevel);
            }
        }
    }

    /// <summary>
    /// Shows the type description only in UPGRADE mode with no candidates. UpdateCandidateDragPanel
    /// adds none in that mode except for guild houses, so most buildings show it.
    /// </summary>
    void UpdateDescripsion()
    {
        if (m_LabelDescription != null)
        {
            if (m_ParentAI != null && m_mode == BuildingEnchantWindowMode.UPGRADE)
            {
                if (m_CandidateItems.Count < 1)
                {
                    NGUITools.SetActive(m_LabelDescription, true);
                    UILabel label = m_LabelDescription.GetComponent<UILabel>();
                    if (label)
                    {
                        // The localization key is the type enum name plus "_Description".
                        string szKey = m_ParentAI.m_AIRecord.m_ObjectTypeEnum.ToString() + "_Description";
                        label.text = Localization.instance.Get(szKey);
                    }

                    return;
                }
            }
            NGUITools.SetActive(m_LabelDescription, false);
        }
    }

    /// <summary>
    /// Fills a cost display from the enchant cost table. If the lookup fails, the object is left in
    /// whatever state it had before.
    /// </summary>
    void SetEnchantCostUI(GameObject costuiObj, ObjectTypeEnum objtype, int ilevel)
    {
        if (costuiObj != null)
        {
            RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
            int iPrice = 0;
            int iBufPrice = 0;
            if (MyUIManager.instance.GetEnchantCost(objtype, ilevel,
                out rsctype, out iPrice, out iBufPrice))
            {
                NGUITools.SetActive(costuiObj, true);
                ResourceCostUI costUI = costuiObj.GetComponent<ResourceCostUI>();
                if (costUI)
                {
                    // Same display scheme as the upgrade cost: buffed sum against the base price,
                    // with the enchant buff text.
                    int newprice = iPrice + iBufPrice;

                    bool bAddSignForPercent = true;
                    bool bIsValue = false;
                    string szcost = MyUIManager.instance.GetBuffTypeValueString(BuffSkillTypeEnum.BUILDING_ENCHANT_REDUCE,
                                bAddSignForPercent, bIsValue);

					 costUI.SetChangedCost(rsctype, newprice, iPrice, szcost);
                }

            }
        }
    }
    /// <summary>
    /// Computes the buttons, the cost display and the disable reason for the current material. The
    /// enable button needs every check to pass, including cost.
    /// </summary>
    void UpdateEnchantArea()
    {
        if (IsCanEnchant(true, true, true, false, true))
        {            
            NGUITools.SetActive(m_EnableEnchantButton, true);
            NGUITools.SetActive(m_DisableEnchantButton, false);
            
            SetEnchantCostUI(m_CostEnchantGO, m_CandidateItem.m_ObjectType, m_ParentAI.Level);
        }
        else
        {
            // Cost is still shown when only the cost check fails, so the player sees the price
            // they cannot pay; if another check fails, the cost is hidden.
            if (IsCanEnchant(true, true, false, false, true))
            {
                SetEnchantCostUI(m_CostEnchantGO, m_CandidateItem.m_ObjectType, m_ParentAI.Level);
            }
            else
            {
                if (m_CostEnchantGO != null)
                {
                    NGUITools.SetActive(m_CostEnchantGO, false);
                }
            }
            
            NGUITools.SetActive(m_EnableEnchantButton, false);
            NGUITools.SetActive(m_DisableEnchantButton, true);
        }

        // Disable reasons in priority order: no material means no reason, then a level mismatch,
        // then the lack of an idle worker hut for buildings that need one.
        if (m_CandidateItem == null)
        {
            ShowDisableGuide(false, string.Empty);
        }
        else if (!IsCanEnchant(false, false, false, false, true))
        {
            string szResoan = Localization.instance.Get("ERR_Enchant_RequreLevel");
            ShowDisableGuide(true, szResoan);
        }
        else
        {
            bool bNoIdleHut = false;

            if (m_ParentAI.m_AIRecord.m_NeedWorkerHouse)
            {
                AIHut idleHut = AIHut.GetComprehensiveIdleHut();
                if (idleHut == null)
                {
                    bNoIdleHut = true;
                }
            }

            if (bNoIdleHut)
            {
                string szResoan = Localization.instance.Get("ERR_WorkerIsBusy");
                ShowDisableGuide(true, szResoan);
            }
            else
            {
                ShowDisableGuide(false, string.Empty);
            }
        }
    }

    /// <summary>
    /// The enabled button shows iff at least one item is selected; each button object is optional.
    /// </summary>
    void UpdateReduceTimeBtnState()
    {
        bool bEnable=true;
        if (m_SelectedCandidateItemss.Count < 1)
        {
            bEnable = false;                        
        }

        if (m_EnableReduceTimeButton != null)
        {
            NGUITools.SetActive(m_EnableReduceTimeButton, bEnable);
        }

        if (m_DisableReduceTimeButton != null)
        {
            NGUITools.SetActive(m_DisableReduceTimeButton, !bEnable);
        }
    }
    /// <summary>
    /// Refreshes the button, the summed price, the progress preview and the reduction label from
    /// m_SelectedCandidateItemss.
    /// </summary>
    void UpdateReduceTimeUI()
    {
        UpdateReduceTimeBtnState();

        if (m_ReduceTimeCostUIGO != null)
        {
            ResourceCostUI costUI = m_ReduceTimeCostUIGO.GetComponent<ResourceCostUI>();
            RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
            int iPrice = 0;
            // Fills rsctype and the total price; the return value is the same total.
            int iret=GetReduceTimeCost(out rsctype, out iPrice);

            costUI.SetCost(rsctype, iPrice);
        }

        // Stays zero unless the slider path below runs with a non-empty selection, so the label is
        // hidden in every other case.
        int iReduceTime = 0;

        if (m_ReduceTimeSlider != null)
        {
            if (m_mode == BuildingEnchantWindowMode.UPGRADING)
            {
                if (m_ParentAI != null)
                {
                    NGUITools.SetActive(m_ReduceTimeSlider, true);

                    GradualSlider sldier = m_ReduceTimeSlider.GetComponent<GradualSlider>();
                    if (sldier)
                    {
                        int iBuffTime = 0;
                        int iNeedTime = MyUIManager.instance.GetUpgradeTime(m_ParentAI.m_AIRecord.m_ObjectTypeEnum, m_ParentAI.Level, out iBuffTime);

                        if (iNeedTime > 0)
                        {
                            float fNeedTime = (float)iNeedTime;
                            float fRemainedTime = (float)m_ParentAI.GetRealRemainedTime();
                            
                            // Elapsed fraction of the whole upgrade; with 600 needed and 240
                            // remaining it is (600-240)/600 = 0.6.
                            float fPercent = (fNeedTime -fRemainedTime) / fNeedTime;

                            if (m_SelectedCandidateItemss.Count == 0)
                            {
                                // With no selection, the slider only shows the current progress.
                                sldier.SetStartValue(fPercent);
                            }
                            else
                            {
                                iReduceTime = GetReduceTime();
                                if (iReduceTime == 0)
                                {
                                    NGUITools.SetActive(m_ReduceTimeSlider, false);
                                }
                                else
                                {                                    
                                    // Preview adds the reduction to the elapsed time; with 180
                                    // reduction the value is (360+180)/600 = 0.9. A reduction
                                    // larger than the remaining time, such as 300, gives 1.1 and
                                    // is clamped to 1.0.
                                    float fNewCalcTime = fNeedTime -fRemainedTime +iReduceTime;                                    
                                    float fNewPercent =fNewCalcTime /fNeedTime;

                                    if (fNewPercent > 1.0f)
                                        fNewPercent = 1.0f;

                                    sldier.SetDstValue(fNewPercent);
                                }

                            }
                        }

                    }
                    else
                    {
                        NGUITools.SetActive(m_ReduceTimeSlider, false);
                    }
                }
                else
                {
                    NGUITools.SetActive(m_ReduceTimeSlider, false);
                }
            }
            else
            {
                NGUITools.SetActive(m_ReduceTimeSlider, false);
            }
        }


        if (m_LabelReduceTimeGO != null)
        {
            if (iReduceTime == 0)
            {
                NGUITools.SetActive(m_LabelReduceTimeGO, false);
            }
            else
            {
                NGUITools.SetActive(m_LabelReduceTimeGO, true);

                UILabel label = m_LabelReduceTimeGO.GetComponent<UILabel>();
                if (label)
                {
                    label.text = MyUIManager.GetTimeString(iReduceTime);
                }
            }
        }
    }

    /// <summary>
    /// Adds each selected item's reduction, looked up by item type and level; entries without data
    /// are skipped, so an empty selection gives 0.
    /// </summary>
    int GetReduceTime()
    {
        int iTotalReduceTime = 0;

        for (int i = 0; i < m_SelectedCandidateItemss.Count; i++)
        {
            if (m_SelectedCandidateItemss[i].m_DataItem == null)
                continue;
            
            iTotalReduceTime+= MyUIManager.instance.GetReduceTime(m_SelectedCandidateItemss[i].m_DataItem.m_ObjectType, m_SelectedCandidateItemss[i].m_DataItem.m_Level);            
        }

        return iTotalReduceTime;
    }

    /// <summary>
    /// Sums the reduce-time price of every selected item. rsctype ends as the type of the last item
    /// priced and stays RSC_NONE if none was.
    /// </summary>
    int GetReduceTimeCost(out RscTypeEnum rsctype, out int iPrice)
    {
        rsctype = RscTypeEnum.RSC_NONE;
        iPrice=0;

        for (int i = 0; i < m_SelectedCandidateItemss.Count; i++)
        {
            if (m_SelectedCandidateItemss[i].m_DataItem == null)
                continue;

            int iEachPrice = 0;
            MyUIManager.instance.GetReduceTimePrice(m_SelectedCandidateItemss[i].m_DataItem.m_ObjectType, 
                m_SelectedCandidateItemss[i].m_DataItem.m_Level, out rsctype, out iEachPrice);

            iPrice+=iEachPrice;
        }

        return iPrice;
    }

    /// <summary>
    /// Fills the "before" icon from the target's type and level and stores them on the icon; it
    /// needs a non-null target and an icon component.
    /// </summary>
    void UpdateTargetItemIcon()
    {
        NGUITools.SetActive(m_BeforeItemIcon, true);
        GachaItemIcon icon = m_BeforeItemIcon.GetComponent<GachaItemIcon>();
        icon.SetItem(m_ParentAI.m_AIRecord.m_ObjectTypeEnum, m_ParentAI.Level);

        icon.m_DataType = m_ParentAI.m_AIRecord.m_ObjectTypeEnum; 
        icon.m_DataLevel = m_ParentAI.Level; 
    }
    
    /// <summary>
    /// Hides both result objects first and then shows exactly one, so a mode switch never leaves
    /// the wrong icon visible.
    /// </summary>
    void UpdateAfterItemIcon()
    {
        NGUITools.SetActive(m_AfterItemIcon, false);
        NGUITools.SetActive(m_AfterEmptyIcon, false);

        ObjectTypeEnum objType = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;
        int iLevel = m_ParentAI.Level;


        if (m_mode == BuildingEnchantWindowMode.UPGRADE ||
            m_mode == BuildingEnchantWindowMode.UPGRADING)
        {
            if (m_AfterItemIcon != null)
            {
                NGUITools.SetActive(m_AfterItemIcon, true);
                GachaItemIcon icon = m_AfterItemIcon.GetComponent<GachaItemIcon>();
                if (icon)
                {
                    // Both upgrade modes show the same type one level higher.
                    icon.SetItem(objType, iLevel+1);
                    icon.m_DataType = objType;
                    icon.m_DataLevel = iLevel + 1;
                }
            }
        }
        else if (m_mode == BuildingEnchantWindowMode.ENCHANT)
        {
            if (m_CandidateItem != null)
            {
                NGUITools.SetActive(m_AfterEmptyIcon, false);
                NGUITools.SetActive(m_AfterItemIcon, true);
                GachaItemIcon icon = m_AfterItemIcon.GetComponent<GachaItemIcon>();
                if (icon)
                {
                    int iLevel2 = 1;
                    if (m_ParentAI != null)
                    {
                        iLevel2 = m_ParentAI.Level;
                    }

                    // The enchant result comes from the enchant table row for the material type at
                    // the building level; with a row, the row's object type is shown at the
                    // building's level.
                    BuildingEnchantXml enchantXml = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetData(m_CandidateItem.m_ObjectType, iLevel2);
                    if (enchantXml != null)
                    {
                        icon.SetItem(enchantXml.m_ObjectType, iLevel2);
                    }
                    else
                    {
                        // Without a table row, the material's own type and level are shown
                        // instead.
                        icon.SetItem(m_CandidateItem.m_ObjectType, m_CandidateItem.m_Level);
                    }
                }
            }
            else
            {
                NGUITools.SetActive(m_AfterEmptyIcon, true);
            }
        }
    }

    /// <summary>
    /// Does nothing without the mark object; the reason text is written only when the mark is
    /// shown, so hiding it keeps the old text.
    /// </summary>
    void ShowDisableGuide(bool bShowDisableGuide, string szMsg)
    {
        if (m_DisableMarkGO != null)
        {
            NGUITools.SetActive(m_DisableMarkGO, bShowDisableGuide);

            if (bShowDisableGuide)
            {
                if (m_LabelDisableResaon != null)
                {
                    UILabel reasonLabel = m_LabelDisableResaon.GetComponent<UILabel>();
                    reasonLabel.text = szMsg;
                }

            }
        }
    }

    /// <summary>
    /// Picks the disable reason and the state of the upgrade buttons. A busy worker outranks the
    /// castle-level reason.
    /// </summary>
    void UpdateUpgradeBtnState()
    {
        bool bShowDisableGuide = false;

        // The castle-level reason applies when the check with only the first flag passes but the
        // check with only the third flag fails.
        if (MyUIManager.instance.CheckCanUpgrade(m_ParentAI.m_AIRecord.m_ObjectTypeEnum, m_ParentAI.Level,
                true, false, false, false, false)
            && !MyUIManager.instance.CheckCanUpgrade(m_ParentAI.m_AIRecord.m_ObjectTypeEnum, m_ParentAI.Level,
                false, false, true, false, false)
            )
        {
            bShowDisableGuide = true;
        }

        bool bNoIdleHut = false;

        if (m_ParentAI.m_AIRecord.m_NeedWorkerHouse)
        {
            AIHut idleHut = AIHut.GetComprehensiveIdleHut();
            if (idleHut == null)
            {
                bNoIdleHut = true;
            }
        }

        if (bNoIdleHut)
        {
            string szResoan = Localization.instance.Get("ERR_WorkerIsBusy");
            ShowDisableGuide(true, szResoan);
        }
        else if (bShowDisableGuide)
        {
            string szResoan = Localization.instance.Get("ERR_UPGRADE_NEEDS_CastleLevel1");
            
            int iReqCaslteLevel = 0;
            // The required castle level is read from the next level's data and is 0 when that data
            // is missing.
            ObjectLevelXml nextObjLevel = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_ParentAI.m_AIRecord.m_ObjectTypeEnum, m_ParentAI.Level+1);
            if (nextObjLevel != null)
            {
                iReqCaslteLevel = nextObjLevel.m_CastleLevelRequired;
            }

            ShowDisableGuide(true, string.Format(szResoan, iReqCaslteLevel.ToString()));
        }
        else
        {
            ShowDisableGuide(false, string.Empty);
        }

        // The button state depends only on the third-flag check, independent of the worker test
        // above.
        bool bEnable = MyUIManager.instance.CheckCanUpgrade(m_ParentAI.m_AIRecord.m_ObjectTypeEnum, m_ParentAI.Level, 
            false, false, true, false, false);

        if (m_EnableUpgradeButton != null)
        {            
            NGUITools.SetActive(m_EnableUpgradeButton, bEnable);
        }

        if (m_DisableUpgradeButton != null)
        {            
            NGUITools.SetActive(m_DisableUpgradeButton, !bEnable);
        }
    }

    /// <summary>
    /// Elapsed fraction of the current upgrade, from 0 to 1; it is 0 without a target or when the
    /// total time is not positive.
    /// </summary>
    float GetCurRemainedRate()
    {
        if (m_ParentAI == null)
            return 0.0f;

        ObjectTypeEnum objType = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;
        int iLevel = m_ParentAI.Level;

        float fPercent = 0.0f;
        int iBuffTime = 0;
        int iTotalNeedTime = MyUIManager.instance.GetUpgradeTime(objType, iLevel, out iBuffTime);

        if (iTotalNeedTime > 0)
        {
            fPercent = (float)(iTotalNeedTime - m_ParentAI.GetRealRemainedTime()) / (float)iTotalNeedTime;
        }

        return fPercent;
    }
    /// <summary>
    /// Runs every frame in UPGRADING mode and after reductions. It refreshes the countdown and
    /// progress bar, then leaves the window once the level has passed m_UpgradeStartLevel.
    /// </summary>
    void UpdateUpgradingUI()
    {
        if (m_LabelRemainedTime != null)
        {
            UILabel timelabel = m_LabelRemainedTime.GetComponent<UILabel>();
            timelabel.text = MyUIManager.GetTimeString(m_ParentAI.GetRealRemainedTime());
        }

        ObjectTypeEnum objType = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;
        int iLevel = m_ParentAI.Level;

        if (m_SliderRemainedTime != null)
        {
            int iBuffTime = 0;
            int iTotalNeedTime = MyUIManager.instance.GetUpgradeTime(objType, iLevel, out iBuffTime);

            if (iTotalNeedTime > 0)
            {
                UISlider slider = m_SliderRemainedTime.GetComponent<UISlider>();
                if (slider)
                {
                    // For example, 900 total with 300 remaining gives 600/900, about 0.67.
                    float fPercent = (float)(iTotalNeedTime - m_ParentAI.GetRealRemainedTime()) / (float)iTotalNeedTime;
                    slider.sliderValue = fPercent;
                }
            }
        }

        if (m_UpgradeStartLevel < m_ParentAI.Level)
        {
            OnLevelUp();
        }
        else
        {
            if (m_ReduceTimeSlider != null)
            {
                int iCurRedcuableReduceTime = GetReduceTime();
                // With nothing selected, the preview slider is hidden.
                if (iCurRedcuableReduceTime == 0)
                {
                    NGUITools.SetActive(m_ReduceTimeSlider, false);
                }
            }
        }
    }

    /// <summary>
    /// A finished upgrade returns to the previous window instead of staying on a stale in-progress
    /// view.
    /// </summary>
    void OnLevelUp()
    {
        MoveToPrevWindow(null);
    }

    /// <summary>
    /// Destroys every candidate icon; the selection is cleared too because its entries point at
    /// those destroyed icons.
    /// </summary>
    void ClearCandidateItems()
    {
        for (int i = 0; i < m_CandidateItems.Count; i++)
        {
            MyUIManager.instance.DestroyUIObject(m_CandidateItems[i].gameObject);
        }

        m_CandidateItems.Clear();
        m_SelectedCandidateItemss.Clear();
    }


    /// <summary>
    /// Clones the template, copies its local position and scale, and names the clone with a
    /// three-digit index, so the eighth item becomes "BuildingUpgradeDragItem_007". Only clones
    /// with a GachaItemIcon are registered in m_CandidateItems, but the clone is returned either
    /// way.
    /// </summary>
    protected GameObject CreateCandidateDragItem(GameObject template, GachaItem item)
    {
        GameObject newObj =  MyUIManager.instance.NewUIObject(template);

        newObj.transform.localPosition = template.transform.localPosition;
        newObj.transform.localScale = template.transform.localScale;

        string id = string.Format("{0:000}", m_CandidateItems.Count);
        newObj.name = "BuildingUpgradeDragItem_" + id;

        GachaItemIcon icon = newObj.GetComponent<GachaItemIcon>();

        if (icon)
        {
            icon.SetItem(item.m_ObjectType, item.m_Level);
            icon.m_DataItem = item;
            icon.SetEventMsg(this.gameObject, "OnSelectCandidate");
            icon.SetSelected(false);

            // In UPGRADING mode every icon shows its time reduction; enchant-type items also show
            // level and stack.
            if (m_mode == BuildingEnchantWindowMode.UPGRADING)
            {
                int iReduceTime = MyUIManager.instance.GetReduceTime(item.m_ObjectType, item.m_Level);

                icon.ShowReduceTime(true, iReduceTime);

                if (ItemManager.IsBuildingEnchantType(item.m_ObjectType))
                {
                    icon.ShowReqLevel(true, item.m_Level);
                    icon.ShowStackLabel(true, item.m_Stack);
                }
                else
                {
                    icon.ShowReqLevel(false, 0);
                    icon.ShowStackLabel(false, 0);
                }
            }
            else if (m_mode == BuildingEnchantWindowMode.ENCHANT)
            {
                // In ENCHANT mode, enchant-type items show only their stack; the labels of other
                // types are left unchanged.
                if (ItemManager.IsBuildingEnchantType(item.m_ObjectType))
                {
                    icon.ShowReqLevel(false, 0);
                    icon.ShowStackLabel(true, item.m_Stack);
                }
            }
            else
            {
                icon.ShowReqLevel(false, 0);
                icon.ShowStackLabel(false, 0);
            }

            m_CandidateItems.Add(icon);
        }

        return newObj;
    }



    /// <summary>
    /// A material qualifies when an enchant table row exists for its type at the building's level,
    /// the row does not produce the building's own type, and the material's target class equals the
    /// building's class.
    /// </summary>
    bool IsCanBeEnchantMaterial(GachaItem item)
    {
        ObjectClassTypeEnum classType = m_ParentAI.m_AIRecord.m_ObjectClassType;
        ObjectTypeEnum objType = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;

        BuildingEnchantXml xml = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetData(item.m_ObjectType, m_ParentAI.Level);
        if (xml == null)
            return false;

        if (xml.m_ObjectType == objType) // candidate need reqset
        {
            return false;
        }

        ObjectClassTypeEnum targetClass = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetTargetClass(item.m_ObjectType);

        if (targetClass == classType)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Maps a class to its base object type; a class that maps to NONE adds no icon.
    /// </summary>
    void AddUnlockItem(ObjectClassTypeEnum objclass, int inum)
    {
        ObjectTypeEnum objtype=MyUIManager.instance.GetBaseObjectType(objclass);

        if (objtype == ObjectTypeEnum.NONE)
            return;

        AddUnlockObjType(objtype, inum);
    }

    /// <summary>
    /// Adds one unlock icon: the type is always drawn at level 1, the stack label shows inum, and
    /// the level label shows iLevel when asked. Clones are named "CastleUnlockItem_" plus a
    /// three-digit index.
    /// </summary>
    void AddUnlockObjType(ObjectTypeEnum objtype, int inum, 
        bool bShowStack=true, bool bShowLevel=false, int iLevel=0)
    {
        ObjectTypeEnum type = objtype;

        GameObject template = m_UnlockItemTemplate;

        GameObject newObj = MyUIManager.instance.NewUIObject(template);

        newObj.transform.localPosition = template.transform.localPosition;
        newObj.transform.localScale = template.transform.localScale;

        string id = string.Format("{0:000}", m_CastleUnlockItems.Count);
        newObj.name = "CastleUnlockItem_" + id;

        ItemIcon icon = newObj.GetComponent<ItemIcon>();

        if (icon)
        {
            icon.SetItemIcon(type,1);
            // Unlock icons use the same click message as candidates.
            icon.SetEventMsg(this.gameObject, "OnSelectCandidate");
            icon.SetSelected(false);

            icon.ShowStackLabel(bShowStack, inum);
            icon.ShowLevel(bShowLevel, iLevel);

            m_CastleUnlockItems.Add(icon);
        }
    }

    /// <summary>
    /// Lists what the next castle level adds, in two passes: one by building class and one by
    /// specific object type. Each entry compares the count allowed at the next level with the count
    /// at the current level and adds an icon only for a positive difference.
    /// </summary>
    void AddUnlockItemsForCastleUp(int icurlevel, int inextlevel)
    {
        ClearUnlockItems();

        if (m_ParentAI == null)
            return;

        BuildNumberXmlDb buildingReqXmlDb=MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb;

        Dictionary<ObjectClassTypeEnum, int> curLevelDic= buildingReqXmlDb.GetData(inextlevel);
        
        NGUITools.SetActive(m_UnlockItemTemplate, true);

        UIScrollView scrollView = m_UnlockItemsScrollView.GetComponent<UIScrollView>();

        if (curLevelDic != null)
        {
            Dictionary<ObjectClassTypeEnum, int>.Enumerator e = curLevelDic.GetEnumerator();
            while (e.MoveNext())
            {
                KeyValuePair<ObjectClassTypeEnum, int> step = e.Current;

                int iCurBuildingSize = buildingReqXmlDb.GetBuildingSize(step.Key, icurlevel);
                int iNextReqBuildingSize = step.Value;

                // For example, 2 allowed now and 3 at the next level gives an icon with count 1;
                // equal or lower counts add nothing.
                int inum=iNextReqBuildingSize-iCurBuildingSize;

                if (inum > 0)
                {
                    AddUnlockItem(step.Key, inum);
                }
            }
        }

        Dictionary<ObjectTypeEnum, int> curObjTypeDic = buildingReqXmlDb.GetObjTypeData(inextlevel);

        if (curObjTypeDic != null)
        {
            Dictionary<ObjectTypeEnum, int>.Enumerator e = curObjTypeDic.GetEnumerator();
            while (e.MoveNext())
            {
                KeyValuePair<ObjectTypeEnum, int> step = e.Current;

                int iCurBuildingSize = buildingReqXmlDb.GetObjTypeEnableSize(step.Key, icurlevel);
                int iNextReqBuildingSize = step.Value;

                int inum = iNextReqBuildingSize - iCurBuildingSize;

                if (inum > 0)
                {
                    AddUnlockObjType(step.Key, inum);
                }
            }
        }       

        // The grid is found inside the template, so it must be looked up before the template is
        // hidden. It is then repositioned, the scroll is reset, and the shared coroutine adjusts
        // both again.
        UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_UnlockItemTemplate);
        NGUITools.SetActive(m_UnlockItemTemplate, false);

        if (grid != null)
        {
            grid.Reposition();
        }

        if (scrollView)
        {
            scrollView.ResetPosition();
        }
        Coroutine crt = StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollView));
    }

    /// <summary>
    /// Camp upgrades list the units the next level can produce that are not yet enabled at the
    /// current level, one icon each with no stack label. If there is no unit data, the method
    /// returns before the template is activated.
    /// </summary>
    void AddUnlockUnitForCamp()
    {
        ClearUnlockItems();

        if (m_ParentAI == null)
            return;

        ObjectTypeEnum objType = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;

        List<ProduceUnitXml> unitXmlList = MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.GetData(objType, m_ParentAI.Level + 1);
        if (unitXmlList == null)
            return;

        NGUITools.SetActive(m_UnlockItemTemplate, true);

        UIScrollView scrollView = m_UnlockItemsScrollView.GetComponent<UIScrollView>();


        for (int i = 0; i < unitXmlList.Count; i++)
        {
            if(MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.IsEnableUnit(unitXmlList[i].m_UnitName, objType, m_ParentAI.Level)==false)
            {
                AddUnlockObjType(unitXmlList[i].m_UnitName, 1, false);
            }
             
        }

        UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_UnlockItemTemplate);
        NGUITools.SetActive(m_UnlockItemTemplate, false);

        if (grid != null)
        {
            grid.Reposition();
        }

        if (scrollView)
        {
            scrollView.ResetPosition();
        }
        Coroutine crt = StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollView));
    }

    /// <summary>
    /// Scans levels 1 up to m_MaxLevel-2 and returns the first next level whose castle requirement
    /// equals the given level. With max level 10, it checks levels 2 through 9. It returns 0 if the
    /// record is missing, if any level data is missing in the range, or if nothing matches.
    /// </summary>
    int GetUnlockLevel(ObjectTypeEnum objtype, int iNextAcademyLevel)
    {
        AIRecordXml airecord=MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
        if (airecord == null)
            return 0;

        for (int i = 1; i < airecord.m_MaxLevel-1; i++)
        {
            ObjectLevelXml curlevelxml=MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, i);
            ObjectLevelXml nextlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, i+1);

            if (curlevelxml == null || nextlevelxml == null)
                return 0;

            if(nextlevelxml.m_CastleLevelRequired==iNextAcademyLevel)
            {
                return i+1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Academy upgrades list upgradeable items equipped on the player's current target AI, which
    /// uses id 0 when there is no target. An item is listed if it is below its upgradeable maximum
    /// and some item level requires exactly the academy's next level.
    /// </summary>
    void AddUnlockUnitUpgradeItems()
    {
        ClearUnlockItems();

        if (m_ParentAI == null)
            return;

        NGUITools.SetActive(m_UnlockItemTemplate, true);

        UIScrollView scrollView = m_UnlockItemsScrollView.GetComponent<UIScrollView>();

        AIObject targetai = MyGameManager.instance.m_ActivePlayer.GetPlayerTargetAI();

        ulong uniqueid=0;

        if (targetai != null)
        {
            uniqueid = targetai.m_IO.m_UniqueId;
        }

        List<UsingGachaItem> usingGachaItems = MyGameManager.instance.m_ActivePlayer.m_ItemManager.GetEquipedObject(uniqueid);
        List<UsingGachaItem> unitXmlList = null;
        if (usingGachaItems != null)
            unitXmlList = UIUtil.GetUpgradeableItemList(usingGachaItems);

        if (unitXmlList != null)
        {
            int curLevel = m_ParentAI.Level;
            int nextLevel = m_ParentAI.Level + 1;

            for (int i = 0; i < unitXmlList.Count; i++)
            {
                if (unitXmlList[i].UpgeadableMaxLevel() > unitXmlList[i].m_Level)
                {                    
                    int level=GetUnlockLevel(unitXmlList[i].m_ObjectType, nextLevel);
                    if (level > 0)
                    {
                        // The stack label is hidden, so only the level found by GetUnlockLevel is
                        // displayed on the icon.
                        AddUnlockObjType(unitXmlList[i].m_ObjectType, unitXmlList[i].m_Level + 1, false, true, level);
                    }
                }
            }
        }       


        UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_UnlockItemTemplate);
        NGUITools.SetActive(m_UnlockItemTemplate, false);

        if (grid != null)
        {
            grid.Reposition();
        }

        if (scrollView)
        {
            scrollView.ResetPosition();
        }
        Coroutine crt = StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollView));
    }

    /// <summary>
    /// Guild houses list the items equipped on the building itself, in every mode and with no
    /// filtering; the empty mark also stays hidden in REQ_CUR_SHOW mode.
    /// </summary>
    void UpdateGuildUnitsDragPanel()
    {
        ClearCandidateItems();
        
        m_SelectedCandidateItemss.Clear();
        NGUITools.SetActive(m_CandidateItemDragPanelItem, true);

        UIScrollView scrollView = m_CandidateItemDragPanel.GetComponent<UIScrollView>();

        ItemManager itemMgr = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
        List<UsingGachaItem> usingGachaItems = itemMgr.GetEquipedObject(m_ParentAI.m_IO.m_UniqueId);

        if (usingGachaItems != null)
        {
            for (int i = 0; i < usingGachaItems.Count; i++)
            {
                GameObject obj = CreateCandidateDragItem(m_CandidateItemDragPanelItem, usingGachaItems[i]);
            }
        }

        if (m_EmptyCandidateMark != null)
        {
            if (m_mode != BuildingEnchantWindowMode.UPGRADE
                && m_mode != BuildingEnchantWindowMode.REQ_CUR_SHOW)
            {
                if (m_CandidateItems.Count < 1)
                {
                    NGUITools.SetActive(m_EmptyCandidateMark, true);
                }
                else
                {
                    NGUITools.SetActive(m_EmptyCandidateMark, false);
                }
            }
            else
            {
                NGUITools.SetActive(m_EmptyCandidateMark, false);
                UpdateDescripsion();
            }
        }

        UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_CandidateItemDragPanelItem);
        NGUITools.SetActive(m_CandidateItemDragPanelItem, false);


        if (grid != null)
        {
            grid.Reposition();
        }

        if (scrollView)
        {
            scrollView.ResetPosition();
        }
        Coroutine crt = StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollView));
        // The unlock area is refreshed after the candidate rebuild because the description
        // visibility depends on both.
        UpdateUnlockItemObjs();
    }

    /// <summary>
    /// Rebuilds the candidates from the player's items by mode: none in UPGRADE, enchant materials
    /// in ENCHANT, and construction-time reducers in UPGRADING. Guild houses use their own list
    /// instead.
    /// </summary>
    void UpdateCandidateDragPanel()
    {
        if (m_ParentAI.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.GUILDHOUSE)
        {
            UpdateGuildUnitsDragPanel();
            return;
        }

        ClearCandidateItems();

        m_SelectedCandidateItemss.Clear();
        NGUITools.SetActive(m_CandidateItemDragPanelItem, true);

        UIScrollView scrollView = m_CandidateItemDragPanel.GetComponent<UIScrollView>();

        ItemManager itemMgr = MyGameManager.instance.m_ActivePlayer.m_ItemManager;

        if (m_mode != BuildingEnchantWindowMode.UPGRADE)
        {
            for (int i = 0; i < itemMgr.m_GachaItems.Count; i++)
            {
                GachaItem item = itemMgr.m_GachaItems[i];

                bool bEnable = true;

                if (m_mode == BuildingEnchantWindowMode.ENCHANT)
                {
                    if (!IsCanBeEnchantMaterial(item))
                        continue;

                    // Materials above the building level stay listed but are drawn as disabled;
                    // IsCanEnchant rejects them if they are picked.
                    if (item.m_Level > m_ParentAI.Level)
                    {
                        bEnable = false;                        
                    }
                }
                else if (m_mode == BuildingEnchantWindowMode.UPGRADING)
                {
                    if(UIUtil.IsReduceConstructionTimeItem(item.m_ObjectType)==false)
                        continue;
                }

                GameObject obj = CreateCandidateDragItem(m_CandidateItemDragPanelItem, item);
                GachaItemIcon icon = obj.GetComponent<GachaItemIcon>();
                if (icon)
                {
                    icon.SetEnableItemIcon(bEnable);
                }


            }
        }

        if (m_EmptyCandidateMark != null)
        {
            if (m_mode != BuildingEnchantWindowMode.UPGRADE)
            {
                if (m_CandidateItems.Count < 1)
                {
                    NGUITools.SetActive(m_EmptyCandidateMark, true);
                }
                else
                {
                    NGUITools.SetActive(m_EmptyCandidateMark, false);
                }
            }
            else
            {
                NGUITools.SetActive(m_EmptyCandidateMark, false);
                UpdateDescripsion();
            }
        }

        UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_CandidateItemDragPanelItem);
        NGUITools.SetActive(m_CandidateItemDragPanelItem, false);


        if (grid != null)
        {
            grid.Reposition();
        }

        if (scrollView)
        {
            scrollView.ResetPosition();
        }
        Coroutine crt = StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollView));
        UpdateUnlockItemObjs();
    }

    
    /// <summary>
    /// Compares the current record and level data with a target. The target is the selected
    /// material when there is one; without a material, the upgrade modes use the next level.
    /// ENCHANT mode with no material passes null for the next values.
    /// </summary>
    void UpdateCompareUI()
    {
        AIRecordXml curAIrecord = null;
        AIRecordXml nextAIrecord = null;

        ObjectLevelXml curlevelxml = null;
        ObjectLevelXml nextlevelxml = null;

        ObjectTypeEnum curobjtype = ObjectTypeEnum.NONE;
        int icurlevel = 0;

        if (m_ParentAI != null)
        {
            curobjtype = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;
            icurlevel = m_ParentAI.Level;
            curAIrecord = m_ParentAI.m_AIRecord;
            curlevelxml = m_ParentAI.m_ObjectLevelRecord;
        }

		ObjectTypeEnum nextobjtype = ObjectTypeEnum.NONE;
        int inextlevel = 0;   

        if (m_CandidateItem != null)
        {
			nextobjtype= m_CandidateItem.m_ObjectType;
            inextlevel = m_CandidateItem.m_Level;

            nextAIrecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(nextobjtype);
            nextlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(nextobjtype, inextlevel);
        }
        else if (m_mode == BuildingEnchantWindowMode.UPGRADE || m_mode == BuildingEnchantWindowMode.UPGRADING)
        {
            curobjtype = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;
            icurlevel = m_ParentAI.Level;
            curAIrecord = m_ParentAI.m_AIRecord;
            curlevelxml = m_ParentAI.m_ObjectLevelRecord;


            nextobjtype = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;
            inextlevel = m_ParentAI.Level + 1;

            nextAIrecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(nextobjtype);
            nextlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(nextobjtype, inextlevel);
        }

        
        if (m_CompareGages != null)
        {
            InfoGages gages = m_CompareGages.GetComponent<InfoGages>();
            if (gages)
            {                
                if (m_mode == BuildingEnchantWindowMode.ENCHANT)
                {
                    // The only difference between the modes is the last flag, which is true in
                    // ENCHANT.
                    gages.SetGages(m_ParentAI, curobjtype, icurlevel, true, false, true);
                }
                else
                {
                    gages.SetGages(m_ParentAI, curobjtype, icurlevel, true, false, false);
                }
            }
        }

        if (m_CompareStatInfos != null)
        {
            if (NGUITools.GetActive(m_CompareStatInfos))
            {
                CompareStatInfo compareInfo = m_CompareStatInfos.GetComponent<CompareStatInfo>();
                if (compareInfo)
                {
                    compareInfo.UpdateCompareStatInfos(curAIrecord, curlevelxml, nextAIrecord, nextlevelxml);
                }
            }
        }

    }

    /// <summary>
    /// Keeps the candidate scroll view at its rest position; it needs m_CandidateItemDragPanel to
    /// be assigned.
    /// </summary>
    void UpdateDragPanelPos()
    {
        UIScrollView scrollView = m_CandidateItemDragPanel.GetComponent<UIScrollView>();
        if (scrollView)
        {
            scrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Each check exits quietly on failure, in order: target, building state, idle state, type,
    /// upgrade rules, castle level, worker, enchant item, resources. Only then are the amounts
    /// stored on the building and TryUpgrade called. The window closes even if TryUpgrade fails.
    /// </summary>
    IEnumerator OnUpgradeBtnClick(GameObject sender)
    {
        if (m_ParentAI == null)
        {
            yield break;
        }

        AIBuilding aibuilding = m_ParentAI as AIBuilding;
        if (aibuilding == null || aibuilding.currentState  == null)
        {
            yield break;
        }

        ObjectClassTypeEnum classType = aibuilding.m_AIRecord.m_ObjectClassType;        
        bool bReserveWorker = false;

        if (classType == ObjectClassTypeEnum.CAMP)
        {
            bReserveWorker = true;
        }

        // A camp may also upgrade while producing soldiers; every other class must be idle.
        if (!aibuilding.IsComprehensiveIdleState() && 
            !(bReserveWorker && aibuilding.currentState .Equals(AIBuilding.AIBuildingStates.BProduceSoldier)))
        {
            yield break;
        }

        ObjectTypeEnum objType = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;
        int iLevel = m_ParentAI.Level;

        if (objType == ObjectTypeEnum.NONE)
        {
            yield break;
        }

        if (!MyUIManager.instance.CheckCanUpgrade(objType, iLevel, true, false, false, false, true))
        {
            yield break;
        }

        if (!TemptationManager.CheckValidCastleLevel(objType, iLevel))
        {
            yield break;
        }

        if (aibuilding.m_AIRecord.m_NeedWorkerHouse)
        {
            // The worker check runs as a coroutine, and its result is read afterwards from the
            // static TemptationManager.m_bWorkerRet.
            yield return StartCoroutine(TemptationManager.CheckCanUseWorker());

            if (!TemptationManager.m_bWorkerRet)
                yield break;
        }

        yield return StartCoroutine(TemptationManager.CheckBuildingEnchantItem(aibuilding));

        if (!TemptationManager.m_bRet)
            yield break;

        RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
        int iPrice = 0;
        int iBuffPrice = 0;

        MyUIManager.instance.GetUpgradePrice(objType, iLevel, out rsctype, out iPrice, out iBuffPrice);

        // The price goes into exactly one of the three amounts, chosen by its resource type; the
        // other two stay 0.
        int iCash = (rsctype == RscTypeEnum.RSC_CASH) ? iPrice : 0;
        int iGold = ((int)rsctype == 0) ? iPrice : 0;
        int iLumber = (rsctype == RscTypeEnum.RSC_LUMBER) ? iPrice : 0;

        yield return StartCoroutine(TemptationManager.CheckRsc(null, iCash, iGold, iLumber));

        if (!TemptationManager.m_bRet)
            yield break;

        // The amounts are read back from TemptationManager after the check, so its final figures
        // are the ones stored on the building.
        iCash = TemptationManager.m_iCash;
        iGold = TemptationManager.m_iGold;
        iLumber = TemptationManager.m_iLumber;

        aibuilding.m_iNeedCashForProcess = iCash;

        // The net lock is checked after the dialogs, since another request may have started while
        // they were open.
        if (MyUIManager.instance.m_bNetLock)
            yield break;

        aibuilding.m_iNeedCashForProcess = iCash;
        aibuilding.m_iNeedGoldForProcess = iGold;
        aibuilding.m_iNeedWoodForProcess = iLumber;

        if (aibuilding.TryUpgrade())
        {
            // The lock is set only when the upgrade request went out.
            MyUIManager.instance.m_bNetLock = true;
        }
        CloseWindow(null);

    }

    /// <summary>
    /// Sends the selected items' ids and their summed price. It needs a target, a selection and no
    /// pending request, and the select manager must report the building as doing timed work.
    /// </summary>
    void OnReduceTimeBtnClick(GameObject sender)
    {
        if (m_ParentAI == null)
            return;

        if (m_SelectedCandidateItemss.Count < 1)
        {
            return;
        }

        if (MyUIManager.instance.m_bNetLock)
        {
            return;
        }

        AIBuilding aibuilding = m_ParentAI as AIBuilding;
        RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
        int iPrice = 0;

        if (MyUIManager.instance.m_SelectManager.IsInTimeWork(m_ParentAI))
        {
            // The baseline is reset to the current level so a level-up caused by this reduction
            // closes the window through UpdateUpgradingUI.
            m_UpgradeStartLevel = m_ParentAI.Level;
            int iReduceTime = this.GetReduceTimeCost(out rsctype, out iPrice);

            List<int> idList = new List<int>();
            for (int i = 0; i < m_SelectedCandidateItemss.Count; i++)
            {
                // Unique ids are narrowed to int for the packet.
                idList.Add((int)(m_SelectedCandidateItemss[i].m_DataItem.m_UniqueID));
            }

            MyUIManager.instance.m_bNetLock = true;

            GamePacketSend.instance.SendBuildingReduceTime(m_ParentAI, idList, iPrice, rsctype);
        }
    }

    /// <summary>
    /// Runs the enchant checks and hands off to SendEnchantPacket. During the cannon enchant
    /// tutorial it starts the enchant and sends it at once, with both cost arguments set to 0.
    /// </summary>
    IEnumerator OnEnchantBtnClick(GameObject sender)
    {
        if (m_ParentAI == null)
        {
            yield break;
        }

        AIBuilding aibuilding = m_ParentAI as AIBuilding;
        if (aibuilding == null || aibuilding.currentState == null)
        {
            yield break;
        }

        if (!aibuilding.IsComprehensiveIdleState())
        {
            yield break;
        }

        if (MyUIManager.instance.m_NewTutorialMgr)
        {
            if (MyUIManager.instance.m_NewTutorialMgr.isCannonEnchantTutorial() == true)
            {
                MyUIManager.instance.m_bNetLock = true;
                bool bprocessstart = aibuilding.StartEnchantBuilding();

                int requestId = (int)GenerateID.GenerateRequestID(m_ParentAI.m_IO.m_UniqueId, Relation.MAX, (int)m_ParentAI.m_AIRecord.m_ObjectTypeEnum);
                GamePacketSend.instance.SendBuildingEnchant(requestId, m_ParentAI.m_AIRecord.m_ObjectTypeEnum, (int)m_CandidateItem.m_UniqueID, (int)m_CandidateItem.m_ObjectType, 0, 0, MyUIManager.instance.GetAllSilos());
                MyUIManager.instance.m_SelectManager.UpdateTargetMenu(aibuilding);
                CloseWindow(null);

                yield break;
            }
        }

        if (aibuilding.m_AIRecord.m_NeedWorkerHouse)
        {
            yield return StartCoroutine(TemptationManager.CheckCanUseWorker());

            if (!TemptationManager.m_bWorkerRet)
                yield break;
        }

        ObjectTypeEnum objType = m_ParentAI.m_AIRecord.m_ObjectTypeEnum;
        int iLevel = m_ParentAI.Level;
        if (objType == ObjectTypeEnum.NONE) 
        {
            yield break;
        }

        if (MyUIManager.instance.m_bNetLock)
            yield break;

        // Shows messages for count and level failures; cost is left to the CheckRsc step in
        // SendEnchantPacket.
        if (!IsCanEnchant(true, true, false, true, true)) 
        {
            yield break;
        }

        Coroutine crt = StartCoroutine(SendEnchantPacket());
    }

    /// <summary>
    /// Does nothing if no enchant cost is found. Otherwise it confirms resources, starts the
    /// enchant on the building, and deducts cash, gold and lumber locally. Then it locks, sends the
    /// request and closes.
    /// </summary>
    IEnumerator SendEnchantPacket()
    {
        RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
        int iPrice = 0;
        int iBuffPrice = 0;

        if (MyUIManager.instance.GetEnchantCost(m_CandidateItem.m_ObjectType, m_ParentAI.Level, out rsctype, out iPrice, out iBuffPrice))
        {
            int iCash = (rsctype == RscTypeEnum.RSC_CASH) ? iPrice : 0;
            int iGold = ((int)rsctype == 0) ? iPrice : 0;
            int iLumber = (rsctype == RscTypeEnum.RSC_LUMBER) ? iPrice : 0;

            yield return StartCoroutine(TemptationManager.CheckRsc(null, iCash, iGold, iLumber));

            if (!TemptationManager.m_bRet)
                yield break;

            AIBuilding aibuilding = m_ParentAI as AIBuilding;

            // The building must accept the enchant before anything is deducted, so a refusal costs
            // nothing.
            if (!aibuilding.StartEnchantBuilding())
                yield break;

            iCash = TemptationManager.m_iCash;
            iGold = TemptationManager.m_iGold;
            iLumber = TemptationManager.m_iLumber;

            bool bret;
            bret = MyGameManager.instance.m_ActivePlayer.OnPayCash(iCash);
            bret = MyUIManager.instance.m_GameMenuManager.DecreaseRsc(iGold, iLumber, 0);

            MyUIManager.instance.m_bNetLock = true;

            int requestId= (int)GenerateID.GenerateRequestID(m_ParentAI.m_IO.m_UniqueId, Relation.MAX, (int)m_ParentAI.m_AIRecord.m_ObjectTypeEnum);

            // Cash is sent on its own, while gold and lumber are sent combined as a single amount.
            GamePacketSend.instance.SendBuildingEnchant(requestId, m_ParentAI.m_AIRecord.m_ObjectTypeEnum, (int)m_CandidateItem.m_UniqueID, (int)m_CandidateItem.m_ObjectType, iCash, iGold + iLumber, MyUIManager.instance.GetAllSilos());
            MyUIManager.instance.m_SelectManager.UpdateTargetMenu(aibuilding);

            CloseWindow(null);             
        }
        yield break;
    }
	
	private bool OpenUseCashWinForLackItem()  
    {
        return false;
         
    }

    /// <summary>
    /// Reply handler for the cash window: it acts only for the stored window id and only when the
    /// material, target, idle state, net lock and worker hut checks all pass. Then it charges
    /// m_CashForLackItem and continues through SendEnchantPacket, which runs its own resource
    /// check.
    /// </summary>
    void OnUseCashForLackItem(int id)
    {
        if (id != m_UseCashWindowIDForLackItem)
            return;

        if (m_CandidateItem == null)
            return;

        if (m_ParentAI == null)
            return;

        AIBuilding aibuilding = m_ParentAI as AIBuilding;
        if (aibuilding == null || aibuilding.currentState == null)
        {
            return;
        }

        if (!aibuilding.IsComprehensiveIdleState())
            return;

        if (MyUIManager.instance.m_bNetLock)
            return;

        if (aibuilding.m_AIRecord.m_NeedWorkerHouse)
        {
            if (!TemptationManager.CheckCanUseWorkerFromHut())
                return;
        }

        if (!aibuilding.StartEnchantBuilding())
            return;



        bool bret;
        bret = MyGameManager.instance.m_ActivePlayer.OnPayCash(m_CashForLackItem);
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo( MyGameManager.instance.m_ActivePlayer, false);
        
        Coroutine crt = StartCoroutine(SendEnchantPacket());
    }

    /// <summary>
    /// Ignored while the window is inactive. Otherwise it refreshes the countdown and rebuilds the
    /// candidate list from the current inventory, which also clears the selection. Then it updates
    /// the preview and plays the effect.
    /// </summary>
    public void OnRecvReduceTime(AIObject ai, int iLastRemainedTime)
    {
        if (!NGUITools.GetActive(this.gameObject))
        {
            return;
        }

        UpdateUpgradingUI();

        UpdateCandidateDragPanel();
        UpdateReduceTimeUI();

        PlayTimeReduceEffect();
    }

    void PlayTimeReduceEffect()
    {
        if (m_TimeReduceEffecntGO)
        {
            UIEffectEmitter emitter = m_TimeReduceEffecntGO.GetComponent<UIEffectEmitter>();
            if (emitter)
            {
                emitter.PlayEffect();
            }
        }
    }

    /// <summary>
    /// A completed upgrade closes the window if it is still open.
    /// </summary>
    public void OnRecvUpgradeEnd(AIObject ai)
    {
        if (!NGUITools.GetActive(this.gameObject))
        {
            return;
        }

        CloseWindow(null);
    }

    /// <summary>
    /// Server confirmation of an upgrade start switches the open window into UPGRADING. The panels
    /// and candidates are rebuilt for that mode, and the target menu is refreshed.
    /// </summary>
    public void OnRecvUpgrade(UsingGachaItem usingitem)
    {
        if (!NGUITools.GetActive(this.gameObject))
        {
            return;
        }

        m_mode = BuildingEnchantWindowMode.UPGRADING;

        UpdateModeUI();
        UpdateCandidateDragPanel();

        UpdateReduceTimeUI();

        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(m_ParentAI);

    }

	/// <summary>
	/// From here on, Update stops re-anchoring the scroll view and starts ticking the upgrade
	/// countdown; the position is reset one last time.
	/// </summary>
	protected override void OnOpenningEnd()
	{
		m_bOpenEnd = true;
        UpdateDragPanelPos();
        base.OnOpenningEnd();
	}
}
