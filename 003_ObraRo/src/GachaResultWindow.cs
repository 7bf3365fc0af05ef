/*
 * Shows a gacha draw result, either as a single item card or, for a ten-draw, as a scroll list of
 * prebuilt cards. On close it copies the last recorded item icon into the fly panel and shows that
 * panel. OnRecvSetTenGacha picks the layout and must come before the item calls, which fill the
 * single card or the card at the given index. Init runs once, from Awake or the first item call,
 * builds the card copies and keeps the box collider off until FinishOpenTween.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class GachaResultWindow : BasePopupWindow 
{
	public GameObject m_ItemCardGO;
	public GameObject m_itemIconGO;
	
	public GameObject m_ItemCardListGO;
	public GameObject m_ItemCardGridGO;
	public GameObject m_ItemCardItemGO;

	public GameObject m_ButtonInfo;
	public GameObject m_BoxColliderGO;

	private ItemIcon m_ItemCard;
	private RTItemIcon m_rtItemIcon;

	private GameObject m_gachaFlyEffect;
	private Transform  m_IconsTransform;
	private UIScrollView m_itemCardSV;
	private UIGrid m_itemCardGrid;
	private BoxCollider m_BoxCollider;

	private List<GameObject>  m_ItemCardItems = new List<GameObject>();
	private bool m_bInit = false;
	private bool m_bTenGacha = false;
	/// <summary>
	/// The number of card copies built; item indices at or above it are ignored.
	/// </summary>
	private int m_MultiGachaCnt = 10;

	void Awake()
	{
		Init();
	}
	
	void Init()
	{
		// This guard lets Awake and each item call run Init without building the cards again.
		if(m_bInit == true) return;
		
		m_ItemCard = m_ItemCardGO.GetComponent<ItemIcon>();
		
		m_gachaFlyEffect	= MyUIManager.instance.m_GachaFlyPanel;
		m_IconsTransform	= m_gachaFlyEffect.transform.FindChild("icons");

		m_itemCardSV  	= m_ItemCardListGO.GetComponent<UIScrollView>();
		m_itemCardGrid 	= m_ItemCardGridGO.GetComponent<UIGrid>();
		// The template card stays hidden; only its copies are shown.
		NGUITools.SetActive(m_ItemCardItemGO, false);

		m_BoxCollider = m_BoxColliderGO.GetComponent<BoxCollider>();
		// The collider stays off until FinishOpenTween, and CloseWindow turns it off again.
		m_BoxCollider.enabled = false;

		CreateMultiGachaCardList();

		m_bInit = true;
	}

	void ClearMultiGachaCardList()
	{
		foreach(GameObject obj in m_ItemCardItems)
		{
			MyUIManager.instance.DestroyUIObject(obj);
		}
		m_ItemCardItems.Clear();
	}

	void CreateMultiGachaCardList()
	{
		ClearMultiGachaCardList();
		
		for(int i = 0 ; i < m_MultiGachaCnt ; i++)
		{
			GameObject newItemCardGO = MyUIManager.instance.NewUIObject(m_ItemCardItemGO);
			newItemCardGO.transform.localPosition = m_ItemCardItemGO.transform.localPosition;
			newItemCardGO.transform.localScale = m_ItemCardItemGO.transform.localScale;
			NGUITools.SetActive(newItemCardGO, true);
			
			m_ItemCardItems.Add(newItemCardGO);
		}
		
		// The grid and scroll view are repositioned in a coroutine after all the copies have been
		// added.
		StartCoroutine(MyUIManager.GridDragPanelRepos(m_itemCardGrid,m_itemCardSV));
	}

	public void FinishOpenTween()
	{
		if(m_BoxCollider)
		{
			m_BoxCollider.enabled = true;
		}
	}
	
	public void OnRecvSetTenGacha(bool isTenGacha)
	{
		m_bTenGacha = isTenGacha;

		if(m_bTenGacha == false)
		{
			NGUITools.SetActive(m_ItemCardGO, true);
			NGUITools.SetActive(m_ItemCardListGO, false);
			NGUITools.SetActive(m_ItemCardGridGO, false);
		}
		else
		{
			NGUITools.SetActive(m_ItemCardGO, false);
			NGUITools.SetActive(m_ItemCardListGO, true);
			NGUITools.SetActive(m_ItemCardGridGO, true);
			// All cards start hidden for a ten-draw; each card is shown only when its item
			// arrives, so empty slots stay hidden.
			foreach(GameObject obj in m_ItemCardItems)
			{
				NGUITools.SetActive(obj, false);
			}
		}
	}
	
	public void OnRecvRscItem(ObjectTypeEnum objType, int idx)
	{	
		if(objType == ObjectTypeEnum.NONE)
			return;
		
		// This covers an item that arrives before Awake has run.
		Init();	
		
		if(m_bTenGacha == true)
		{	// Add Item Card to List
			AddItemCardToList(objType, 1, idx);
		}
		else
		{
			// A resource item on the single card is always shown at level 1 with no info button.
			m_ItemCard.SetItemIcon(objType, 1);
			m_ItemCard.ShowInfoBtn(false);
		}
	}
	
	public void OnRecvGachaItem(GachaItem gachaItem, int idx)
	{
		if(gachaItem == null)
			return;
		
		Init();
		
		if(m_bTenGacha == true)
		{	// Add Item Card to List
			AddItemCardToList(gachaItem, idx);
		}
		else
		{
			m_ItemCard.SetItemIcon(gachaItem);
			if(gachaItem != null)
			{
				if(MyUIManager.isRscItem(gachaItem.m_ObjectType) == true)
				{
					m_ItemCard.ShowInfoBtn(false);
				}
				else
				{
					m_ItemCard.ShowInfoBtn(true);
				}
			}
			
			// The single card's icon is the one copied into the fly effect on close.
			m_itemIconGO = m_ItemCard.m_ObjIcon;
		}	
	}

	void AddItemCardToList(ObjectTypeEnum objType, int level, int idx)
	{
		// 뽑히는 아이템 갯수가 지정된 Card수 보다 적을 수 있음
		if(m_ItemCardItems.Count <= idx)
			return;
		
		GameObject itemCardGO = m_ItemCardItems[idx];
		NGUITools.SetActive(itemCardGO, true);
		ItemIcon itemCard = itemCardGO.GetComponent<ItemIcon>();
		if(itemCard)
		{
			itemCard.SetItemIcon(objType, level);
			bool bShowInfoBtn = true;
			if(MyUIManager.isRscItem(objType) == true)
			{
				bShowInfoBtn = false;
			}
			
			itemCard.ShowInfoBtn(bShowInfoBtn);
		}
		
		// Only the card at the last index, 9 with ten cards, records its icon for the fly effect;
		// when fewer items arrive, m_itemIconGO is not set here.
		if(idx == (m_ItemCardItems.Count-1))
		{	// 마지막 아이템은 아이콘 이펙트에 붙이기 위해 저장해 둠
			m_itemIconGO = itemCard.m_ObjIcon;
		} 
	}
	
	void AddItemCardToList(GachaItem gachaItem, int idx)
	{
		// 뽑히는 아이템 갯수가 지정된 Card수 보다 적을 수 있음
		if(m_ItemCardItems.Count <= idx)
			return;
		
		GameObject itemCardGO = m_ItemCardItems[idx];
		NGUITools.SetActive(itemCardGO, true);
		ItemIcon itemCard = itemCardGO.GetComponent<ItemIcon>();
		if(itemCard)
		{
			itemCard.SetItemIcon(gachaItem);
			if(gachaItem != null)
			{
				bool bShowInfoBtn = true;
				if(MyUIManager.isRscItem(gachaItem.m_ObjectType) == true)
				{
					bShowInfoBtn = false;
				}
				
				itemCard.ShowInfoBtn(bShowInfoBtn);	
			}
		}
			
		if(idx == (m_ItemCardItems.Count-1))
		{	// 마지막 아이템은 아이콘 이펙트에 붙이기 위해 저장해 둠
			m_itemIconGO = itemCard.m_ObjIcon;
		}	
	}
	
	public void OnClickOneGachaBtn(GameObject sender)
	{
		// The gacha run window opens before this window's close path, which includes the fly
		// effect.
		MyUIManager.instance.OpenGachaRunWindow();
		CloseWindow(sender);
	}
	
	public void OnEnable()
	{
		// Awake runs before OnEnable, so m_IconsTransform is already set; icons that earlier
		// closes copied into the fly panel are destroyed and the panel is hidden.
		foreach(Transform icon in m_IconsTransform)
		{
			Object.DestroyObject(icon.gameObject);
		}
		
		NGUITools.SetActive(m_gachaFlyEffect, false);
	}
	
	public override void CloseWindow(GameObject sender)
	{
		// Order: disable the collider, close the lock HUD picking window, show the fly effect,
		// then deactivate this window.
		if(m_BoxCollider)
		{
			m_BoxCollider.enabled = false;
		}
		
		MyUIManager.instance.CloseLockHUDPickingWindow();

		CreateFlyEffect();

		DeActivateWindow();
	}

	public void CreateFlyEffect()
	{

		// The copy goes under the fly panel's icons child, at its origin and with the source's
		// scale. It and its direct children take the panel's layer, while deeper descendants keep
		// their own.
		GameObject iconObj = Instantiate(m_itemIconGO) as GameObject;
		iconObj.transform.parent = m_IconsTransform;
		iconObj.transform.localScale = m_itemIconGO.transform.localScale;
		iconObj.transform.localPosition = new Vector3(0,0,0);
		iconObj.layer = m_gachaFlyEffect.layer;		
		for(int i=0;i<iconObj.transform.childCount;i++)
		{
			Transform child = iconObj.transform.GetChild(i);
			child.gameObject.layer = m_gachaFlyEffect.layer;
		}
				
		NGUITools.SetActive(m_gachaFlyEffect, true);

	}


}
