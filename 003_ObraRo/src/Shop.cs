/*
 * Runs the in-game shop popup: it builds a scrolling list of purchasable entries for the selected
 * category and routes each click to the right purchase path. Opening the window picks a start
 * category, and OpenShopPage simulates a tab click. The tab click calls InitGachaItemPage, which
 * clones one item template per visible shop record and, for the cash category on mobile, per
 * retrieved in-app product. Clicks come back through OnShopItemSelected, which splits into cash or
 * resource buys (BuyResource) and regular buys (TryBuyShopItem). Server replies arrive as RUI
 * events that refresh the resource labels and rebuild the current page.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// m_ListTabBtnGOs, m_ListTabs and m_ListTabCategory are used as parallel lists indexed by tab
/// position, so the inspector order of buttons and categories must match.
/// </summary>
public class Shop : BasePopupWindow
{
	/// <summary>
	/// Shop page states; only Reset assigns m_CurState in this class, and GetCurObjGroupType maps
	/// it to an object group.
	/// </summary>
	private enum ShopEnum
	{
		Initial,
		Category,
		Building,
		Scroll,
		Item,
		Hero,
		BuffSkill,
		Deco,
		Env,
		Cash
	};

	public GameObject m_MyGoldLabel = null;
	public GameObject m_MyWoodLabel = null;
	public GameObject m_MyCashLabel = null;
	public GameObject m_ItemScrollPanel = null;
	public GameObject m_ItemOfItemScrollPanel = null;
	
	public List<GameObject> m_ListTabBtnGOs = new List<GameObject>();
	public List<ShopCategory> m_ListTabCategory = new List<ShopCategory>();
	List<UISelectionButton> m_ListTabs = new List<UISelectionButton>();
	public GameObject m_BuildingNewMark = null;
	public GameObject m_DefenceBNewMark = null;
	public GameObject m_ListCarmeraGO = null;
	public GameObject m_ItemTableGO = null;
    public GameObject m_ItemGO = null;
	UITable m_table = null;
	UIDraggableCameraEx m_draggableCam = null;

	bool m_bWareHouseFull = false;

	/// <summary>
	/// Every clone created by AddListItem for the current page, including hidden ones; it is
	/// destroyed and emptied whenever a page is rebuilt or the window resets.
	/// </summary>
	List<GameObject> m_ListScrollPanelItem = new List<GameObject>();
	List<RscPrice> m_RscCaches = new List<RscPrice>();

	[System.NonSerialized]	ShopCategory m_CurCategory = ShopCategory.SHOP_CATEGORY_CASH;
	[HideInInspector]	public bool m_bSelectHeroState = false;	
	/// <summary>
	/// Category to show when the window opens; the Open* methods set it, and OnOpenWindow reads it.
	/// </summary>
	ShopCategory m_ToOpenCategory = ShopCategory.SHOP_CATEGORY_CASH;

	ShopEnum m_CurState = ShopEnum.Initial;

	/// <summary>
	/// Restricted-mode flags: while one is set, OnShopTabBtnClick ignores tabs other than the
	/// allowed category, and ScrollToOnlyItem scrolls to a target item, then clears all three.
	/// </summary>
	[System.NonSerialized]	bool m_bShowJustStamina = false;
	[System.NonSerialized]	bool m_bShowJustToken = false;
	[System.NonSerialized]	bool m_bShowJustCash = false;

	/// <summary>
	/// Id of the pending "buy resource with cash" confirm window plus the record and UI it refers
	/// to, kept so the asynchronous OnBuyRscConfirmOK callback can finish the purchase.
	/// </summary>
	[System.NonSerialized]	int m_iBuyRscConfirmWin = 0;
	[System.NonSerialized]	ShopItemXml m_buyRscConfirmShopXml = null;
	[System.NonSerialized]	ShopItemBase m_buyShopItemUI = null;
	/// <summary>
	/// Re-entry guard for TryBuyShopItem; every exit path of that coroutine resets it so a second
	/// click cannot start an overlapping purchase.
	/// </summary>
	bool m_bTryShopItem = false;


	void Start()
	{
		bool ret = false;
		// Subscribes this object to the three server purchase events that OnRUIEvent dispatches
		// on.
		ret = RUIEventMgr.instance.AddReceiver("OnRecv_ItemPurchase", gameObject);
		ret = RUIEventMgr.instance.AddReceiver("OnRecv_RscPurchase", gameObject);
		ret = RUIEventMgr.instance.AddReceiver("OnRecv_ShieldPurchase", gameObject);

		if(m_ListCarmeraGO)
		{
			m_draggableCam = m_ListCarmeraGO.GetComponent<UIDraggableCameraEx>();
			UIViewport vp = m_ListCarmeraGO.GetComponent<UIViewport>();
			// The list viewport renders through whichever camera draws this window's layer, so the
			// clipped item list lines up with the popup.
			vp.sourceCamera = NGUITools.FindCameraForLayer(gameObject.layer);
		}

		if(m_ItemTableGO)
		{
			m_table = m_ItemTableGO.GetComponent<UITable>();
		}
	}
	
	public override void OnceInit()
	{
		base.OnceInit();

		// Initialize ShopTabs
		m_ListTabs.Clear();
		// Tab buttons without a UISelectionButton are skipped, which would shift m_ListTabs
		// against m_ListTabCategory.
		for (int i = 0; i < m_ListTabBtnGOs.Count; i++)
		{
			UISelectionButton comp = m_ListTabBtnGOs[i].GetComponent<UISelectionButton>();
			if (comp)
			{
				m_ListTabs.Add(comp);
			}
		}
	}

	void Update()
	{
	}

	ObjectGroupEnum GetCurObjGroupType()
	{
		switch (m_CurState)
		{
			case ShopEnum.Initial:
				return ObjectGroupEnum.NONE;
			case ShopEnum.Building:
				return ObjectGroupEnum.BUILDING;
			case ShopEnum.Scroll:
				return ObjectGroupEnum.SCROLL;
			case ShopEnum.Item:
				return ObjectGroupEnum.ITEM;
			case ShopEnum.Hero:
				return ObjectGroupEnum.HERO;
			default:
				return ObjectGroupEnum.NONE;
		}
	}

	/// <summary>
	/// Returns to the Building state and destroys the current list, so every open or close starts
	/// from an empty page.
	/// </summary>
	void Reset()
	{
		m_bWareHouseFull = false;
		m_CurState = ShopEnum.Building;

		ClearScrollPanelItems();
	}

	public void Init()
	{
		Reset();
	}

	public void ClearScrollPanelItems()
	{
		// Each item is destroyed via the UI manager and then detached from the table and
		// deactivated, so the table stops laying it out.
		for (int i = 0; i < m_ListScrollPanelItem.Count; i++)
		{
			MyUIManager.instance.DestroyUIObject(m_ListScrollPanelItem[i]);
			SetVisibleItem(m_ListScrollPanelItem[i], false);
		}

		m_ListScrollPanelItem.Clear();
	}

	public List<GameObject> GetListScrollItems()
	{
		return m_ListScrollPanelItem;
	}

	protected override void OnDeactivate()
	{
		// Closing clears the page, hero selection and all restricted-mode flags, so the next
		// OpenWindow starts unrestricted.
		Reset();

		// 상점이 닫혔을때 영웅 선택상태 해제
		m_bSelectHeroState = false;

		m_bShowJustStamina = false;
		m_bShowJustToken = false;
		m_bShowJustCash = false;

		base.OnDeactivate();
	}

	protected override void OnOpenWindow()
	{
		Init();

		UpdateMyRsc();
        
        // Rebuilds the page for m_ToOpenCategory by simulating a click on its tab; the badges are
        // refreshed afterwards from the UI manager's counters.
        OpenShopPage(m_ToOpenCategory);
		
		UpdateNewMarks();

		PlatformManager.InAppRestore();
		base.OnOpenWindow();
	}

	public override void OpenWindow(BasePopupWindow prev)
	{
		m_bShowJustStamina = false;
		m_bShowJustToken = false;
		m_bShowJustCash = false;

		this.OpenCategoryWindow(prev, ShopCategory.SHOP_CATEGORY_CASH);
	}

	public void OpenCategoryWindow(BasePopupWindow prev, ShopCategory openCategory)
	{
		m_bShowJustStamina = false;
		m_bShowJustToken = false;
		m_bShowJustCash = false;

		// Passing the enum's zero value keeps the previously stored category instead of
		// overwriting it.
		if (openCategory != default(ShopCategory))
		{
			m_ToOpenCategory = openCategory;
		}

		base.OpenWindow(prev);
	}


	public void OpenOnlyStaminaShop(BasePopupWindow prev)
	{
		m_bShowJustStamina = true;
		m_bShowJustToken = false;
		m_bShowJustCash = false;

		m_ToOpenCategory = ShopCategory.SHOP_CATEGORY_STAMINA;

		base.OpenWindow(prev);
	}


	public void OpenOnlyTokenShop(BasePopupWindow prev)
	{
		m_bShowJustStamina = false;
		m_bShowJustToken = true;
		m_bShowJustCash = false;

		// Token items are listed in the stamina category (ScrollToOnlyItem searches for the token
		// item there), so the token shop also opens the stamina tab.
		m_ToOpenCategory = ShopCategory.SHOP_CATEGORY_STAMINA;

		base.OpenWindow(prev);
	}

	public void OpenOnlyCashShop(BasePopupWindow prev)
	{
		m_bShowJustStamina = false;
		m_bShowJustToken = false;
		m_bShowJustCash = true;

		m_ToOpenCategory = ShopCategory.SHOP_CATEGORY_CASH;

		base.OpenWindow(prev);
	}

	public void OnPrevShopWindow()
	{
		Init();
	}

	public void UpdateMyRsc()
	{
		if (m_MyGoldLabel != null)
		{
			UILabel comp = m_MyGoldLabel.GetComponent<UILabel>();
			if (comp)
			{
				// Gold and lumber come from the game menu manager and cash from the active player,
				// each formatted by GetHundredNumberString.
				comp.text = MyUIManager.GetHundredNumberString(MyUIManager.instance.m_GameMenuManager.m_iTotalCoin);
			}
		}

		if (m_MyWoodLabel != null)
		{
			UILabel comp = m_MyWoodLabel.GetComponent<UILabel>();
			if (comp)
			{
				comp.text = MyUIManager.GetHundredNumberString(MyUIManager.instance.m_GameMenuManager.m_iTotalLumber);
			}
		}

		if (m_MyCashLabel != null)
		{
			UILabel comp = m_MyCashLabel.GetComponent<UILabel>();
			if (comp)
			{
				comp.text = MyUIManager.GetHundredNumberString(MyGameManager.instance.m_ActivePlayer.GetCash());
			}
		}
	}

    private void UpdateNewMarks()
	{
		// Category New Mark.
		for (int i = 0; i < m_ListTabs.Count; i++)
		{
			if (m_ListTabCategory[i] == ShopCategory.SHOP_CATEGORY_BUILDING)
			{

                m_ListTabs[i].UpdateNewMrk(MyUIManager.instance.m_iNumNewShopBuildingItem);
			}
			else if (m_ListTabCategory[i] == ShopCategory.SHOP_CATEGORY_BUILDING_DEFENCE)
			{
                m_ListTabs[i].UpdateNewMrk(MyUIManager.instance.m_iNumNewShopDefenceItem);
			}
		}
		
		// Individual New Mark.
		if (m_BuildingNewMark != null)
		{
			NewNumberMark comp = m_BuildingNewMark.GetComponent<NewNumberMark>();
			if (comp)
			{
                comp.SetNumNew(MyUIManager.instance.m_iNumNewShopBuildingItem);
			}
		}

		if (m_DefenceBNewMark != null)
		{
			NewNumberMark comp = m_DefenceBNewMark.GetComponent<NewNumberMark>();
			if (comp)
			{
                comp.SetNumNew(MyUIManager.instance.m_iNumNewShopDefenceItem);
			}
		}
	}

	void OnShopTabBtnClick(GameObject sender)
	{
		// idx stays -1 when the sender is not a registered tab button; in unrestricted mode that
		// deselects every tab and builds no page.
		int idx = -1;
		for (int i = 0; i < m_ListTabBtnGOs.Count; i++)
		{
			if (m_ListTabBtnGOs[i] == sender)
			{
				idx = i;
				break;
			}
		}

		// In stamina- or token-only mode only the stamina tab may be opened, and in cash-only mode
		// only the cash tab; any other click is dropped before selection changes.
		if (m_bShowJustStamina || m_bShowJustToken)
		{
			if (idx < 0 || idx >= m_ListTabCategory.Count)
			{
				return;
			}
				
			if (m_ListTabCategory[idx] != ShopCategory.SHOP_CATEGORY_STAMINA)
			{
				return;
			}
		}

		if (m_bShowJustCash)
		{
			if (idx < 0 || idx >= m_ListTabCategory.Count)
			{
				return;
			}
				
			if (m_ListTabCategory[idx] != ShopCategory.SHOP_CATEGORY_CASH)
			{
				return;
			}
		}


		// Selection
		for (int i = 0; i < m_ListTabs.Count; i++)
		{
			if (i == idx)
			{
				m_ListTabs[i].Selected = true;
			}
			else
			{
				m_ListTabs[i].Selected = false;
			}
		}

		// Builds the page for the clicked tab's category; a tab index beyond m_ListTabCategory
		// builds nothing.
		for (int i = 0; i < m_ListTabCategory.Count; i++)
		{
			if (i == idx)
			{
                InitGachaItemPage(m_ListTabCategory[i]);
				break;
			}
		}
	}
    
	public void OpenShopPage(ShopCategory category)
	{
        // When the category has no tab, idx stays 0 and the first tab is opened instead.
        int idx = 0;
        // Find btn index
        for (int i = 0; i < m_ListTabCategory.Count; i++)
        {
            if (m_ListTabCategory[i] == category)
            {
                idx = i;
                break;
            }
        }

		if (idx < m_ListTabBtnGOs.Count)
		{
			OnShopTabBtnClick(m_ListTabBtnGOs[idx]);
		}
	}

	//////////////////////////////////Shop item///////////////////////////////////////////
	public void OnShopItemSelected(GameObject sender)
	{
        //> Condition check
        bool bPopMessage = true;
        // Outside the normal home-world stage, purchases are allowed only on the Hero page or in
        // stamina-only mode.
        if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
		{
            if (m_CurState != ShopEnum.Hero && m_bShowJustStamina == false)
			{
                return;
            }
			else
			{
				bPopMessage = false;
			}
        }


		ShopItemBase itemscript = sender.GetComponent<ShopItemBase>();
		
        ShopItemXml itemShop = itemscript.m_ShopXml;
		if(itemShop == null) return;

		// Cash-category entries: the CPI entry opens the platform offer screen; entries whose
		// resource type is cash go straight to BuyResource; gold or lumber packs first ask for
		// cash-use confirmation.
		if (itemShop.m_Category == ShopCategory.SHOP_CATEGORY_CASH)
		{
			if (itemShop.m_ObjType == ObjectTypeEnum.ITEM_CPI_DIA)
			{
				GamePacketSend.instance.SendPurchaseStart(0);
                PlatformManager.ShowCPIScreen();
			}
			else
			{
				RscTypeEnum itemtype = ShopItemBase.GetRscTypeWithItemType(itemShop.m_ObjType);
				if (itemtype == RscTypeEnum.RSC_CASH)
				{
					bool tret = TryBuyResource(itemShop, itemscript);
				}
				else
				{
					OpenConfirmUseCash(itemShop, itemscript);
				}
			}
		}
		else
		{
			// normal buy
			StartCoroutine(TryBuyShopItem(itemShop));
		}
	}

	/// <summary>
	/// Clones the item template and names it by index with three digits, e.g. idx 7 gives
	/// "ShopItem_007", then records it for later cleanup and lookup.
	/// </summary>
	GameObject AddListItem(int idx)
	{
		GameObject parentGO = m_ItemOfItemScrollPanel;

		// Create
		GameObject itemGO   = MyUIManager.instance.NewUIObject(m_ItemGO);

		itemGO.transform.localPosition = m_ItemGO.transform.localPosition;
		itemGO.transform.localScale = m_ItemGO.transform.localScale;

		string str = string.Format("{0:000}", idx);
		itemGO.name = "ShopItem_" + str;

		// Store Game Object
		m_ListScrollPanelItem.Add(itemGO);

		return itemGO;
	}

    bool IsInitialDeco(ObjectTypeEnum objtype)
    {
        int iobj = (int)objtype;
        int ifirst = 7015;
        int ilast = 7050;

        // Both bounds are inclusive: 7015 and 7050 return true, 7014 and 7051 return false.
        if (iobj >= ifirst && iobj <= ilast)
        {
            return true;
        }

        return false;
    }

	/// <summary>
	/// Showing reparents the item under the table so it is laid out; hiding moves it to the table's
	/// parent so the table skips it while it stays in m_ListScrollPanelItem.
	/// </summary>
	void SetVisibleItem(GameObject obj, bool bShow)
	{
		if (bShow)
		{
			obj.transform.parent = m_ItemTableGO.gameObject.transform;
		}
		else
		{
			obj.transform.parent = m_ItemTableGO.gameObject.transform.parent;
		}
	
		NGUITools.SetActive(obj, bShow);
	}

	void InitGachaItemPage(ShopCategory category)
	{
		m_CurCategory = category;
		ClearScrollPanelItems();

		// The template is activated and placed under the table only while clones are made, then
		// deactivated and moved back out at the end so it never shows as a list entry.
		NGUITools.SetActive(m_ItemGO, true);
		m_ItemGO.transform.parent = m_ItemTableGO.transform;

		try
		{
			GameClient player = MyGameManager.instance.m_ActivePlayer;

			int castlelevel = MyUIManager.instance.GetCastleLevel(player);

			// creates item prefab
			int iCount = 0;
			List<ShopItemXml> ShopLxml = null;
			//for shop category 
			ShopCategory catergory2 = category;
			// The stamina-coin category has no list of its own; it reads the furniture list and
			// keeps only the initial-deco range, while the furniture page excludes that range.
			if (category == ShopCategory.SHOP_CATEGORY_STAMINA_COIN)
			{
				catergory2 = ShopCategory.SHOP_CATEGORY_FURNITURE;
			}

			if (MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.m_Dic.ContainsKey(catergory2))
            {
                ShopLxml = MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.m_Dic[catergory2];
                iCount = ShopLxml.Count;

            }

			// ShopLxml stays null and iCount 0 when the database has no list for the category, so
			// no records are added.
			for (int i = 0; i < iCount; i++)
			{
				// Records whose minimum castle level exceeds the player's castle level are never
				// listed.
				if (castlelevel < ShopLxml[i].m_iMinCastleLevel)
				{
					continue;
				}

				ObjectTypeEnum objtype = ShopLxml[i].m_ObjType;
				if (category == ShopCategory.SHOP_CATEGORY_FURNITURE)
				{
					// 상점의 가구에서는 초기 지급용 가구는 제외시킨다.
					if (IsInitialDeco(objtype)) continue;
				}
                else if (category == ShopCategory.SHOP_CATEGORY_STAMINA_COIN)
                {
                    if (!IsInitialDeco(objtype)) continue;
                }

                // CASH상점은 산유량 개념이 없는 Cash 항목은 출력하지 않는다.
                if (ShopLxml[i].m_Category == ShopCategory.SHOP_CATEGORY_CASH)
                {
                    RscTypeEnum rsctype = ShopItemBase.GetRscTypeWithItemType(objtype);
                    // Cash-category records that themselves give cash are left out here; those
                    // entries come from the in-app product list below.
                    if (rsctype == RscTypeEnum.RSC_CASH) continue;
                }

                GameObject shopitem = AddListItem(i);
				ShopItemBase itemscript = shopitem.GetComponent<ShopItemBase>();
				itemscript.SetShopItem(ShopLxml[i]);
				itemscript.SetEventMsg(gameObject, "OnShopItemSelected");


				if (ShopLxml[i].m_Category == ShopCategory.SHOP_CATEGORY_CASH)
				{
					RscTypeEnum rsctype = ShopItemBase.GetRscTypeWithItemType(ShopLxml[i].m_ObjType);
					// Gold or lumber packs stay visible only when they have a nonzero amount that
					// fits the remaining silo capacity; a zero amount or a full silo hides the
					// clone.
					if (rsctype == RscTypeEnum.RSC_GOLD || rsctype == RscTypeEnum.RSC_LUMBER)
					{
						if (itemscript.m_iRscAmount != 0)
						{
							if (CheckSiloSpace(rsctype, itemscript.m_iRscAmount))
							{
                                continue;
                            }
						}

                        SetVisibleItem(shopitem, false);
                    }
				}
			}

			if (m_CurCategory == ShopCategory.SHOP_CATEGORY_CASH)
			{
				bool IS_UNITYREMOTE = false;
				// In-app products are appended only on iPhone or Android; IS_UNITYREMOTE is a
				// local false constant, so it never widens that test.
				if (Application.platform == RuntimePlatform.IPhonePlayer ||
					Application.platform == RuntimePlatform.Android || IS_UNITYREMOTE)
				{
					int iCashListCount = 0;
					List<InAppItem> InAppList = InAppMgr.retrievedInAppItemList;
					if(InAppList != null)
					{
						if (InAppList.Count > 0)
						{
							iCashListCount = InAppList.Count;


							for (int index = 0; index < iCashListCount; index++)
							{
								
								ShopItemXml itemShop = MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.GetShopItemXml(category, InAppList[index].nProductType);
								// In-app entries are named by the current list count, so they
								// follow the numbering of the database-driven items.
								GameObject shopitem = AddListItem(m_ListScrollPanelItem.Count);
								ShopItemBase itemscript = shopitem.GetComponent<ShopItemBase>();
								string cashval = InAppList[index].strPrice;
								itemscript.SetCashItem(itemShop, cashval, InAppList[index].pid, InAppList[index].count);
								itemscript.SetEventMsg(gameObject, "OnShopItemSelected");
							}
						}
					}

					if (PlatformManager.IsEnableCPI())
					{
						ShopItemXml itemShop = null;
						// At most one CPI entry is added: the first record of that type in the
						// category list.
						for (int iConformCPILabel = 0; iConformCPILabel < ShopLxml.Count; iConformCPILabel++)
						{
							if (ShopLxml[iConformCPILabel].m_ObjType == ObjectTypeEnum.ITEM_CPI_DIA)
							{
								itemShop = ShopLxml[iConformCPILabel];
								break;
							}
						}

						if (itemShop != null)
						{
							GameObject shopitem = AddListItem(m_ListScrollPanelItem.Count);
							ShopItemBase itemscript = shopitem.GetComponent<ShopItemBase>();
							itemscript.SetCashItem(itemShop, string.Empty, string.Empty, 0);
							itemscript.SetEventMsg(gameObject, "OnShopItemSelected");
						}
					}
				}
			}

			// Repositioning and the restricted-mode scroll run as coroutines after the list is
			// built; any exception in the build is only logged as a warning.
			StartCoroutine(MyUIManager.TablePanelRepos(m_table, m_draggableCam));

			NGUITools.SetActive(m_ItemGO, false);
			m_ItemGO.transform.parent = m_ItemTableGO.transform.parent;

			StartCoroutine(ScrollToOnlyItem());
		}
		catch (System.Exception exc)
		{
			Debug.LogWarning("ShopItemContent Exception!! , ex = " + exc.Message);
		}
	}

    IEnumerator ScrollToOnlyItem()
    {
		// Does nothing unless a restricted-mode flag is set; it waits for the end of the frame
		// before measuring item bounds.
		if (m_bShowJustStamina || m_bShowJustToken || m_bShowJustCash)
		{
			yield return new WaitForEndOfFrame();

			GameObject goItem = null;
			int itemIdx = 0;
			if (m_bShowJustStamina)
			{
				// Get target item with ObjectTypeEnum
				if (m_CurCategory == ShopCategory.SHOP_CATEGORY_STAMINA)
				{
					goItem = GetActivatedItem(ObjectTypeEnum.ITEM_STAMINA_1, ref itemIdx);
				}
			}
			else if (m_bShowJustToken)
			{
				if (m_CurCategory == ShopCategory.SHOP_CATEGORY_STAMINA)
				{
					goItem = GetActivatedItem(ObjectTypeEnum.ITEM_TOKEN_10, ref itemIdx);
				}
			}
			else if (m_bShowJustCash)
			{
				if (m_CurCategory == ShopCategory.SHOP_CATEGORY_CASH)
				{
					// In cash-only mode the CPI entry is preferred, with the DIA_300 entry as the
					// fallback.
					goItem = GetActivatedItem(ObjectTypeEnum.ITEM_CPI_DIA, ref itemIdx);
					if (null == goItem)
					{
						goItem = GetActivatedItem(ObjectTypeEnum.ITEM_DIA_300, ref itemIdx);
					}
				}
			}
			
			if (null != goItem)
			{
				// Position 계산
				int multipilyValue = System.Math.Max(itemIdx, 0);
				
				// DraggableCam의 Position을 설정
				Camera cam = m_ListCarmeraGO.GetComponent<Camera>();
				Bounds cellBounds = NGUIMath.CalculateRelativeWidgetBounds(goItem.transform, false);
				Matrix4x4 cellMatrix = goItem.transform.localToWorldMatrix;

				// exactPos.x is the world-space width of one cell plus twice the table's
				// horizontal padding, multiplied by the item's list index; e.g. index 3 moves the
				// camera three cell widths, minus the camera's own offset.
				Vector3 exactPos = (cellMatrix.MultiplyPoint3x4(new Vector3(cellBounds.size.x + m_table.padding.x * 2f, 0))) - goItem.transform.position;
				exactPos.x *= multipilyValue;

				Vector3 offsetFactor = m_draggableCam.GetOffsetPos();
				exactPos.x -= offsetFactor.x;
				m_draggableCam.SetPosition(exactPos);
			}

			// Clearing the flags here ends restricted mode, so later tab clicks are no longer
			// filtered.
			m_bShowJustStamina = false;
			m_bShowJustToken = false;
			m_bShowJustCash = false;
		}
	}

	/// <summary>
	/// Returns the first list entry whose shop record has the given type and writes its list index
	/// to itemIdx; hidden entries count too. Returns null and leaves itemIdx unchanged when none
	/// match.
	/// </summary>
	GameObject GetActivatedItem(ObjectTypeEnum objType, ref int itemIdx)
	{
		for (int i = 0, icount = m_ListScrollPanelItem.Count; i < icount; i++)
		{
			GameObject goItem = m_ListScrollPanelItem[i];
			if (null == goItem)
			{
				continue;
			}

			ShopItemBase itemBase = goItem.GetComponent<ShopItemBase>();
			if (null == itemBase)
			{
				continue;
			}

			if (itemBase.m_ShopXml.m_ObjType == objType)
			{
				itemIdx = i;
				return goItem;
			}
		}

		return null;
	}

	/// <summary>
	/// The first positive price wins in the order cash, gold, lumber, real money; e.g. cash 0, gold
	/// 500, lumber 200 yields gold 500. With no positive price the result is RSC_NONE and 0.
	/// </summary>
	void GetPrice(ShopItemXml shopxml, out RscTypeEnum rsctype, out int iprice)
	{
		rsctype = RscTypeEnum.RSC_NONE;
		iprice = 0;

		if (shopxml.m_CashForBuy > 0)
		{
			rsctype = RscTypeEnum.RSC_CASH;
			iprice = shopxml.m_CashForBuy;
		}
		else if (shopxml.m_GoldForBuy > 0)
		{
			rsctype = RscTypeEnum.RSC_GOLD;
			iprice = shopxml.m_GoldForBuy;
		}
		else if (shopxml.m_LumberForBuy > 0)
		{
			rsctype = RscTypeEnum.RSC_LUMBER;
			iprice = shopxml.m_LumberForBuy;
		}
		else if (shopxml.m_RealMoneyForBuy > 0)
		{
			// 실제 돈 화폐로 사는 것.
			rsctype = RscTypeEnum.RSC_REAL_MONEY;
			iprice = shopxml.m_RealMoneyForBuy;
		}
	}

	bool CheckWareHouseFull()
	{
		GameClient player = MyGameManager.instance.m_ActivePlayer;
		int maxWarehouse = 0, currentWarehouse = 0;
		player.GetNumOfMaxAndBuilt(ObjectTypeEnum.WAREHOUSE, out maxWarehouse, out currentWarehouse);
		// Sets m_bWareHouseFull once the built count reaches the maximum; only Reset clears it.
		if (currentWarehouse >= maxWarehouse)
		{
			m_bWareHouseFull = true;
			return true;
		}

		return false;
	}

	private void GetRscTypePrice(AIRecordXml aixml, out RscTypeEnum rsctype, out int iprice)
	{
		rsctype = RscTypeEnum.RSC_NONE;
		iprice = 0;

		if (aixml.m_CashQualForBuild > 0)
		{
			rsctype = RscTypeEnum.RSC_CASH;
			iprice = aixml.m_CashQualForBuild;
		}
		else if (aixml.m_GoldQualForBuild > 0)
		{
			rsctype = RscTypeEnum.RSC_GOLD;
			iprice = aixml.m_GoldQualForBuild;
		}
		else if (aixml.m_LumberQualForBuild > 0)
		{
			rsctype = RscTypeEnum.RSC_LUMBER;
			iprice = aixml.m_LumberQualForBuild;
		}
	}

	IEnumerator TryBuyShopItem(ShopItemXml shopitem)
	{
		if (m_bTryShopItem == false)
		{
			m_bTryShopItem = true;

			AIRecordXml aixml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(shopitem.m_ObjType);

			RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
			int iRscPrice = 0;

			// During the buy tutorials, a building record skips the regular checks: if
			// TryBuyAndBuild succeeds the window closes immediately.
			if (MyUIManager.instance.m_NewTutorialMgr.IsBuyHutTutorial()
				|| MyUIManager.instance.m_NewTutorialMgr.IsBuyGoldMineTutoirial()
				|| MyUIManager.instance.m_NewTutorialMgr.IsBuyBankTutorial()
				|| MyUIManager.instance.m_NewTutorialMgr.IsBuyCannonTutorial())
			{
				if (aixml.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
				{
					if (MyUIManager.instance.m_SelectManager.TryBuyAndBuild(shopitem.m_ObjType, shopitem.m_iLevel))
					{
						CloseWindow();
						m_bTryShopItem = false;
						yield break;
					}
				}
			}

			if (aixml != null)
			{
				if (aixml.m_ObjectGroupEnum == ObjectGroupEnum.HERO
				|| aixml.m_ObjectGroupEnum == ObjectGroupEnum.ITEM
				|| aixml.m_ObjectGroupEnum == ObjectGroupEnum.BUFFSKILL)
				{
					// Heroes, items and buff skills need inventory space; a full inventory ends
					// the attempt.
					if (MyUIManager.instance.CheckInvenFull(true))
					{
						m_bTryShopItem = false;
						yield break;
					}
				}
			}

			GetPrice(shopitem, out rsctype, out iRscPrice);
			if (aixml != null)
			{
				// Buildings, decorations and environment objects are bought through the build
				// placement path, which ends the coroutine whether or not it succeeds.
				if (aixml.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING
					|| aixml.m_ObjectGroupEnum == ObjectGroupEnum.DECO
					|| aixml.m_ObjectGroupEnum == ObjectGroupEnum.ENV)
				{
					// 건물은 지을 수 있다면 바로 구입하고, 짓는다.
					if (!MyUIManager.instance.m_SelectManager.CheckCanBuild(shopitem.m_ObjType, shopitem.m_iLevel, true))
					{
						m_bTryShopItem = false;
						yield break;
					}

					if (MyUIManager.instance.m_SelectManager.TryBuyAndBuild(shopitem.m_ObjType, shopitem.m_iLevel))
					{
						m_bTryShopItem = false;
						CloseWindow();
						yield break;
					}
					else
					{
						m_bTryShopItem = false;
						yield break;
					}
				}
			}

			{
				// 쿨타임 계산
				if (IsShieldItem(shopitem.m_ObjType))
				{
					if (shopitem.m_iBuyCoolTime > 0)
					{
						// The cooldown table holds an end time in realtimeSinceStartup seconds; a
						// shield is refused while the current time is still below it.
						if (MyUIManager.instance.m_DicShopCoolTime.ContainsKey(shopitem.m_ObjType))
						{
							// 쿨타임 중
							if (Time.realtimeSinceStartup < MyUIManager.instance.m_DicShopCoolTime[shopitem.m_ObjType])
							{
								m_bTryShopItem = false;
								yield break;
							}
						}
					}
				}
			}

			// The single price is split per currency, so only one of the three amounts is nonzero.
			int iUseCash = ((rsctype == RscTypeEnum.RSC_CASH) ? iRscPrice : 0);
			int iUseGold = (rsctype == RscTypeEnum.RSC_GOLD ? iRscPrice : 0);
			int iUseLumber = ((rsctype == RscTypeEnum.RSC_LUMBER) ? iRscPrice : 0);

			// TemptationManager.m_bRet is shared state: it must be read right after each awaited
			// check, before anything else runs another check.
			yield return StartCoroutine(TemptationManager.CheckRsc(null, iUseCash, iUseGold, iUseLumber));
			if (TemptationManager.m_bRet == false)
			{
				m_bTryShopItem = false;
				yield break;
			}

			if ((rsctype == RscTypeEnum.RSC_CASH) || (iUseCash > 0))
			{
				yield return StartCoroutine(TemptationManager.ConfirmUseCash(iUseCash));
				if (TemptationManager.m_bRet == false)
				{
					m_bTryShopItem = false;
					yield break;
				}
			}

			// Shields, stamina and tokens each send their own packet type; every other item
			// deducts through BuyItem and sends a generic item purchase.
			if (IsShieldItem(shopitem.m_ObjType))
			{
				bool bBuy = MyGameManager.instance.m_ActivePlayer.BuyItem(rsctype, iRscPrice);

				GamePacketSend.instance.SendAssignBuff((int)shopitem.m_ObjType);

				MyUIManager.instance.AddShopCoolTime(shopitem.m_ObjType, shopitem.m_iBuyCoolTime);
			}
			else if (IsStaminaItem(shopitem.m_ObjType))
			{
				bool bBuy = MyGameManager.instance.m_ActivePlayer.AddEnergy(iUseCash);
				bool bDec = MyUIManager.instance.m_GameMenuManager.DecreaseRsc(iUseGold, iUseLumber, 0);

				GamePacketSend.instance.SendTryToPurchaseStamina((int)shopitem.m_ObjType, iUseCash, iUseGold, iUseLumber, MyUIManager.instance.GetAllSilos());
			}
			else if (IsCoinItem(shopitem.m_ObjType))
			{
				bool bBuy = MyGameManager.instance.m_ActivePlayer.AddEnergy(iUseCash);
				bool bDec = MyUIManager.instance.m_GameMenuManager.DecreaseRsc(iUseGold, iUseLumber, 0);

				GamePacketSend.instance.SendTryToPurchaseToken((int)shopitem.m_ObjType, iUseCash, iUseGold, iUseLumber, MyUIManager.instance.GetAllSilos());
			}
			else
			{
				bool bBuy = MyGameManager.instance.m_ActivePlayer.BuyItem(rsctype, iRscPrice);
				GamePacketSend.instance.SendTryToPurchaseItem(shopitem.m_ObjType, shopitem.m_iLevel, rsctype, iRscPrice);
			}

			MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);

			m_bTryShopItem = false;
		}
	}

	private bool IsShieldItem(ObjectTypeEnum objtype)
	{
		if (objtype == ObjectTypeEnum.ITEM_SHIELD_1DAY
			|| objtype == ObjectTypeEnum.ITEM_SHIELD_2DAY
			|| objtype == ObjectTypeEnum.ITEM_SHIELD_1WEEK)
		{
			return true;
		}

		return false;
	}

	private bool IsStaminaItem(ObjectTypeEnum objtype)
	{
		if (objtype == ObjectTypeEnum.ITEM_STAMINA_1
			|| objtype == ObjectTypeEnum.ITEM_STAMINA_5
			|| objtype == ObjectTypeEnum.ITEM_STAMINA_10
			|| objtype == ObjectTypeEnum.ITEM_STAMINA_20
			|| objtype == ObjectTypeEnum.ITEM_STAMINA_30)
		{
			return true;
		}

		return false;	
	}

	private bool IsCoinItem(ObjectTypeEnum objtype)
	{
		if (objtype == ObjectTypeEnum.ITEM_TOKEN_10
			|| objtype == ObjectTypeEnum.ITEM_TOKEN_20
			|| objtype == ObjectTypeEnum.ITEM_TOKEN_30
			|| objtype == ObjectTypeEnum.ITEM_TOKEN_40
			|| objtype == ObjectTypeEnum.ITEM_TOKEN_50)
		{
			return true;
		}

		return false;
	}

	private bool IsCashItem(ObjectTypeEnum objtype)
	{
		if (objtype == ObjectTypeEnum.ITEM_DIA_300
			|| objtype == ObjectTypeEnum.ITEM_DIA_550
			|| objtype == ObjectTypeEnum.ITEM_DIA_1250
			|| objtype == ObjectTypeEnum.ITEM_DIA_2700
			|| objtype == ObjectTypeEnum.ITEM_DIA_7200
			|| objtype == ObjectTypeEnum.ITEM_DIA_16000)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Returns true when iAmount fits the remaining space; e.g. max 10000, current 9500, amount 800
	/// leaves 500, so it returns false. Any type other than gold or lumber returns false.
	/// </summary>
	private bool CheckSiloSpace(RscTypeEnum rsctype, int iAmount)
	{
		int iMaxVal = 0;
		int iCurVal = 0;
		if (rsctype == RscTypeEnum.RSC_GOLD)
		{
			// 골드
			MyGameManager.instance.m_ActivePlayer.GetNumOfMaxAndBuilt(ObjectTypeEnum.RSC_SILO_GOLD, out iMaxVal, out iCurVal);
		}
		else if (rsctype == RscTypeEnum.RSC_LUMBER)
		{
			// 나무
			MyGameManager.instance.m_ActivePlayer.GetNumOfMaxAndBuilt(ObjectTypeEnum.RSC_SILO_LUMBER, out iMaxVal, out iCurVal);
		}
		else
		{
			// 현재는 골드나 나무로만 구입이 되므로..
			return false;
		}

		int iLeftVal = iMaxVal - iCurVal;
		if (iAmount > iLeftVal)
		{
			return false;
		}

		return true;
	}

	void OpenConfirmUseCash(ShopItemXml shopitem, ShopItemBase itemui)
	{
		if(MyUIManager.instance.m_bNetLock == true)
		{
			return ;
		}


		// The id is zeroed before the new window is created, so a late callback from an earlier
		// confirm window cannot match.
		m_iBuyRscConfirmWin = 0;
		m_buyRscConfirmShopXml = shopitem;
		m_buyShopItemUI = itemui;


		RscTypeEnum rsctype = ShopItemBase.GetRscTypeWithItemType(shopitem.m_ObjType);
		string uistring = string.Empty;
		string msgformat = Localization.instance.Get("BuyResourceWithCash_RscType0_Amount1");
		uistring = string.Format(msgformat, Localization.instance.Get(rsctype.ToString()), 
										MyUIManager.GetHundredNumberString(itemui.m_iRscAmount));

		string strAgree = Localization.instance.Get("AGREE");
		m_iBuyRscConfirmWin = MyUIManager.instance.CreateUseRscWindow(
										null, (string)uistring, 
										strAgree, gameObject, "OnBuyRscConfirmOK",
										RscTypeEnum.RSC_CASH,
										itemui.m_iRscPrice,
										string.Empty, true);
	}
	void OnBuyRscConfirmOK(int id)
	{
		// Only the confirm window created by OpenConfirmUseCash triggers the purchase, using the
		// record and UI stored there.
		if (id == m_iBuyRscConfirmWin)
		{
			bool bTry = TryBuyResource(m_buyRscConfirmShopXml, m_buyShopItemUI);
		}
	}

	bool TryBuyResource(ShopItemXml shopitem, ShopItemBase itemui)
	{
		StartCoroutine(BuyResource(shopitem, itemui));
		return true;
	}

	IEnumerator BuyResource(ShopItemXml shopitem, ShopItemBase itemui)
	{
		if (MyUIManager.instance.m_bNetLock == true)
		{
			yield break;
		}
		RscTypeEnum rsctype = ShopItemBase.GetRscTypeWithItemType(shopitem.m_ObjType);
		// Resource packs are bought only when their amount is positive and fits the silo;
		// otherwise the coroutine ends silently.
		if (ShopItemBase.IsResourceShopItem(shopitem.m_ObjType))
		{
			// 창고에 자리 있는지 체크. 창고 꽉찼는데 사는건 원하지 않음.
			if (itemui.m_iRscAmount > 0)
			{
				if (CheckSiloSpace(rsctype, itemui.m_iRscAmount))
				{
					yield return StartCoroutine(TemptationManager.CheckRsc(null, itemui.m_iRscPrice, 0, 0));
					if (TemptationManager.m_bRet)
					{
						// m_bNetLock is set before the packet is sent, and both OpenConfirmUseCash
						// and BuyResource return early while it is set.
						MyUIManager.instance.m_bNetLock = true;
						GamePacketSend.instance.SendTryToPurchaseItem(itemui.m_iRscPrice, itemui.m_iRscAmount, (int)rsctype);
					}
					yield break;
				}
			}
		}
		else if (rsctype == RscTypeEnum.RSC_CASH)
		{
			// Cash purchases run only on iPhone or Android; other platforms do nothing here.
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
			{
				if (PlatformManager.m_bUseQUATALIA)
				{
					if (string.IsNullOrEmpty(itemui.m_ProductID) == false)
					{
						if (MsgBoxManager.instance != null)
						{
							MsgBoxManager.instance.ShowLoadingMark(true);
						}
						GamePacketSend.instance.SendPurchaseStart(0);
						// The loading mark is hidden again only if the platform call reports
						// failure immediately; on success it stays up.
						bool btry = PlatformManager.InAppPurchase(itemui.m_ProductID, gameObject);
						if (btry == false)
						{
							if (MsgBoxManager.instance != null)
							{
								MsgBoxManager.instance.ShowLoadingMark(false);
							}
						}
					}
				}
				else
				{
					// for test.
					string uistring = "Cheat_Add_Gem:" + itemui.m_iRscAmount.ToString();
					int iNewCash = MyGameManager.instance.m_ActivePlayer.AddCash(itemui.m_iRscAmount);
					MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);
					GamePacketSend.instance.SendPacketMessage(uistring);
				}
			}
		}
		yield break;
	}

	InAppItem GetInAppItem(string productID)
	{
		List<InAppItem> strList = InAppMgr.retrievedInAppItemList;
		for (int i = 0; i < strList.Count; i++)
		{
			if (strList[i].pid == productID)
			{
				return strList[i];
			}
		}

		return null;
	}

	void InAppPurchaseError()
	{
		string uistring = Localization.instance.Get("InAppPurchaseError");
		MyUIManager.instance.CreateMsgBox(uistring, false);
	}

	void InAppPurchaseSuccess()
	{
	}

	// Rui인터페이스를 OnRecv_ItemPurchase
	public void OnRecvItemPurchase()
	{
		string uistring = Localization.instance.Get("Purchased");
		MyUIManager.instance.CreateMsgBox(uistring);

		// 결과는 들어오기 전에 현재 서버가 따르는 일부 정보를 변경하였기 때문에 매번 갱신 필요
		UpdateMyRsc();
	}


	public void OnRUIEvent(RUIEvent eventobj)
	{
		// Events are ignored while the shop is inactive, so a closed shop does not show messages
		// or rebuild pages.
		if (NGUITools.GetActive(gameObject) == false)
		{
			return;
		}

		if (eventobj.m_szEventName == "OnRecv_ItemPurchase")
		{ 
			OnRecvItemPurchase();
		}
		else if (eventobj.m_szEventName == "OnRecv_RscPurchase")
		{
			string uistring = Localization.instance.Get("Purchased");
			MyUIManager.instance.CreateMsgBox(uistring);
			UpdateMyRsc();

			if (m_CurCategory == ShopCategory.SHOP_CATEGORY_CASH)
			{
				// Rebuilding the cash page re-evaluates silo space, so gold and lumber packs can
				// appear or disappear after a purchase.
				InitGachaItemPage(m_CurCategory);
			}
		}
		else if(eventobj.m_szEventName == "OnRecv_ShieldPurchase")
		{
			string uistring = Localization.instance.Get("Purchased");
			MyUIManager.instance.CreateMsgBox(uistring);
			UpdateMyRsc();

			if(m_CurCategory == ShopCategory.SHOP_CATEGORY_STAMINA)
			{
				// The stamina page is rebuilt after a shield purchase so that its entries reflect
				// the new state.
				InitGachaItemPage(m_CurCategory);
			}
		}
	}

	public void OnRecvBuyItem(ObjectTypeEnum objtype, int ilevel, GachaItem item)
	{
		AIRecordXml aixml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);

		// A purchased building whose placement check passes closes the shop if it is open and is
		// placed through the gold-store selection; other objects only show a message box.
		if (aixml != null && aixml.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
		{
			bool bCheck = MyUIManager.instance.m_SelectManager.CheckCanBuild(objtype, ilevel, true);
			if (bCheck)
			{
				// 상점창 닫고 건물짓고
				if (NGUITools.GetActive(gameObject))
				{
					CloseWindow();
				}
				
				bool bRet = MyUIManager.instance.m_SelectManager.TryUseItem(item, SelectEnum.GoldStore);
			}
		}
		else
		{
			MyUIManager.instance.CreateMsgBox("Purchased");
		}
	}

	void SetPriceLabel(GameObject pricelabel, int iprice)
	{
		if (pricelabel != null)
		{
			UILabel comp = pricelabel.GetComponent<UILabel>();
			if (comp)
			{
				comp.text = MyUIManager.GetHundredNumberString(iprice);
			}
		}
	}

	/// <summary>
	/// Called after in-app products are received; rebuilds only when the cash page is showing.
	/// </summary>
	public void OnRecvInappCash()
	{
		if (m_CurCategory == ShopCategory.SHOP_CATEGORY_CASH)
		{
			InitGachaItemPage(m_CurCategory);
		}
	}
}
