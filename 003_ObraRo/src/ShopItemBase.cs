/*
 * Drives one shop entry's widgets from a ShopItemXml record: the icon, an owned/maximum count, the
 * price, a disabled mark with its reason, a cooldown mark and event badges. SetShopItem stores the
 * record and runs the Update methods in turn, and they read that stored record. SetCashItem sets
 * the store product id first and then draws the diamond amount and the real-money price on top. A
 * click is forwarded by SendMessage, with this component as the argument, to the receiver and
 * message given to SetEventMsg. Static helpers map item types to a resource type and to a diamond
 * amount.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopItemBase : MonoBehaviour {
	// NGUI
	public GameObject m_GachaItemIcon = null;
	public GameObject m_PriceGO = null;
	public GameObject m_LabelCount = null;
	public GameObject m_BuyRscGO = null;
	public GameObject m_BuyRscPlusGO = null;
	public GameObject m_DisableMarkGO = null;
	public GameObject m_CoolTimeMarkGO = null;
	public GameObject m_LabelCoolTimeGO = null;
	public GameObject m_LabelCoolTimeGuideGO = null;
	public GameObject m_LabelDisableReasonGO = null;
	public GameObject m_EvtBonusGO = null;
	public GameObject m_EvtSaleGO = null;

	// 스크립트
	[System.NonSerialized]
	public ShopItemXml m_ShopXml = null;
	[System.NonSerialized]
	public string m_ProductID = string.Empty;

	[System.NonSerialized]
	private GameObject m_EventReceiver = null;
	[System.NonSerialized]
	private string m_EventMsg = null;

	[System.NonSerialized]
	public int m_iRscAmount = 0;
	[System.NonSerialized]
	public int m_iRscPrice = 0;

	//===========================================================================================================
	// MonoBehaviour
	//===========================================================================================================
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    //----------------------------------------------------------------
	public void SetEventMsg(GameObject eventReceiver, string szEvent)
	{
		m_EventReceiver = eventReceiver;
		m_EventMsg = szEvent;
	}

	//----------------------------------------------------------------
	void OnClickBtn(GameObject sender)
	{
		// Sends only when a receiver has been set and the message name is not empty. No receiver
		// method is required.
		if(m_EventReceiver != null)
		{
			if(0 < m_EventMsg.Length)
			{
				m_EventReceiver.SendMessage(m_EventMsg, this, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	//----------------------------------------------------------------
	public void SetShopItem(ShopItemXml shopxml)
	{
		m_ShopXml = shopxml;

		// Stores the object type and level on the icon component as well as drawing it.
		GachaItemIcon gachaitem = m_GachaItemIcon.GetComponent<GachaItemIcon>();
		if(gachaitem)
		{
			gachaitem.SetItem(shopxml.m_ObjType, shopxml.m_iLevel);
			gachaitem.m_DataType = shopxml.m_ObjType;
			gachaitem.m_DataLevel = shopxml.m_iLevel;

			// 건물,장식품,적 건물이나 카페는 정보버튼 활성.
			if ( shopxml.m_Category == ShopCategory.ShopBuilding ||
				 shopxml.m_Category == ShopCategory.ShopDeco ||
				 shopxml.m_Category == ShopCategory.ShopEnemyBuilding ||
				 shopxml.m_Category == ShopCategory.ShopCafe )
			{
				gachaitem.ShowInfoBtn(true);
			}
			else
			{
				gachaitem.ShowInfoBtn(false);
			}
		}

		// Each of these reads m_ShopXml, which was just assigned. UpdatePrice also hides the
		// bonus-amount widget, which SetCashItem may show again later.
		UpdateLabelCount();
		UpdatePrice(shopxml);
		UpdateDisableMark();
		UpdateCoolTimeMark();
		UpdateEventMark( shopxml );
	}
	//----------------------------------------------------------------
	public void SetCashItem(ShopItemXml shopxml, string strPrice, string productID, int diaCnt)
	{
		m_ProductID = productID;

		SetShopItem(shopxml);

		// 구매 개수
		// 추가로 줄 개수가 있는지
		int addDia = MyEventManager.Instance.GetDiaDcEvtPlusDia( productID );

		if ( 0 < addDia )
		{
			// 추가로 줄 개수가 있으면 설정
			if ( m_BuyRscGO )
			{
				NGUITools.SetActive ( m_BuyRscGO, false );
			}

			if ( m_BuyRscPlusGO )
			{
				NGUITools.SetActive ( m_BuyRscPlusGO, true );
				ResourceCostUI rscCostUI = m_BuyRscPlusGO.GetComponent<ResourceCostUI>();
				// Shows the base amount changing to the base plus the bonus. For example, 300 with
				// a bonus of 30 shows 300 going to 330.
				rscCostUI.SetChangedCost ( RscTypeEnum.RSC_CASH, diaCnt, ( diaCnt + addDia ), string.Empty, true, true );
			}
		}
		else
		{
			// 추가로 줄 개수가 없으면 비활성화
			if ( m_BuyRscPlusGO )
			{
				NGUITools.SetActive( m_BuyRscPlusGO, false );
			}

			// 기본 표시 
			if ( m_BuyRscGO != null)
			{
				NGUITools.SetActive(m_BuyRscGO, true);
				ResourceCostUI buyDiaRscCostUI = m_BuyRscGO.GetComponent<ResourceCostUI>();
				
				if(buyDiaRscCostUI)
				{
					if ( shopxml.m_ObjType == ObjectTypeEnum.ITEM_CPI_DIA )
					{
						// 오리건 별일 경우 개수 없음
						buyDiaRscCostUI.SetCost(RscTypeEnum.RSC_NONE, 0);
					}
					else
					{
						buyDiaRscCostUI.SetCost(RscTypeEnum.RSC_CASH, diaCnt);
					}
				}
			}
		}

		if (m_PriceGO != null)
		{
			ResourceCostUI rscUI = m_PriceGO.GetComponent<ResourceCostUI>();
			if(rscUI)
			{
				rscUI.m_bShowNotEnoughCost = false;

				if ( shopxml.m_ObjType == ObjectTypeEnum.ITEM_CPI_DIA )
				{
					// ITEM_CPI_DIA is shown as free. Every other cash product shows the store's
					// price string unchanged.
					rscUI.SetFreeCost();
				}
				else
				{
					rscUI.SetCostString(RscTypeEnum.RSC_REAL_MONEY, strPrice);
				}
			}
		}
	}
	//----------------------------------------------------------------
	private void UpdateDisableMark()
	{
		// Stays empty unless the build-limit check below fails. A product disabled for a missing
		// product id therefore shows an empty reason label.
		string szDisableReason = string.Empty;

		// 비활성화 이유 라벨
		if ( m_LabelDisableReasonGO != null )
		{
			NGUITools.SetActive(m_LabelDisableReasonGO, false);
		}


		if(m_DisableMarkGO != null)
		{
			bool bEnable = true;

            // 건물/데코
            
			if(m_ShopXml != null &&
               (m_ShopXml.m_Category == ShopCategory.ShopBuilding || m_ShopXml.m_Category == ShopCategory.ShopDeco
                || m_ShopXml.m_Category == ShopCategory.ShopEnemyBuilding || m_ShopXml.m_Category == ShopCategory.ShopCafe))
            {
				// Only buildings and decorations found in the AI record table are checked against
				// a per-castle-level build cap.
				AIRecordXml aixml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_ShopXml.m_ObjType);
				if(aixml != null)
				{
					if (aixml.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING ||
                        aixml.m_ObjectGroupEnum == ObjectGroupEnum.DECO)
					{
						// max
						int iMax = 0;

						GameClient player = MyGameManager.instance.m_ActivePlayer;
						int iCastleLevel = MyUIManager.instance.GetCastleLevel(player);

						// The table decides whether the cap and the count are keyed by object type
						// or by building class. The same choice is used for both lookups so that
						// they match.
						if ( MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.IsCheckWithObjType ( m_ShopXml.m_ObjType ) )
						{
							// 오브젝트 타입으로 체크해야 하는 경우 
							iMax = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetObjTypeEnableSize(
									aixml.m_ObjectTypeEnum, iCastleLevel );
						}
						else
						{
							// 빌딩 클래스로 체크해야 할 경우
							iMax = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetBuildingSize(
									aixml.m_ObjectClassType, iCastleLevel );
						}
						
						
						// 배치중인건물 포함해서 갯수체크
						int iObjCount = 0;
						
						Dictionary<ulong, IsoObject> objlist = null;

						if ( MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.IsCheckWithObjType ( m_ShopXml.m_ObjType ) )
						{
							objlist = player.GetObjListByObjectTypeEnum( aixml.m_ObjectTypeEnum );
						}
						else
						{
							objlist = MyGameManager.instance.m_ActivePlayer.GetObjListByClassType( aixml.m_ObjectClassType );
						}

						if(objlist != null)
						{
							iObjCount = objlist.Count;
						}

						// Disabled once the placed objects reach the cap. For example, a cap of 2
						// at the current castle level with 2 placed disables the item.
						if(iObjCount >= iMax)
						{
							bEnable = false;


							int iTopLevel = MyUIManager.instance.GetMaxCastleLevel();
							int iTopEnabledMax = MyUIManager.instance.GetMaxEnable(aixml.m_ObjectTypeEnum);

							// 배치한 빌딩이 최대라면 개수제한 문구 출력
							if(iTopEnabledMax <= iObjCount)
							{
								szDisableReason = Localization.instance.Get("Shop_BuildFull");
							}
							// 아니라면 성 레벨 제한 문구 출력
							else
							{
								//현재성의 max 값보다 큰 지을수있는 빌딩찾아 출력하기.
								//체크해야할 타입이 오브젝트 타입인지 클래스 타입인지 체크
								string szFormat = Localization.instance.Get("Shop_Build_NeedCastleLevel");
								int iLevelNeed = 0;

								if ( MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.IsCheckWithObjType ( m_ShopXml.m_ObjType ) )
								{
									iLevelNeed = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetNextBuildEnableCastleLevel(
												aixml.m_ObjectTypeEnum, ObjectClassTypeEnum.NONE, iCastleLevel, iTopLevel);
								}
								else
								{
									iLevelNeed = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetNextBuildEnableCastleLevel(
													ObjectTypeEnum.NONE, aixml.m_ObjectClassType, iCastleLevel, iTopLevel);
								}
								szDisableReason = string.Format(szFormat, iLevelNeed.ToString() );
							}
						}
					}
				}
			}

			// 상점 - 리소스/다이아
			// 현금으로 구매할 수 있는 상품은 결제모듈에 상품이 없으면 비활성화
			if ( m_ShopXml != null && m_ShopXml.m_Category == ShopCategory.ShopResource )
			{
				// Only cash-priced resource products are checked here. They are disabled when they
				// have no store product id, except ITEM_CPI_DIA, which never needs one.
				if ( GetRscTypeWithItemType ( m_ShopXml.m_ObjType ) == RscTypeEnum.RSC_CASH )
				{
					// 현금으로 구매하는 상품
					if ( string.IsNullOrEmpty (m_ProductID) && m_ShopXml.m_ObjType != ObjectTypeEnum.ITEM_CPI_DIA )
					{
						// 제품아이디도 없고 무환별도 아닐 경우 - 결제모듈에 등록된 상품아니라는 거니깐 비활성화
						bEnable = false;
					}
				}
			}

			// The mark shows only when the item is disabled. The reason label was hidden at the
			// top and is shown again only in that case.
			NGUITools.SetActive( m_DisableMarkGO, !bEnable );
			if ( bEnable == false )
			{
				// 비활성화 이유 라벨
				if ( m_LabelDisableReasonGO != null )
				{
					NGUITools.SetActive(m_LabelDisableReasonGO, true);
					UILabel reasonLabel = m_LabelDisableReasonGO.GetComponent<UILabel>();
					if ( reasonLabel )
					{
						reasonLabel.text = szDisableReason;
					}
				}
			}
		}
	}
	//----------------------------------------------------------------
	private void UpdateCoolTimeMark()
	{
		if(m_CoolTimeMarkGO != null)
		{
			NGUITools.SetActive(m_CoolTimeMarkGO, false);
		}

		if(m_LabelCoolTimeGuideGO != null)
		{
			NGUITools.SetActive(m_LabelCoolTimeGuideGO, false);
		}

		if(m_ShopXml.m_iBuyCoolTime > 0)
		{
			// The dictionary holds, per object type, the realtimeSinceStartup time at which the
			// cooldown ends. The remaining time shown is that end time minus the truncated current
			// time.
			if(MyUIManager.instance.m_DicShopCoolTime.ContainsKey(m_ShopXml.m_ObjType) &&
			   Time.realtimeSinceStartup < MyUIManager.instance.m_DicShopCoolTime[m_ShopXml.m_ObjType])
			{
				if(m_CoolTimeMarkGO != null)
				{
					NGUITools.SetActive(m_CoolTimeMarkGO, true);
				}
				
				// UILabel 활성
				if(m_LabelCoolTimeGO != null)
				{
					NGUITools.SetActive(m_LabelCoolTimeGO, true);
					UILabel ui = m_LabelCoolTimeGO.GetComponent<UILabel>();

					string szFormat = Localization.instance.Get("ShopCoolTime_1");
					string szTime = MyUIManager.GetTimeString(MyUIManager.instance.m_DicShopCoolTime[m_ShopXml.m_ObjType] - (int)Time.realtimeSinceStartup);

					ui.text = string.Format(szFormat, szTime);
				}
			}
			else
			{
				// UILabel 활성
				if(m_LabelCoolTimeGuideGO != null)
				{
					NGUITools.SetActive(m_LabelCoolTimeGuideGO, true);
					UILabel ui = m_LabelCoolTimeGuideGO.GetComponent<UILabel>();

					string szFormat = Localization.instance.Get("ShopCoolTimeGuide_1");
					// Outside an active cooldown, the label shows the item's full cooldown length
					// instead.
					string szTime = MyUIManager.GetTimeString(m_ShopXml.m_iBuyCoolTime);
					
					ui.text = string.Format(szFormat, szTime);
				}
			}
		}
	}
	//----------------------------------------------------------------
	private void UpdateLabelCount()
	{
		if(m_LabelCount != null)
		{
			UILabel ui = m_LabelCount.GetComponent<UILabel>();

			if(m_ShopXml != null &&
               (m_ShopXml.m_Category == ShopCategory.ShopBuilding || m_ShopXml.m_Category == ShopCategory.ShopDeco
                || m_ShopXml.m_Category == ShopCategory.ShopEnemyBuilding || m_ShopXml.m_Category == ShopCategory.ShopCafe))
            {
				AIRecordXml aixml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_ShopXml.m_ObjType);
				if(aixml != null)
				{
					// max
					int iMax = 0;

					GameClient player = MyGameManager.instance.m_ActivePlayer;
					int iCastleLevel = MyUIManager.instance.GetCastleLevel(player);


					// ObjectTypeEnum으로 먼저 체크해보고 클래스 타입으로
					bool bCheckWithObjType = true;
					// Tries the object-type cap first and uses the building-class cap only when
					// that returns 0. The count is taken from the list for whichever key was used.
					iMax = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetObjTypeEnableSize(
							aixml.m_ObjectTypeEnum, iCastleLevel );
					if ( iMax == 0 )
					{
						bCheckWithObjType = false;
						
						// max
						iMax = MyGameManager.instance.m_XmlDb.m_BuildNumberXmlDb.GetBuildingSize(
							aixml.m_ObjectClassType, iCastleLevel );
					}

					
					
					// 배치중인건물 포함해서 갯수체크
					int iObjCount = 0;
					
					Dictionary<ulong, IsoObject> objlist = null;

					if ( bCheckWithObjType )
					{
						objlist = player.GetObjListByObjectTypeEnum( aixml.m_ObjectTypeEnum );
					}
					else
					{
						objlist = MyGameManager.instance.m_ActivePlayer.GetObjListByClassType( aixml.m_ObjectClassType );
					}

					if(objlist != null)
					{
						iObjCount = objlist.Count;
					}

					// Shows placed over maximum, for example "3 / 5". Other categories, or an
					// object type missing from the AI record table, leave the label empty.
					ui.text = iObjCount.ToString() + " / " + iMax.ToString();
				}
			}
			else
			{
				ui.text = string.Empty;
			}
		}
	}
	//----------------------------------------------------------------
	private void UpdateEventMark( ShopItemXml shopxml ) 
	{
		// UI 비활성
		NGUITools.SetActive( m_EvtBonusGO, false );
		// Both badges are hidden first, so each refresh shows only the events that currently
		// apply.
		NGUITools.SetActive( m_EvtSaleGO, false );

		// 자원 구입 - 오리건 별 
		if ( shopxml.m_ObjType == ObjectTypeEnum.ITEM_CPI_DIA )
		{
			return;
		}
		
		// The bonus badge shows on cash-priced items while the diamond discount event is active.
		if ( GetRscTypeWithItemType(shopxml.m_ObjType) == RscTypeEnum.RSC_CASH )
		{
			// 다이아 구입 할인 이벤트 - 이벤트 타입 체크해서 표시
			EventInfo evtInfo = MyEventManager.Instance.GetEventByEventType ( EventTypeEnum.EVT_DIA_PRICE_DC );
			if ( evtInfo != null )
			{
				NGUITools.SetActive( m_EvtBonusGO, true);
			}
		}

		// 상품 구입 할인 - 상품 등록된게 있는지 체크해서 표시
		EventInfo evtInfoShop = MyEventManager.Instance.GetEventByEventType ( EventTypeEnum.EVT_SHOP_PRICE_DC );
		if ( evtInfoShop != null )
		{
			List<ObjectTypeEnum> dcEvtObjList = MyEventManager.Instance.GetShopDcEventObjectList();
			// The sale badge needs the shop discount event to be active and this object type to be
			// in its product list.
			if ( dcEvtObjList.Contains ( shopxml.m_ObjType ) )
			{
				NGUITools.SetActive( m_EvtSaleGO, true);
			}
		}
	}

	//===========================================================================================================
	// 상점 아이템 - 자원 or 다이아 타입인지
	//===========================================================================================================
	public static bool IsResourceShopItem( ObjectTypeEnum objtype )
	{
		// True only for the six silo refill items: gold or wood at 10, 50 or 100 percent.
		if(objtype == ObjectTypeEnum.ITEM_LACK_SILO_GOLD_10PER)
		{
			return true;
		}
		else if(objtype == ObjectTypeEnum.ITEM_LACK_SILO_GOLD_50PER)
		{
			return true;
		}
		else if(objtype == ObjectTypeEnum.ITEM_LACK_SILO_GOLD_100PER)
		{
			return true;
		}
		else if(objtype == ObjectTypeEnum.ITEM_LACK_SILO_WOOD_10PER)
		{
			return true;
		}
		else if(objtype == ObjectTypeEnum.ITEM_LACK_SILO_WOOD_50PER)
		{
			return true;
		}
		else if(objtype == ObjectTypeEnum.ITEM_LACK_SILO_WOOD_100PER)
		{
			return true;
		}

		return false;
	}

	//===========================================================================================================
	// 상점 - 아이템 타입으로 자원타입 리턴
	//===========================================================================================================
	public static RscTypeEnum GetRscTypeWithItemType(ObjectTypeEnum itemobjtype)
	{
		// Gold refills map to RSC_GOLD, wood refills to RSC_LUMBER, and the diamond packs and
		// ITEM_CPI_DIA to RSC_CASH. Any other type gives RSC_NONE.
		if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_GOLD_10PER)
		{
			return RscTypeEnum.RSC_GOLD;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_GOLD_50PER)
		{
			return RscTypeEnum.RSC_GOLD;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_GOLD_100PER)
		{
			return RscTypeEnum.RSC_GOLD;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_WOOD_10PER)
		{
			return RscTypeEnum.RSC_LUMBER;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_WOOD_50PER)
		{
			return RscTypeEnum.RSC_LUMBER;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_WOOD_100PER)
		{
			return RscTypeEnum.RSC_LUMBER;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_300)
		{
			return RscTypeEnum.RSC_CASH;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_550)
		{
			return RscTypeEnum.RSC_CASH;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_1250)
		{
			return RscTypeEnum.RSC_CASH;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_2700)
		{
			return RscTypeEnum.RSC_CASH;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_7200)
		{
			return RscTypeEnum.RSC_CASH;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_16000)
		{
			return RscTypeEnum.RSC_CASH;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_CPI_DIA)
		{
			return RscTypeEnum.RSC_CASH;
		}

		return RscTypeEnum.RSC_NONE;
	}
	//----------------------------------------------------------------
	// 상점 가격 업데이트
	public void UpdatePrice(ShopItemXml shopxml)
	{
		// Cleared first so that items outside the resource category report 0.
		m_iRscAmount = 0;
		m_iRscPrice = 0;

		// 미리 숨겨놓고 자원에 따라 보여서 버튼을 누를수 있게해야함 보여지면 버튼이 눌러지질않는다.
		if(m_BuyRscPlusGO)
		{
			NGUITools.SetActive(m_BuyRscPlusGO, false);
		}
		
		RscTypeEnum buyrsctype = RscTypeEnum.RSC_NONE;
		int iprice = 0;

		if(shopxml.m_Category == ShopCategory.ShopResource)
		{
			// 무환별은 가격 없음
			if ( shopxml.m_ObjType != ObjectTypeEnum.ITEM_CPI_DIA )
			{
				// 양을 계산해서 넣어준다.
				m_iRscAmount = GetRscAmount(shopxml);

				//가격 계산
				// 만약 리소스가 부족할때 리소스 버튼인 경우 리소스를 계산해준다.
				if(IsResourceShopItem(shopxml.m_ObjType))
				{
					// A silo refill costs gems worked out from the amount it gives, and the cost
					// is paid in cash.
					m_iRscPrice = MyUIManager.instance.CalcNeedGemForResource(m_iRscAmount);
					iprice = m_iRscPrice;

					buyrsctype = RscTypeEnum.RSC_CASH;
				}
				else
				{
					// Other resource products, such as the diamond packs, use the prices in the
					// record.
					GetPrice(shopxml, out buyrsctype, out iprice);
				}


				//버튼에 필요한 수량 넣어주기
				if (m_BuyRscGO != null)
				{
					NGUITools.SetActive(m_BuyRscGO, true);
					
					ResourceCostUI rscCostUI = m_BuyRscGO.GetComponent<ResourceCostUI>();
					if(rscCostUI)
					{
						rscCostUI.m_bShowNotEnoughCost = false;

						// The buy widget shows the amount received in the item's own resource
						// type. For example, ITEM_DIA_550 shows 550 cash.
						RscTypeEnum rsctype = ShopItemBase.GetRscTypeWithItemType(shopxml.m_ObjType);
						rscCostUI.SetCost(rsctype, m_iRscAmount);
					}
				}
			}			
		}
		else
		{
			// 티치모드 이벤트 보상 프리펩 보석 안보이기 (인벤토리에서는 보여지지 않도록)
			GetPrice(shopxml, out buyrsctype, out iprice);
			if( MyUIManager.instance.m_NewTutorialMgr )
			{
				if( MyUIManager.instance.m_NewTutorialMgr.IsRewardTutorial() )
				{
					if ( (shopxml.m_ObjType == ObjectTypeEnum.HEROALTAR) || (shopxml.m_ObjType == ObjectTypeEnum.HUT))
					{
						// During the reward tutorial, these two buildings are shown at price 0.
						iprice = 0;
					}
				}
			}

			// 자원 버튼 숨기기
			if (m_BuyRscGO != null)
			{
				NGUITools.SetActive(m_BuyRscGO, false);
			}
		}

		// 가격
		if(m_PriceGO != null)
		{
			ResourceCostUI rscUI = m_PriceGO.GetComponent<ResourceCostUI>();
			if(rscUI)
			{
				// For ITEM_CPI_DIA the price type stays RSC_NONE and the price stays 0, but the
				// widget shows it as free.
				if ( shopxml.m_ObjType == ObjectTypeEnum.ITEM_CPI_DIA )
				{
					// 오리건 별일 경우 무료 표시
					rscUI.SetFreeCost();
				}
				else
				{
					rscUI.m_bShowNotEnoughCost = true;

					// 제품 할인 이벤트 - 이벤트 타입 체크해서 표시
					EventInfo evtInfoShop = MyEventManager.Instance.GetEventByEventType ( EventTypeEnum.EVT_SHOP_PRICE_DC );
					List<ObjectTypeEnum> dcEvtObjList = MyEventManager.Instance.GetShopDcEventObjectList();
					if ( evtInfoShop != null && dcEvtObjList != null )
					{
						if ( dcEvtObjList.Contains ( shopxml.m_ObjType ) )
						{
							// Listed items get the discounted display, using the event's m_Count,
							// and return early to skip the normal display.
							rscUI.SetDcCost(buyrsctype, iprice, evtInfoShop.m_Count );

							// 끝냄
							return;
						}
					}
					
					// 일반 표시
					rscUI.SetCost(buyrsctype, iprice);
				}
			}
		}
	}
	//===========================================================================================================
	// 상점 다이아몬드 개수
	//===========================================================================================================
	public static int GetDiaAmout( ObjectTypeEnum objtype )
	{
		int diaAmount = 0;

		// Maps each diamond pack to its fixed amount. Any other type gives 0.
		if(objtype == ObjectTypeEnum.ITEM_DIA_300)
		{
			diaAmount = 300;
		}
		else if(objtype == ObjectTypeEnum.ITEM_DIA_550)
		{
			diaAmount = 550;
		}
		else if(objtype == ObjectTypeEnum.ITEM_DIA_1250)
		{
			diaAmount = 1250;
		}
		else if(objtype == ObjectTypeEnum.ITEM_DIA_2700)
		{
			diaAmount = 2700;
		}
		else if(objtype == ObjectTypeEnum.ITEM_DIA_7200)
		{
			diaAmount = 7200;
		}
		else if(objtype == ObjectTypeEnum.ITEM_DIA_16000)
		{
			diaAmount = 16000;
		}

		return diaAmount;
	}
	//===========================================================================================================
	// 상점 - 얼마나 구입할 건지 양을 확보한다.
	//===========================================================================================================
	private int GetRscAmount(ShopItemXml shopxml)
	{
		int ineedrsc = 0;

		// 자원 양을 계산하기 위해 필요한 정보들
		int curvalue = 0;
		int maxvalue = 0;

		ObjectTypeEnum itemobjtype = shopxml.m_ObjType;
		
		//긴급 지원 or 현금구매
		if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_GOLD_10PER)
		{
			MyGameManager.instance.m_ActivePlayer.GetResource(ObjectTypeEnum.RSC_SILO_GOLD, out curvalue, out maxvalue);
			// The percentage items take a share of the current silo value, truncated after a float
			// multiply. For example, 12345 at 10 percent is (int)1234.5, which is 1234.
			ineedrsc = (int)((float)curvalue * 0.1f);
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_GOLD_50PER)
		{
			MyGameManager.instance.m_ActivePlayer.GetResource(ObjectTypeEnum.RSC_SILO_GOLD, out curvalue, out maxvalue);
			ineedrsc = (int)((float)curvalue * 0.5f);
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_GOLD_100PER)
		{
			MyGameManager.instance.m_ActivePlayer.GetResource(ObjectTypeEnum.RSC_SILO_GOLD, out curvalue, out maxvalue);
			// The 100% items fill the silos: capacity minus what they hold.
			ineedrsc = curvalue - maxvalue;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_WOOD_10PER)
		{
			MyGameManager.instance.m_ActivePlayer.GetResource(ObjectTypeEnum.RSC_SILO_LUMBER, out curvalue, out maxvalue);
			ineedrsc = (int)((float)curvalue * 0.1f);
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_WOOD_50PER)
		{
			MyGameManager.instance.m_ActivePlayer.GetResource(ObjectTypeEnum.RSC_SILO_LUMBER, out curvalue, out maxvalue);
			ineedrsc = (int)((float)curvalue * 0.5f);
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_LACK_SILO_WOOD_100PER)
		{
			MyGameManager.instance.m_ActivePlayer.GetResource(ObjectTypeEnum.RSC_SILO_LUMBER, out curvalue, out maxvalue);
			ineedrsc = curvalue - maxvalue;
		}
		//자원 상품
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_300)
		{
			// Diamond packs give fixed amounts, the same as GetDiaAmout. Any other type gives 0.
			ineedrsc = 300;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_550)
		{
			ineedrsc = 550;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_1250)
		{
			ineedrsc = 1250;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_2700)
		{
			ineedrsc = 2700;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_7200)
		{
			ineedrsc = 7200;
		}
		else if(itemobjtype == ObjectTypeEnum.ITEM_DIA_16000)
		{
			ineedrsc = 16000;
		}
		
		return ineedrsc;
	}
	//===========================================================================================================
	// 상점 - 구매 자원 타입과 가격
	//===========================================================================================================
	public void GetPrice(ShopItemXml shopxml, out RscTypeEnum rsctype, out int iprice)
	{
		rsctype = RscTypeEnum.RSC_NONE;
		iprice = 0;

		// The first positive price wins, checked in order: cash, gold, lumber, real money. For
		// example, cash 0 and gold 500 give RSC_GOLD 500. If all are 0, the result is RSC_NONE and
		// 0.
		if ( 0 < shopxml.m_CashForBuy )
		{
			rsctype = RscTypeEnum.RSC_CASH;
			iprice = shopxml.m_CashForBuy;
		}
		else if ( 0 < shopxml.m_GoldForBuy )
		{
			rsctype = RscTypeEnum.RSC_GOLD;
			iprice = shopxml.m_GoldForBuy;
		}
		else if ( 0 < shopxml.m_LumberForBuy )
		{
			rsctype = RscTypeEnum.RSC_LUMBER;
			iprice = shopxml.m_LumberForBuy;
		}
		else if ( 0 < shopxml.m_RealMoneyForBuy )
		{
			rsctype = RscTypeEnum.RSC_REAL_MONEY;
			iprice = shopxml.m_RealMoneyForBuy;
		}
	}
}
