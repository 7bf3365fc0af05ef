/*
 * Base for the tabs of the item popup, drawing the target item's icon and experience bar, the
 * before/after icons, descriptions and a list of candidate items the player owns. It holds no
 * target of its own; parent, target, window type and current tab are read on each call from
 * MyUIManager's ItemMainWin. The main window calls OnActiveTabWindow when the tab becomes current
 * and OnDeactiveTabWindow when it leaves, which destroys the candidate icons built by
 * UpdateCandidateDragPanel. Subclasses override OnSelectCandidate, which each candidate icon calls
 * back by name, as well as UpdateTargetExp and OnRecvItemChange.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemTabWindowBase : MonoBehaviour
{
	public int		m_iMaxSelectItem	= 5;
	[System.NonSerialized]
	public ItemWinTabType m_TabType;

	[System.NonSerialized]
	protected GachaItem m_CandidateItem;

	/// <summary>
	/// Every candidate icon made by CreateCandidateDragItem, in creation order; ClearCandidateItems
	/// destroys their objects and empties both lists.
	/// </summary>
	[System.NonSerialized]
	protected List<ItemIcon> m_CandidateItems = new List<ItemIcon>();

	[System.NonSerialized]
	protected List<ItemIcon> m_SelectedCandidateItems = new List<ItemIcon>();

	public GameObject m_TargetExpGO;
	public GameObject m_TargetExpSlider;
	public GameObject m_TargetExpLabel;
	public GameObject m_CurItemIcon;
	public GameObject m_AfterItemIcon;
	public GameObject m_CompareGages;
	public GameObject m_CompareStatInfos;
	public GameObject m_CandidateItemDragPanel;
	public GameObject m_CandidateItemDragPanelItem;
	public GameObject m_EmptyCandidateMark;
	public GameObject m_DisableMarkGO;
	public GameObject m_LabelDisableResaon;
	public GameObject m_EmptyStateGO;
	public GameObject m_BuffTitleGO;
	public GameObject m_EnchantTitleGO;
	public GameObject m_BackButtonGO;
	public GameObject m_CurItemDescLabel01;
	public GameObject m_CurItemDescLabel02;
	public GameObject m_PostItemDescLabel01;
	public GameObject m_PostItemDescLabel02;
	public GameObject m_ItemDescArrowGO;

	protected void Start()
	{

	}

	protected void Update()
	{

	}

	protected AIObject GetParentAI()
	{
		return MyUIManager.instance.ItemMainWin.m_ParentAI;
	}

	protected GachaItem GetParentHero()
	{
		return MyUIManager.instance.ItemMainWin.m_ParentHero;
	}

	protected GachaItem GetTargetItem()
	{
		return MyUIManager.instance.ItemMainWin.m_TargetItem;
	}

	protected ItemWinType GetWinType()
	{
		return MyUIManager.instance.ItemMainWin.m_WinType;
	}

	protected ItemWinTabType GetCurTabType()
	{
		return MyUIManager.instance.ItemMainWin.GetCurTabType();
	}

	public virtual void OnDeactiveTabWindow()
	{
		ClearCandidateItems();
	}

	public virtual void OnActiveTabWindow()
	{
		UpdateTargetItemUI();
		// The change tab always opens with its result icon empty.
		if (m_TabType == ItemWinTabType.CHANGE)
			SetAfterItemIconAsEmpty();

		if( m_DisableMarkGO )
			NGUITools.SetActiveSelf(m_DisableMarkGO, false);

		NGUITools.SetActiveSelf(m_BuffTitleGO, false);
		NGUITools.SetActiveSelf(m_EnchantTitleGO, false);

		// Both titles are hidden first so that exactly one matches the window type, or none for
		// any other type.
		ItemWinType winType = GetWinType();
		if (winType == ItemWinType.BUFF)			NGUITools.SetActiveSelf(m_BuffTitleGO, true);
		else if (winType == ItemWinType.ENCHANT)	NGUITools.SetActiveSelf(m_EnchantTitleGO, true);
	}

	protected void ClearCandidateItems()
	{
		int item_count = m_CandidateItems.Count;
		for (int i = 0; i < item_count; ++i)
			MyUIManager.instance.DestroyUIObject(m_CandidateItems[i].gameObject);

		m_CandidateItems.Clear();
		m_SelectedCandidateItems.Clear();
	}

	protected void UpdateTargetItemUI()
	{
		// 장착품 없음
		bool bEmptyTarget = false;
		GachaItem defItm = GetTargetItem();
		if (defItm == null)
		{
			bEmptyTarget = true;
		}

		if (m_EmptyStateGO)
			NGUITools.SetActiveSelf(m_EmptyStateGO, bEmptyTarget);

		if (m_CurItemIcon)
		{
			ItemIcon iconInfo = m_CurItemIcon.GetComponent<ItemIcon>();
			if (iconInfo)
			{
				if (bEmptyTarget)
				{
					iconInfo.SetState(GachaIconState.EMPTY);
				}
				else
				{
					iconInfo.SetState(GachaIconState.READY);
					iconInfo.SetItemIcon(defItm);

					bool bEnableItemIcon = true;
					// For an enchant target on the change or add-exp tab, an item whose level is
					// above the parent building's level is shown disabled, e.g. item level 4 under
					// a level-3 building; with no parent AI it stays enabled.
					if (GetWinType() == ItemWinType.ENCHANT)
					{
						if (m_TabType == ItemWinTabType.CHANGE ||
							m_TabType == ItemWinTabType.ADD_EXP)
						{
							AIObject aiObj = GetParentAI();
							if (null != aiObj && defItm.m_Level > aiObj.Level)
							{
								bEnableItemIcon = false;
							}
						}
					}
					iconInfo.SetEnableItemIcon(bEnableItemIcon);
				}

				// 아이콘 재생성되었다면 애니메이션 끔
				UITweenController uitween = iconInfo.m_ItemAreaGO.GetComponent<UITweenController>();
				if (uitween)
				{
					uitween.Reset();
				}
			}
		}

		UpdateTargetExp();
	}

	protected virtual void UpdateTargetExp()
	{
		GachaItem targetItem = GetTargetItem();

		if (m_TargetExpGO)
		{
			// With no target the whole bar is hidden and nothing else runs; if the bar object is
			// not assigned, the label and slider below get empty text and 0 instead.
			if (targetItem == null)
			{
				NGUITools.SetActiveSelf(m_TargetExpGO, false);
				return;
			}

			NGUITools.SetActiveSelf(m_TargetExpGO, true);
		}

		float exp_val = 0.0f;
		string exp_text = string.Empty;

		if (targetItem != null)
		{
			// At max level the bar is full and shows the localized MaxExp text instead of numbers.
			if (targetItem.m_Level == targetItem.GetMaxLevel())
			{
				exp_val = 1.0f;
				exp_text = Localization.instance.Get("MaxExp");
			}
			else
			{
				int iMaxExp = GetItemMaxExp(targetItem);
				if (0 != iMaxExp)
				{
					// For example 30 exp against a max of 120 gives 0.25 and the text 30/120; a
					// max of 0 leaves the bar at 0, and exp above the max is clamped to 1.
					exp_val = (float)targetItem.m_Exp / (float)iMaxExp;
				}

                exp_val = Mathf.Clamp01(exp_val);
                exp_text = targetItem.m_Exp.ToString() + "/" + iMaxExp.ToString();
			}
		}

		if (m_TargetExpLabel)
		{
			UILabel expLabel = m_TargetExpLabel.GetComponent<UILabel>();
			if (expLabel)
			{
				expLabel.text = exp_text;
			}
		}

		if (m_TargetExpSlider)
		{
			UISlider expSlider = m_TargetExpSlider.GetComponent<UISlider>();
			if (expSlider)
			{
				expSlider.value = exp_val;
			}
		}
	}

	// 서브아이템을 선택
	protected virtual void OnSelectCandidate(ItemIcon item)
	{

	}

	public void SetVisibleBackButton(bool show)
	{
		if (m_BackButtonGO)
			NGUITools.SetActiveSelf(m_BackButtonGO, show);
	}

	protected int GetItemMaxExp(GachaItem targetItem)
	{
		if (targetItem == null)
			return 0;

		// The max comes from the buff skill table or the item table by object type and current
		// level, and stays 0 when the row is missing or the window type is neither.
		int iMaxExp = 0;
		ItemWinType winType = GetWinType();
		if (winType == ItemWinType.BUFF)
		{
			BuffSkillXml xmlData = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(targetItem.m_ObjectType, targetItem.m_Level);
			if (xmlData != null)
			{
				iMaxExp = xmlData.m_Exp;
			}
		}
		else if (winType == ItemWinType.ENCHANT)
		{
			ItemXml xmlData = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(targetItem.m_ObjectType, targetItem.m_Level);
			if (xmlData != null)
			{
				iMaxExp = xmlData.m_Exp;
			}
		}

		return iMaxExp;
	}

	protected void SetAfterItemIconAsEmpty()
	{
		if( null == m_AfterItemIcon )
			return;

		ItemIcon afterIcon = m_AfterItemIcon.GetComponent<ItemIcon>();
		if (afterIcon)
		{
			afterIcon.SetState(GachaIconState.EMPTY);
			// Clearing the data item too stops the icon from still pointing at the previous item.
			afterIcon.m_DataItem = null;
		}
	}

	protected void SetAfterItemIcon(GachaItem item)
	{
		if (null == m_AfterItemIcon)
			return;

		if (null == item)
		{
			SetAfterItemIconAsEmpty();
			return;
		}

		ItemIcon afterIcon = m_AfterItemIcon.GetComponent<ItemIcon>();
		if (afterIcon)
		{
			afterIcon.SetState(GachaIconState.READY);
			afterIcon.SetItem(item.m_ObjectType, item.m_Level);
			afterIcon.m_DataItem = item;
		}
	}

	protected void SetAfterItemIconAsNextLevel()
	{
		if( null == m_AfterItemIcon )
			return;

		GachaItem target_item = GetTargetItem();

		if (target_item == null)
		{
			if (m_AfterItemIcon)
			{
				ItemIcon afterIcon = m_AfterItemIcon.GetComponent<ItemIcon>();
				if (afterIcon)
				{
					afterIcon.SetState(GachaIconState.NONE);
				}
			}

			return;
		}

		// A max-level target has no next level, so the result icon is blanked.
		if (target_item.GetMaxLevel() == target_item.m_Level)
		{
			ItemIcon afterIcon = m_AfterItemIcon.GetComponent<ItemIcon>();
			if (afterIcon)
			{
				afterIcon.SetState(GachaIconState.NONE);
			}

			return;
		}

		// Only the add-exp tab previews the next level, e.g. a level-2 target shows the same type
		// at level 3; other tabs leave the icon as it was.
		if (m_TabType == ItemWinTabType.ADD_EXP)
		{
			ItemIcon afterIcon = m_AfterItemIcon.GetComponent<ItemIcon>();
			if (afterIcon)
			{
				afterIcon.SetState(GachaIconState.READY);
				afterIcon.SetItem(target_item.m_ObjectType, target_item.m_Level + 1);
			}
		}
	}

	protected GameObject CreateCandidateDragItem(GameObject template, GachaItem item, bool bEnable)
	{
		GameObject objDragItem = MyUIManager.instance.NewUIObject(template);
		// DragPanel에 Script를 이용해 그려주므로 동적으로 붙는다 
		objDragItem.transform.localPosition = template.transform.localPosition;
		objDragItem.transform.localScale = template.transform.localScale;

		// With 7 icons already listed the new one is named ExchangeDragItem_007; the index counts
		// only clones that carried an ItemIcon.
		string objName = string.Format("{0:000}", m_CandidateItems.Count);	// 자동정렬 되도록 index 이용
		objDragItem.name = "ExchangeDragItem_" + objName;

		ItemIcon itemicon = objDragItem.GetComponent<ItemIcon>();
		if (itemicon)
		{
			UpdateItemIcon(itemicon, item);
			itemicon.SetEnableItemIcon(bEnable);

			m_CandidateItems.Add(itemicon);
		}

		return objDragItem;
	}

	public void UpdateItemIcon(ItemIcon itemicon, GachaItem item)
	{
		if (null == itemicon || null == item)
			return;

		itemicon.SetState(GachaIconState.READY);
		itemicon.SetItemIcon(item);
		// Clicks on the icon call OnSelectCandidate on this tab by name, so subclasses handle a
		// selection by overriding that method.
		itemicon.SetEventMsg(this.gameObject, "OnSelectCandidate");
		itemicon.SetSelected(false);

		if (itemicon.m_LabelStackGO)
			NGUITools.SetActiveSelf(itemicon.m_LabelStackGO, false);

		// Names are shown only for buff skills.
		itemicon.ShowName(ObjectGroupEnum.BUFFSKILL == item.m_ObjectGroup);
	}

	protected void UpdateCandidateDragPanel()
	{
		ClearCandidateItems();

		if (m_CandidateItemDragPanel)
			NGUITools.SetActiveSelf(m_CandidateItemDragPanel, true);

		int iLimitGrade = 0;
		int iLimitLevel = 0;
		GachaItem defItm = GetTargetItem();
		if (null != defItm)
			MyUIManager.instance.GetGachaGradeLevel(defItm.m_ObjectType, defItm.m_Level, out iLimitGrade, out iLimitLevel);

		// The template is shown while clones are made and hidden again below, so only the clones
		// remain visible in the grid.
		NGUITools.SetActiveSelf(m_CandidateItemDragPanelItem, true);

		UIScrollView svCandidateIem = m_CandidateItemDragPanel.GetComponent<UIScrollView>();

		ItemWinType eWinType = GetWinType();
		ItemWinTabType eTabType = GetCurTabType();

		AIObject aiObj = null;
		if (eWinType == ItemWinType.ENCHANT)
		{
			aiObj = GetParentAI();
		}

		ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		var playerItemList = itemManager.m_GachaItems;
		int item_count = playerItemList.Count;
		for (int i = 0; i < item_count; ++i)
		{
			bool bEnable = false;

			GachaItem curItm = playerItemList[i];
			// The target itself is skipped, matched by unique id and the same parent.
			if (null != defItm && defItm.m_UniqueID == curItm.m_UniqueID && curItm.m_ParentAIO == defItm.m_ParentAIO)
				continue;
			{
				// Buff windows list buff skills, plus experience items of the buff exp-up class on
				// the add-exp tab.
				if (eWinType == ItemWinType.BUFF)
				{
					if (curItm.m_ObjectGroup != ObjectGroupEnum.BUFFSKILL)
					{
						if (eTabType == ItemWinTabType.ADD_EXP &&
							curItm.m_ObjectGroup == ObjectGroupEnum.EXPUP)
						{
							if (MyUIManager.instance.GetObjClassType(curItm.m_ObjectType) != ObjectClassTypeEnum.BUFF_EXP_UP)
							{
								continue;
							}
						}
						else
						{
							continue;
						}
					}
				}
				else if (eWinType == ItemWinType.ENCHANT)
				{
					// Enchant windows list items, plus experience items of the item exp-up class
					// on the add-exp tab.
					if (curItm.m_ObjectGroup != ObjectGroupEnum.ITEM)
					{
						if (eTabType == ItemWinTabType.ADD_EXP &&
							curItm.m_ObjectGroup == ObjectGroupEnum.EXPUP)
						{
							if (MyUIManager.instance.GetObjClassType(curItm.m_ObjectType) != ObjectClassTypeEnum.ITEM_EXP_UP)
							{
								continue;
							}
						}
						else
						{
							continue;
						}
					}

					// 바꾸려는 아이템이랑 개조를 가질수 있는 부모건물이 다르면 리스팅하지 않음
					if (eTabType == ItemWinTabType.CHANGE)
					{
						// On the change tab only items whose enchant target class equals the
						// parent building's class are listed; this step requires a parent AI to be
						// set.
						ObjectClassTypeEnum targetAIClass = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetTargetClass(curItm.m_ObjectType);
						if (aiObj.m_AIRecord.m_ObjectClassType != targetAIClass)
						{
							continue;
						}

						// 레벨된 아이템은 비활성화
						if (curItm.m_Level > aiObj.Level)
						{
							// bEnable marks items whose level (the building level they require) is
							// above the parent's level; such items are passed as disabled.
							bEnable = true;
						}
					}
				}

				GameObject objDragItem = CreateCandidateDragItem(m_CandidateItemDragPanelItem, curItm, false == bEnable);
			}
		}

		if (m_EmptyCandidateMark)
		{
			// The empty mark follows the rebuilt list and shows when no candidate passed the
			// filters.
			if (m_CandidateItems.Count < 1)
				NGUITools.SetActiveSelf(m_EmptyCandidateMark, true);
			else
				NGUITools.SetActiveSelf(m_EmptyCandidateMark, false);
		}

		// 그리드 새로고침
		UIGrid grid = NGUITools.FindInParents<UIGrid>(m_CandidateItemDragPanelItem);
		NGUITools.SetActiveSelf(m_CandidateItemDragPanelItem, false);
		// The grid and scroll view are repositioned by a coroutine once the list has been rebuilt.
		StartCoroutine(MyUIManager.GridDragPanelRepos(grid, svCandidateIem));
	}

	protected void ShowDisableGuide(bool bShowDisableGuide, string szMsg)
	{
		if (m_DisableMarkGO)
		{
			NGUITools.SetActiveSelf(m_DisableMarkGO, bShowDisableGuide);
			// The reason text is written only when the guide is shown; hiding the guide keeps the
			// old text.
			if (bShowDisableGuide)
			{
				if (null != m_LabelDisableResaon)
				{
					UILabel label = m_LabelDisableResaon.GetComponent<UILabel>();
					label.text = szMsg;
				}
			}
		}
	}

	public void OnClickBackBtn()
	{
		// Returns to the info tab, which hides this tab when it is a different one.
		MyUIManager.instance.ItemMainWin.ChangeTabWindow(ItemWinTabType.INFO);
	}

	public virtual void OnRecvItemChange()
	{

	}

	public void SetCurDescription(string desc01, string desc02)
	{
		// Each label that is assigned is shown and given its text; an unassigned one is skipped.
		if (m_CurItemDescLabel01)
		{
			NGUITools.SetActiveSelf(m_CurItemDescLabel01, true);
			UILabel myLabel = m_CurItemDescLabel01.GetComponent<UILabel>();
			if (myLabel)
			{
				myLabel.text = desc01;
			}
		}

		if (m_CurItemDescLabel02)
		{
			NGUITools.SetActiveSelf(m_CurItemDescLabel02, true);
			UILabel myLabel = m_CurItemDescLabel02.GetComponent<UILabel>();
			if (myLabel)
			{
				myLabel.text = desc02;
			}
		}
	}

	public void SetPostDescription(string desc01, string desc02)
	{
		if (m_PostItemDescLabel01)
		{
			NGUITools.SetActiveSelf(m_PostItemDescLabel01, true);
			UILabel myLabel = m_PostItemDescLabel01.GetComponent<UILabel>();
			if (myLabel)
			{
				myLabel.text = desc01;
			}
		}

		if (m_PostItemDescLabel02)
		{
			NGUITools.SetActiveSelf(m_PostItemDescLabel02, true);
			UILabel myLabel = m_PostItemDescLabel02.GetComponent<UILabel>();
			if (myLabel)
			{
				myLabel.text = desc02;
			}
		}
	}

	protected void SetVisibleItemDescArrow(bool show)
	{
		if (null == m_ItemDescArrowGO)
			return;

		NGUITools.SetActiveSelf(m_ItemDescArrowGO, show);
	}
}
