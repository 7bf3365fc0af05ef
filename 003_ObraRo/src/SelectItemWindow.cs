/*
 * Popup that lists the active player's unit and hero gacha items so one can be picked.
 * OpenSelectUnitWindow stores the mode and target class, opens the window and builds one button
 * per eligible item from the drag panel template. A click sends TryEquip or TryUnequip to the
 * receiver set through SetEventReceiver, then returns to the previous window. Deactivation
 * destroys the buttons and empties the hide list.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectItemWindow : BasePopupWindow
{
	public GameObject m_ItemDragPanel;
	public GameObject m_DragPanelItemTemplate;
	
	[System.NonSerialized]
	private GameObject m_EventReceiver;
	[System.NonSerialized]
	private string m_EventMsg;
	
	[System.NonSerialized]
	private ObjectClassTypeEnum m_TargetObjClass;
	
	private SelectItemMode m_Mode;
	
	/// <summary>
	/// Every button created by InitItemList; OnDeactivate destroys them through MyUIManager.
	/// </summary>
	[System.NonSerialized]
	private List<GameObject> m_StackItemBtns = new List<GameObject>();
	
	/// <summary>
	/// Items to leave out. InitItemList reads this list, so entries must be added before
	/// OpenSelectUnitWindow, and they are cleared on deactivation.
	/// </summary>
	[System.NonSerialized]
	private List<GachaItem> m_ListHideItem = new List<GachaItem>();

	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
	
	protected override void OnDeactivate()
	{
		m_TargetObjClass = ObjectClassTypeEnum.NONE;
		ClearStackItemBtns();
		m_ListHideItem.Clear();
		m_Mode = SelectItemMode.NONE;
	}
	
	protected override void OnOpenWindow()
	{
		NGUITools.msp(m_ItemDragPanel, false);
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
	
	private void ClearStackItemBtns()
	{
		for (int i = 0 ; i < m_StackItemBtns.Count ; i++)
		{
			MyUIManager.instance.DestroyUIObject(m_StackItemBtns[i]);
		}
		m_StackItemBtns.Clear();
	}
	
	public void OpenSelectUnitWindow(BasePopupWindow prev, SelectItemMode mode, ObjectClassTypeEnum targetclass)
	{
		m_Mode = mode;
		m_TargetObjClass = targetclass;
		
		OpenWindow(prev);
		
		InitItemList();
	}
	
	
	private GameObject CreateUIInvenItemElem(GameObject template, bool bStackItem)
	{
		GameObject uiInvenItem = MyUIManager.instance.NewUIObject(template);
		
		uiInvenItem.transform.localPosition = template.transform.localPosition;
		uiInvenItem.transform.localScale = template.transform.localScale;

		if (bStackItem)
		{
			// Count is read before Add, so buttons are numbered from 000: the eighth becomes
			// UnitSelectStackItem_007.
			string numStr = string.Format("{0:000}",m_StackItemBtns.Count);
  			uiInvenItem.name = "UnitSelectStackItem_" + numStr;
			m_StackItemBtns.Add(uiInvenItem);
		}
		else
		{ }
		
		return uiInvenItem;
	} 
	
	
	void InitItemList()
	{
		ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		
		// With no gacha items the drag panel stays hidden, as OnOpenWindow left it.
		if (itemManager.m_GachaItems.Count < 1)
			return;
		
		InvenItemElement itemElem = null;
		
		List<GachaItem> invenList = itemManager.m_GachaItems;
		
		NGUITools.msp(m_ItemDragPanel, true);
		
		UIScrollView scrollView = m_ItemDragPanel.GetComponent<UIScrollView>();
		
		for (int i=0; i < invenList.Count; i++)
		{	
			GachaItem refItem = null;
			
			refItem = invenList[i];
			
			// Only items with inventory state NONE, not hidden, in the MOVEUNIT or HERO group and
			// with an AI record are listed.
			if (refItem.m_InvenState != GachaItemInvenState.NONE)
				continue;
			
			if (m_ListHideItem.Contains(refItem))
				continue;
			
			if (refItem.m_ObjectGroup != ObjectGroupEnum.MOVEUNIT
				&& refItem.m_ObjectGroup != ObjectGroupEnum.HERO)
				continue;
			
			AIRecordXml xmlAI = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(refItem.m_AIUnitIndex);
			
			if (xmlAI == null)
				continue;
			
			// A target class of zero lists every class; otherwise the AI record's class must
			// match.
			if ( (int)m_TargetObjClass != 0
				&& xmlAI.m_ObjectClassType != m_TargetObjClass)
				continue;
			
			GameObject uiInvenItem = null;
			uiInvenItem = CreateUIInvenItemElem(m_DragPanelItemTemplate, true);
			
			itemElem = uiInvenItem.GetComponent<InvenItemElement>();
			itemElem.Reset();
			itemElem.SetGachaItem(refItem, false, GachaUIItemMode.UNIT_REFINE_FOOD);
			
			itemElem.m_EventReceiver = this.gameObject;
		}
		
		UIGrid uiGrid = NGUITools.FindInParents<UIGrid>(m_DragPanelItemTemplate);
		// The template is hidden after cloning so it does not show among the items; repositioning
		// is handed to the GridDragPanelRepos coroutine.
		NGUITools.msp(m_DragPanelItemTemplate, false);
		
		Coroutine c = StartCoroutine(GridDragPanelRepos(uiGrid, scrollView, true));
	}
	
	void OnSelectItem(GameObject sender)
	{
		if (sender == null)
			return;
		
		InvenItemElement itemElem = sender.GetComponent<InvenItemElement>();
		
		if (itemElem != null && itemElem.m_item != null)
		{
			if (m_EventReceiver != null)
			{
				// An unequip element whose item is not a UsingGachaItem sends nothing, yet the
				// window still returns to the previous one.
				if (itemElem.m_bUnequipItem)
				{
					UsingGachaItem equipItem = itemElem.m_item as UsingGachaItem;
					if (equipItem != null)
					{
						m_EventReceiver.SendMessage ("TryUnequip", equipItem, SendMessageOptions.DontRequireReceiver);
					}
				}
				else
				{
					m_EventReceiver.SendMessage ("TryEquip", itemElem.m_item, SendMessageOptions.DontRequireReceiver);
				}
			}
			
			MoveToPrevWindow(null);
		}
	}
}
