/*
 * Shows the active player's gacha items as a grid of icons in a popup window, with category tabs,
 * sort buttons and a panel describing the selected item. Opening the window loads the saved sort
 * settings, rebuilds the icons through InitInven and InitInvenItemList, and selects the first
 * icon. Tab and sort clicks change m_CurInvenTab, m_CurSortType or m_bAscendingSort and then
 * rebuild the whole list. Item events from RUIEventMgr either rebuild the list or patch single
 * icons. The vertical scroll value is kept in m_fLastLineIndex across rebuilds and window closes.
 */
using System.Collections.Generic;
using UnityEngine;

public class InvenForGacha : BasePopupWindow
{
	public GameObject	m_InvenDragPanel = null;
	[System.NonSerialized] public IsoObject m_SelIso = null;	// object an item is being chosen for
	public GameObject	m_InvenDragPanelItemTemplate = null;
	public GameObject	m_InvenVScrollbar = null;

	public GameObject	m_LabelGold = null;
	public GameObject	m_LabelWood = null;
	public GameObject	m_labelCash = null;
	public GameObject	m_LabelItemCount = null;
	public GameObject	m_SelectedItemInfo = null;

	public GameObject	m_TabAllOn = null;
	public GameObject	m_TabAllOff = null;
	public GameObject	m_TabBuildingOn = null;
	public GameObject	m_TabBuildingOff = null;
	public GameObject	m_TabUnitOn = null;
	public GameObject	m_TabUnitOff = null;
	public GameObject	m_TabBuffOn = null;
	public GameObject	m_TabBuffOff = null;
	public GameObject	m_TabEtcOn = null;
	public GameObject	m_TabEtcOff = null;

	InvenMode			m_invenmode = InvenMode.INVENMODE_NORMAL;
	GameObject			m_EventReceiver = null;
	string				m_EventMsg = null;

	int					m_ListObjLevel = 0;
	ObjectTypeEnum		m_ListObjtype = ObjectTypeEnum.NONE;
	ObjectClassTypeEnum	m_ListClassType;

	/// <summary>
	/// Saved scroll bar value that InitInven restores after it rebuilds the list; set on deactivate
	/// and before event-driven rebuilds.
	/// </summary>
	float				m_fLastLineIndex = 0.0f;
	List<ItemIcon>		m_ItemIcons = new List<ItemIcon>();
	/// <summary>
	/// Items kept out of the list even when they pass the tab filter; cleared when the window
	/// deactivates.
	/// </summary>
	List<GachaItem>		m_ListHideItem = new List<GachaItem>();

	InvenTab			m_CurInvenTab = InvenTab.INVEN_ALL_ITEM;
	InvenSort			m_CurSortType = InvenSort.SORT_ACQUIREDATE;
	bool				m_bAscendingSort = true;

	/// <summary>
	/// Paired by index with m_ListSortEnums: button i selects sort m_ListSortEnums[i].
	/// </summary>
	public List<GameObject>		m_ListSortTabBtnGOs = new List<GameObject>();
	public List<InvenSort>		m_ListSortEnums = new List<InvenSort>();
	List<UISelectionButton>		m_ListSortTabs = new List<UISelectionButton>();


	void Start()
	{
		// The three event names registered here are the ones OnRUIEvent dispatches on.
		bool ret1 = RUIEventMgr.instance.AddReceiver("OnUnregisterGachaItem", this.gameObject);
		bool ret2 = RUIEventMgr.instance.AddReceiver("OnRecv_EnchantItemDownEnchant", this.gameObject);
		bool ret3 = RUIEventMgr.instance.AddReceiver("OnChangeGachaItem", this.gameObject);
	}


	void Update()
	{
	}


	/// <summary>
	/// Caches the UISelectionButton of each sort button object, skipping objects that have none, so
	/// the sort tabs can be toggled without repeated lookups.
	/// </summary>
	public override void OnceInit()
	{
		base.OnceInit();

		m_ListSortTabs.Clear();
		for (int i = 0; i < m_ListSortTabBtnGOs.Count; ++i)
		{
			UISelectionButton butn = m_ListSortTabBtnGOs[i].GetComponent<UISelectionButton>();
			if(butn)
				m_ListSortTabs.Add(butn);
		}
	}


	//-------------------------------------------------------

	void ClearItemIcons()
	{
		UpdateSelectMark(null);

		for (int i = 0; i < m_ItemIcons.Count; ++i)
			MyUIManager.instance.DestroyUIObject(m_ItemIcons[i].gameObject);

		m_ItemIcons.Clear();
	}

	/// <summary>
	/// The saved sort settings are read only when the window's previous mode was normal. A stored
	/// value of -1 means nothing was saved, so the current sort choice stays. Loading happens
	/// before InitInven so the first build already uses the saved order.
	/// </summary>
	public void OpenWindow(BasePopupWindow prev, InvenMode invenmode)
	{
		if(m_invenmode == InvenMode.INVENMODE_NORMAL)
		{
			int sorttype = PlayerPrefs.GetInt("ItemSortType", -1);
			if(sorttype >= 0)
			{
				m_CurSortType = (InvenSort)sorttype;
			}
			int isasending = PlayerPrefs.GetInt("ItemSortAscending", -1);
			if(isasending == 1)
			{
				m_bAscendingSort = true;
			}
			else if(isasending == 0)
			{
				m_bAscendingSort = false;
			}
		}

		OpenWindow(prev);
		MyUIManager.instance.UpdateWareHouseCapacity(MyGameManager.instance.m_ActivePlayer);

		InitInven(invenmode);
		TrySelectFirstItem();

		UpdateSortTabBtnState(m_CurSortType);
	}

	/// <summary>
	/// Shows the first icon, or nothing when the list is empty, in the info panel and marks it as
	/// selected.
	/// </summary>
	void TrySelectFirstItem()
	{
		GachaItem item = null;
		if(m_ItemIcons.Count > 0)
			item = m_ItemIcons[0].m_DataItem;
			
		InvenSelecteditemInfoArea scriptSelectedinfo = m_SelectedItemInfo.GetComponent("InvenSelecteditemInfoArea") as InvenSelecteditemInfoArea;
		if(scriptSelectedinfo)
			scriptSelectedinfo.SetItem(item);

		UpdateSelectMark(item);
	}


	/// <summary>
	/// Saves the scroll position before the icons are destroyed, so the next InitInven can restore
	/// it. The receiver, message, icons and hidden items are all cleared.
	/// </summary>
	protected override void OnDeactivate()
	{
		if(m_invenmode == InvenMode.INVENMODE_NORMAL)
		{
			MyGameManager.instance.m_ActivePlayer.m_ItemManager.OnEnterResultScene_NewItemInfoHero();
		}

		if(m_SelectedItemInfo != null)
		{
			InvenSelecteditemInfoArea scriptSelectedinfo = m_SelectedItemInfo.GetComponent("InvenSelecteditemInfoArea") as InvenSelecteditemInfoArea;
			if(scriptSelectedinfo)
				scriptSelectedinfo.Reset();
		}

		if(m_InvenVScrollbar != null)
		{
			UIScrollBar scriptScrollbar = m_InvenVScrollbar.GetComponent("UIScrollBar") as UIScrollBar;
			m_fLastLineIndex = scriptScrollbar.scrollValue;
		}

		m_EventMsg = string.Empty;
		m_EventReceiver = null;

		ClearItemIcons();
		ClearHideItems();
	}


	protected override void OnOpenWindow()
	{
		MyUIManager.instance.UpdateBuildingCapacity(MyGameManager.instance.m_ActivePlayer);		
		NGUITools.SetActive(m_InvenDragPanelItemTemplate, false);

		if (m_SelectedItemInfo != null)
		{
			InvenSelecteditemInfoArea scriptSelectedinfo = m_SelectedItemInfo.GetComponent("InvenSelecteditemInfoArea") as InvenSelecteditemInfoArea;
			if(scriptSelectedinfo)
				scriptSelectedinfo.SetItem(null);
		}

		UpdateMyRsc();
	}


	public void SetEventReceiver(GameObject receiver)
	{
		m_EventReceiver = receiver;
	}

	public void SetEventMsg(string szmsg)
	{
		m_EventMsg = szmsg;
	}

	public void AddHideItem(GachaItem item)
	{
		m_ListHideItem.Add(item);
	}

	public void ClearHideItems()
	{
		m_ListHideItem.Clear();
	}


	/// <summary>
	/// Marks the one icon whose data item is the same object as selectedItem. Passing null clears
	/// every mark, and icons without data are never marked.
	/// </summary>
	void UpdateSelectMark(GachaItem selectedItem)
	{
		for (int itemIndex = 0; itemIndex < m_ItemIcons.Count; ++itemIndex)
		{
			if (m_ItemIcons[itemIndex].m_DataItem != null &&
				m_ItemIcons[itemIndex].m_DataItem == selectedItem)
				m_ItemIcons[itemIndex].SetSelected(true);
			else
				m_ItemIcons[itemIndex].SetSelected(false);
		}
	}


	/// <summary>
	/// Clones the template at the template's position and scale. The name index is the icon count
	/// before the add, e.g. the 8th icon (count 7) becomes GachaStackItem_007. The icon is listed
	/// only when the clone has an ItemIcon, and clicks on it call back OnSelectItemIcon.
	/// </summary>
	ItemIcon CreateUIInvenItem(GameObject template, GachaItem item)
	{
		GameObject newobj = MyUIManager.instance.NewUIObject(template);
		newobj.transform.localPosition = template.transform.localPosition;
		newobj.transform.localScale = template.transform.localScale;
		string name = string.Format("{0:000}", m_ItemIcons.Count);
		newobj.name = "GachaStackItem_" + name;

		var scriptItemInven = (ItemIcon)newobj.GetComponent(typeof(ItemIcon));
		if (scriptItemInven != null)
		{
			scriptItemInven.SetItemIcon(item);
			scriptItemInven.SetEventMsg(gameObject, "OnSelectItemIcon");
			scriptItemInven.ShowName(item.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL);
			scriptItemInven.SetSelected(false);

			m_ItemIcons.Add(scriptItemInven);
		}

		return scriptItemInven;
	}

	void InitInvenItemList()
	{
		GachaUIItemMode InvenMode = GachaUIItemMode.UIITEM_INVEN;

		ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		if(itemManager.m_GachaItems.Count < 1)
		{
			return;
		}

		// Grade sort walks m_RegitItems; every other sort walks m_GachaItems in its stored order.
		List<GachaItem> sortitemlist = itemManager.m_GachaItems;
		if(m_CurSortType == InvenSort.SORT_GRADE)
		{
			sortitemlist = itemManager.m_RegitItems;
		}

		for (int itemIndex = 0; itemIndex < sortitemlist.Count; ++itemIndex)
		{
			GachaItem item = null;
			// Descending order walks the list from its end, e.g. with 4 items index 0 takes
			// element 3.
			if(m_bAscendingSort)
			{
				item = sortitemlist[itemIndex];
			}
			else
			{
				item = sortitemlist[sortitemlist.Count - 1 - itemIndex];
			}

			// Tab filter: building tab keeps group ITEM, unit tab MOVEUNIT or HERO, buff tab
			// BUFFSKILL, etc tab every other group, and the all tab keeps everything.
			if (m_CurInvenTab == InvenTab.INVEN_BUILDING_ITEM)
			{
				if (item.m_ObjectGroup != ObjectGroupEnum.ITEM)
					continue;
			}
			else if (m_CurInvenTab == InvenTab.INVEN_UNIT_ITEM)
			{
				if (item.m_ObjectGroup != ObjectGroupEnum.MOVEUNIT &&
					item.m_ObjectGroup != ObjectGroupEnum.HERO)
					continue;
			}
			else if (m_CurInvenTab == InvenTab.INVEN_BUFF_ITEM)
			{
				if (item.m_ObjectGroup != ObjectGroupEnum.BUFFSKILL)
					continue;
			}
			else if (m_CurInvenTab == InvenTab.INVEN_ETC_ITEM)
			{
				if (item.m_ObjectGroup == ObjectGroupEnum.ITEM
				 || item.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT
				 || item.m_ObjectGroup == ObjectGroupEnum.HERO
				 || item.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
					continue;
			}

			if(item.m_LeftCooltime != 0)
				continue;	//쿨타임 중인건 보여주지 않는ㄷㅏ.

			if(m_ListHideItem.Contains(item))
				continue;

			ItemIcon scriptItemIcon = CreateUIInvenItem(m_InvenDragPanelItemTemplate, item);
		}
	}

	/// <summary>
	/// Rebuilds all icons for the given mode. Only normal mode fills the list. With no gacha items
	/// the old icons are still cleared, and the method returns before any layout.
	/// </summary>
	public void InitInven(InvenMode invenmode)
	{
		ClearItemIcons();
		m_invenmode = invenmode;

		GameClient remoteClient = MyGameManager.instance.m_ActivePlayer;

		ItemManager itemManager = remoteClient.m_ItemManager;
		if(itemManager.m_GachaItems.Count < 1)
		{
			return;
		}

		// The template is active only while icons are cloned from it and is hidden again before
		// the grid lays out its children.
		NGUITools.SetActive(m_InvenDragPanelItemTemplate, true);
		UIScrollView scrollView = m_InvenDragPanel.GetComponent<UIScrollView>();

		if(m_invenmode == InvenMode.INVENMODE_NORMAL)
		{
			InitInvenItemList();
		}

		UIGrid grid = null;
		grid = NGUITools.FindInParents<UIGrid>(m_InvenDragPanelItemTemplate);
		NGUITools.SetActive(m_InvenDragPanelItemTemplate, false);

		if (m_InvenVScrollbar != null)
		{
			if (grid != null)
				grid.Reposition();

			if (scrollView)
				scrollView.ResetPosition();
			
			UIScrollBar verticalScrollbar = m_InvenVScrollbar.GetComponent<UIScrollBar>();
			UIPanel dragPanel = m_InvenDragPanel.GetComponent<UIPanel>();

			// Number of grid rows times row height gives the content height. For example, 13 icons
			// at 5 per line make 3 rows; at a cell height of 100 that is 300. If the clip region
			// is 400 tall, everything fits, so the saved scroll is reset to the top.
			float gridItemNum = Mathf.Ceil(m_ItemIcons.Count / (float)grid.maxPerLine);
			float gridHeight = gridItemNum * grid.cellHeight;
			if (gridHeight < dragPanel.baseClipRegion.w)
				m_fLastLineIndex = 0.0f;

			verticalScrollbar.scrollValue = m_fLastLineIndex;
		}
		else
		{
			// Without a scroll bar, grid and scroll view repositioning is left to the
			// GridDragPanelRepos coroutine.
			Coroutine hmm = StartCoroutine(GridDragPanelRepos(grid, scrollView, true));
		}
	}



	void OnSelectItemIcon(ItemIcon itemicon)
	{
		if (m_SelectedItemInfo != null)
		{
			InvenSelecteditemInfoArea scriptSelectedinfo = m_SelectedItemInfo.GetComponent("InvenSelecteditemInfoArea") as InvenSelecteditemInfoArea;
			if(scriptSelectedinfo)
				scriptSelectedinfo.SetItem(itemicon.m_DataItem);
		}

		UpdateSelectMark(itemicon.m_DataItem);
	}


	/// <summary>
	/// Events are ignored while the window is inactive. An unregistered item removes just its icon;
	/// enchant-down and change events rebuild the list.
	/// </summary>
	public void OnRUIEvent(RUIEvent eventobj)
	{
		if(!NGUITools.GetActive(gameObject))
			return;

		if(eventobj.m_szEventName == "OnUnregisterGachaItem")
		{
			GachaItem item = (GachaItem)eventobj.m_objArg;
			OnDeleteItem(item);
		}
		else if(eventobj.m_szEventName == "OnRecv_EnchantItemDownEnchant")
		{
			GachaItem item = eventobj.m_objArg as GachaItem;
			OnNewUpdateItem(item);
		}
		else if(eventobj.m_szEventName == "OnChangeGachaItem")
		{
			GachaItem item = eventobj.m_objArg as GachaItem;
			OnNewUpdateItem(item);
		}
	}

	/// <summary>
	/// Saving the scroll value first lets InitInven put the view back where it was after the
	/// rebuild.
	/// </summary>
	void UpdateInvenList()
	{
		if (m_InvenVScrollbar != null)
		{
			UIScrollBar scriptScrollbar = m_InvenVScrollbar.GetComponent("UIScrollBar") as UIScrollBar;
			m_fLastLineIndex = scriptScrollbar.scrollValue;
		}

		InitInven(m_invenmode);
	}


	/// <summary>
	/// Removes the first icon whose item has the same unique ID, without a full rebuild. Breaking
	/// right after RemoveAt keeps the loop from reading shifted indexes. The grid is repositioned
	/// to close the gap. The info panel is reset only if it was showing the removed item.
	/// </summary>
	public void OnDeleteItem(GachaItem item)
	{
		if(!this.gameObject.activeSelf)
			return;

		UpdateSelectMark(null);

		for (int iconIndex = 0; iconIndex < m_ItemIcons.Count; ++iconIndex)
		{
			if (item.m_UniqueID == m_ItemIcons[iconIndex].m_DataItem.m_UniqueID)
			{
				MyUIManager.instance.DestroyUIObject(m_ItemIcons[iconIndex].gameObject);
				m_ItemIcons.RemoveAt(iconIndex);
				break;
			}
		}

		UIGrid grid = NGUITools.FindInParents<UIGrid>(m_InvenDragPanelItemTemplate);
		if (null != grid)
			grid.Reposition();

		InvenSelecteditemInfoArea scriptSelectedinfo = m_SelectedItemInfo.GetComponent("InvenSelecteditemInfoArea") as InvenSelecteditemInfoArea;
		if(scriptSelectedinfo && item == scriptSelectedinfo.m_item)
		{
			scriptSelectedinfo.Reset();
			UpdateSelectMark(null);
		}

		UpdateMyRsc();
	}


	/// <summary>
	/// Rebuilds the list, then shows the given item in the info panel and marks its icon if it is
	/// still listed.
	/// </summary>
	void OnNewUpdateItem(GachaItem item)
	{
		if(!this.gameObject.activeSelf)
			return;

		UpdateInvenList();

		InvenSelecteditemInfoArea scriptSelectedinfo = m_SelectedItemInfo.GetComponent("InvenSelecteditemInfoArea") as InvenSelecteditemInfoArea;
		if(scriptSelectedinfo)
			scriptSelectedinfo.SetItem(item);
		
		UpdateMyRsc();
		UpdateSelectMark(item);
	}


	/// <summary>
	/// After the rebuild, the panel is refreshed only when it was showing the hero or the buff
	/// item, with the hero checked first. Otherwise the current selection mark is not restored.
	/// </summary>
	public void OnRecvBuffChange(GachaItem heroItem, GachaItem buffItem)
	{
		if(!this.gameObject.activeSelf)
			return;

		UpdateInvenList();

		InvenSelecteditemInfoArea scriptSelectedinfo = m_SelectedItemInfo.GetComponent("InvenSelecteditemInfoArea") as InvenSelecteditemInfoArea;
		if(scriptSelectedinfo)
		{
			if(heroItem != null && heroItem == scriptSelectedinfo.m_item)
			{
				scriptSelectedinfo.SetItem(heroItem);
				UpdateSelectMark(heroItem);
			}
			else if(buffItem != null && buffItem == scriptSelectedinfo.m_item)
			{
				scriptSelectedinfo.SetItem(buffItem);
				UpdateSelectMark(buffItem);
			}
		}

		UpdateMyRsc();
	}


	/// <summary>
	/// Refreshes the icon of the sold item in place and moves the selection mark to it. If no icon
	/// has that ID, selectedItem stays null and all marks are cleared.
	/// </summary>
	public void OnSellItem(ulong nItemID)
	{
		if(!NGUITools.GetActive(gameObject))
			return;

		GachaItem selectedItem = null;
		for (int iconIndex = 0; iconIndex < m_ItemIcons.Count; ++iconIndex)
		{
			if(nItemID == m_ItemIcons[iconIndex].m_DataItem.m_UniqueID)
			{
				selectedItem = m_ItemIcons[iconIndex].m_DataItem;

				m_ItemIcons[iconIndex].SetItemIcon(selectedItem);
				m_ItemIcons[iconIndex].ShowName(selectedItem.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL);
				break;
			}
		}

		if (m_SelectedItemInfo != null)
		{
			InvenSelecteditemInfoArea scriptSelectedinfo = m_SelectedItemInfo.GetComponent("InvenSelecteditemInfoArea") as InvenSelecteditemInfoArea;

			if(scriptSelectedinfo && selectedItem == scriptSelectedinfo.m_item)
				scriptSelectedinfo.SetItem(selectedItem);
		}

		UpdateSelectMark(selectedItem);
		UpdateMyRsc();
	}

	/// <summary>
	/// Writes gold, wood and cash into whichever labels are assigned, and writes the item count as
	/// count/max. When CheckInvenFull(false) is true, the count is wrapped in NGUI colour markup,
	/// e.g. [ff0000]50/50[-] shows in red.
	/// </summary>
	public void UpdateMyRsc()
	{
		GameClient remoteClient = MyGameManager.instance.m_ActivePlayer;

		if (m_LabelGold != null)
		{
			UILabel scriptLabel = m_LabelGold.GetComponent("UILabel") as UILabel;
			if(scriptLabel)
				scriptLabel.text = MyUIManager.GetHundredNumberString(remoteClient.m_ui64Gold);
		}

		if (m_LabelWood != null)
		{
			UILabel scriptLabel = m_LabelWood.GetComponent("UILabel") as UILabel;
			if(scriptLabel)
				scriptLabel.text = MyUIManager.GetHundredNumberString(remoteClient.m_ui64Wood);
		}
		
		if (m_labelCash != null)
		{
			UILabel scriptLabel = m_labelCash.GetComponent("UILabel") as UILabel;
			if(scriptLabel)
				scriptLabel.text = MyUIManager.GetHundredNumberString(remoteClient.GetCash());
		}

		if (m_LabelItemCount != null)
		{
			UILabel scriptLabel = m_LabelItemCount.GetComponent("UILabel") as UILabel;
			if (scriptLabel)
			{
				if (MyUIManager.instance.CheckInvenFull(false))
					scriptLabel.text = "[ff0000]" + MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems.Count.ToString() + "/" + MyGameManager.instance.m_ActivePlayer.m_nItemMaxNum.ToString() + "[-]";
				else
					scriptLabel.text = MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems.Count.ToString() + "/" + MyGameManager.instance.m_ActivePlayer.m_nItemMaxNum.ToString();
			}
		}
	}


	/// <summary>
	/// Selects the tab whose list index equals the integer value of the sort enum, so this depends
	/// on m_ListSortTabs being in enum order.
	/// </summary>
	void UpdateSortTabBtnState(InvenSort sorttype)
	{
		int tabidx = (int)sorttype;
		for(int i = 0; i < m_ListSortTabs.Count; ++i)
		{
			if(i == tabidx)
				m_ListSortTabs[i].Selected = true;
			else
				m_ListSortTabs[i].Selected = false;
		}
	}

	/// <summary>
	/// Maps the clicked button to its index. If the sender is not in the list the index stays -1,
	/// every tab is deselected and the sort is left unchanged.
	/// </summary>
	void OnSortTabBtnClick(GameObject sender)
	{
		int tabidx = -1;
		for(int i = 0; i < m_ListSortTabBtnGOs.Count; ++i)
		{
			if(m_ListSortTabBtnGOs[i] == sender)
			{
				tabidx = i;
				break;
			}
		}
		
		for(int i = 0; i < m_ListSortTabs.Count; ++i)
		{
			if(i == tabidx)
				m_ListSortTabs[i].Selected = true;
			else
				m_ListSortTabs[i].Selected = false;
		}

		for(int i = 0; i < m_ListSortEnums.Count; ++i)
		{
			if(i == tabidx)
			{
				OnChangeSortType(m_ListSortEnums[i]);
				break;
			}
		}
	}

	/// <summary>
	/// A different sort type switches to it, keeps the current direction and saves the type.
	/// Clicking the current type again flips the direction and saves that instead. For example, two
	/// clicks on grade first select grade, then turn ascending into descending.
	/// </summary>
	void OnChangeSortType(InvenSort sorttype)
	{
		if(m_CurSortType != sorttype)
		{
			m_CurSortType = sorttype;
			InitInven(m_invenmode);

			PlayerPrefs.SetInt("ItemSortType", (int)m_CurSortType);
			return;
		}

		m_bAscendingSort = m_bAscendingSort ? false : true;
		InitInven(m_invenmode);
		PlayerPrefs.SetInt("ItemSortAscending", m_bAscendingSort == true ? 1 : 0);
	}

	/// <summary>
	/// Each tab handler does nothing if its tab is already current; otherwise it switches the tab,
	/// updates the tab buttons and rebuilds.
	/// </summary>
	void OnTabAllItemBtn(GameObject sender)
	{
		if(m_CurInvenTab != InvenTab.INVEN_ALL_ITEM)
		{
			m_CurInvenTab = InvenTab.INVEN_ALL_ITEM;
			UpdateTabBtn();

			InitInven(m_invenmode);
		}
	}

	void OnTabBuildingItemBtn(GameObject sender)
	{
		if(m_CurInvenTab != InvenTab.INVEN_BUILDING_ITEM)
		{
			m_CurInvenTab = InvenTab.INVEN_BUILDING_ITEM;
			UpdateTabBtn();

			InitInven(m_invenmode);
			TrySelectFirstItem();
		}
	}

	void OnTabUnitItemBtn(GameObject sender)
	{
		if(m_CurInvenTab != InvenTab.INVEN_UNIT_ITEM)
		{
			m_CurInvenTab = InvenTab.INVEN_UNIT_ITEM;
			UpdateTabBtn();

			InitInven(m_invenmode);
			TrySelectFirstItem();
		}
	}

	void OnTabBuffItemBtn(GameObject sender)
	{
		if(m_CurInvenTab != InvenTab.INVEN_BUFF_ITEM)
		{
			m_CurInvenTab = InvenTab.INVEN_BUFF_ITEM;
			UpdateTabBtn();

			InitInven(m_invenmode);
			TrySelectFirstItem();
		}
	}

	void OnTabEtcItemBtn(GameObject sender)
	{
		if(m_CurInvenTab != InvenTab.INVEN_ETC_ITEM)
		{
			m_CurInvenTab = InvenTab.INVEN_ETC_ITEM;
			UpdateTabBtn();

			InitInven(m_invenmode);
			TrySelectFirstItem();
		}
	}

	/// <summary>
	/// Turns every tab to its off state first, then switches only the current tab on.
	/// </summary>
	void UpdateTabBtn()
	{
		NGUITools.SetActive(m_TabAllOn, false);
		NGUITools.SetActive(m_TabAllOff, true);

		NGUITools.SetActive(m_TabBuildingOn, false);
		NGUITools.SetActive(m_TabBuildingOff, true);

		NGUITools.SetActive(m_TabUnitOn, false);
		NGUITools.SetActive(m_TabUnitOff, true);

		NGUITools.SetActive(m_TabBuffOn, false);
		NGUITools.SetActive(m_TabBuffOff, true);

		NGUITools.SetActive(m_TabEtcOn, false);
		NGUITools.SetActive(m_TabEtcOff, true);

		if(m_CurInvenTab == InvenTab.INVEN_ALL_ITEM)
		{
			NGUITools.SetActive(m_TabAllOn, true);
			NGUITools.SetActive(m_TabAllOff, false);
		}
		else if(m_CurInvenTab == InvenTab.INVEN_BUILDING_ITEM)
		{
			NGUITools.SetActive(m_TabBuildingOn, true);
			NGUITools.SetActive(m_TabBuildingOff, false);
		}
		else if(m_CurInvenTab == InvenTab.INVEN_UNIT_ITEM)
		{
			NGUITools.SetActive(m_TabUnitOn, true);
			NGUITools.SetActive(m_TabUnitOff, false);
		}
		else if(m_CurInvenTab == InvenTab.INVEN_BUFF_ITEM)
		{
			NGUITools.SetActive(m_TabBuffOn, true);
			NGUITools.SetActive(m_TabBuffOff, false);
		}
		else if(m_CurInvenTab == InvenTab.INVEN_ETC_ITEM)
		{
			NGUITools.SetActive(m_TabEtcOn, true);
			NGUITools.SetActive(m_TabEtcOff, false);
		}
	}

	/// <summary>
	/// Opens the add-experience window for the item shown in the info panel; nothing happens when
	/// no item is shown.
	/// </summary>
	public void OnClickBuffUpgrade()
	{
		if (null != m_SelectedItemInfo)
		{			
			InvenSelecteditemInfoArea scriptSelectedinfo = m_SelectedItemInfo.GetComponent("InvenSelecteditemInfoArea") as InvenSelecteditemInfoArea;

			if(scriptSelectedinfo 
				&& scriptSelectedinfo.m_item != null)
			{
				MyUIManager.instance.OpenBuffItemAddExpWindow(scriptSelectedinfo.m_item);
			}
		}
	}

	/// <summary>
	/// Same as the buff upgrade, but opens the enchant add-experience window.
	/// </summary>
	public void OnClickDownEnchant()
	{
		if (null != m_SelectedItemInfo)
		{
			InvenSelecteditemInfoArea scriptSelectedinfo = m_SelectedItemInfo.GetComponent("InvenSelecteditemInfoArea") as InvenSelecteditemInfoArea;
			
			if(scriptSelectedinfo 
				&& scriptSelectedinfo.m_item != null)
			{
				MyUIManager.instance.OpenEnchantItemAddExpWindow(scriptSelectedinfo.m_item);
			}
		}
	}
}
