/*
 * Base behaviour for a hero popup tab that shows a target item, its experience bar, a before/after
 * icon pair and a scrollable list of candidate items. OnActiveTabWindow stores the mode, parent AI
 * and target item, then refreshes the target icon and experience display. OnDeactiveTabWindow
 * drops that state and destroys the candidate icons. UpdateCandidateDragPanel rebuilds the
 * candidate icons from the active player's items, filtered by mode, and routes their clicks to
 * this game object as "OnSelectCandidate". Virtual hooks such as OnSelectCandidate,
 * PrecacheCardEffect and OnRecvGradeUp are empty here so subclasses can override them.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroTabWindowBase : MonoBehaviour
{
	public HeroPopupWindowTab	m_Tab;

	public GameObject	m_TargetExpGO;
	public GameObject	m_TargetExpSlider;
	public GameObject	m_TargetExpLabel;

	public GameObject	m_BeforeItemIcon;
	public GameObject	m_AfterItemIcon;

	public GameObject	m_CompareGages;
	public GameObject	m_CompareStatInfos;

	public GameObject	m_CandidateItemDragPanel;
	public GameObject	m_CandidateItemDragPanelItem;
	public GameObject	m_EmptyCandidateMark;

	public GameObject	m_DisableMarkGO;
	public GameObject	m_LabelDisableResaon;

	public GameObject	m_EmptyStateGO;
	/// <summary>
	/// Set on each activation; decides which candidates are listed and how the after icon is shown.
	/// </summary>
	[System.NonSerialized]
	protected HeroPopupWindowTab m_mode;
	public int m_iMaxSelectItem = 5;

	/// <summary>
	/// Owns the icon objects made by CreateCandidateDragItem; GetCandidateList returns this same
	/// list rather than a copy.
	/// </summary>
	[System.NonSerialized]
	protected List<ItemIcon> m_CandidateItems = new List<ItemIcon>();
	[System.NonSerialized]
	protected List<ItemIcon> m_SelectedCandidateItemss = new List<ItemIcon>();

	[System.NonSerialized]
	protected AIObject m_ParentAI;
	[System.NonSerialized]
	protected GachaItem m_TargetItem;
	/// <summary>
	/// Read by OnRecvHeroBuffChange: in Potential mode a null value shows the after icon as empty,
	/// otherwise the after icon shows this item.
	/// </summary>
	[System.NonSerialized]
	protected GachaItem m_CandidateItem;

	protected void	Start()
	{
	}
	protected void	Update()
	{
	}

	/// <summary>
	/// Only the parent AI and target are cleared; m_mode and m_CandidateItem keep their values
	/// until the next activation.
	/// </summary>
	public	virtual void	OnDeactiveTabWindow()
	{
		m_ParentAI = null;
		m_TargetItem = null;
		ClearCandidateItems();
	}
	/// <summary>
	/// State is stored before UpdateTargetItemUI because that method and UpdateTargetExp read
	/// m_TargetItem; the disable mark is hidden on each activation.
	/// </summary>
	public	virtual void	OnActiveTabWindow(HeroPopupWindowTab mode, AIObject parentAI, GachaItem targetItem)
	{
		m_mode = mode;
		m_ParentAI = parentAI;
		m_TargetItem = targetItem;

		UpdateTargetItemUI();
		if (m_mode == HeroPopupWindowTab.Potential)
			SetAfterItemIconAsEmpty();
		if (m_DisableMarkGO != null)
			NGUITools.SetActive(m_DisableMarkGO, false);

		PrecacheCardEffect();
	}
	protected	virtual void 	PrecacheCardEffect()
	{
	}

	public List<ItemIcon> GetCandidateList()
	{
		return m_CandidateItems;
	}
	/// <summary>
	/// Each icon's game object is destroyed through MyUIManager before the lists are cleared, so a
	/// rebuild does not leave old icons in the panel.
	/// </summary>
	protected void ClearCandidateItems()
	{
		for (int iType = 0; iType < m_CandidateItems.Count; ++iType) {
			MyUIManager.instance.DestroyUIObject(m_CandidateItems[iType].gameObject);
		}
		m_CandidateItems.Clear();
		m_SelectedCandidateItemss.Clear();
	}

	/// <summary>
	/// A null target shows the empty-state object and a disabled before icon; the tween is reset in
	/// both cases.
	/// </summary>
	protected void UpdateTargetItemUI()
	{
		bool bIsEmptyItem = false;
		if (m_TargetItem == null)
			bIsEmptyItem = true;
		if (m_EmptyStateGO != null)
			NGUITools.SetActive(m_EmptyStateGO, bIsEmptyItem);
		if (m_BeforeItemIcon != null) {
			HeroIcon beforeItemIcon = m_BeforeItemIcon.GetComponent<HeroIcon>();
			if (beforeItemIcon) {
				if (bIsEmptyItem == false) {
					beforeItemIcon.SetState(GachaIconState.Able);
					beforeItemIcon.SetHero(m_TargetItem);
				} else {
					beforeItemIcon.SetState(GachaIconState.Disable);
				}

				UITweenController tween = beforeItemIcon.m_ItemAreaGO.GetComponent<UITweenController> ();
				if(tween) tween.Reset();
			}
		}

		UpdateTargetExp();
	}
	/// <summary>
	/// With m_TargetExpGO set and no target, the bar is hidden and the label and slider keep their
	/// old values; with m_TargetExpGO unset, a null target writes an empty label and a zero slider.
	/// </summary>
	protected	virtual	void	UpdateTargetExp()
	{
		if (m_TargetExpGO != null) {
			if (m_TargetItem != null)
				NGUITools.SetActive(m_TargetExpGO, true);
			else {
				NGUITools.SetActive(m_TargetExpGO, false);
				return;
			}
		}

		float fExpValue = 0.0f;
		string szExp = string.Empty;
		int iMaxExp = 0;
		bool bLastStep = false;
		if (m_TargetItem != null) {
			bLastStep = m_TargetItem.LevelUpBuffSkill(m_TargetItem.m_ObjectType, m_TargetItem.m_Level);
			// The bar counts as full when LevelUpBuffSkill returns true or the level equals
			// GetMaxLevel; the label then shows the localized "MaxExp" text.
			if (bLastStep
				|| m_TargetItem.m_Level == m_TargetItem.GetMaxLevel()) {
				fExpValue = 1.0f;
				szExp = Localization.instance.Get("MaxExp");
			} else {
				ObjectLevelXml levelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_TargetItem.m_ObjectType, m_TargetItem.m_Level);
				if (levelXml != null)
					iMaxExp = levelXml.m_ExpForLevelUp;
				// Example: exp 30 with 120 needed gives 0.25 and "30/120"; with no level data
				// iMaxExp stays 0, giving 0 and "30/0". The clamp caps exp above the requirement
				// at 1.
				if (iMaxExp != 0)
					fExpValue = (float)m_TargetItem.m_Exp / (float)iMaxExp;
				fExpValue = Mathf.Clamp01(fExpValue);
				szExp = m_TargetItem.m_Exp.ToString() + "/" + iMaxExp.ToString();
			}
		}

		if (m_TargetExpLabel != null) {
			UILabel	labelExp = m_TargetExpLabel.GetComponent<UILabel>();
			if (labelExp) {
				labelExp.text = szExp;
			}
		}
		if (m_TargetExpSlider != null) {
			UISlider	sliderExp = m_TargetExpSlider.GetComponent<UISlider>();
			if (sliderExp) {
				sliderExp.value = fExpValue;
			}
		}
	}
	protected void SetAfterItemIconAsEmpty()
	{
		if (m_AfterItemIcon == null)
			return;

		HeroIcon afterItemIcon = m_AfterItemIcon.GetComponent<HeroIcon>();
		if (afterItemIcon) {
			afterItemIcon.SetState(GachaIconState.Disable);
			afterItemIcon.m_DataItem = null;
		}
	}
	/// <summary>
	/// A null item falls back to the empty state; otherwise the icon shows the item and keeps it as
	/// its data item.
	/// </summary>
	protected void SetAfterItemIcon(GachaItem item)
	{
		if (m_AfterItemIcon == null)
			return;
		if (item == null) {
			SetAfterItemIconAsEmpty();
			return;
		}

		HeroIcon afterItemIcon = m_AfterItemIcon.GetComponent<HeroIcon>();
		if (afterItemIcon) {
			afterItemIcon.SetState(GachaIconState.Able);
			afterItemIcon.SetHero(item);
			afterItemIcon.m_DataItem = item;
		}
	}
	/// <summary>
	/// Shows Lock when there is no target or the target is at max level; in LevelUp or Evolve mode
	/// it previews the same object type at level + 1, and other modes leave the icon unchanged.
	/// </summary>
	protected void SetAfterItemIconAsNextLevel()
	{
		if (m_AfterItemIcon == null)
			return;

		if (m_TargetItem == null) {
			if (m_AfterItemIcon != null) {
				HeroIcon afterItemIcon = m_AfterItemIcon.GetComponent<HeroIcon>();
				if (afterItemIcon) {
					afterItemIcon.SetState(GachaIconState.Lock);
				}
			}
			return;
		}

		if (m_TargetItem.m_Level == m_TargetItem.GetMaxLevel()) {
			HeroIcon afterItemIcon = m_AfterItemIcon.GetComponent<HeroIcon>();
			if (afterItemIcon) {
				afterItemIcon.SetState(GachaIconState.Lock);
			}
			return;
		}

		if (m_mode == HeroPopupWindowTab.LevelUp
			|| m_mode == HeroPopupWindowTab.Evolve) {
			HeroIcon afterItemIcon = m_AfterItemIcon.GetComponent<HeroIcon>();
			if (afterItemIcon) {
				afterItemIcon.SetState(GachaIconState.Able);
				afterItemIcon.SetHero(m_TargetItem.m_ObjectType, m_TargetItem.m_Level + 1);
			}
		}
	}

	/// <summary>
	/// Clones the template and copies its local position and scale. The name uses the current count
	/// zero-padded to three digits, e.g. a count of 3 gives "ExchangeDragItem_003". The clone is
	/// listed only if it has an ItemIcon, but it is returned either way.
	/// </summary>
	protected GameObject CreateCandidateDragItem(GameObject template, GachaItem item, bool bEnable, bool bShowNoSameGrade, bool bShowNoMaxLevel, bool bShowEquppedMark)
	{
		GameObject goHeroDragItem = MyUIManager.instance.NewUIObject(template);

		goHeroDragItem.transform.localPosition = template.transform.localPosition;
		goHeroDragItem.transform.localScale = template.transform.localScale;
		string name = string.Format ("{0:000}", m_CandidateItems.Count);
		goHeroDragItem.name = "ExchangeDragItem_" + name;

		ItemIcon dragItem = goHeroDragItem.GetComponent<ItemIcon>();
		if (dragItem) {
			
			
			UpdateItemIcon(dragItem, item);
			dragItem.SetEnableItemIcon (bEnable);

			
			dragItem.ShowHeroEquippedMark (bShowEquppedMark);
			dragItem.ShowHeroNoMaxLevelMark (bShowNoMaxLevel);
			dragItem.ShowHeroNoSameGradeMark (bShowNoSameGrade);

			m_CandidateItems.Add(dragItem);
		}
		return goHeroDragItem;
	}
	/// <summary>
	/// Clicks are routed to this game object's "OnSelectCandidate". Heroes hide the stack label,
	/// other groups show m_Stack, and the name is shown only for BUFFSKILL items.
	/// </summary>
	public void UpdateItemIcon(ItemIcon itemicon, GachaItem item)
	{
		if (null == itemicon || null == item) {
			return;
		}

		itemicon.SetState(GachaIconState.Able);
		itemicon.SetItemIcon(item);
		itemicon.m_DataItem = item;
		itemicon.SetEventMsg(this.gameObject, "OnSelectCandidate");
		itemicon.SetSelected(false);

		if (itemicon.m_LabelStackGO != null) {
			if (item.m_ObjectGroup == ObjectGroupEnum.HERO) {
				NGUITools.SetActive(itemicon.m_LabelStackGO, false);
			} else {
				NGUITools.SetActive(itemicon.m_LabelStackGO, true);
				itemicon.SetStackLabel(item.m_Stack);
			}
		}
		itemicon.ShowName(item.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL);
	}
	protected void UpdateCandidateDragPanel()
	{
		ClearCandidateItems();

		if (m_CandidateItemDragPanel != null) {
			NGUITools.SetActive(m_CandidateItemDragPanel, true);
		}

		int iTargetGrade = 0;
		int iTargetLevel = 0;
		bool bRetGradeLevel = false;
		if (m_TargetItem != null)
			bRetGradeLevel = MyUIManager.instance.GetGachaGradeLevel(m_TargetItem.m_ObjectType, m_TargetItem.m_Level, out iTargetGrade, out iTargetLevel);
		// The template is active while clones are made and is hidden again after cloning, so only
		// the clones remain visible in the grid.
		NGUITools.SetActive(m_CandidateItemDragPanelItem, true);

		UIScrollView scrollview = m_CandidateItemDragPanel.GetComponent<UIScrollView>();
		bool bShowNoMaxLevel=false, bShowNoSameGrade=false, bEnable = true;
		ItemManager itemmgr = MyGameManager.instance.m_ActivePlayer.itemmanager;
		for (int iType = 0; iType < itemmgr.m_GachaItems.Count; ++iType) {
			bShowNoSameGrade = false;
			bShowNoMaxLevel = false;
			bEnable = true;
			
			GachaItem		gachaItem = itemmgr.m_GachaItems[iType];
			// Heroes pass this filter. A non-hero passes only in LevelUp mode when its group is
			// EXPUP and its class type is HERO_EXP_UP.
			if (gachaItem.m_ObjectGroup != ObjectGroupEnum.HERO) {
				if (m_mode != HeroPopupWindowTab.LevelUp
				|| gachaItem.m_ObjectGroup != ObjectGroupEnum.EXPUP) {
					continue;
				} else {
					if (MyUIManager.instance.GetObjClassType(gachaItem.m_ObjectType) != ObjectClassTypeEnum.HERO_EXP_UP)
						continue;
				}
			}
			// Evolve checks run in order. A grade differing from the target's disables the item
			// with the no-same-grade mark. Otherwise a false LevelUpBuffSkill on the candidate
			// adds the no-max-level mark. Otherwise a false LevelUpBuffSkill on the target
			// disables the item with no mark.
			if (m_mode == HeroPopupWindowTab.Evolve) {
				int				iGridGrade = 0;
				int				iGridLevel = 0;
				bool			bRetGradeLevel1 = MyUIManager.instance.GetGachaGradeLevel(gachaItem.m_ObjectType, gachaItem.m_Level, out iGridGrade, out iGridLevel);
				if (iGridGrade != iTargetGrade) {
					bShowNoSameGrade = true;
					bEnable = false;
				} else if (gachaItem.LevelUpBuffSkill(gachaItem.m_ObjectType, gachaItem.m_Level) == false) {
					bShowNoMaxLevel = true;
					bEnable = false;
				} else if (m_TargetItem.LevelUpBuffSkill(m_TargetItem.m_ObjectType, m_TargetItem.m_Level) == false) {
					bEnable = false;
				}
			}
			GameObject dragItem = CreateCandidateDragItem(m_CandidateItemDragPanelItem, gachaItem, bEnable, bShowNoSameGrade, bShowNoMaxLevel, false);
		}
		// Evolve also lists heroes placed in other altars, skipping this tab's parent altar, as
		// disabled entries with the equipped mark.
		if (m_mode == HeroPopupWindowTab.Evolve) {
			Dictionary<ulong, IsoObject> heroaltars = MyGameManager.instance.m_ActivePlayer.GetObjDataByType (ObjectTypeEnum.HEROALTAR);
			if (heroaltars != null) {
				foreach (var iter in heroaltars) {
					AIHeroAltar heroaltar = iter.Value.m_AIO as AIHeroAltar;
					if (heroaltar) {
						if (m_ParentAI == heroaltar) {
							continue;
						}
						UsingGachaItem usingHero = heroaltar.GetHeroItem ();
						if (usingHero != null) {
							bShowNoSameGrade = false;
							bShowNoMaxLevel = false;
							bEnable = false;

							GameObject fx = CreateCandidateDragItem(m_CandidateItemDragPanelItem, (GachaItem)usingHero, bEnable, bShowNoSameGrade, bShowNoMaxLevel, true);
						}
					}
				}
			}
		}
		if (m_EmptyCandidateMark != null) {
			if (m_CandidateItems.Count < 1) {
				NGUITools.SetActive(m_EmptyCandidateMark, true);
			} else {
				NGUITools.SetActive(m_EmptyCandidateMark, false);
			}
		}
		// The grid is looked up before the template is hidden; the coroutine then repositions the
		// grid inside the scroll view.
		UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_CandidateItemDragPanelItem);
		NGUITools.SetActive(m_CandidateItemDragPanelItem, false);
		StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollview));
	}

	protected virtual void	OnSelectCandidate(ItemIcon item) {}
	public virtual void	OnHeroEquip(UsingGachaItem item) {}
	/// <summary>
	/// Ignored while this window is inactive; otherwise it refreshes the target, and in Potential
	/// mode the after icon follows m_CandidateItem.
	/// </summary>
	public virtual void	OnRecvHeroBuffChange()
	{
		if ( NGUITools.GetActive(this.gameObject) == false ) { return ; }
		
		UpdateTargetItemUI();
		if (m_mode == HeroPopupWindowTab.Potential) {
			if (m_CandidateItem == null) {
				SetAfterItemIconAsEmpty();
			} else {
				SetAfterItemIcon(m_CandidateItem);
			}
		}
	}
	public virtual void	OnRecvGradeUp() {}

	/// <summary>
	/// The label text is only written when showing the mark, so hiding it keeps the last message.
	/// </summary>
	protected void ShowDisableGuide(bool bShowDisableGuide, string szMsg)
	{
		if (m_DisableMarkGO != null) {
			NGUITools.SetActive(m_DisableMarkGO, bShowDisableGuide);
			if (bShowDisableGuide) {
				// Disable ResaosonLabel Text .
				if (m_LabelDisableResaon != null) {
					UILabel label = m_LabelDisableResaon.GetComponent<UILabel>();
					label.text = szMsg;
				}
			}
		}
	}

	public void OnClickHeroInfoTabWin()
	{

		MyUIManager.instance.mHeroPopupWin.ChangeTabWindow(HeroPopupWindowTab.Info);
	}
	/// <summary>
	/// True only when a parent AI exists, its current state is non-null and its _AIstate value is
	/// HEROALTAR_SLEEP.
	/// </summary>
	protected bool	IsInSleep()
	{
		if (m_ParentAI != null
			&& m_ParentAI.currentState != null
			&& m_ParentAI._AIstate.Value == BUILD_AISTATE.HEROALTAR_SLEEP) {
			return true;
		}
		return false;
	}
}
