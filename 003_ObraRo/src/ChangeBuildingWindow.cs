/*
 * A popup that swaps what sits in a slot. It can replace or withdraw a placed building, or send
 * equip and unequip requests for a unit or scroll item. Each of the three Open methods sets the
 * target (an AIObject, a GachaItem or just a class type) and the mode, fills the before icon,
 * clears any chosen candidate and fills the drag panel with matching gacha items the player owns.
 * Clicking a candidate goes through OnSelectGachaItem to SetTargetItem, which fills the after icon
 * and shows the change button. The change and withdraw buttons dispatch on the mode: building
 * actions run as coroutines against the AIBuilding, while unit and scroll actions go as messages
 * to m_EventReceiver, and deactivation clears every target and destroys the candidate icons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class ChangeBuildingWindow : BasePopupWindow
{
    /// <summary>
    /// Building being changed or withdrawn. It is set by OpenChangeBuildingWindow and cleared on
    /// deactivate.
    /// </summary>
    [NonSerialized] private AIObject m_TargetAI;
    /// <summary>
    /// Unit item already in the slot, shown in the before icon. It is null when the window was
    /// opened by class type alone.
    /// </summary>
    [NonSerialized] private GachaItem m_TargetItem;
    /// <summary>
    /// Candidate picked from the drag panel. The change button is shown only while this is
    /// non-null.
    /// </summary>
    [NonSerialized] private GachaItem m_NewItem;
    /// <summary>
    /// Class that candidates must match in building mode. A value of NONE in that mode stops the
    /// panel from being filled.
    /// </summary>
    [NonSerialized] private ObjectClassTypeEnum m_TargetClassType;
    /// <summary>
    /// Icons cloned into the drag panel for this opening. ClearSelectItems destroys them and
    /// empties the list.
    /// </summary>
    [NonSerialized] private List<GachaItemIcon> m_SelectItems = new List<GachaItemIcon>();

    /// <summary>
    /// Object that receives the TryEquip and TryUnequip messages in unit and scroll modes. It is
    /// assigned from outside this class and is not serialized.
    /// </summary>
    [NonSerialized] public GameObject m_EventReceiver = null;
    public GameObject m_BeforeItemIcon = null;
    public GameObject m_AfterItemIcon = null;
    public GameObject m_SelectDragPanel = null;
    public GameObject m_SelectDragPanelItem = null;
    public GameObject m_ChangeTitle = null;
    public GameObject m_WithdrawBtn = null;
    public GameObject m_ChangeBtn = null;

    /// <summary>
    /// Set by the Open methods. It picks the filter in InitSelectDragPanel and the action of both
    /// buttons.
    /// </summary>
    private ObjChangeMode m_changemode;

	// Use this for initialization
	void Start ()
    {

	}
	
	// Update is called once per frame
	void Update ()
    {

	}

    /// <summary>
    /// Calls ReleaseRT on the GachaItemIcon of the before and after icons, skipping an icon whose
    /// object or component is missing. It runs just before an equip request is sent.
    /// </summary>
    private void ReleaseRTs()
    {
        if (m_BeforeItemIcon != null)
        {
            GachaItemIcon icon = m_BeforeItemIcon.GetComponent<GachaItemIcon>();
            if (icon)
                icon.ReleaseRT();
        }

        if (m_AfterItemIcon != null)
        {
            GachaItemIcon icon = m_AfterItemIcon.GetComponent<GachaItemIcon>();
            if (icon)
                icon.ReleaseRT();
        }
    }


    /// <summary>
    /// Runs when the window closes. It forgets every target and the chosen candidate and destroys
    /// the cloned icons, so the next Open call starts from an empty state.
    /// </summary>
    protected override void OnDeactivate()
    {
        m_TargetItem = null;
        m_TargetAI = null;
        m_NewItem = null;
        m_TargetClassType = ObjectClassTypeEnum.NONE;
        ClearSelectItems();

        // 보너스 아이템 표시 콘트롤 - 건물 변경됨
        bool result =  MyUIManager.instance.ProcessCastleUpgradeBonusitems();
    }

    protected override void OnOpenWindow()
    {
        // The drag panel template stays hidden. InitSelectDragPanel shows it only while cloning
        // from it.
        NGUITools.SetActive(m_SelectDragPanelItem, false);
    }

    private void ClearSelectItems()
    {
        // Each clone is handed back to the UI manager that created it in CreateSelectItem.
        for(int i = 0; i < m_SelectItems.Count; ++i)
        {
            MyUIManager.instance.DestroyUIObject(m_SelectItems[i].gameObject);
        }
        m_SelectItems.Clear();
    }

	/// <summary>
	/// Drops the chosen candidate and hides the after icon. SetTargetItem calls this when given
	/// null.
	/// </summary>
	private void Reset()
	{
		m_NewItem = null;
		
		if(m_AfterItemIcon != null)
		{
			NGUITools.SetActive(m_AfterItemIcon, false);
		}
	}

    private void UpdateModeStateBtns()
    {
        // Change needs a chosen candidate. Withdraw needs something already in the slot, either a
        // building target or an equipped item.
        if (m_ChangeBtn != null)
        {
            if (m_NewItem != null)
                NGUITools.SetActive(m_ChangeBtn, true);
            else
                NGUITools.SetActive(m_ChangeBtn, false);

        }

        if (m_WithdrawBtn != null)
        {
            if (m_TargetAI != null || m_TargetItem != null)
                NGUITools.SetActive(m_WithdrawBtn, true);
            else
                NGUITools.SetActive(m_WithdrawBtn, false);
        }
    }

    public void OpenChangeBuildingWindow(AIObject ai)
    {
        // OpenWindow comes first because SetTargetItem below leaves the icons untouched while the
        // window object is inactive.
        OpenWindow(null);

        m_TargetAI = ai;
        m_changemode = ObjChangeMode.eObjChangeMode_BUILDING;
        
        // A null AI leaves m_TargetClassType unchanged, and InitSelectDragPanel then filters by
        // that value.
        if(ai != null) 
        {
            m_TargetClassType = ai.m_AIRecord.m_ObjectClassType;
        }

        UpdateModeStateBtns();

        if (m_BeforeItemIcon != null)
        {
            NGUITools.SetActive(m_BeforeItemIcon, true);
            GachaItemIcon beforeitemicon = m_BeforeItemIcon.GetComponent<GachaItemIcon>();
            if(beforeitemicon != null)
            {
                beforeitemicon.SetItem(ai.m_AIRecord.m_ObjectTypeEnum, ai.Level);
            }
        }

        // Starts with no candidate chosen, which hides the after icon and the change button.
        SetTargetItem(null);

        InitSelectDragPanel();
    }

    public void OpenChangeUnitWindow(GachaItem targetitem, bool bScroll)
    {
        OpenWindow(null);

        m_TargetItem = targetitem;
        m_changemode = ObjChangeMode.eObjChangeMode_UNIT;
        
        // Scroll mode overrides unit mode and makes the panel list only SCROLL items.
        if(bScroll)
        m_changemode = ObjChangeMode.eObjChangeMode_SCROLL;
        
        if(targetitem != null) 
        {
            // The class type is looked up from the item's object type through the UI manager.
            m_TargetClassType = MyUIManager.instance.GetObjClassType(targetitem.m_ObjectType);
        }

        UpdateModeStateBtns();

        if (m_BeforeItemIcon != null)
        {
            // With no equipped item there is nothing to show as the before state.
            if(m_TargetItem == null)
            {
                NGUITools.SetActive(m_BeforeItemIcon, false);
            }
            else
            {
                NGUITools.SetActive(m_BeforeItemIcon, true);
                GachaItemIcon beforeitemicon = m_BeforeItemIcon.GetComponent<GachaItemIcon>();
                if (beforeitemicon != null)
                {
                    beforeitemicon.SetItem(targetitem.m_ObjectType, targetitem.m_Level);
                }
            }
        }

        SetTargetItem(null);

        InitSelectDragPanel();
    }

	/// <summary>
	/// Opens for an empty slot of a given class. There is no before icon and no equipped item, so
	/// the withdraw path has no item to send.
	/// </summary>
	public void OpenChangeUnitWindow(ObjectClassTypeEnum objclass)
	{
		OpenWindow(null);

		m_TargetItem = null;
		m_changemode = ObjChangeMode.eObjChangeMode_UNIT;
		m_TargetClassType = objclass;
		
		UpdateModeStateBtns();

		if (m_BeforeItemIcon != null)
		{
			NGUITools.SetActive(m_BeforeItemIcon, false);
		}
	
		SetTargetItem(null);
		
		InitSelectDragPanel();
	}

    private GachaItemIcon CreateSelectItem(GameObject template, GachaItem srcitem)
    {
        // Each clone copies the template's local position and scale.
        GameObject newobj = MyUIManager.instance.NewUIObject(template);
        newobj.transform.localPosition = template.transform.localPosition;
        newobj.transform.localScale = template.transform.localScale;

        // The index is zero-padded to three digits, so the clone made when the list holds 7 icons
        // is named ChangeSelectItem_007.
        string indexname = string.Format("{0:000}", m_SelectItems.Count);
        newobj.name = "ChangeSelectItem_" + indexname; 

        GachaItemIcon itemicon = newobj.GetComponent<GachaItemIcon>();
        if (itemicon != null)
        {
            // The icon keeps its source item in m_DataItem and reports clicks to this window's
            // OnSelectGachaItem. Only clones that carry a GachaItemIcon are tracked, and otherwise
            // the method returns null.
            itemicon.SetItem(srcitem.m_ObjectType, srcitem.m_Level, true);
            itemicon.m_DataItem = srcitem;            
            itemicon.SetEventMsg(gameObject, "OnSelectGachaItem");

            m_SelectItems.Add(itemicon);
            itemicon.SetSelected(false);
        }

        return itemicon;
    }

    private void InitSelectDragPanel()
    {
		// Only the three known modes fill the panel.
		if(m_changemode != ObjChangeMode.eObjChangeMode_BUILDING &&
		   m_changemode != ObjChangeMode.eObjChangeMode_UNIT &&
		   m_changemode != ObjChangeMode.eObjChangeMode_SCROLL)
		{
			return;
		}

        // The before item defaults to NONE at level 1. A target item is checked second, so it wins
        // over a target AI if both are set.
        ObjectTypeEnum beforeobjtype = ObjectTypeEnum.NONE;
        int beforeobjlevel = 1;
		if (m_TargetAI != null) 
		{		
			beforeobjtype = m_TargetAI.m_AIRecord.m_ObjectTypeEnum;
			beforeobjlevel = m_TargetAI.Level;
		}
		if( m_TargetItem != null )
		{
			beforeobjtype = m_TargetItem.m_ObjectType;
			beforeobjlevel = m_TargetItem.m_Level;
		}
		
		// Building mode needs a class type to filter by. Unit and scroll modes filter by object
		// group instead, so they carry on with NONE.
		if( m_changemode != ObjChangeMode.eObjChangeMode_SCROLL && m_changemode != ObjChangeMode.eObjChangeMode_UNIT 
		 	&& m_TargetClassType == ObjectClassTypeEnum.NONE )
		{
		    return; 
		}


        // The template is active only while copies are made from it and is hidden again after the
        // loop.
        NGUITools.SetActive(m_SelectDragPanelItem, true);

        UIScrollView dragpanel = m_SelectDragPanel.GetComponent<UIScrollView>();
        ItemManager itemmanager = MyGameManager.instance.m_ActivePlayer.item;
        List<GachaItem> gachaitems = itemmanager.m_GachaItems;
        for(int i = 0; i < gachaitems.Count; ++i)
        {
            // Scroll mode keeps SCROLL items and unit mode keeps MOVEUNIT and HERO items. Building
            // mode keeps items of the target class but skips any that match the current building's
            // type and level. Example: for a level 3 building of type X, only X at level 3 is
            // skipped, so X at level 4 still appears.
            if (m_changemode == ObjChangeMode.eObjChangeMode_SCROLL)
            {
                if (gachaitems[i].m_ObjectGroup != ObjectGroupEnum.SCROLL)
                    continue;
            }
            else if (m_changemode == ObjChangeMode.eObjChangeMode_UNIT)
            {
                if (gachaitems[i].m_ObjectGroup != ObjectGroupEnum.MOVEUNIT &&
                    gachaitems[i].m_ObjectGroup != ObjectGroupEnum.HERO
                    )
                    continue;
            }
            else
            {
                if (gachaitems[i].m_ObjectType == beforeobjtype &&
                    gachaitems[i].m_Level == beforeobjlevel
                    )
                    continue;

                if (m_TargetClassType != MyUIManager.instance.GetObjClassType(gachaitems[i].m_ObjectType))
                    continue;
            }

            GachaItemIcon itemicon = CreateSelectItem(m_SelectDragPanelItem, gachaitems[i]);
        }

        UIGrid grid = NGUITools.FindInChild<UIGrid>(m_SelectDragPanelItem);
        NGUITools.SetActive(m_SelectDragPanelItem, false);

		// The grid and scroll view are passed to the GridDragPanelRepos coroutine once all clones
		// exist.
		Coroutine coroutine = StartCoroutine(GridDragPanelRepos(grid, dragpanel, true));
    }

    private GachaItem GetCurChangingItem()
    {
        ulong iAIObjID = m_TargetAI.m_IO.m_UniqueId;
        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.item;
        for (int i = 0; i < itemManager.m_UsingItems.Count; ++i)
        {
            if (itemManager.m_UsingItems[i].m_ParentAIO == iAIObjID)
            {
                UsingGachaItem U = itemManager.m_UsingItems[i];

                if (U.m_ItemState == ItemState.eItemState_UnEquiping)
                    return U;
            }
        }

        return null;
    }

    /// <summary>
    /// The candidate is stored first, so it is kept even when the window is inactive and the UI is
    /// left alone.
    /// </summary>
    public void SetTargetItem(GachaItem item)
    {
        m_NewItem = item;

        if(!gameObject.activeSelf)
        {
            return;
        }

        UpdateModeStateBtns();

        if (item == null)
        {
            Reset();
            return;
        }

        if (m_AfterItemIcon != null)
        {
            NGUITools.SetActive(m_AfterItemIcon, true);
            GachaItemIcon aftericonuI = m_AfterItemIcon.GetComponent<GachaItemIcon>();	
            if(aftericonuI)
                aftericonuI.SetItem(item.m_ObjectType, item.m_Level);


        }
    }

    void OnSelectGachaItem(GachaItemIcon selecteditem)
    {
        // Single selection: every icon is cleared before the clicked one is marked.
        for(int i = 0; i < m_SelectItems.Count; ++i)
        {
            m_SelectItems[i].SetSelected(false);
        }

        selecteditem.SetSelected(true);
        SetTargetItem(selecteditem.m_DataItem);
    }

    void OnSelectItem(GachaItem item)
    {
        SetTargetItem(item);
    }

    void OnChangeBtn(GameObject sender)
    {
        // Unit and scroll changes are sent as a message at once. A building change runs as a
        // coroutine because it may wait on the worker check.
        if (m_changemode == ObjChangeMode.eObjChangeMode_UNIT || m_changemode == ObjChangeMode.eObjChangeMode_SCROLL)
        {
            OnChangeUnitBtnClick(sender);
        }
        else if (m_changemode == ObjChangeMode.eObjChangeMode_BUILDING)
        {
            StartCoroutine(OnChangeBuildingBtnClick(sender));
        }
    }

    void OnWithdrawBtn(GameObject sender)
    {
        if (m_changemode == ObjChangeMode.eObjChangeMode_UNIT || m_changemode == ObjChangeMode.eObjChangeMode_SCROLL)
        {
            OnUnEquipUnitBtnClick(sender);
        }
        else if (m_changemode == ObjChangeMode.eObjChangeMode_BUILDING)
        {
            StartCoroutine(OnWithDrawBtnClick(sender));
        }
    }

    IEnumerator OnChangeBuildingBtnClick(GameObject sender)
    {   // 건물변경

        // Each guard ends the coroutine quietly. The reasons are: no candidate, no target, a
        // target that is not an AIBuilding or has no current state, or no record or level data for
        // the candidate's type and level.
        if (m_NewItem == null)
            yield break;

        if (m_TargetAI == null)
            yield break;

        AIBuilding ab = m_TargetAI as AIBuilding;
        if (ab == null || ab.currentState == null)
            yield break;

        AIRecordXml air = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_NewItem.m_ObjectType);
        if (air == null)
        {
            yield break;
        }

        ObjectLevelXml level = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_NewItem.m_ObjectType, m_NewItem.m_Level);
        if (level == null)
        {
            yield break;
        }

        // 일꾼이 필요한 건물이면 -> 유혹포탈을 체크한다.
        // [#28298]우수 시설 변경 시 속도 향상을 위한 우수 어빌리티 문제 해결 요청의 건
        if (ab.m_AIRecord.m_NeedWorkerHouse)
        {
            // Waits for the worker-check coroutine to finish, then reads its result from
            // TemptationManager.m_bWorkerRet. A false result stops the change.
            yield return StartCoroutine(TemptationManager.CheckCanUseWorker());
            if (!TemptationManager.m_bWorkerRet)
                yield break;
        }

        ObjectClassTypeEnum exchangingClassType = ab.m_AIRecord.m_ObjectClassType; // 2014-11-07 종전에 건네줬던 m_NewItem.classtype이라는 잘못된 값을 사용하던 버그 수정
        // A busy building gets only a message box. When TryChangeBuilding reports success, the
        // window returns to the previous one.
        if (!ab.IsComprehensiveIdleState())
        {
            //Dev요청 - 시설 사용중일 때 업그레이드, 변경, 회수를 할 수 없도록
            string strErr = Localization.instance.Get("ERR_CHANGEBUILDING_Building_IsBusy");
            MyUIManager.instance.CreateMsgBox(strErr, false, false, NoticeMsgType.eOK);
        }
        else
        {
            if(ab.TryChangeBuilding(m_NewItem))
            {
                MoveToPrevWindow();
            };
        }
    }


    void OnUnEquipUnitBtnClick(GameObject sender)
    {
        if (m_TargetItem == null)
        {
            return;
        }

        // With DontRequireReceiver, no error is raised if the receiver has no TryUnequip handler.
        // The window closes either way.
        m_EventReceiver.SendMessage("TryUnequip", m_TargetItem, SendMessageOptions.DontRequireReceiver);

        MoveToPrevWindow();
    }

    void OnChangeUnitBtnClick(GameObject sender)
    {
        if (m_NewItem == null)
        {
            return;
        }

        // The before and after icons release their RTs before the equip request goes out and the
        // window closes.
        ReleaseRTs();
        m_EventReceiver.SendMessage("TryEquip", m_NewItem, SendMessageOptions.DontRequireReceiver);

        MoveToPrevWindow();
    }

    IEnumerator OnWithDrawBtnClick(GameObject sender)
    {   // 건물회수
        // 건물인 경우
        AIRecordXml air = m_TargetAI.m_AIRecord;

        // 철수 불가능건물인지
        if (!air.m_bCanWithdraw)
        {
            string strerr = Localization.instance.Get("ERR_WITHDRAW_CANNOT_WITHDRAW_OBJTYPE");
            MyUIManager.instance.CreateMsgBox(strerr, false, false, NoticeMsgType.eOK);
            yield break;
        }

        // 일꾼이 필요한 건물이면 -> 유혹포탈을 체크한다.
        // [#28298]우수 시설 변경 시 속도 향상을 위한 우수 어빌리티 문제 해결 요청의 건
        if (air.m_NeedWorkerHouse)
        {
            yield return StartCoroutine(TemptationManager.CheckCanUseWorker());
            if (!TemptationManager.m_bWorkerRet)
                yield break;
        }

        ObjectClassTypeEnum exchangingClassType = air.m_ObjectClassType;
        if (exchangingClassType == ObjectClassTypeEnum.BANK ||
            exchangingClassType == ObjectClassTypeEnum.LUMBERHOUSE)
        {
            // Example: with two lumber houses on the map the count is 2 and withdrawal goes on.
            // With only one, that house is this building, so the request is refused.
            Dictionary<ulong, IsoObject> AIs = MyGameManager.instance.m_ActivePlayer.isomap.GetAIs(exchangingClassType);

            // 하나도 없거나 하나 남아있는경우
            if (AIs == null || AIs.Count == 1)
            {
                string strerr = Localization.instance.Get("ERR_WITHDRAW_NEEDS_ONE_ATLEAST");
                MyUIManager.instance.CreateMsgBox(strerr, false, false, NoticeMsgType.eOK);
                yield break;
            }
        }

        AIBuilding curBuilding = m_TargetAI as AIBuilding;
        if(curBuilding == null)
        {
            MyUIManager.instance.CreateMsgBox("It's not building", false, false, NoticeMsgType.eOK);
            yield break;
        }

        if (!curBuilding.IsComprehensiveIdleState())
        {
            //Dev요청 - 시설 사용중일 때 업그레이드, 변경, 회수를 할 수 없도록
            string strErr = Localization.instance.Get("ERR_WITHDRAW_BUILDING_IsBusy");
            MyUIManager.instance.CreateMsgBox(strErr, false, false, NoticeMsgType.eOK);
        }
        else
        {
            if (m_TargetAI != null)
            {
                // Passes this window's object and the method name SuccessWithdraw as the callback
                // for a completed withdrawal.
                m_TargetAI.TryWithdraw(gameObject, "SuccessWithdraw");
            }
        }
    }

    /// <summary>
    /// Follow-up after a withdrawal. It refreshes the player info in the game menu, drops the
    /// withdrawn building from the selection and closes the window.
    /// </summary>
    void SuccessWithdraw()
    {
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
        MyUIManager.instance.m_SelectManager.ReleaseSelected(m_TargetAI);
        MoveToPrevWindow();
    }
}
