/*
 * Drives the unit-upgrade tab of a popup: it shows a gacha unit's current and next-level icons and
 * stats, then either the upgrade cost and time or, while an upgrade runs, its progress and a panel
 * of items that can be spent to shorten it. Opening goes through OpenUnitUpgradeTabWindow, which
 * stores the target item and its parent AI and refreshes every area. While the item is upgrading,
 * Update refreshes the progress UI each frame. The upgrade and reduce buttons lock the network
 * flag and send requests. OnRecvUpgrade and OnRecvReduceTime refresh the window when the answers
 * arrive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;



/// <summary>
/// Tab window whose state lives in m_ParentAI, m_TargetItem and the two candidate lists, all
/// cleared again in OnDeactivate.
/// </summary>
public class UnitUpgradeWindow : TabWindowBase
{
    public GameObject m_MyCashLabel;
    public GameObject m_MyWoodLabel;
    public GameObject m_MyGoldLabel;

    public GameObject m_BeforeItemIcon;
    public GameObject m_AfterItemIcon;
    public GameObject m_CompareGages;
    public GameObject m_CompareStatInfos;
    // 단축에 사용할 아이템 후보 DragPanel에 추가.
    public GameObject m_CandidateItemDragPanel;
    /// <summary>
    /// Template row cloned once per candidate; it is shown only while cloning and hidden again once
    /// the list is built.
    /// </summary>
    public GameObject m_CandidateItemDragPanelItem;
    /// <summary>
    /// Shown when an upgrading item has no usable candidates.
    /// </summary>
    public GameObject m_EmptyCandidateMark;
    
    public GameObject m_UpgradeAreaObjs; // upgrade 버튼 포함하는 영역.
    public GameObject m_ParentOfUpgradeTime;
    public GameObject m_LabelUpgradeTime;
    public GameObject m_LabelUpgradeTimeBuff;
    public GameObject m_EnableUpgradeButton;
    public GameObject m_DisableUpgradeButton;
    public GameObject m_UpgradeCostUIGO;  // 업그레이드 비용 관련 표시.
    public GameObject m_EnoughResourceForAdviceGO; // 업그레이드에 필요한 비용 보유 여부 표시.
    
    public GameObject m_UpgradingAreaObjs; // 업그레이드중일때 활성화되는 객체들.
    public GameObject m_LabelRemainedTime;
    public GameObject m_SliderRemainedTime; // 업그레이드 진행 시간 표시.
    public GameObject m_EnableReduceTimeButton; 
    public GameObject m_DisableReduceTimeButton;
    public GameObject m_ReduceTimeSlider; // 업그레이드 예상 남은 시간은 표시.
    public GameObject m_ReduceTimeCostUIGO;  // 단축 비용 관련 표시.
    public GameObject m_LabelReduceTime;

    /// <summary>
    /// Source of the real remaining time for the progress sliders; the upgrade button requires it
    /// to be an AIBuilding.
    /// </summary>
    [NonSerialized] private AIObject m_ParentAI;
	
	[NonSerialized] public UsingGachaItem m_TargetItem;

    /// <summary>
    /// False from OnOpenWindow until OnOpenningEnd; while false, Update repositions the drag panel
    /// every frame.
    /// </summary>
    [NonSerialized] private bool m_bOpenEnd = false;

    /// <summary>
    /// Level recorded at open and again on a reduce request; UpdateUpgradingUI treats a higher
    /// current level as a finished level-up.
    /// </summary>
    [NonSerialized] private int m_UpgradeStartLevel = 0;

    /// <summary>
    /// Owns the spawned icon objects; ClearCandidateItems destroys them.
    /// </summary>
    [NonSerialized] private List<GachaItemIcon> m_CandidateItems = new List<GachaItemIcon>(); // 단축에 사용할 후보
    /// <summary>
    /// Holds entries that also sit in m_CandidateItems, capped at 5 by OnSelectCandidate.
    /// </summary>
    [NonSerialized] private List<GachaItemIcon> m_SelectedCandidateItemss = new List<GachaItemIcon>();  // 선택된 단축 후보

    /// <summary>
    /// One-shot request, consumed by the next Update, because grid layout must wait a frame after
    /// activation.
    /// </summary>
    [NonSerialized] private bool m_bNeedDragPanelRepos;
	
	void Start()
    {
    }


    /// <summary>
    /// Each frame, it either keeps the drag panel laid out during opening or, once open, refreshes
    /// progress while m_TargetItem is upgrading.
    /// </summary>
    void Update()
    {
		// 이 화면의 전반부에 해당되는 '오픈 전' 상황은
		// window script의 OpenWindow에서 다루지 않고 다루고
		// Update에서 일반적인 프로세스에 따라 다루는데
		// 그 이유는 window manager의 OpenWindow와 OpenSubWindow가 
		// 다른 스케쥴에 의해 실행되기 때문이다.
		// OpenWindow에서는 sub window보다 늦게 실행된다.
		
		// 오픈되는 순간의 로직
		if(!m_bOpenEnd)
		{
			// 현재는 특별히 오픈 전단계에서 다루는 일은 없다.
			// 대부분의 경우 OpenWindow를 통해 상황을 기본적으로 처리하고
			// 나머지는 오픈 직후인 이곳에서 보완해 주도록 한다.
			
			UpdateDragPanelPos();
		}
		else
		{
            // 업그레이드중일때는 지속적인 업데이트가 필요하다.
            // 예상 남은 시간 및 slider에 반영.
            if (m_TargetItem != null && m_TargetItem.m_ItemState == ItemState.Upgrading)
            {
                UpdateUpgradingUI();
            }
		}
		
		// UpdateDragPanelPos clears the flag, so this runs once per request and also relays the
		// repositioning to the stat-compare panel's own scroll area.
		if(m_bNeedDragPanelRepos)
		{
			UpdateDragPanelPos();
			
			if(m_CompareStatInfos != null)
			{
				// CompareStatInfo component 찾아 업데이트 시킴.
				CompareStatInfo cmpInfo = m_CompareStatInfos.GetComponent<CompareStatInfo>();
				if(cmpInfo)
				{
					cmpInfo.UpdateDragPanelPos();
				}
			}
		}
	}
	


    /// <summary>
    /// Releases the target and candidate icons when the tab hides, and drops any pending reposition
    /// so it cannot fire on an inactive panel.
    /// </summary>
    public override void OnDeactiveTabWin()
    {
        base.OnDeactiveTabWin();

        OnDeactivate();
        m_bNeedDragPanelRepos = false;
    }

    /// <summary>
    /// OnOpenWindow sets m_bOpenEnd false before the reposition request is raised, so Update starts
    /// relaying layout passes on the next frame.
    /// </summary>
    public override void OnActiveTabWin()
    {
        base.OnActiveTabWin();

        OnOpenWindow();
        // 재화 보유 갱신 관련.
        UpdateMyRsc();
        
        m_bNeedDragPanelRepos = true;
    }
	
	// unit upgrade category 로직
	/*
		유닛 업그레이드 화면.
		1. 상단 비교 영역 유닛종류와 레벨.
		2. 비교 영역에 스탯 비교 정보를 표시.
		   그래프는 현재 기준으로 활성화.
		   텍스트는 현재 -> 다음. 만약 업그레이드 하지 않는다면 next는 표시 X
		   잠금 가젯도 조건에 맞지 않으면 활성화.
		3. 드래그 영역: 단축에 사용할 재료를 정하도록 한다.
		   업그레이드 단축에 사용 가능한 가젯 필터링. 
		4. 업그레이드 버튼. 비용 표시. 
		5. 단축창 버튼. 비용 표시. (ClassifyingMode 버튼과 유사.)
		
	 */
	public void OpenUnitUpgradeTabWindow(BasePopupWindow prev, AIObject parentAI, UsingGachaItem targetItem)
    {
        // Only the base activation runs on this path, so OnOpenWindow is skipped; m_bOpenEnd is
        // set true later by OnOpenningEnd.
        base.OnActiveTabWin();
        /// 특정 진입 조건이 있다면 return.

		if(targetItem.GetMaxLevel() == targetItem.m_Level)
		{
			// 최대 레벨 도달.
			return;
		}
		
        m_ParentAI = parentAI;
        m_TargetItem = targetItem;
        
        m_UpgradeStartLevel = targetItem.m_Level;

        // The target must be stored first, since every refresh below reads m_TargetItem's state,
        // type and level.
        UpdateUpgradeStateUI();
        UpdateTargetItemUI();
        UpdateStatUI();
        UpdateCandidateDragPanel();

        OnOpenningEnd();

        // 재화 보유 갱신 관련.
        UpdateMyRsc();
        m_bNeedDragPanelRepos = true;
    }

    /// <summary>
    /// Setting m_bOpenEnd true stops the per-frame opening layout while the tab is hidden.
    /// </summary>
    private void OnDeactivate()
    {
        m_ParentAI = null;
        m_TargetItem = null;
        
        ClearCandidateItems();
        m_SelectedCandidateItemss.Clear();

        m_bOpenEnd = true;
        m_UpgradeStartLevel = 0;
    }


    private void OnOpenWindow()
    {
        m_bOpenEnd = false;

        // 재화 보유 갱신.
        UpdateMyRsc();
    }

    /// <summary>
    /// Destroys every spawned icon through the UI manager and then empties the list; selections
    /// still referencing them must be cleared as well, as callers do.
    /// </summary>
    private void ClearCandidateItems()
    {
        for (int i = 0; i < m_CandidateItems.Count; i++)
        {
            MyUIManager.instance.DestroyUIObject(m_CandidateItems[i].gameObject);
        }
        m_CandidateItems.Clear();
    }

    /// <summary>
    /// Upgrading shows the progress area and the reduce controls; any other state shows time, buff,
    /// cost and the upgrade button for the current level.
    /// </summary>
    private void UpdateUpgradeStateUI() // 업그레이드 상태에 따른 분기.
    {
        if (m_TargetItem.m_ItemState == ItemState.Upgrading)
        {
            // 업그레이드중은 Button 및 객체 enable.
            if (m_UpgradeAreaObjs != null)
            {
                NGUITools.setActive(m_UpgradeAreaObjs, false);
            }
            if (m_UpgradingAreaObjs != null)
            {
                NGUITools.setActive(m_UpgradingAreaObjs, true);
            }
            
            // 슬라이더 업데이트해야함.
            UpdateUpgradingUI();
            // 단축 시간 표시.
            UpdateReduceTimeUI();
        }
        else
        {
            if (m_UpgradeAreaObjs != null)
            {
                NGUITools.setActive(m_UpgradeAreaObjs, true);
            }
            if (m_UpgradingAreaObjs != null)
            {
                NGUITools.setActive(m_UpgradingAreaObjs, false);
            }

            // 업그레이드 시간 표시.
            int iBuffValue = 0;
            // Time is looked up by type and current level; iBuffValue reports whether a
            // time-reduction buff applies.
            int upgradeTime = MyUIManager.instance.GetUpgradeTime(m_TargetItem.m_ObjectType, 
					m_TargetItem.m_Level, out iBuffValue);
            if (m_LabelUpgradeTime != null)
            {
                UILabel timeLabel = m_LabelUpgradeTime.GetComponent<UILabel>();
                timeLabel.text = MyUIManager.GetTimeString(upgradeTime);
            }
            if (m_LabelUpgradeTimeBuff != null)
            {
                // The buff label appears only for a positive buff value, and its text comes from
                // the buff type rather than iBuffValue itself.
                if (iBuffValue > 0)
                {
                    NGUITools.setActive(m_LabelUpgradeTimeBuff, true);
                    UILabel buffLabel = m_LabelUpgradeTimeBuff.GetComponent<UILabel>();
                    if (buffLabel)
                    {
                        bool bCutMinus = true;
                        bool bAddPercent = false;
                        // 버프 값은 negative 값.
                        string buffTimeLabel = MyUIManager.instance.GetBuffTypeValueString(
                                BuffSkillTypeEnum.UNIT_UPGRADE_TIME_REDUCE, bCutMinus, bAddPercent);
                        buffLabel.text = buffTimeLabel;
                    }
                }
                else
                {
                    NGUITools.setActive(m_LabelUpgradeTimeBuff, false);
                }
            }
            if (m_ParentOfUpgradeTime != null)
            {
                // Rearranges the time label and buff label after the buff label is toggled, so
                // their spacing follows which ones are visible.
                ArrangeNguiWidget arranger = m_ParentOfUpgradeTime.GetComponent<ArrangeNguiWidget>();
                if (arranger)
                {
                    arranger.ArrangeTargetChildren();
                }
            }

            // 비용 표시.
            RscTypeEnum reqRscType = RscTypeEnum.RSC_NONE;
            int lumberCost = 0;
			int goldCost = 0;
            MyUIManager.instance.GetUpgradePrice(m_TargetItem.m_ObjectType, m_TargetItem.m_Level,
                out reqRscType, out lumberCost, out goldCost);
            
            if (m_UpgradeCostUIGO != null)
			{
                ResourceCostUI costUI = m_UpgradeCostUIGO.GetComponent<ResourceCostUI>();
				// The cost UI gets the lumber and gold parts added together, e.g. 300 lumber and 0
				// gold gives 300, plus the lumber part and a buff string.
				int iCost = lumberCost + goldCost;
				bool bCutMinus = true;
				bool bAddPercent = false;
				
				// 버프는 negative 값.
				string buffString = MyUIManager.instance.GetBuffTypeValueString(
						BuffSkillTypeEnum.UNIT_UPGRADE_REDUCE, bCutMinus, bAddPercent);
                costUI.SetChangedCost(reqRscType, iCost, lumberCost, buffString);
            }

            // 재화가 충분한지에 대한 표시.
            if (m_EnoughResourceForAdviceGO != null)
            {
                // The advice marker follows CheckRscToUse for the required type and lumberCost.
                bool bHaveEnoughRsc = MyUIManager.instance.CheckRscToUse(reqRscType, lumberCost);
                NGUITools.setActive(m_EnoughResourceForAdviceGO, bHaveEnoughRsc);
            }


            UpdateUpgradeBtnState();
        }
    }
    
    /// <summary>
    /// Puts the upgrade button in its enabled look and hides the disabled one.
    /// </summary>
    private void UpdateUpgradeBtnState()
    {
        if (m_EnableUpgradeButton != null)
        {
            NGUITools.setActive(m_EnableUpgradeButton, true);
        }
        if (m_DisableUpgradeButton != null)
        {
            NGUITools.setActive(m_DisableUpgradeButton, false);
        }
    }
    
    /// <summary>
    /// Enabled only when at least one candidate is selected; the two button objects are always
    /// toggled opposite to each other.
    /// </summary>
    private void UpdateReduceTimeBtnState()
    {
		// reduce time 버튼은, 단축 가능한 unit이 있는지 확인해야한다.
        bool bEnough = true;
        if (m_SelectedCandidateItemss.Count < 1)
        {
            bEnough = false;
        }
        if (m_EnableReduceTimeButton != null)
        {
            NGUITools.setActive(m_EnableReduceTimeButton, bEnough);
        }
        if (m_DisableReduceTimeButton != null)
        {
            NGUITools.setActive(m_DisableReduceTimeButton, !bEnough);
        }
    }
	
    private void UpdateTargetItemUI()
    {
        // 아이콘 설정.
        if (m_BeforeItemIcon != null)
        {
            GachaItemIcon beforeIcon = m_BeforeItemIcon.GetComponent<GachaItemIcon>();
            if (beforeIcon)
            {
                beforeIcon.SetItem(m_TargetItem.m_ObjectType, m_TargetItem.m_Level);
            }
        }
        if (m_AfterItemIcon != null)
        {
            GachaItemIcon afterIcon = m_AfterItemIcon.GetComponent<GachaItemIcon>();
            if (afterIcon)
            {
                // The after icon shows the same type one level up, matching the next-level stats
                // in UpdateStatUI.
                afterIcon.SetItem(m_TargetItem.m_ObjectType, m_TargetItem.m_Level+1);
            }
        }


    }

    /// <summary>
    /// Refreshes remaining time and the progress slider from the parent AI, then either reports a
    /// level-up or hides the reduce slider when the selection reduces nothing.
    /// </summary>
    private void UpdateUpgradingUI()
    {
        if (m_LabelRemainedTime != null)
        {
            UILabel timeLabel = m_LabelRemainedTime.GetComponent<UILabel>();
            timeLabel.text = MyUIManager.GetTimeString(m_ParentAI.GetRealRemainedTime());
        }

        // 시간 slider 반영.
        if (m_SliderRemainedTime != null)
        {
            int iBuffValue = 0;
            int totalTime = MyUIManager.instance.GetUpgradeTime(m_TargetItem.m_ObjectType, 
					m_TargetItem.m_Level, out iBuffValue);
            // Progress is elapsed over total, e.g. total 600 and 150 remaining gives (600 - 150) /
            // 600 = 0.75; a zero total leaves the slider untouched to avoid dividing by zero.
            if (totalTime > 0)
            {
                UISlider uiSlider = m_SliderRemainedTime.GetComponent<UISlider>();
                if (uiSlider)
                {
                    // 공사중일때는 유닛 생성중이 아니므로 영향 X
                    float fValue = ((float)totalTime - (float)m_ParentAI.GetRealRemainedTime()) / (float)totalTime;
                    uiSlider.sliderValue = fValue;
                }
            }
        }
        
        
        // A higher level than at open means the upgrade finished, which happens when a reduce
        // request completes it.
        if (m_UpgradeStartLevel < m_TargetItem.m_Level)
        {
            // 레벨업 했음.
            OnLevelUp();
        }
        else if (m_ReduceTimeSlider != null)
        {
            int iTotalReduce = GetTotalReduceTime();
            if (iTotalReduce == 0)
            {
                NGUITools.setActive(m_ReduceTimeSlider, false);
            }
        }
    }

    private void OnLevelUp()
    {
    }


    /// <summary>
    /// Sums the per-item reduce time looked up from each selected icon's source item's type and
    /// level; 0 when nothing is selected.
    /// </summary>
    private int GetTotalReduceTime()
    {
        int ret = 0;
        for (int i = 0; i < m_SelectedCandidateItemss.Count; i++)
        {
            ret += MyUIManager.instance.GetReduceTime(m_SelectedCandidateItemss[i].m_DataItem.m_ObjectType,
                                                        m_SelectedCandidateItemss[i].m_DataItem.m_Level);
        }
        return ret;
    }
    /// <summary>
    /// Adds up each selected item's price; rsctype ends as the type from the last selected item, or
    /// RSC_NONE when nothing is selected.
    /// </summary>
    private int GetReduceTimeCost(out RscTypeEnum rsctype, out int iPrice)
    {
        rsctype = RscTypeEnum.RSC_NONE;
        iPrice = 0;

        // NOTE : 현재는 cash만 셈.
        for (int i = 0; i < m_SelectedCandidateItemss.Count; i++)
        {
            int iTemp;
            MyUIManager.instance.GetReduceTimePrice(m_SelectedCandidateItemss[i].m_DataItem.m_ObjectType,
                                                        m_SelectedCandidateItemss[i].m_DataItem.m_Level,
                                                        out rsctype, out iTemp);
            iPrice += iTemp;
        }
        return iPrice;
    }
    
    /// <summary>
    /// Updates button state, the preview slider, the reduce cost and the reduce-time label from the
    /// current selection; called after every toggle and every server reply.
    /// </summary>
    private void UpdateReduceTimeUI()
    {
        UpdateReduceTimeBtnState();

        // 단축 예상 slider.
        if (m_ReduceTimeSlider != null)
        {
            {
				// The preview only makes sense while upgrading with a known parent AI; otherwise
				// the slider is hidden.
				if(m_TargetItem != null &&
						m_ParentAI != null && m_TargetItem.m_ItemState == ItemState.Upgrading)
				{
					NGUITools.setActive(m_ReduceTimeSlider, true);
					
	                GradualSlider sliderUIComp = m_ReduceTimeSlider.GetComponent<GradualSlider>();
	                if (sliderUIComp)
	                {
	                    int iBuffValue = 0;
	                    int upgradeTime = MyUIManager.instance.GetUpgradeTime(m_TargetItem.m_ObjectType,
							m_TargetItem.m_Level, out iBuffValue);
	                    if (upgradeTime > 0)
	                    {
	                        float fTotal = (float)upgradeTime;
	                        float fRemained = (float)m_ParentAI.GetRealRemainedTime();
	                        float fCurrent = (fTotal - fRemained) / fTotal;

	                        // No selection shows only current progress as the start value; with
	                        // selections the destination marks where progress would land after the
	                        // reduction.
	                        if (m_SelectedCandidateItemss.Count == 0)
	                        {
	                            sliderUIComp.SetStartValue(fCurrent);
	                        }
	                        else
	                        {
	                            int iTotalReduce = GetTotalReduceTime();
	                            if (iTotalReduce == 0)
	                            {
	                                NGUITools.setActive(m_ReduceTimeSlider, false);
	                            }
	                            else
	                            {
	                                // The destination is elapsed plus reduction over total, e.g.
	                                // total 600, remaining 400, reduction 300 gives (200 + 300) /
	                                // 600 ≈ 0.83.
	                                fRemained = fTotal - fRemained + iTotalReduce;

	                                float fDst = fRemained / fTotal;
	                                // A reduction larger than what remains would pass the end,
	                                // e.g. (200 + 500) / 600 = 1.17, so it is clamped to 1.
	                                if (fDst > 1.0f)
	                                {
	                                    fDst = 1.0f;
	                                }

	                                sliderUIComp.SetDstValue(fDst);
	                            }
	                        }

	                    }
	                }
					else
					{
						NGUITools.setActive(m_ReduceTimeSlider, false);
	                }
				}
				else
				{
					NGUITools.setActive(m_ReduceTimeSlider, false);
				}
            }

        }

        // 단축 비용.
        if (m_ReduceTimeCostUIGO != null)
        {
            ResourceCostUI costUI = m_ReduceTimeCostUIGO.GetComponent<ResourceCostUI>();
            RscTypeEnum reqRscType = RscTypeEnum.RSC_NONE;
            int iPrice = 0;
            GetReduceTimeCost(out reqRscType, out iPrice);
            costUI.SetCost(reqRscType, iPrice);

            // 비용 표시는, Enable 버튼을 눌러 보여질 panel인데
            // 그 창이 show할 때 동시에 본 창의 비용 표시도 참조하므로 
            // Enable 버튼 셋업에서 할 수 없다.
            // 따라서 slider를 세팅할때 같이 세팅해줌.
        }
		
		// 단축 시간.
		if(m_LabelReduceTime != null)
		{
			UILabel timeLabel = m_LabelReduceTime.GetComponent<UILabel>();
			if(timeLabel)
			{
	            // The label shows the summed reduce time of the current selection, 0 when nothing
	            // is selected.
	            timeLabel.text = MyUIManager.GetTimeString(GetTotalReduceTime());
			}
		}
    }
    
    /// drag panel 관련.
    /// 우선 값만 설정하고 실제 drag panel에 추가 및 닫힐 때 정리하고
    /// 오픈될 때 업데이트 하는 것은 용이할듯. => 파편향화 되지 않음.
    private void OnSelectCandidate(GachaItemIcon item) // 단축에 사용할 아이템 후보 선택.
    {
		// Selection is refused unless an upgrade is running, since the reduce panel only applies
		// then.
		if(m_TargetItem.m_ItemState != ItemState.Upgrading)
		{
			return; // 업그레이드중이 아니면 선택할 수 없다.
		}
        // drap item에 넘어온 이벤트임.
        if (item != null)
        {
            // 다수 선택 있으므로 toggle.
            item.SetSelected(!item.m_bSelected);

            if (item.m_bSelected)
            {
                // Toggling is applied first; a sixth selection is reverted so the list never
                // exceeds five.
                if (m_SelectedCandidateItemss.Count < 5) // 단축에 사용할 아이템은 5개가 최대.
                {
                    m_SelectedCandidateItemss.Add(item);
                }
                else
                {
                    // 이미 5개 선택되어서 선택 불가.
                    item.SetSelected(false);
                }
            }
            else
            {
                m_SelectedCandidateItemss.Remove(item);
            }

            // 선택 결과는 슬라이더 효과로 표시.
            UpdateReduceTimeUI();
        }
    }

    /// <summary>
    /// Clones the template and names it by the list count, e.g. count 7 gives
    /// "UnitUpgradeDragItem_007", before binding the item data.
    /// </summary>
    protected GameObject CreateCandidateDragItem(GameObject template, GachaItem item) // 드래그 아이템 생성.
    {
        GameObject newObj = MyUIManager.instance.NewUIObject(template);
        newObj.transform.localPosition = template.transform.localPosition;
        newObj.transform.localScale = template.transform.localScale;
        string strIdx = string.Format("{0:000}", m_CandidateItems.Count);
        newObj.name = "UnitUpgradeDragItem_" + strIdx;

        // 여기에 데이터 넣어주고 이벤트 연결해 준다.
        GachaItemIcon itemIcon = newObj.GetComponent<GachaItemIcon>();
        if (itemIcon)
        {
            itemIcon.SetItem(item.m_ObjectType, item.m_Level);
            itemIcon.m_DataItem = item; // 원본 데이터 참조용.
            // Clicks on the icon are routed back as the OnSelectCandidate message to this window's
            // object.
            itemIcon.SetEventMsg(this.gameObject, "OnSelectCandidate");
            itemIcon.SetSelected(false);
            
            int reduceTime = MyUIManager.instance.GetReduceTime(item.m_ObjectType, item.m_Level);
            itemIcon.ShowReduceTime(true, reduceTime);
            itemIcon.ShowReqLevel(true, item.m_Level);
            itemIcon.ShowStackLabel(true, item.m_Stack);

            
            m_CandidateItems.Add(itemIcon);
        }
        return newObj;
    }

    /// <summary>
    /// Rebuilds the candidate list from scratch, so any previous selection is dropped along with
    /// the old icons.
    /// </summary>
    private void UpdateCandidateDragPanel()
    {
        ClearCandidateItems();
        m_SelectedCandidateItemss.Clear();
        // The template is activated so the clones start active, and it is hidden again after the
        // loop.
        NGUITools.setActive(m_CandidateItemDragPanelItem, true);
        
        UIScrollView dragScrollview = m_CandidateItemDragPanel.GetComponent<UIScrollView>();

        ItemManager iMgr = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		
		if(m_TargetItem.m_ItemState == ItemState.Upgrading) // 업그레이드 중일 때만 사용.
		{
			// 필터링 조건 :
			// 단축에 사용 가능한 아이템들.
			// 다른 조건에 의해 사용이 힘든 아이템도 보인다.    
			for (int i = 0; i < iMgr.m_GachaItems.Count; i++)
			{
				GachaItem oneitem = iMgr.m_GachaItems[i];
				// Only item types accepted by CheckItemReducing are listed; other item conditions
				// are not filtered here.
				if (!UIUtil.CheckItemReducing(oneitem.m_ObjectType))
				{
					continue;
				}

				CreateCandidateDragItem(m_CandidateItemDragPanelItem, oneitem);
			}
			
			if (m_EmptyCandidateMark != null)
			{
				if (m_CandidateItems.Count < 1)
				{
					NGUITools.setActive(m_EmptyCandidateMark, true);
				}
				else
				{
					NGUITools.setActive(m_EmptyCandidateMark, false);
				}
			}
		}

        // The grid is found from the template's parents and repositioned after the template is
        // hidden, so the hidden template is left out of the layout.
        UIGrid grid = NGUITools.FindInParents<UIGrid>(m_CandidateItemDragPanelItem);
        NGUITools.setActive(m_CandidateItemDragPanelItem, false);
        if (grid != null)
        {
            grid.Reposition();
        }

        if (dragScrollview)
        {
            dragScrollview.ResetPosition();
        }

        UpdateDragPanelPos();
    }
    
    private void UpdateDragPanelPos()
    {
        // Cleared first so the request is consumed even when the panel references are missing and
        // it returns early.
        m_bNeedDragPanelRepos = false;
        
        if (m_CandidateItemDragPanel == null ||
                m_CandidateItemDragPanelItem == null)
            return;

        UIGrid grid = NGUITools.FindInParents<UIGrid>(m_CandidateItemDragPanelItem);
        UIScrollView dragScrollview = m_CandidateItemDragPanel.GetComponent<UIScrollView>();
        if (grid != null)
        {
            grid.Reposition();
            // repositionNow requests another grid pass on the grid's next update, in addition to
            // the immediate Reposition.
            grid.repositionNow = true;
        }

        if (dragScrollview)
        {
            dragScrollview.ResetPosition();
        }
    }
    
    /// 유닛 업그레이드 UI
    /// 
    private void UpdateStatUI()
    {
        AIRecordXml targetXml = null;
        AIRecordXml nextXml = null;
        ObjectLevelXml targetLevelXml = null;
        ObjectLevelXml nextLevelXml = null;

        // bNext false leaves nextLevelXml null, so the compare panel receives no next-level data.
        bool bNext = true;
        if (m_TargetItem.m_Level == m_TargetItem.GetMaxLevel())
        {
            // 업그레이드가 최대 레벨에 도달한 경우는 업그레이드 패널로 진입하지 못하도록 막고 있지만 만일의 경우를 대비.
            bNext = false; // next는 업그레이드 할 때 유효하므로.
        }

        // 표시할 아이템 확보.
        ObjectTypeEnum itemType = ObjectTypeEnum.NONE;
        int itemLevel = 0;
        if (m_TargetItem != null)
        {
            itemType = m_TargetItem.m_ObjectType;
            itemLevel = m_TargetItem.m_Level;
            targetXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(itemType);
            targetLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(itemType, itemLevel);
        }
        
        // The record is looked up by type only, so current and next share it; only the level data
        // differs between them.
        nextXml = targetXml;
        int iTempLevel = itemLevel;
        if (bNext)
        {
            iTempLevel = itemLevel + 1;
            nextLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(itemType, iTempLevel);
        }

        // 비교 슬라이더 업데이트.
        if (m_CompareGages != null)
        {
            InfoGages compareGages = m_CompareGages.GetComponent<InfoGages>();
            if (compareGages)
            {
                compareGages.SetGages(null, itemType, itemLevel,
                                        true, false); // 현재 자신과만 비교 하도록.
            }
        }

        // 비교 텍스트 업데이트.
        if (m_CompareStatInfos != null)
        {
            // CompareStatInfo component 찾아 업데이트 시킴.
            CompareStatInfo cmpInfo = m_CompareStatInfos.GetComponent<CompareStatInfo>();
            if (cmpInfo)
            {
                cmpInfo.UpdateCompareStatInfos(targetXml, targetLevelXml, nextXml, nextLevelXml);
            }
        }

    }

    // 업그레이드 버튼 누를 때 호출됨.

    IEnumerator OnUpgradeBtnClick(GameObject sender)
    {
        // Coroutine for the upgrade button: it checks that the building is idle and the unit can
        // upgrade, waits for the resource check, spends locally, sends the request and closes the
        // popup.
        if (m_TargetItem == null || m_ParentAI == null)
            yield break;

        AIBuilding buildingAI = (m_ParentAI as AIBuilding);

        if (buildingAI == null || buildingAI.currentState == null)
            yield break;
        // Upgrades start only when the building reports its comprehensive idle state.
        if (!buildingAI.IsComprehensiveIdleState())
            yield break;

        ObjectTypeEnum uType = ObjectTypeEnum.NONE;
        int iLevel = 0;
        if (m_TargetItem != null)
        {
            uType = m_TargetItem.m_ObjectType;
            iLevel = m_TargetItem.m_Level;
        }
        
		if(uType == ObjectTypeEnum.NONE)
			yield break;
		
        // On any failure of this check the coroutine ends without spending or sending anything.
        if (!MyUIManager.instance.CheckCanUnitUpgrade(m_TargetItem.m_ObjectType, m_TargetItem.m_Level, true, true, m_ParentAI.Level, true, true))
		{
			yield break;
		}
		
		// 가격을 산출하고 구매 가능한지 체크한다.
        RscTypeEnum priceType = RscTypeEnum.RSC_NONE;
        int iprice = 0;
        int iElixir = 0;
        MyUIManager.instance.GetUpgradePrice(uType, iLevel,
            out priceType, out iprice, out iElixir);
        
        // Only the bucket that matches priceType gets the price: cash goes to totalElixir, elixir
        // to totalGold and lumber to totalLumber; e.g. lumber at 500 gives (0, 0, 500).
        int totalElixir = (priceType == RscTypeEnum.RSC_CASH) ? iprice : 0;
        int totalGold = (priceType == RscTypeEnum.RSC_ELIXIR) ? iprice : 0;
        int totalLumber = (priceType == RscTypeEnum.RSC_LUMBER) ? iprice : 0;
        // Waits for TemptationManager's check, whose result flag and possibly changed amounts come
        // back through its static fields.
        yield return StartCoroutine(TemptationManager.CheckRsc(null, 
							totalElixir, totalGold, totalLumber));
        if (!TemptationManager.m_bRet)
            yield break;
        totalElixir = TemptationManager.m_iCash;
        totalGold = TemptationManager.m_iGold;
        totalLumber = TemptationManager.m_iLumber;

        // A request already in flight blocks this one; the lock is set here and is not cleared in
        // this class.
        if (MyUIManager.instance.m_bNetLock)
		{
			yield break;
		}
        
		MyUIManager.instance.m_bNetLock = true;
		
		{
            // 감소 요청.
            MyGameManager.instance.m_ActivePlayer.DecreaseCash(totalElixir);
            MyUIManager.instance.m_GameMenuManager.DecreaseRsc(totalGold, totalLumber, 0);
        }

		// 마지막으로 서버에게 명령 보내 준다.
		buildingAI.TryUpgradeGachaItem((int)m_TargetItem.m_UniqueID, true, 
        									totalElixir, totalGold, totalLumber);
        
        // 재화 변경 반영
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
		
        // 창 닫기.
        if (this.m_ParentPopupWindow != null)
        {
            // Closing the parent popup ends this tab; the server reply is handled later by
            // OnRecvUpgrade if the window is still active.
            this.m_ParentPopupWindow.CloseWindow();
        }
    }

    /// <summary>
    /// Sends a reduce request with the selected items only when the target, the parent AI and a
    /// selection exist and no request is pending.
    /// </summary>
    private void OnReduceTimeBtnClick(GameObject sender)
    {
        if (m_TargetItem == null || m_ParentAI == null)
        {
            return;
        }
        if (m_SelectedCandidateItemss.Count < 1)
        {
            return;
        }
        if (MyUIManager.instance.m_bNetLock)
        {
            return;
        }


        RscTypeEnum ReduceTimeType = RscTypeEnum.RSC_NONE;
        int iPrice = 0;
        // Nothing is sent unless the select manager reports the parent AI as in a timed work
        // state.
        if (MyUIManager.instance.m_SelectManager.IsInTimeWork(m_ParentAI))
        {
            // Resets the baseline level so a level-up caused by this reduction is detected in
            // UpdateUpgradingUI.
            m_UpgradeStartLevel = m_TargetItem.m_Level;

            // 비용 처리 예.
            GetReduceTimeCost(out ReduceTimeType, out iPrice);

            // Unique IDs are narrowed to int for the packet.
            List<int> selectedItemIdList = new List<int>();
            for (int i = 0; i < m_SelectedCandidateItemss.Count; i++)
            {
                selectedItemIdList.Add((int)(m_SelectedCandidateItemss[i].m_DataItem.m_UniqueID));
            }

            // The network lock is taken right before sending so a second click is refused until it
            // is released.
            MyUIManager.instance.m_bNetLock = true;
            GamePacketSend.instance.SendReduceTime(m_ParentAI, selectedItemIdList, iPrice, ReduceTimeType);
        }
    }


    /// <summary>
    /// Server reply to a reduce request, ignored while the window is hidden; the drag panel is
    /// rebuilt before UpdateReduceTimeUI so the preview and button see the emptied selection.
    /// </summary>
    public void OnRecvReduceTime(AIObject ai, int iLastRemainedTime)
    {
        if (!NGUITools.GetActive(this.gameObject))
        {
            return;
        }
        // C2S_REQ_REDUCE_UPGRADE_TIME에 대한 응답.
        // 새로고침.
        // UnitUpgradeWindow 상의 줄어든 후 남은 시간 갱신.
        UpdateUpgradingUI();

        // 드래그 패널 갱신.
        UpdateCandidateDragPanel();

        // 선택에 의해 단축될 예상 시간 및 단축 광고 갱신.
        UpdateReduceTimeUI();
    }

    /// <summary>
    /// Server reply to an upgrade request, ignored while the window is hidden; it redraws the state
    /// area, candidates and reduce preview, then the parent AI's menu.
    /// </summary>
    public void OnRecvUpgrade(UsingGachaItem usingitem)
    {
        // C2S_REQ_STORE_UPGRADE_UNIT에 대한 응답.

        if (!NGUITools.GetActive(this.gameObject))
        {
            return;
        }
        // 새로고침.
        UpdateUpgradeStateUI();
        UpdateCandidateDragPanel();
        UpdateReduceTimeUI();
        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(m_ParentAI);
    }



    /// <summary>
    /// Marks opening as finished, which switches Update from layout passes to the per-frame upgrade
    /// refresh.
    /// </summary>
    private void OnOpenningEnd()
    {
        m_bOpenEnd = true;

        UpdateDragPanelPos();
    }



    // 이 창에 강제로 보여지는 재화들의 갱신
    public void UpdateMyRsc()
    {
        // Refreshes the shared menu display first, then this window's own gold, lumber and cash
        // labels from the active player.
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(
            MyGameManager.instance.m_ActivePlayer);


        // 하단 재화 표시 갱신.
        GameClient playerGC = MyGameManager.instance.m_ActivePlayer;

        if (m_MyGoldLabel != null)
        {
            UILabel goldUIComp = m_MyGoldLabel.GetComponent<UILabel>();
            if (goldUIComp)
            {
                goldUIComp.text = MyUIManager.GetHundredNumberString(playerGC.m_Gold);
            }
        }
        if (m_MyWoodLabel != null)
        {
            UILabel woodUIComp = m_MyWoodLabel.GetComponent<UILabel>();
            if (woodUIComp)
            {
                woodUIComp.text = MyUIManager.GetHundredNumberString(playerGC.m_Lumber);
            }
        }
        if (m_MyCashLabel != null)
        {
            UILabel cashUIComp = m_MyCashLabel.GetComponent<UILabel>();
            if (cashUIComp)
            {
                cashUIComp.text = MyUIManager.GetHundredNumberString(playerGC.GetCash());
            }
        }
    }

    public void OnClickClose()
    {
        // 자신을 닫고 category 창으로 리턴.
        MyUIManager.instance.mUnitUpPopupWin.CloseWindow();
    }
    public void OnClickPrev()
    {
        // 자신을 닫고 category 창으로 리턴.
        MyUIManager.instance.mUnitUpPopupWin.ChangeToSelectUnitWin();
    }
}
