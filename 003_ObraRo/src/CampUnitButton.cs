/*
 * Drives one camp unit slot button in an NGUI screen. It shows either a held UsingGachaItem
 * (SetGachaItem) or a bare type, level and stack icon (SetQIcon), switches the lock, empty,
 * upgrade-state and cost widgets to match, and passes clicks on to a receiver object. m_Item is
 * the shared state: SetGachaItem sets it, while Reset, SetQIcon and SetFakeItem clear it, and
 * GetItemType and GetItemLevel fall back to the icon component's stored data when it is null.
 * m_bLocked drops clicks and decides which mark an empty slot shows.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class CampUnitButton : MonoBehaviour
{
	[NonSerialized]
	public const float g_fTimeFirstPressingBtnEvent = 0.2f;
	[NonSerialized]
	public const float g_fTimeContinuePressingBtnEvent = 0.07f;

	[NonSerialized]
	public UsingGachaItem	m_Item = null;
	public GameObject	m_GachaItemObj; // UsingGachaItem 표시 용도
	public GameObject	m_GachaItemIconObj; // GachaItem 표시 용도
	public GameObject	m_UpgradeBtn;
	public GameObject	m_UpgradeStateObj;
	public GameObject	m_LockedMark;
	public GameObject	m_EmptyMark;
	public GameObject	m_LabelUnlockGuide;
	public GameObject	m_LockTypeIconGO;
	public GameObject	m_ProduceCostUI;

	/// <summary>
	/// When true, the cost widget shows the upgrade price with its reduce buff; when false, it
	/// shows the produce price.
	/// </summary>
	public bool			m_bUpgradeUnitUI = false;
	/// <summary>
	/// When true, stack counts go to the held and total labels through SetMyCampUnitStackLabel
	/// instead of the icon's own stack label.
	/// </summary>
	public bool			m_bMyCampUI = false;
	public GameObject	m_LabelThisNum;
	public GameObject	m_LabelTotalNum;
	public GameObject	m_ParentOfStackLabel;

	[NonSerialized]
	public bool		m_bLocked = true;
	[NonSerialized]
	ObjectClassTypeEnum	m_UnitClassType = ObjectClassTypeEnum.NONE;
	[NonSerialized]
	GameObject		m_EventReceiver = null;
	[NonSerialized]
	string			m_EventMsg = null;
	bool			m_bAddBtnPressed = false;
	bool			m_bSubBtnPressed = false;

	void Start ()
	{
	}

	void Update ()
	{
	}

	/// <summary>
	/// Clears the press flags and m_Item, empties the item element in item mode, rewinds and stops
	/// the upgrade button's alpha tween, and hides the upgrade state. The lock state is left
	/// untouched.
	/// </summary>
	public void Reset()
	{
		m_bAddBtnPressed = false;
		m_bSubBtnPressed = false;

		m_Item = null;

		InvenItemElement item = null;
		if( m_GachaItemObj != null )
			item = m_GachaItemObj.GetComponent<InvenItemElement>();
		if( item != null )
		{
			item.Reset();
			item.m_ItemMode = GachaUIItemMode.MODE_ITEM;
		}
		if( m_UpgradeBtn != null )
		{
			TweenAlpha upgradeBtnTween = m_UpgradeBtn.GetComponent<TweenAlpha>();
			if( upgradeBtnTween )
			{
				upgradeBtnTween.ResetToBeginning();
				upgradeBtnTween.enabled = false;
			}
		}
		
		if( m_UpgradeStateObj != null )
		{
			NGUITools.SetActive(m_UpgradeStateObj, false);
		}

	}

	/// <summary>
	/// Shows an icon from a type and level with no item behind it. It prefers an ItemIcon component
	/// and falls back to GachaItemIcon. The type and level stored on a GachaItemIcon are what
	/// GetItemType and GetItemLevel read back while m_Item is null.
	/// </summary>
	public void SetQIcon(ObjectTypeEnum objtype, int ilevel, int istack )
	{
		m_Item = null;

		if (m_GachaItemIconObj != null)
		{
			ItemIcon itemicon = m_GachaItemIconObj.GetComponent<ItemIcon>();
			if (itemicon)
			{
				itemicon.SetState( GachaIconState.NEW_ICON );
				itemicon.SetItemIcon( objtype, ilevel );
				itemicon.m_DataType = objtype;
				itemicon.m_DataLevel = ilevel;
				itemicon.m_DataItem = null;
				itemicon.ShowStackLabel( true, istack );
			}
			else
			{
				GachaItemIcon gachaitemicon = m_GachaItemIconObj.GetComponent<GachaItemIcon>();
				if (gachaitemicon)
				{
					gachaitemicon.SetState( GachaIconState.NEW_ICON );
					gachaitemicon.SetItem( objtype, ilevel );
					gachaitemicon.m_DataType = objtype;
					gachaitemicon.m_DataLevel = ilevel;
					gachaitemicon.m_DataItem = null;
					gachaitemicon.SetStackLabel( istack );
				}
			}

			// The marks and the cost widget are hidden only when the icon object exists.
			if(m_LockedMark)
			{
				NGUITools.SetActive(m_LockedMark, false);
			}

			if ( m_EmptyMark )
				NGUITools.SetActive( m_EmptyMark, false );

			if( m_ProduceCostUI != null )
			{
				NGUITools.SetActive(m_ProduceCostUI, false);
			}
		}
	}
	
	/// <summary>
	/// Writes only to the GachaItemIcon stack label, even when m_bMyCampUI is set.
	/// </summary>
	public void SetStack(int istack)
	{
		if (m_GachaItemIconObj != null)
		{
			GachaItemIcon gachaitemicon = m_GachaItemIconObj.GetComponent<GachaItemIcon>();
			if (gachaitemicon)
			{
				gachaitemicon.SetStackLabel( istack );
			}
		}
	}

	/// <summary>
	/// Binds an item, or clears the slot with null. It fills both the inventory element and the
	/// icon, then chooses marks, upgrade state and cost from whether the item is present.
	/// </summary>
	public void SetGachaItem( UsingGachaItem item )
	{
		m_Item = item;

		if (m_GachaItemObj != null)
		{
			InvenItemElement itemelement = m_GachaItemObj.GetComponent<InvenItemElement>();
			if (itemelement != null)
			{
				itemelement.m_ItemMode = GachaUIItemMode.MODE_ITEM;
				if( item == null )
				{
					itemelement.Reset();
				}
				else
				{
					GachaItem _item = (GachaItem)item;
					// 유닛생산 가능한 가챠아이템만 표현하도록하기 때문에 Mark는 쓰지않지만 내부적으로 필요한거라 넘김...
					itemelement.SetGachaItem( _item, false, GachaUIItemMode.MODE_ITEM );
				}
			}
		}

		if (m_GachaItemIconObj != null)
		{
			GachaItemIcon gachaitemicon = m_GachaItemIconObj.GetComponent<GachaItemIcon>();
			if (gachaitemicon)
			{
				// With a null item, the icon gets NONE, level 0 and stack 0, which blanks it out.
				ObjectTypeEnum type = ObjectTypeEnum.NONE;
				int level = 0;
				int stack = 0;
				if (item != null)
				{
					gachaitemicon.SetState( GachaIconState.NEW_ICON );
					type = item.m_ObjectType;
					level = item.m_Level;
					stack = item.m_Stack;
				}
				gachaitemicon.SetItem( type, level );
				gachaitemicon.m_DataItem = item;

				if( m_bMyCampUI )
					SetMyCampUnitStackLabel( true, stack, type );
				else
					gachaitemicon.SetStackLabel( stack );
			}
		}

		if (item == null)
		{
			if( m_UpgradeStateObj != null )
			{
				NGUITools.SetActive(m_UpgradeStateObj, false);
			}

			if(m_LockedMark)
			{
				// An empty slot shows exactly one mark: the locked mark when m_bLocked is true,
				// otherwise the empty mark.
				NGUITools.SetActive(m_LockedMark, m_bLocked);
			}

			if ( m_EmptyMark )
				NGUITools.SetActive( m_EmptyMark, ( m_bLocked? false:true ) );

			if( m_ProduceCostUI != null )
				NGUITools.SetActive(m_ProduceCostUI, false);
		}
		else
		{
			// If no AI record exists for the type, m_UnitClassType keeps its previous value.
			AIRecordXml airecordXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( item.m_ObjectType );
			if( airecordXml != null )
			{
				m_UnitClassType = airecordXml.m_ObjectClassType;
			}

			if(m_LockedMark)
			{
				NGUITools.SetActive(m_LockedMark, false);
			}

			if ( m_EmptyMark )
				NGUITools.SetActive( m_EmptyMark, false );

			if( m_UpgradeStateObj != null )
			{
				// The upgrade indicator shows only while the item is being upgraded or needs an
				// upgrade.
				if(item.m_ItemState == ItemState.IS_BEING_UPGRADE
				|| item.m_ItemState == ItemState.IS_NEED_UPGRADE)
				{
					NGUITools.SetActive(m_UpgradeStateObj, true);
				}
				else
				{
					NGUITools.SetActive(m_UpgradeStateObj, false);
				}
			}

			if( m_ProduceCostUI != null )
			{
				NGUITools.SetActive(m_ProduceCostUI, true);
				ResourceCostUI costUI = m_ProduceCostUI.GetComponent<ResourceCostUI>();
				if( costUI )
				{
					RscTypeEnum rscType		= RscTypeEnum.RSC_NONE;
					int rscRealValue		= 0;
					int rscBuffValue		= 0;

					if( m_bUpgradeUnitUI )
					{
						MyUIManager.instance.GetUpgradePrice( item.m_ObjectType, item.m_Level, out rscType, out rscRealValue, out rscBuffValue );
						// The shown cost adds the buff part to the real price. For example, real
						// 100 and buff 20 pass 120 together with 100 to SetChangedCost.
						int iCost			= rscRealValue + rscBuffValue;
						// 유닛은 Reduce만 처리됨.
						bool bIsUp 			= true;
						bool bIsPercentW	= false;
						string linkMsgText			= MyUIManager.instance.GetBuffTypeValueString( BuffSkillTypeEnum.UNIT_UPGRADE_REDUCE, bIsUp, bIsPercentW, BuffSkillTypeEnum.NONE, false, false );
						costUI.SetChangedCost( rscType, iCost, rscRealValue, linkMsgText, true );
					}
					else
					{
						MyUIManager.instance.GetProduceUnitPrice( item.m_ObjectType, item.m_Level, out rscType, out rscRealValue );
						costUI.SetCost( rscType, rscRealValue );
					}
				}
			}
		}
	}

	/// <summary>
	/// Clears m_Item and updates only the inventory element. The icon, marks and cost widget keep
	/// their current state.
	/// </summary>
	public void SetFakeItem( GachaItem item )
	{
		m_Item = null;

		if ( m_GachaItemObj != null )
		{
			InvenItemElement itemelement = m_GachaItemObj.GetComponent<InvenItemElement>();
			if ( itemelement != null )
			{
				itemelement.m_ItemMode = GachaUIItemMode.MODE_ITEM;
				itemelement.SetFakeItem( item, false );
			}
		}
	}

	/// <summary>
	/// Re-reads m_Item.m_Stack so the labels follow stack changes. With no item, the count shows 0.
	/// </summary>
	public void OnUpdateItemStack()
	{
		if (m_GachaItemObj != null)
		{
			InvenItemElement itemelement = m_GachaItemObj.GetComponent<InvenItemElement>();
			if (itemelement != null)
			{
				itemelement.OnUpdateItemStack();
			}
		}

		if (m_GachaItemIconObj != null)
		{
			int stack = 0;
			if ( m_Item != null )
				stack = m_Item.m_Stack;

			if ( m_bMyCampUI )
				SetMyCampUnitStackLabel( true, stack, ( m_Item != null ? m_Item.m_ObjectType : ObjectTypeEnum.NONE ) );
			else
			{
				GachaItemIcon gachaitemicon = m_GachaItemIconObj.GetComponent<GachaItemIcon>();
				if (gachaitemicon)
				{
					gachaitemicon.SetStackLabel( stack );
				}
			}
		}
	}

	int GetMyTotalCampUnit( ObjectTypeEnum objtype )
	{
		return MyUIManager.instance.GetMyTotalCampUnit( objtype );
	}

	// 보유 중, 배치 가능 개수 표시
	void SetMyCampUnitStackLabel( bool bShow, int iStack, ObjectTypeEnum objType )
	{
		// 보유 중 표시
		if( m_LabelThisNum != null )
		{
			// Both labels follow bShow. This one gets the held count as plain text.
			NGUITools.SetActive( m_LabelThisNum, bShow );
			if( bShow )
			{
				UILabel stackLabel = m_LabelThisNum.GetComponent<UILabel>();
				stackLabel.text = iStack.ToString();
			}
		}

		// 배치 가능 개수 표시
		int iTot = 0;
		if( m_LabelTotalNum != null )
		{
			NGUITools.SetActive( m_LabelTotalNum, bShow );
			if( bShow )
			{
				// 배치 가능 개수 갱신
				iTot = GetMyTotalCampUnit( objType );
				UILabel stackLabel = m_LabelTotalNum.GetComponent<UILabel>();
				if( stackLabel )
				{
					// For example, a total of 5 is shown as "(5)".
					stackLabel.text = "(" + iTot.ToString() + ")";
				}
			}
		}

		if( m_ParentOfStackLabel != null )
		{
			// Asks the parent's ArrangeNguiWidget to rearrange its children after the label texts
			// have changed.
			ArrangeNguiWidget arrWidget = m_ParentOfStackLabel.GetComponent<ArrangeNguiWidget>();
			if( arrWidget )
				arrWidget.ArrangeTargetChildren( false );
		}
	}

	/// <summary>
	/// Changes only the lock mark. The empty mark is chosen again only when SetGachaItem runs.
	/// </summary>
	public void SetLock(bool block)
	{
		m_bLocked = block;

		if(m_LockedMark != null)
		{
			NGUITools.SetActive(m_LockedMark, m_bLocked);
		}
	}

	// 카트퓰트 투입 양 설정에 사용
	// 유닛 최대 레벨 도달 시에는 SetUnitUpLockForMaxLevel 사용
	public void SetUnitLock(bool block, int iEnableCampLevel)
	{
		// Only when locking does this write the guide text, formatted with the camp level that
		// unlocks the slot. Unlocking leaves the guide label and the lock icon as they were.
		SetLock(block);

		if(block)
		{
			// Guide Msg
			if(m_LabelUnlockGuide != null)
			{
				UILabel label = m_LabelUnlockGuide.GetComponent<UILabel>();
				if( label)
				{
					string strMsg = Localization.instance.Get("UNIT_UNLOCK_GUIDE_1");
					label.text = string.Format( strMsg, iEnableCampLevel.ToString() );
				}
			}

			// Lock IconImg
			if(m_LockTypeIconGO != null)
			{
				// Reading through GetItemType and GetItemLevel also covers slots filled by
				// SetQIcon. A NONE type draws no lock icon.
				ObjectTypeEnum type = GetItemType();
				int level = GetItemLevel();
				ObjectGroupEnum group = MyUIManager.instance.GetObjGroup(type);
				if( type != ObjectTypeEnum.NONE )
				{
					RTItemIcon rtIconImg = m_LockTypeIconGO.GetComponent<RTItemIcon>();
					if(rtIconImg)
					{
						rtIconImg.SetIconImg(type, group, level, 0);
					}
				}
			}
		}
	}

	// 유닛 최대 레벨 도달
	// Me+ 공식 유닛 중 상위 버전 유닛이 있으며, 유저가 최대 레벨에 도달 했을 때 사용.
	// 예) Me+이 1~3까지 있다고 가정할 때 Me+2는 유저레벨 2까지만 업그레이드 가능하며, 유저레벨이 2인 상태에서 Me+3이 존재하므로,
	//     Me+2 유닛을 차지하고 있을 때는 이 함수를 호출한다.
	// 서버에서 유닛 레벨을 갖고 있으므로 유닛 다른 UI에서도 SetUnitUpLockForMaxLevel을 사용해야함.
	// (ex: Item Upgrade UI, Merge UI 등)
	public void SetUnitUpLockForMaxLevel()
	{
		// Always locks the slot and hides the cost widget. The lock icon is drawn only when m_Item
		// is set, because its type, group and level come from that item.
		SetLock(true);

		// Guide Msg
		if(m_LabelUnlockGuide != null)
		{
			UILabel label = m_LabelUnlockGuide.GetComponent<UILabel>();
			if( label)
			{
				label.text = Localization.instance.Get("UnitUpgrade_MaxLevel");
			}
		}

		// Lock IconImg
		if(m_LockTypeIconGO != null && m_Item != null)
		{
			RTItemIcon rtIconImg = m_LockTypeIconGO.GetComponent<RTItemIcon>();
			if(rtIconImg)
			{
				rtIconImg.SetIconImg(m_Item.m_ObjectType, m_Item.m_ObjectGroup, m_Item.m_Level, 0, true);
			}
		}

		if( m_ProduceCostUI != null )
			NGUITools.SetActive(m_ProduceCostUI, false);
	}

	public void SetEventReceiver(GameObject receiver)
	{
		m_EventReceiver = receiver;
	}

	/// <summary>
	/// A non-empty message name replaces the default "OnSelectUnitBtn" when a click is forwarded.
	/// </summary>
	public void SetEventMsg(string sz)
	{
		m_EventMsg = sz;
	}

	void OnClickEvent()
	{
		OnSelectUnitBtn(this.gameObject);
	}

	void OnSelectUnitBtn(GameObject sender)
	{
		// A locked slot ignores the click entirely.
		switch(m_bLocked)
		{
		case true:
		{
		}break;
		case false:
		{
			// sending message
			if(m_EventReceiver != null)
			{
				// A null or empty m_EventMsg falls back to the default name. DontRequireReceiver
				// keeps SendMessage from raising an error when no handler exists.
				if(string.IsNullOrEmpty(m_EventMsg))
				{
					m_EventReceiver.SendMessage("OnSelectUnitBtn", this.gameObject, SendMessageOptions.DontRequireReceiver);
				}
				else
				{
					m_EventReceiver.SendMessage(m_EventMsg, this.gameObject, SendMessageOptions.DontRequireReceiver);
				}
			}
		}break;
		}
	}

	/// <summary>
	/// Lookup order is m_Item, then the icon's data item, then the icon's stored type. It returns
	/// NONE when there is no GachaItemIcon.
	/// </summary>
	public ObjectTypeEnum GetItemType()
	{
		if(m_Item != null)
		{
			return m_Item.m_ObjectType;
		}
		else
		{
			GachaItemIcon	ItemIcon		= m_GachaItemIconObj.GetComponent<GachaItemIcon>();
			if(ItemIcon)
			{
				if(ItemIcon.m_DataItem != null)
				{
					return ItemIcon.m_DataItem.m_ObjectType;
				}
				else
				{
					return ItemIcon.m_DataType;
				}
			}
		}

		return ObjectTypeEnum.NONE;
	}

	/// <summary>
	/// Uses the same lookup order as GetItemType, returning 0 when there is no GachaItemIcon.
	/// </summary>
	public int GetItemLevel()
	{
		if(m_Item != null)
		{
			return m_Item.m_Level;
		}
		else
		{
			GachaItemIcon	ItemIcon		= m_GachaItemIconObj.GetComponent<GachaItemIcon>();
			if(ItemIcon)
			{
				if(ItemIcon.m_DataItem != null)
				{
					return ItemIcon.m_DataItem.m_Level;
				}
				else
				{
					return ItemIcon.m_DataLevel;
				}
			}
		}

		return 0;
	}

	/// <summary>
	/// Returns true only when the slot has a class and it equals objclasstype. An unset class
	/// returns false without a message.
	/// </summary>
	public bool CheckClassType( ObjectClassTypeEnum objclasstype, bool bShowMsg )
	{
		if( m_UnitClassType == ObjectClassTypeEnum.NONE )
		{
			return false;
		}
		else if( objclasstype != m_UnitClassType )
		{
			if( bShowMsg )
			{
				string msg1 = Localization.instance.Get("ERR_CAMP_INSERTUNIT_SAMECLASS1");
				// The class enum's name is used as its own localization key, between two fixed
				// message parts.
				string msg2 = Localization.instance.Get(m_UnitClassType.ToString());
				string msg3 = Localization.instance.Get("ERR_CAMP_INSERTUNIT_SAMECLASS2");
				MyUIManager.instance.CreateMsgBox( msg1 + msg2 + msg3, false );
			}

			return false;
		}

		return true;
	}
}
