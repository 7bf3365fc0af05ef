/*
 * Lists the player's hero altars as icons in a scroll view, padded with empty icons up to
 * m_iNumScrollViewItem. Clicking an altar icon opens the hero popup for that altar, and clicking
 * an empty icon leads toward building another altar. The list is rebuilt when an
 * "OnClose_HeroPopupWin" event arrives while this window is active.
 */
using UnityEngine;
using System.Collections.Generic;

public class HerosWindow : BasePopupWindow {
	public GameObject		m_HeroScrollView;
	public GameObject		m_HeroScrollViewItem;
	public int				m_iNumScrollViewItem = 10;

	[System.NonSerialized]
	private List<HeroIcon>			m_HeroItems = new List<HeroIcon>();
	

	// Use this for initialization
	void Start () {
		// Registers this object so OnRUIEvent receives the hero popup close event.
		bool bReg = RUIEventMgr.instance.AddReceiver("OnClose_HeroPopupWin", this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private	void	ClearHeroItems()
	{
		for (int iType = 0; iType < m_HeroItems.Count; ++iType) {
			MyUIManager.instance.DestroyUIObject(m_HeroItems[iType].gameObject);
		}
		m_HeroItems.Clear();
	}

	public void OpenHerosWindow(BasePopupWindow prev)
	{
		// The window is activated before the list is built, and the open animation starts last.
		ActivateAndWaitInit(prev);
		UpdateHerosScrollView();
		StartBodyOpen();
	}

	private	GameObject	CreateHeroScrollViewItem(GameObject template, GachaItem item, AIHeroAltar heroaltar = null)
	{
		GameObject goHeroDragItem = MyUIManager.instance.NewUIObject(template);

		goHeroDragItem.transform.localPosition = template.transform.localPosition;
		goHeroDragItem.transform.localScale = template.transform.localScale;
		string name = string.Format("{0:000}", m_HeroItems.Count);
		goHeroDragItem.name = "HerosDragItem_" + name;
		
		HeroIcon dragItem = goHeroDragItem.GetComponent<HeroIcon>();
		if (dragItem) {
			// Padding icons pass a null item and a null altar, which OnSelectHero later detects
			// through m_parentAI.
			dragItem.SetHero(item, false, heroaltar);
			dragItem.SetEventMsg(this.gameObject, "OnSelectHero");
			dragItem.SetSelected(false);
			m_HeroItems.Add(dragItem);
		}
		
		return goHeroDragItem;
	}
	private	void	UpdateHerosScrollView()
	{
		ClearHeroItems();
		NGUITools.SetActive(m_HeroScrollViewItem, true);
		
		UIScrollView scrollview = m_HeroScrollView.GetComponent<UIScrollView>();
		ItemManager itemmgr = MyGameManager.instance.m_ActivePlayer.itemmanager;

		Dictionary<ulong, IsoObject> heroaltars = MyGameManager.instance.m_ActivePlayer.GetObjDataByType (ObjectTypeEnum.HEROALTAR);
		if (heroaltars != null) {
			foreach (var iter in heroaltars) {
				AIHeroAltar heroaltar = iter.Value.m_AIO as AIHeroAltar;
				if (heroaltar != null) {
					UsingGachaItem heroitem = heroaltar.GetHeroItem ();
					GameObject heroAltarHero = CreateHeroScrollViewItem(m_HeroScrollViewItem, heroitem, heroaltar);
				}
			}
		}
		
		// Example: 3 altars with the default of 10 adds 7 empty icons; 10 or more altars add none,
		// since the loop does not run for zero or negative counts.
		int iNewMake = (int)m_iNumScrollViewItem - m_HeroItems.Count;
		for (int iType = 0; iType < iNewMake; ++iType) {
			GameObject fx = CreateHeroScrollViewItem(m_HeroScrollViewItem, null, null);
		}
		
		UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_HeroScrollViewItem);
		NGUITools.SetActive(m_HeroScrollViewItem, false);
		StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollview));
	}
	
	public	void	OnRecvHeroBuffChange()
	{
		if ( NGUITools.GetActive(this.gameObject) == false ) { return ; }

		for (int i = 0; i < m_HeroItems.Count; i++)
		{
			m_HeroItems[i].OnRecvHeroBuffChange();
		}
	}

	/// <summary>
	/// Does nothing once the altar count reaches GetMaxEnable. Below the castle-level building
	/// size, it closes popups and opens the altar shop. Otherwise it shows a castle-upgrade message
	/// and opens the upgrade window for the first castle found.
	/// </summary>
	private	void	MoveStepToBuildHeroAltar()
	{
		Dictionary<ulong, IsoObject> objs = MyGameManager.instance.m_ActivePlayer.GetObjDataByType(ObjectTypeEnum.HEROALTAR);
		int iCurNum = 0;
		if (objs != null) {
			iCurNum = objs.Count;
		}

		int iMaxNum = MyUIManager.instance.GetMaxEnable(ObjectTypeEnum.HEROALTAR);
		if (iCurNum < iMaxNum) {
			GameClient player = MyGameManager.instance.m_ActivePlayer;
			int iCastleLevel = MyUIManager.instance.GetCastleLevel(player);
			int iMaxEnable = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetBuildingSize(ObjectClassTypeEnum.HEROALTAR, iCastleLevel);
			if (iCurNum < iMaxEnable) {
				MyUIManager.instance.CloseAllPopupWindows();
				MyUIManager.instance.OpenShopWin(null, ShopCategory.HEROALTAR);
			} else {
				Dictionary<ulong, IsoObject> objcastles = MyGameManager.instance.m_ActivePlayer.GetObjDataByType(ObjectTypeEnum.CASTLE);
				if (objcastles == null)
					return;
				IsoObject isoobject = null;
				foreach (var iter in objcastles) {
					isoobject = iter.Value;
					break;
				}
				if (null == isoobject)
					return;
				string szMsg = Localization.instance.Get("ERR_Build_HEROALTAR_Needs_CASTLE_UP");
				MyUIManager.instance.CreateMsgBox(szMsg);
				MyUIManager.instance.CloseAllPopupWindows();
				MyUIManager.instance.BuildingEnchantWin.OpenBuildingUpgradeWindow(null, isoobject.m_AIO);
			}
		}
	}

	/// <summary>
	/// An icon tied to an altar opens that altar's hero popup; an icon without one starts the altar
	/// build flow.
	/// </summary>
	void	OnSelectHero(GachaItemIcon itemicon){
		HeroIcon	heroIcon = itemicon as HeroIcon;
		if (heroIcon != null) {
			if (heroIcon.m_parentAI != null) {
				MyUIManager.instance.mHeroPopupWin.OpenHeroPopupWindow (null, heroIcon.m_parentAI);
			} else {
				MoveStepToBuildHeroAltar();
			}
		}
	}

	public void	OnRUIEvent(RUIEvent eventobj)
	{
		if ( NGUITools.GetActive(this.gameObject) == false ) { return ; }
		
		// The list is rebuilt so altar icons reflect changes made in the hero popup.
		if (eventobj.m_objArg == "OnClose_HeroPopupWin") {
			UpdateHerosScrollView();
		}
	}
}
