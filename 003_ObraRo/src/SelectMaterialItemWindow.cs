using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 소모 아이템 선택창
/// </summary>
public class SelectMaterialItemWindow : BasePopupWindow
{
	/// <summary>
	/// Scroll view shown only while at least one stack button exists; hidden again when the standby
	/// list is empty.
	/// </summary>
	public GameObject m_SelectDragPanel;			// 선택창에서 사용하는 드래그 패널
	/// <summary>
	/// Template is cloned once per stack button, then hidden after the panel is filled so only the
	/// clones show.
	/// </summary>
	public GameObject m_SelectDragPanelItem;		// 선택창에서 사용하는 아이템 아이콘. 드래그 패널에 표시할 아이콘용 템플릿으로서 사용
	
	public GameObject m_LabelReduceTime;			// 선택창 우측 하단의 줄어드는 남은 시간 표시용 라벨
	public GameObject m_LabelReduceTimeCost;		// 선택창 푸른 돈 모양 아이콘과 연계된 라벨. 남은시간을 감소시키는 데 필요한 비용 표시
	public GameObject m_SpriteReduceTimeCostType;	// 선택창 푸른돈 모양 아이콘
	
	/// <summary>
	/// Receives m_EventMsg through SendMessage with the chosen item; cleared on deactivate so a
	/// stale receiver is never called.
	/// </summary>
	protected GameObject m_EventReceiver;			// 돌아가면서 부르는 이벤트 보낼 객체
	protected string m_EventMsg;					// 부를 함수
	protected GachaItem m_MaterialItem;			// 선택된 아이템
	
	/// <summary>
	/// 스텍용 인벤 아이템들
	/// </summary>
	List<GameObject> m_StackItemBtns = new List<GameObject>();
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// 스텍용 인벤 아이템들 삭제
	/// </summary>
	protected void ClearStackItemBtns()
	{
		// Destroys every clone made by CreateSelectStackItem; the list is cleared afterwards so
		// names restart at 000.
		for(int i = 0 ; i < m_StackItemBtns.Count ; ++i)
		     MyUIManager.instance.DestroyUIObject( m_StackItemBtns[i] );
		m_StackItemBtns.Clear();
	}
	
	protected override void OnDeactivate()
	{
		// Selection and callback are reset on every deactivate, so a reopened window starts with
		// nothing chosen.
		m_MaterialItem = null;
		m_EventMsg = string.Empty;
		m_EventReceiver = null;
		
		ClearStackItemBtns();
	}
	
	protected override void OnOpenWindow()
	{
		// Both stay hidden until an Open method fills the panel.
		NGUITools.SetActive(m_SelectDragPanelItem, false);
		NGUITools.SetActive(m_SelectDragPanel, false);
	}
	
	
	/// <summary>
	/// 재료 아이템을 보여줍니다.
	/// </summary>
	/// <param name="prev">Previous.</param>
	/// <param name="eventreceiver">Eventreceiver.</param>
	public void OpenSelectReduceTimeWindow(BasePopupWindow prev, GameObject eventreceiver, string szeventmsg)
	{
		// Receiver and message are set after OpenWindow, so they are not cleared by any
		// OnDeactivate this open may trigger.
		OpenWindow(prev);
		
		m_EventReceiver = eventreceiver;
		m_EventMsg = szeventmsg;
		
		// 드래그 패널링
		InitSelectDragPanel();
		
		// 초기에는 숨겨줌
		if(m_LabelReduceTime != null)
		{
			UILabel infoLabel = m_LabelReduceTime.GetComponent<UILabel>();
			if( infoLabel )
				infoLabel.text = "0";
		}
		
		if(m_LabelReduceTimeCost != null)
		{
			UILabel asklabel = m_LabelReduceTimeCost.GetComponent<UILabel>();
			if( asklabel )
				asklabel.text = "0";
		}
		
		if(m_SpriteReduceTimeCostType != null)
			NGUITools.SetActive(m_SpriteReduceTimeCostType, false);
	}
	
	/// <summary>
	/// Clones the template and records it in m_StackItemBtns, which owns the clones until
	/// ClearStackItemBtns.
	/// </summary>
	protected GameObject CreateSelectStackItem(GameObject template)
	{
		GameObject newitem = MyUIManager.instance.NewUIObject( template );
		newitem.transform.localPosition = template.transform.localPosition;
		newitem.transform.localScale = template.transform.localScale;
		
		// Name uses the index before adding, e.g. the fourth button becomes GachaStackItem_003.
		string objname = string.Format("{0:000}", m_StackItemBtns.Count);
		newitem.name = "GachaStackItem_"+objname;
		
		m_StackItemBtns.Add(newitem);
		
		return newitem;
	}
	
	/// <summary>
	/// 드래그패널 링
	/// </summary>
	protected void InitSelectDragPanel()
	{
		NGUITools.SetActive(m_SelectDragPanel, true);
		NGUITools.SetActive(m_SelectDragPanelItem, true);
		
		UIScrollView targetpanel = m_SelectDragPanel.GetComponent<UIScrollView>();
		
		
		ItemManager im = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		List<GachaItem> itemlist = im.m_StandbyItemList;
		
		InvenItem invenItem = null;
		// Fills one stack button until IsSlotFull reports full, then starts a new one; the first
		// item always creates a button.
		for(int i = 0 ; i < itemlist.Count ; ++i)
		{
			GachaItem item = itemlist[i];
			
			// 아이템이 충분한지 체크(건물, 영웅은 들어가지 않음)
			if(
				   (invenItem == null) ||
				   invenItem.IsSlotFull()
				)
			{
				GameObject newitem = CreateSelectStackItem( m_SelectDragPanelItem );
				
				invenItem = newitem.GetComponent<InvenItem>();
				invenItem.Reset();
				invenItem.m_ItemMode = GachaUIItemMode.UIMode_StackSelect;
				invenItem.m_SelectEventReceiver = gameObject;
				invenItem.m_SelectEventMsg = "OnSelectItem";
			}
			
			// The result of AddItem is not checked, so an item it refuses is left out without
			// notice.
			bool bret = invenItem.AddItem( item );
		}
		
		// Grid is looked up before the template is hidden, since it is searched under the template
		// object.
		UIGrid targetgrid = NGUITools.FindInChild<UIGrid>(m_SelectDragPanelItem);
		NGUITools.SetActive(m_SelectDragPanelItem, false);
		
		if(m_StackItemBtns.Count < 1)
		{
			NGUITools.SetActive(m_SelectDragPanel, false);
		}
		else
		{
			// Grid and scroll view are repositioned in a coroutine, only when there are buttons to
			// lay out.
			StartCoroutine( GridDragPanelRepos(targetgrid, targetpanel, true) );
		}
	}
	
	/// <summary>
	/// 스텍용 인벤 아이템들의 선택 마크 끄기
	/// </summary>
	void ClearAllSelectMark()
	{
		for(int i = 0 ; i < m_StackItemBtns.Count ; ++i)
		{
			InvenItem stackbtn = m_StackItemBtns[i].GetComponent<InvenItem>();
			if(stackbtn != null)
			{
				stackbtn.ClearAllSelectMark();
			}
		}
	}
	
	/// <summary>
	/// 선택된 아이템
	/// </summary>
	protected void OnSelectItem(GameObject sender)
	{
		// Only one item is selected at a time: all marks are cleared and the selection reset
		// before the new one is read.
		ClearAllSelectMark();
		
		m_MaterialItem = null;
		
		InvenItemElement itemelem = sender.GetComponent<InvenItemElement>();
		if(itemelem == null)
		    return;
		
		if( itemelem.m_item == null)
			return;
		
		m_MaterialItem = itemelem.m_item;
		itemelem.ShowSelectMark(true);
		
		RscTypeEnum rsctype;
		int iprice = 0;
		// Cost type and amount both come from the item's type and level.
		MyUIManager.instance.GetReduceTimePrice(itemelem.m_item.m_ObjectType, itemelem.m_item.m_Level, out rsctype, out iprice);
		
		
		if(m_SpriteReduceTimeCostType != null)
		{
			NGUITools.SetActive(m_SpriteReduceTimeCostType, true);
			MyUIManager.SetRscTypeIcon(m_SpriteReduceTimeCostType, rsctype);
		}
		
		if(m_LabelReduceTime != null)
		{
			NGUITools.SetActive(m_LabelReduceTime, true);
			UILabel infoLabel = m_LabelReduceTime.GetComponent<UILabel>();
			if( infoLabel )
				infoLabel.text = MyUIManager.instance.GetReduceTime(itemelem.m_item.m_ObjectType, itemelem.m_item.m_Level).ToString();
		}
		
		if(m_LabelReduceTimeCost != null)
		{
			NGUITools.SetActive(m_LabelReduceTimeCost, true);
			UILabel asklabel = m_LabelReduceTimeCost.GetComponent<UILabel>();
			if( asklabel )
				asklabel.text = MyUIManager.GetHundredNumberString(iprice);
		}
	}
	
	/// <summary>
	/// 남은 시간 줄이기
	/// </summary>
	void OnReduceTimeBtn(GameObject sender)
	{
		if(m_EventReceiver != null)
		{
			// Sends only when a message name is set and an item is selected; otherwise the click
			// does nothing and the window stays open.
			if(m_EventMsg.Length > 0 && m_MaterialItem != null)
			{
				/*
				SendMessage(msg) 
				대신
				SendMessage(msg,SendMessageOptions.DontRequireReceiver)
				SendMessage 타겟 에러 없이 동작...
				*/
				m_EventReceiver.SendMessage(m_EventMsg, m_MaterialItem, SendMessageOptions.DontRequireReceiver);
				MoveToPrevWindow(null);
			}
		}
	}
}
