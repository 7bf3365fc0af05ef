/*
 * Lets the player equip, swap or level up a buff skill on a hero item, picking candidates from the
 * active player's gacha items. OpenBuffWindow stores the hero, the target buff and the slot;
 * SetMode then shows the matching UI group, SetTargetBuffIcon draws the current buff,
 * UpdateCandidateDragPanel rebuilds the candidate icons and UpdateStateUI refreshes the after-icon
 * and the buttons. Candidate clicks arrive in OnSelectCandidate, and clicks on filled material
 * slots arrive in OnReleaseMat. The equip and upgrade buttons send requests and set the shared net
 * lock. OnRecvHeroBuffChange takes the changed buff item and either returns to the previous window
 * or rebuilds everything.
 */
using System.Collections;
using System.Collections.Generic;   // List<T>
using UnityEngine;

/// <summary>
/// 속성오브젝트 경험치 증가창
/// </summary>
public class SkillExchangeWindow : BasePopupWindow
{
    /// <summary>
    /// Holds the BuffSkillItemIcon for the buff now in the slot; SetTargetBuffIcon fills it, or
    /// leaves it empty when there is no target buff.
    /// </summary>
    public UnityEngine.GameObject m_CurrentBuffItem;
    /// <summary>
    /// Preview of the result: the target's next level in level-up mode, or the first selected
    /// candidate in equip mode.
    /// </summary>
    public UnityEngine.GameObject m_AfterBuffItem;

    /// <summary>
    /// Its UIScrollView is reset after each rebuild of the list and again when opening finishes.
    /// </summary>
    public UnityEngine.GameObject m_CandidateItemDragPanel;
    /// <summary>
    /// Template cloned once per candidate; it is switched on only while the clones are made and the
    /// UIGrid is looked up, then hidden again.
    /// </summary>
    public UnityEngine.GameObject m_CandidateItemDragPanelItem;

    /// <summary>
    /// Shown only when the last rebuild created no candidate icons.
    /// </summary>
    public UnityEngine.GameObject m_EmptyCandidateMark;

	// 조각 장착상태
	public UnityEngine.GameObject m_EquipModeObjs;
	// 장착해제 버튼
	public UnityEngine.GameObject m_EnableEquipButton;
	/// <summary>
	/// UpdateStateUI shows exactly one of each enable/disable pair, depending on whether anything
	/// is selected.
	/// </summary>
	public UnityEngine.GameObject m_DisableEquipButton;

	// 조각 2개교환
	public UnityEngine.GameObject m_ExchangeModeObjs;
	// 교환버튼
	public UnityEngine.GameObject m_EnableExchangeButton;
	public UnityEngine.GameObject m_DisableExchangeButton;

	// 레벨업 상태
	public UnityEngine.GameObject m_UpgradeModeObjs;
	/// <summary>
	/// Every slot is expected to carry an ItemIcon; the upgrade button is enabled only when each
	/// slot holds a data item.
	/// </summary>
	public System.Collections.Generic.List<UnityEngine.GameObject> m_listMatSlots = new System.Collections.Generic.List<UnityEngine.GameObject>();
	// 레벨업가격
	public UnityEngine.GameObject m_UpgradeCostUIGO;
	// 강화버튼
	public UnityEngine.GameObject m_EnableUpgradeButton;
	/// <summary>
	/// Field name is kept as spelled, since scenes bind to it.
	/// </summary>
	public UnityEngine.GameObject m_DisablUpgradeButton;

    ExchangeWindowMode m_mode;              // 열었을 당시모드
    GachaItem m_TargetHeroItem;             // 대상 히어로 아이템
    GachaItem m_TargetBuffItem;             // 대상 버프 아이템
	/// <summary>
	/// -1 means no slot; OnEquipBtnClick sends nothing while this is negative.
	/// </summary>
	int m_CurBuffSlotIndex = -1;            // 대상 버프 슬롯
    /// <summary>
    /// Icons created by CreateCandidateDragItem; this window owns them and ClearCandidateItems
    /// destroys them.
    /// </summary>
    List<GachaItemIcon> m_CandidateItems = new List<GachaItemIcon>();    
    /// <summary>
    /// Equip mode keeps at most one entry; SetMatSlots counts repeated entries of one icon so they
    /// never exceed that item's stack.
    /// </summary>
    List<GachaItemIcon> m_SelectedItems = new List<GachaItemIcon>();    

    /// <summary>
    /// False from OnOpenWindow until OnOpenningEnd; OnDeactivate sets it back to true.
    /// </summary>
    bool m_bOpenEnd = false;

    /// <summary>
    /// NonSerialized keeps these two out of Unity's inspector data, so they must be set from code.
    /// </summary>
    [System.NonSerialized]
    public UnityEngine.GameObject m_CloseEventReceiver = null; 
    [System.NonSerialized]
    public string m_CloseEventName = null;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

	/// <summary>
	/// Returns the live list rather than a copy, so a caller sees later rebuilds and clears.
	/// </summary>
	public List<GachaItemIcon> GetCandidateList()
	{
		return m_CandidateItems;
	}

	/// <summary>
	/// Drops the hero, slot, selection, candidate icons and slot contents so the next open starts
	/// blank; the mode and target buff are overwritten by OpenBuffWindow instead.
	/// </summary>
	protected override void OnDeactivate()
	{
        m_TargetHeroItem = null;
		m_CurBuffSlotIndex = -1;
		m_SelectedItems.Clear();
		ClearCandidateItems();
		ClearMatSlots();
		m_bOpenEnd = true;
	}

	protected override void OnOpenWindow()
    {
        m_bOpenEnd = false;
    }

	protected override void OnOpenningEnd()
	{
		m_bOpenEnd = true;
		// The scroll position is reset once opening finishes, after the body is in place.
		UpdateDragPanelPos();
		base.OnOpenningEnd();
	}

	/// <summary>
	/// Slots without an ItemIcon are skipped; the others are shown empty and lose their data item,
	/// which IsSetAllMatForUpgrade reads as unfilled.
	/// </summary>
	void ClearMatSlots()
	{
		for (int ci = 0; ci < m_listMatSlots.Count; ++ci)
		{
			ItemIcon itemicon = m_listMatSlots[ci].GetComponent<ItemIcon>();
			if (itemicon)
			{
				itemicon.SetState(GachaIconState.GACHAICON_EMPTY);
				itemicon.m_DataItem = null;
			}
		}
	}

	/// <summary>
	/// The destroyed icons may still sit in m_SelectedItems, so callers clear the selection too, as
	/// UpdateCandidateDragPanel does.
	/// </summary>
	void ClearCandidateItems()
	{
		for (int ci = 0; ci < m_CandidateItems.Count; ++ci)
		{
			MyUIManager.instance.DestroyUIObject(m_CandidateItems[ci].gameObject);
		}
		m_CandidateItems.Clear();
	}

	/// <summary>
	/// The fields must be set before SetMode, which picks the equip or exchange group from
	/// m_TargetBuffItem; the rebuild clears the selection, so it must run before UpdateStateUI.
	/// </summary>
	public void OpenBuffWindow(BasePopupWindow prev, ExchangeWindowMode mode, GachaItem hero, GachaItem targetBuff, int iSlot)
	{
		ActivateAndWaitInit(prev);
		
		m_mode = mode;
		m_TargetHeroItem = hero;
		m_TargetBuffItem = targetBuff;
        m_CurBuffSlotIndex = iSlot;

		SetMode(m_mode);

        SetTargetBuffIcon();
		UpdateCandidateDragPanel();
        UpdateStateUI();

		StartBodyOpen();
	}

    /// <summary>
    /// A missing target buff is drawn as NONE at level 0, which SetBuffIcon turns into an empty
    /// icon.
    /// </summary>
    void SetTargetBuffIcon()
    {
        if (m_CurrentBuffItem != null)
        {
            BuffSkillItemIcon itemicon = m_CurrentBuffItem.GetComponent<BuffSkillItemIcon>();
            if (itemicon)
            {
                if (m_TargetBuffItem == null)
                {
                    SetBuffIcon(itemicon, ObjectTypeEnum.NONE, 0);
                }
                else
                {
                    SetBuffIcon(itemicon, m_TargetBuffItem.m_ObjectType, m_TargetBuffItem.m_Level);
                }
            }
        }
    }

	/// <summary>
	/// Modes other than equip and level-up leave the preview untouched. Example: a level-up target
	/// at level 4 previews level 5.
	/// </summary>
	void SetAfterBuffIcon()
	{
        if (m_AfterBuffItem == null)
        {
            return;
        }

		BuffSkillItemIcon itemicon = m_AfterBuffItem.GetComponent<BuffSkillItemIcon>();
		if (itemicon == null)
		{
			return;
		}

		if (m_mode == ExchangeWindowMode.EN_PTYPE_LEVELUP)
		{
            if (m_TargetBuffItem != null)
            {
                SetBuffIcon(itemicon, m_TargetBuffItem.m_ObjectType, m_TargetBuffItem.m_Level + 1);
			}
		}
		else if (m_mode == ExchangeWindowMode.EN_PTYPE_EQUIP)
		{
			if (m_SelectedItems.Count < 1)
			{
				SetBuffIcon(itemicon, ObjectTypeEnum.NONE, 0);
			}
			else
			{
				SetBuffIcon(itemicon, m_SelectedItems[0].m_DataItem.m_ObjectType, m_SelectedItems[0].m_DataItem.m_Level);
			}
		}
	}
    
    /// <summary>
    /// NONE puts the icon in its empty state; any other type switches it on and shows that type and
    /// level.
    /// </summary>
    void SetBuffIcon(BuffSkillItemIcon uiBuffIcon, ObjectTypeEnum objtype, int ilevel)
    {
        if (uiBuffIcon == null)
        {
            return;
        }

        if (objtype == ObjectTypeEnum.NONE)
        {
            uiBuffIcon.SetState(GachaIconState.GACHAICON_EMPTY);
        }
        else
        {
            uiBuffIcon.SetState(GachaIconState.GACHAICON_ON);
            uiBuffIcon.SetBuffItem(objtype, ilevel, true);
        }
    }

	/// <summary>
	/// Unmarks every selected icon before emptying the list, so no icon stays highlighted without
	/// being tracked.
	/// </summary>
	void SetAllDeselectCandidate()
	{
		for (int ic=0;ic<m_SelectedItems.Count;++ic)
		{
			m_SelectedItems[ic].SetSelected(false);
		}
		m_SelectedItems.Clear();
	}

    /// <summary>
    /// Equip mode shows the equip group when the slot is empty and the exchange group when it
    /// already holds a buff; level-up shows only the upgrade group; any other mode hides all three.
    /// </summary>
    void SetMode(ExchangeWindowMode mode)
    {
        m_mode = mode;
        
        // 장착
        if (mode == ExchangeWindowMode.EN_PTYPE_EQUIP)
        {
            if (m_TargetBuffItem == null)
            {
                if (m_EquipModeObjs != null)
                {
                    NGUITools.SetActiveSelf(m_EquipModeObjs, true);
                }
                if (m_ExchangeModeObjs != null)
                {
                    NGUITools.SetActiveSelf(m_ExchangeModeObjs, false);
                }
            }
            else
            {
                if (m_EquipModeObjs != null)
                {
                    NGUITools.SetActiveSelf(m_EquipModeObjs, false);
                }
                if (m_ExchangeModeObjs != null)
                {
                    NGUITools.SetActiveSelf(m_ExchangeModeObjs, true);
                }
            }
            if (m_UpgradeModeObjs != null)
            {
                NGUITools.SetActiveSelf(m_UpgradeModeObjs, false);
            }
        }
        // 레벨업
        else if (mode == ExchangeWindowMode.EN_PTYPE_LEVELUP)
        {
            if (m_EquipModeObjs != null)
            {
                NGUITools.SetActiveSelf(m_EquipModeObjs, false);
            }
            if (m_ExchangeModeObjs != null)
            {
                NGUITools.SetActiveSelf(m_ExchangeModeObjs, false);
            }
            if (m_UpgradeModeObjs != null)
            {
                NGUITools.SetActiveSelf(m_UpgradeModeObjs, true);
            }
        }
        else   // 잘못된 모드
        {
            if (m_EquipModeObjs != null)
            {
                NGUITools.SetActiveSelf(m_EquipModeObjs, false);
            }
            if (m_ExchangeModeObjs != null)
            {
                NGUITools.SetActiveSelf(m_ExchangeModeObjs, false);
            }
            if (m_UpgradeModeObjs != null)
            {
                NGUITools.SetActiveSelf(m_UpgradeModeObjs, false);
            }
        }
    }

    /// <summary>
    /// Clicking a selected icon removes it from the selection. In equip mode an unselected click
    /// first clears every other pick, so at most one stays; for example, with A selected, clicking
    /// B leaves only B.
    /// </summary>
    void OnSelectCandidate(GachaItemIcon item)
    {                                                
        bool bSel = false;
		if (item != null)
		{
			bSel = item.m_bSelected;
		}
		
		if (bSel == true)
        {
            for (int si = 0; si < m_SelectedItems.Count; ++si)
            {
                if (m_SelectedItems[si] == item)
                {
                    m_SelectedItems[si].SetSelected(false);
                    bool bRemoved = m_SelectedItems.Remove(item);
                    break;
                }
            }
        }
        else
        {
            // 교환
            if (m_mode == ExchangeWindowMode.EN_PTYPE_EQUIP)
            {
				SetAllDeselectCandidate();

				m_SelectedItems.Add(item);
				item.SetSelected(true);
            }
        }

		// In level-up mode SetMatSlots is reached only while the selection is empty.
		if (m_mode == ExchangeWindowMode.EN_PTYPE_LEVELUP)
        {
            if (m_SelectedItems.Count < 1)
            {
				SetMatSlots(item);
            }
        }

        UpdateStateUI();
    }

    /// <summary>
    /// Always refreshes the preview first; equip mode then picks the equip or exchange button pair
    /// by whether the slot has a buff, and level-up mode refreshes the price and the upgrade
    /// button.
    /// </summary>
    void UpdateStateUI()
    {
        SetAfterBuffIcon();

		if (m_mode == ExchangeWindowMode.EN_PTYPE_EQUIP)
        {
			if (m_TargetBuffItem == null)
			{
				if (m_SelectedItems.Count < 1)
				{
					if (m_EnableEquipButton != null)
					{
						NGUITools.SetActiveSelf(m_EnableEquipButton, false);
					}
					if (m_DisableEquipButton != null)
					{
						NGUITools.SetActiveSelf(m_DisableEquipButton, true);
					}
				}
				else
				{
					if (m_EnableEquipButton != null)
					{
						NGUITools.SetActiveSelf(m_EnableEquipButton, true);
					}
					if (m_DisableEquipButton != null)
					{
						NGUITools.SetActiveSelf(m_DisableEquipButton, false);
					}
				}
			}
			else
			{
				if (m_SelectedItems.Count < 1)
				{
					if (m_EnableExchangeButton != null)
					{
						NGUITools.SetActiveSelf(m_EnableExchangeButton, false);
					}
					if (m_DisableExchangeButton != null)
					{
						NGUITools.SetActiveSelf(m_DisableExchangeButton, true);
					}
				}
				else
				{
					if (m_EnableExchangeButton != null)
					{
						NGUITools.SetActiveSelf(m_EnableExchangeButton, true);
					}
					if (m_DisableExchangeButton != null)
					{
						NGUITools.SetActiveSelf(m_DisableExchangeButton, false);
					}
				}
			}
		}
        else if (m_mode == ExchangeWindowMode.EN_PTYPE_LEVELUP)
        {
			UpdateUpgradePrice();
			UpdateUpgradeBtnState();
        }
    }

	/// <summary>
	/// An empty slot list makes the loop run zero times and returns true; any slot lacking an
	/// ItemIcon or a data item returns false.
	/// </summary>
	bool IsSetAllMatForUpgrade()
	{
		for (int ci=0;ci<m_listMatSlots.Count;++ci)
		{
			ItemIcon itemicon = m_listMatSlots[ci].GetComponent<ItemIcon>();
			if (itemicon == null)
			{
				return false;
			}

			if (itemicon.m_DataItem == null)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Shows the enabled upgrade button only when every material slot is filled, otherwise the
	/// disabled one.
	/// </summary>
	void UpdateUpgradeBtnState()
	{
		bool bset = IsSetAllMatForUpgrade();
		if (bset == false)
		{
			if (m_EnableUpgradeButton != null)
			{
				NGUITools.SetActiveSelf(m_EnableUpgradeButton, false);
			}
			if (m_DisablUpgradeButton != null)
			{
				NGUITools.SetActiveSelf(m_DisablUpgradeButton, true);
			}
		}
		else
		{
			if (m_EnableUpgradeButton != null)
			{
				NGUITools.SetActiveSelf(m_EnableUpgradeButton, true);
			}
			if (m_DisablUpgradeButton != null)
			{
				NGUITools.SetActiveSelf(m_DisablUpgradeButton, false);
			}
		}
	}

	/// <summary>
	/// Copies the template's position and scale onto the clone. Only clones with a GachaItemIcon
	/// join m_CandidateItems, but the object is returned either way; a click on it calls
	/// OnSelectCandidate on this window.
	/// </summary>
	protected GameObject CreateCandidateDragItem(GameObject template, GachaItem item)
    {        
        GameObject obj = MyUIManager.instance.NewUIObject(template);

        // 위치는 여기서 잡아주고 크기와 회전은 원본것을 따른다
        obj.transform.localPosition = template.transform.localPosition;
        obj.transform.localScale = template.transform.localScale;

        // The index is the current count padded to three digits, so the eighth icon, made while
        // the count is 7, gets the suffix 007.
        string DraggableName = "BuffExchangeDragItem_" + string.Format("{0:000}", m_CandidateItems.Count);
        obj.name = DraggableName;

        GachaItemIcon gachaitem = obj.GetComponent<GachaItemIcon>();
        if (gachaitem)
        {
            gachaitem.SetItem(item.m_ObjectType, item.m_Level);
            gachaitem.m_DataItem = item;
            gachaitem.SetEventMsg(this.gameObject, "OnSelectCandidate");
            gachaitem.SetSelected(false);

			// The name label is shown only for items in the BUFFSKILL group, and the stack count
			// is always shown.
			gachaitem.ShowName(item.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL);
			gachaitem.ShowStackLabel(true, item.m_Stack);

			m_CandidateItems.Add(gachaitem);
        }

        return obj;
    }

	// 강화 - 재료 아이템이 있는지 확인
	bool IsHaveUpgradeMatItem()
	{
		ItemManager myitemmanager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		for (int ci = 0; ci < myitemmanager.m_GachaItems.Count; ++ci)
		{
			GachaItem gitem = myitemmanager.m_GachaItems[ci];
			if (gitem.m_ObjectGroup != ObjectGroupEnum.BUFFSKILL)	// 버프 스킬이 아님
			{
				continue;
			}

			if (IsUpgradeMaterial(gitem) == false)
			{
				continue;
			}

			int iStackCount = gitem.m_Stack;
			if (m_TargetBuffItem == gitem)
			{
				iStackCount = gitem.m_Stack - 1;
			}

			if (iStackCount <= 0)
			{
				continue;
			}

			return true;
		}
		return false;
	}

	// 목록을 다시 그려준다.
	void UpdateCandidateDragPanel()
    {
		ClearCandidateItems();
		m_SelectedItems.Clear();
		ClearMatSlots();

		int icurtotallevel = 0;
		int icurgradenumber = 0;
		if (m_TargetHeroItem != null)
		{
			// The level values written here are not read later in this method.
			bool bget = MyUIManager.instance.GetGachaGradeLevel(m_TargetHeroItem.m_ObjectType, m_TargetHeroItem.m_Level, out icurtotallevel, out icurgradenumber);
		}

		NGUITools.SetActiveSelf(m_CandidateItemDragPanelItem, true);
		UIScrollView uisview = m_CandidateItemDragPanel.GetComponent<UIScrollView>();

		ItemManager myitemmanager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
        for (int ci = 0; ci < myitemmanager.m_GachaItems.Count; ++ci)
        {
            GachaItem gitem = myitemmanager.m_GachaItems[ci];
            if (gitem.m_ObjectGroup != ObjectGroupEnum.BUFFSKILL)	// 버프 스킬이 아님
            {
				continue;
			}

			if (m_mode == ExchangeWindowMode.EN_PTYPE_LEVELUP)
			{
				if (IsUpgradeMaterial(gitem) == false)
				{
					continue;
				}

				int iStackCount = gitem.m_Stack;
				if (m_TargetBuffItem == gitem)
				{
					iStackCount = gitem.m_Stack - 1;
				}

				if (iStackCount <= 0)
				{
					continue;
				}
			}

			UnityEngine.GameObject go = CreateCandidateDragItem(m_CandidateItemDragPanelItem, gitem);
        }

		if (m_EmptyCandidateMark != null)
		{
			if (m_CandidateItems.Count < 1)
			{
				NGUITools.SetActiveSelf(m_EmptyCandidateMark, true);
			}
			else
			{
				NGUITools.SetActiveSelf(m_EmptyCandidateMark, false);
			}
		}

		UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_CandidateItemDragPanelItem);
        NGUITools.SetActiveSelf(m_CandidateItemDragPanelItem, false);

        if (grid != null)
        {
            grid.Reposition();
        }
        if (uisview)
        {
			uisview.ResetPosition();
		}

		// Resets the counter together with the rebuilt list.
		m_iNumUpdateDragPos = 0;
	}

    int m_iNumUpdateDragPos = 0;

	void UpdateDragPanelPos()
	{
		UIScrollView uisview = m_CandidateItemDragPanel.GetComponent<UIScrollView>();
		if (uisview)
		{
			uisview.ResetPosition();
		}
	}

	/// <summary>
	/// Looks up the skill data for the item's type and level, then asks the player's item manager
	/// for a buff of the same m_bufftype. If one is found, a confirm box is shown whose agree
	/// button calls OnClickContinueEquip, and true makes the caller stop.
	/// </summary>
	bool CheckEquipedAlready(GachaItem item)
	{
        BuffSkillXml buffskillxml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(item.m_ObjectType, item.m_Level);
        if (buffskillxml != null)
        {
            // 같은 버프가 이미 장착 되어있는 경우 표시
            BuffSkillXml bfxml = MyGameManager.instance.m_ActivePlayer.m_ItemManager.GetBuffSkill(buffskillxml.m_bufftype);
            if (bfxml != null)
            {
                string strmessage = Localization.instance.Get("SameBuffEquipedAlready");
                string strBtnTxt = Localization.instance.Get("AGREE");
                string strBtnTxt2 = Localization.instance.Get("CANCEL");
                MyUIManager.instance.ShowPopupMsgBox(null, strmessage, base.gameObject, true, strBtnTxt, "OnClickContinueEquip", true, strBtnTxt2, string.Empty);
                return true;
            }
        }
		return false;
	}

	/// <summary>
	/// Reached from the confirm box; it sends without re-running the checks in OnEquipBtnClick.
	/// </summary>
	void OnClickContinueEquip()
	{
		SendBuffEquip();
	}

	/// <summary>
	/// Reads m_SelectedItems[0], so the selection must not be empty. The net lock is set before
	/// sending, which blocks later equip and upgrade clicks.
	/// </summary>
	void SendBuffEquip()
    {
		GachaItem targetLevelItem = m_TargetBuffItem;

		MyUIManager.instance.m_bNetLock = true;
		
		// An empty slot sends 0; otherwise it sends the unique ID of the buff being replaced.
		int igacharalationshipkey = 0;
		if (targetLevelItem != null)
        {
            igacharalationshipkey = (int)targetLevelItem.m_UniqueID;
        }
		GamePacketSend.instance.XpTrainWindow_REQ_SKILLCHANGE((int)m_TargetHeroItem.m_UniqueID, m_TargetHeroItem.m_IsSkillBuffBuilding, (int)m_SelectedItems[0].m_DataItem.m_UniqueID, m_CurBuffSlotIndex, igacharalationshipkey);        

    }

    /// <summary>
    /// Sends nothing without a hero, a selected item with data, a valid slot, or while the net lock
    /// is set; a duplicate buff type goes through the confirm box first.
    /// </summary>
    void OnEquipBtnClick(GameObject sender)
    {
        if (m_TargetHeroItem == null)
        {
            return;
        }
        if (m_SelectedItems.Count < 1)
        {
            return;
        }
        if (m_SelectedItems[0].m_DataItem == null)
        {
            return;
        }
        if (m_CurBuffSlotIndex < 0)
        {
            return;
        }
		if (MyUIManager.instance.m_bNetLock)
		{
			return;
		}

		if (CheckEquipedAlready(m_SelectedItems[0].m_DataItem))
		{
			return;
		}
		
		SendBuffEquip();
    }

	/// <summary>
	/// The cost is reset to none and 0 first, so a missing target shows no price. Only the first
	/// resource type and price are displayed; the second price is fetched but not used.
	/// </summary>
	void UpdateUpgradePrice()
	{
		if (m_UpgradeCostUIGO != null)
		{
			ResourceCostUI costui = m_UpgradeCostUIGO.GetComponent<ResourceCostUI>();
			if (costui)
			{
				costui.SetCost(RscTypeEnum.RSC_NONE, 0);

				GachaItem targetLevelItem = m_TargetBuffItem;
				if (targetLevelItem == null)
				{
					return;
				}

				RscTypeEnum outeBf1RscType = RscTypeEnum.RSC_NONE;
				int outBf1RscPrice = 0;
				int outBf2RscPrice = 0;
                MyUIManager.instance.GetUpgradePrice(targetLevelItem.m_ObjectType, targetLevelItem.m_Level, out outeBf1RscType, out outBf1RscPrice, out outBf2RscPrice);
                costui.SetCost(outeBf1RscType, outBf1RscPrice);
            }
		}
	}

	/// <summary>
	/// Runs as a coroutine so it can wait for TemptationManager.CheckRsc; it stops if that check
	/// fails.
	/// </summary>
	IEnumerator OnUpgradeBtnClick(GameObject sender)
	{
		GachaItem targetLevelItem = m_TargetBuffItem;
		if (targetLevelItem == null)
		{
			yield break;
		}

		if (m_SelectedItems.Count < 1)
		{
			yield break;
		}

		if (MyUIManager.instance.m_bNetLock)
		{
			yield break;
		}
		
		int igacharalationshipkey = 0;
		bool bisdevgacha = false;

		if (m_TargetHeroItem != null)
		{
			igacharalationshipkey = (int)m_TargetHeroItem.m_UniqueID;
			bisdevgacha = m_TargetHeroItem.m_IsSkillBuffBuilding;
		}


		RscTypeEnum outeBf1RscType = RscTypeEnum.RSC_NONE;
		int outBf1RscPrice = 0;
		int outBf2RscPrice = 0;
        MyUIManager.instance.GetUpgradePrice(targetLevelItem.m_ObjectType, targetLevelItem.m_Level, out outeBf1RscType, out outBf1RscPrice, out outBf2RscPrice);
        
        // Only the amount matching the price type is non-zero: a gold price of 500 gives cash 0,
        // gold 500 and lumber 0.
        int ineedcash = (outeBf1RscType == RscTypeEnum.RSC_CASH ? outBf1RscPrice : 0);
        int aftergold = (outeBf1RscType == RscTypeEnum.RSC_GOLD ? outBf1RscPrice : 0);
        int afterlumber = (outeBf1RscType == RscTypeEnum.RSC_LUMBER ? outBf1RscPrice : 0);
        yield return StartCoroutine(TemptationManager.CheckRsc(null, ineedcash, aftergold, afterlumber));
		if (TemptationManager.m_bRet == false)
		{
			yield break;
		}
        // after
        ineedcash = TemptationManager.m_iCash;
        aftergold = TemptationManager.m_iGold;
        afterlumber = TemptationManager.m_iLumber;

        bool bDecCashOK = MyGameManager.instance.m_ActivePlayer.DecreaseCash(ineedcash);
        bool bDecRscOK = MyUIManager.instance.m_GameMenuManager.DecreaseRsc(aftergold, afterlumber, 0);

		// Locks before sending, so further equip and upgrade clicks are ignored while the request
		// is in flight.
		MyUIManager.instance.m_bNetLock = true;

        GamePacketSend.instance.XpTrainWindow_REQ_SKILLUPGRADE(igacharalationshipkey, bisdevgacha, (int)targetLevelItem.m_UniqueID, (int)m_SelectedItems[0].m_DataItem.m_UniqueID, ineedcash, m_CurBuffSlotIndex, aftergold, afterlumber, MyUIManager.instance.GetAllSilos());        
	}

	/// <summary>
	/// Ignored while the window is inactive. m_TargetBuffItem is updated before
	/// IsHaveUpgradeMatItem, because that check compares candidates against it.
	/// </summary>
	public void OnRecvHeroBuffChange(GachaItem item)
	{
		if (NGUITools.IsActive(this.gameObject) == false)
		{
			return;
		}

		m_TargetBuffItem = item;

		bool bcloseExchange = false;
        // A returned level of 10, any mode other than level-up, or no remaining material closes
        // the window; otherwise it stays open and rebuilds.
        if (item.m_Level == 10)
        {
            bcloseExchange = true;
        }
        else if (m_mode != ExchangeWindowMode.EN_PTYPE_LEVELUP)
        {
            bcloseExchange = true;
        }
        else if (IsHaveUpgradeMatItem() == false)
        {
            // 재료 이이템이 없는 경우
            bcloseExchange = true;
        }

        if (bcloseExchange)
        {
            MoveToPrevWindow();
        }

		// The info window opens whether or not this window closed.
		MyUIManager.instance.OpenInfoWindowItem(null, item, true);

        if (bcloseExchange == false)
        {
            SetMode(m_mode);
            SetTargetBuffIcon();
			UpdateCandidateDragPanel();
			UpdateStateUI();
		}
	}
	
	/// <summary>
	/// Matches on level alone, not on type: with a level-3 target, any level-3 item counts. Callers
	/// filter on the BUFFSKILL group themselves.
	/// </summary>
	bool IsUpgradeMaterial(GachaItem item)
	{
		if (item == null)
		{
			return false;
		}

		GachaItem targetLevelItem = m_TargetBuffItem;
		if (targetLevelItem == null)
		{
			return false;
		}

		if (item.m_Level == targetLevelItem.m_Level)
		{
			return true;
		}

		return false;
	}

	void OnWithdrawOrEquipBtnClick(GameObject sender)
	{
		OnEquipBtnClick(sender);
	}

	/// <summary>
	/// Refuses an icon whose entries plus the target copy already reach its stack. With stack 2 and
	/// the icon being the target, 0 + 1 &lt; 2 lets one copy in; with stack 1 it returns.
	/// </summary>
	void SetMatSlots(GachaItemIcon selItemIcon)
	{
		GachaItem targetLevelItem = m_TargetBuffItem;
		if (targetLevelItem == null)
		{
			return;
		}
		if (selItemIcon.m_DataItem == null)
		{
			return;
		}

		int iNumSelectedItem = 0;
		for (int ci=0;ci<m_SelectedItems.Count;++ci)
		{
			if (m_SelectedItems[ci] == selItemIcon)
			{
				++iNumSelectedItem;
			}
		}

		int itargetitem = 0;
		if (selItemIcon.m_DataItem == m_TargetBuffItem)
		{
			itargetitem = 1;
		}

		if (iNumSelectedItem + itargetitem >= selItemIcon.m_DataItem.m_Stack)
		{
			// 더 이상 슬롯에 못집어넣음
			return;
		}

		// 재료 슬롯에 추가
		m_SelectedItems.Add(selItemIcon);
		selItemIcon.SetSelected(true);

		// Fills the first empty slot with the item and routes clicks on that slot to OnReleaseMat.
		for (int ci=0;ci<m_listMatSlots.Count;++ci)
		{
			ItemIcon itemicon = m_listMatSlots[ci].GetComponent<ItemIcon>();
			if (itemicon == null)
			{
				continue;
			}
			if (itemicon.m_DataItem == null)
			{
				itemicon.SetState(GachaIconState.GACHAICON_ON);
				itemicon.SetItemIcon(selItemIcon.m_DataItem);
				itemicon.m_DataItem = selItemIcon.m_DataItem;
				itemicon.SetEventMsg(this.gameObject, "OnReleaseMat");
				break;
			}
		}
	}
		
	/// <summary>
	/// Finds the first selected entry holding the same data item as the clicked slot, removes one
	/// entry, and keeps the icon marked only if another entry for it remains.
	/// </summary>
	void OnReleaseMat(GachaItemIcon matitemicon)
	{
		ItemIcon itemicon = matitemicon as ItemIcon;
		GachaItemIcon selItemIcon = null;
		if (itemicon != null)
		{
			if (itemicon.m_DataItem != null)
			{
				for (int ci=0;ci<m_SelectedItems.Count;++ci)
				{
					if (m_SelectedItems[ci].m_DataItem == itemicon.m_DataItem)
					{
						selItemIcon = m_SelectedItems[ci];
						break;
					}
				}
			}
		}

		// 재료에서 뺌.
		if (selItemIcon != null)
		{
			bool btest = m_SelectedItems.Remove(selItemIcon);
			bool bInSelItemExist = false;
			for (int ci=0;ci<m_SelectedItems.Count;++ci)
			{
				if (m_SelectedItems[ci] == selItemIcon)
				{
					bInSelItemExist = true;
					break;
				}
			}

			// 제거 후에도 선택된 아이템에 남아있다면 선택 유지... 
			selItemIcon.SetSelected(bInSelItemExist);
		}

		// 슬롯 아이템 삭제
		itemicon.SetState(GachaIconState.GACHAICON_EMPTY);
		// The slot is emptied in any case, and UpdateStateUI then re-evaluates the upgrade button.
		itemicon.m_DataItem = null;

		UpdateStateUI();
	}
}
