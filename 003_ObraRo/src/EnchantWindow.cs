/*
 * Runs an enchant popup that combines a target item with a material item and an optional second
 * material, and previews the combined effects, success rate and gold or cash cost before a request
 * is sent. SetInfo clears the window through InitWindow and fills the target slot. The slot
 * buttons open inventory pickers that call back OnSetMaterialItem or OnSetSecondMaterialItem by
 * name, and these rebuild the preview through SetEnchantItemEffects, UpdateSuccessProbability and
 * UpdateEnchantCost. The two enchant buttons check funds and the material, send the request and
 * set m_bWaitServerResponse, which blocks further sends until OnRecvEnchantRet clears it, shows
 * the result and reloads the window with the returned item.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EnchantWindow : BasePopupWindow
{
	public GameObject m_TargetItemName;
	public GameObject m_TargetItemImg;
	
	public GameObject m_MaterialItemName;
	public GameObject m_MaterialItemImg;

	public GameObject m_SecondMaterialItemName;
	public GameObject m_SecondMaterialItemImg;
    public GameObject m_SecondMaterialItemEffect;

    public GameObject m_ResultItemName;
    public GameObject m_ResultItemImg;

	public GameObject m_ProbabilityLabel;

	
	public GameObject m_CostOfEnchant;
	public GameObject m_CashCostOfEnchant;

	public GameObject m_EnchantResultWindow;

	public List<GameObject> m_TargetItemEffects = new List<GameObject>();
	public List<GameObject> m_MaterialItemEffects = new List<GameObject>();
	public List<GameObject> m_ResultItemEffects = new List<GameObject>();

	/// <summary>
	/// Copy of the target's effect values made in SetInfo; InitWindow and OnDeactivate reset it to
	/// null.
	/// </summary>
	private Dictionary<ObjectTypeEnum, int> m_BeforeTargetEnchantValue;

	private EnchantResultItem m_TargetEnchantItem;
	private EnchantResultItem m_MaterialItem;
	private Item m_SecondMaterialItem;


	private int m_EnchantCostGold = 0;
	private int m_EnchantCostCash = 0;

	/// <summary>
	/// Sums of every effect value on the target and on the material item; they drive both the cost
	/// and the success rate.
	/// </summary>
	private int m_TargetItemTotalEnchant = 0;
	private int m_MaterialItemTotalEnchant = 0;

    /// <summary>
    /// Resets all selections, costs and totals, hides every icon and effect row, and sets the
    /// labels to empty or "0"; SetInfo calls it first so that rows from an earlier selection do not
    /// stay visible.
    /// </summary>
    void InitWindow()
	{
		m_TargetEnchantItem = null;
		m_MaterialItem = null;
		m_SecondMaterialItem = null;
		m_EnchantCostGold = 0;
		m_EnchantCostCash = 0;
		m_BeforeTargetEnchantValue = null;
		m_TargetItemTotalEnchant = 0;
		m_MaterialItemTotalEnchant = 0;

		UILabel pIL = m_TargetItemName.GetComponent< UILabel >();
		pIL.text = string.Empty;
		NGUITools.SetActive(m_TargetItemImg, false);

		for (int i = 0; i < m_TargetItemEffects.Count; i++ )
		{
			NGUITools.SetActive(m_TargetItemEffects[i], false);
		}


		pIL = m_MaterialItemName.GetComponent< UILabel >();
		pIL.text = string.Empty;
		NGUITools.SetActive(m_MaterialItemImg, false);

		for (int i = 0; i < m_MaterialItemEffects.Count; i++)
		{
			NGUITools.SetActive(m_MaterialItemEffects[i], false);
		}


		pIL = m_SecondMaterialItemName.GetComponent<UILabel>();
		pIL.text = string.Empty;
		NGUITools.SetActive(m_SecondMaterialItemImg, false);

        // The second material's effect object may lack a UILabel, so the label is only written
        // when one is found.
        pIL = m_SecondMaterialItemEffect.GetComponent<UILabel>();
        if (pIL)
            pIL.text = "0";

		pIL = m_ResultItemName.GetComponent< UILabel >();
		pIL.text = string.Empty;
		NGUITools.SetActive(m_ResultItemImg, false);

		for (int i = 0; i < m_ResultItemEffects.Count; i++)
		{
			NGUITools.SetActive(m_ResultItemEffects[i], false);
		}

		pIL = m_ProbabilityLabel.GetComponent< UILabel >();
		pIL.text = "0";


		pIL = m_CostOfEnchant.GetComponent<UILabel>();
        if (pIL)
            pIL.text = m_EnchantCostGold.ToString();

		pIL = m_CashCostOfEnchant.GetComponent<UILabel>();
        if (pIL)
            pIL.text = m_EnchantCostCash.ToString();

	}
	/// <summary>
	/// Drops only the item references; the labels keep their text until the next InitWindow.
	/// </summary>
	protected override void OnDeactivate()
	{
		m_TargetEnchantItem = null;
		m_MaterialItem = null;
		m_SecondMaterialItem = null;
		m_BeforeTargetEnchantValue = null;
	}

	protected override void OnOpenWindow()
	{
		
	}
	void UpdateEnchantCost()
	{
		// Simplifies to 5000 + 200 per target point + 400 per material point, e.g. target total 10
		// and material total 4 give 5000 + 3000 + 1200 - 600 = 8600 gold.
		m_EnchantCostGold = 5000 + m_TargetItemTotalEnchant * 300 + m_MaterialItemTotalEnchant * 300 + (m_TargetItemTotalEnchant - m_MaterialItemTotalEnchant) * -100;
		// The cash price is the gem equivalent of the whole gold cost, as computed by the UI
		// manager.
		m_EnchantCostCash = MyUIManager.instance.CalcNeedGemForResource(m_EnchantCostGold);

		UILabel pIL = m_CostOfEnchant.GetComponent<UILabel>();
		if (pIL)
			pIL.text = m_EnchantCostGold.ToString();

		pIL = m_CashCostOfEnchant.GetComponent<UILabel>();
		if (pIL)
			pIL.text = m_EnchantCostCash.ToString();
	}

	/// <summary>
	/// Because InitWindow runs first, setting a new target also clears the material and second
	/// material; a null item leaves the window empty. The result slot starts as a mirror of the
	/// target's icon, name and effects.
	/// </summary>
	public void SetInfo(EnchantResultItem item)
	{
		InitWindow( );

		m_TargetEnchantItem = item;

        if (item == null)
        {
            return;
        }

		
		SetEnchantItemEffects(item.m_dicEffect, m_TargetItemEffects);


		m_BeforeTargetEnchantValue = new Dictionary<ObjectTypeEnum, int>(item.m_dicEffect);


		NGUITools.SetActive(m_TargetItemImg, true);
		UISprite targetIcon = m_TargetItemImg.GetComponent<UISprite>();

        if (targetIcon)
            targetIcon.spriteName = MyUIManager.GetObjectTypeIconName((int)item.m_ObjectType);

		UILabel pIL = m_TargetItemName.GetComponent<UILabel>();
		if (pIL)
			pIL.text = Localization.instance.Get(item.m_ObjectType.ToString());


		NGUITools.SetActive(m_ResultItemImg, true);
		UISprite resultIcon = m_ResultItemImg.GetComponent<UISprite>();
        if (resultIcon)
            resultIcon.spriteName = targetIcon.spriteName;
        
		UILabel resultLabel = m_ResultItemName.GetComponent< UILabel >();
        if (resultLabel)
		    resultLabel.text = pIL.text;


		Dictionary<ObjectTypeEnum, int> afterValues = item.m_dicEffect;

		// Counts every effect value, including types that SetEnchantItemEffects does not display.
		m_TargetItemTotalEnchant = 0;
		foreach (var att in afterValues)
		{
			m_TargetItemTotalEnchant += att.Value;
		}


		SetEnchantItemEffects(afterValues, m_ResultItemEffects);

		// The material total is still 0 from InitWindow, so this cost reflects the target alone;
		// the probability label keeps "0" until a material slot changes.
		UpdateEnchantCost();
    }
	/// <summary>
	/// Picking the item already in the slot removes it, and an Item that is not an
	/// EnchantResultItem also ends up as null. The result preview is the target's effects plus the
	/// material's, summed per type: target {ADDHP:5} with material {ADDHP:3, ADDDAMAGE:2} previews
	/// {ADDHP:8, ADDDAMAGE:2}.
	/// </summary>
	public void OnSetMaterialItem(Item item)
	{
		if (item == m_MaterialItem)
		{
			item = null;
		}

		if (item == null)
		{
			m_MaterialItem = null;
		}
		else
		{
			m_MaterialItem = item as EnchantResultItem;
		}
		
		Dictionary<ObjectTypeEnum, int> materialEnchants = null;
		if ( m_MaterialItem != null )
		{	
			materialEnchants = m_MaterialItem.m_dicEffect;
		}

		SetEnchantItemEffects(materialEnchants, m_MaterialItemEffects);


		Dictionary<ObjectTypeEnum, int> resultItemEnchants = null;
		if (m_TargetEnchantItem != null)
		{
			// Adding into a new dictionary keeps the target's own m_dicEffect unchanged, since
			// that dictionary is later handed to the result window as the before state.
			resultItemEnchants = new Dictionary<ObjectTypeEnum, int>(m_TargetEnchantItem.m_dicEffect);
		}

		m_MaterialItemTotalEnchant = 0;
		if (m_MaterialItem != null)
		{
			foreach (var att in m_MaterialItem.m_dicEffect)
			{
				m_MaterialItemTotalEnchant += att.Value;
			}

			// Without a target, resultItemEnchants stays null and every result row is hidden.
			if (m_MaterialItem != null && m_TargetEnchantItem != null)
			{
				foreach (var att in m_MaterialItem.m_dicEffect)
				{
					if (resultItemEnchants.ContainsKey(att.Key))
					{
						resultItemEnchants[att.Key] = resultItemEnchants[att.Key] + att.Value;
					}
					else
					{
						resultItemEnchants.Add(att.Key, att.Value);
					}
				}
			}
		}
		SetEnchantItemEffects(resultItemEnchants, m_ResultItemEffects);




		if (m_MaterialItem == null)
		{
			NGUITools.SetActive(m_MaterialItemImg, false);

		}
		else
		{	
			NGUITools.SetActive(m_MaterialItemImg, true);
			UISprite icon = m_MaterialItemImg.GetComponent<UISprite>();
            if (icon)
                icon.spriteName = MyUIManager.GetObjectTypeIconName((int)m_MaterialItem.m_ObjectType);
		}
        
		UILabel pIL = m_MaterialItemName.GetComponent<UILabel>();
		if (pIL)
		{
			if ( m_MaterialItem == null )
			{
				pIL.text = string.Empty;
			}
			else
			{
				pIL.text = Localization.instance.Get(m_MaterialItem.m_ObjectType.ToString());
			}
		}

		// Both updates read m_MaterialItemTotalEnchant, which is set above.
		UpdateSuccessProbability();
		UpdateEnchantCost();
	}
	/// <summary>
	/// Uses the same pick-again-to-remove rule as the first material but accepts any Item; only the
	/// success rate depends on it, so the cost is left unchanged.
	/// </summary>
	public void OnSetSecondMaterialItem(Item item)
	{
		if (item == m_SecondMaterialItem)
		{
			item = null;
		}

		if (item == null)
		{
			m_SecondMaterialItem = null;
		}
		else
		{
			m_SecondMaterialItem = item;
		}

		
		if ( m_SecondMaterialItem == null )
		{
			NGUITools.SetActive(m_SecondMaterialItemImg, false);
		}
		else
		{	
			NGUITools.SetActive(m_SecondMaterialItemImg, true);
			UISprite icon = m_SecondMaterialItemImg.GetComponent<UISprite>();
            if (icon)
                icon.spriteName = MyUIManager.GetObjectTypeIconName((int)m_SecondMaterialItem.m_ObjectType);
		}



		UILabel pIL = m_SecondMaterialItemName.GetComponent<UILabel>();
		if (pIL)
		{
			if (m_SecondMaterialItem == null)
			{
				pIL.text = string.Empty;
			}
			else
			{
				pIL.text = Localization.instance.Get(m_SecondMaterialItem.m_ObjectType.ToString());
			}
		}

        UpdateSuccessProbability();

	}
	/// <summary>
	/// Starts at 100 and subtracts 2 per point of the combined totals, clamps the result to 10..90,
	/// then adds the second material's bonus and caps the sum at 100. For example, totals 10 and 4
	/// give 72, and a bonus of 15 gives 87%; totals of 0 give 90, and a bonus of 20 is capped at
	/// 100%.
	/// </summary>
	void UpdateSuccessProbability()
	{
		int iSuccessRate = 100;
        iSuccessRate += (m_TargetItemTotalEnchant * -2) + (m_MaterialItemTotalEnchant * -2);
		if ( iSuccessRate > 90 )
		{
			iSuccessRate = 90;
		}

		if ( iSuccessRate < 10 )
		{
			iSuccessRate = 10;
		}

		int bonusRate = 0;
		if (m_SecondMaterialItem != null)
		{
			bonusRate = m_SecondMaterialItem.GetValueByEnchantType(ObjectTypeEnum.ADD_ENCHANTSUCCESS_RATE);
		}

		// Shows "0%" when no second material is set.
		UILabel pIL = m_SecondMaterialItemEffect.GetComponent<UILabel>();
		if (pIL)
			pIL.text = bonusRate.ToString() + "%";


		iSuccessRate += bonusRate;

		if ( iSuccessRate > 100 )
		{
			iSuccessRate = 100 ;
		}

		pIL = m_ProbabilityLabel.GetComponent< UILabel >();
		pIL.text = iSuccessRate.ToString() + "%";

		
	}

	/// <summary>
	/// Passes the IDs of all three slots, with 0 for an empty slot, and names OnSetMaterialItem as
	/// the callback on this gameObject.
	/// </summary>
	public void OnMaterialSlotBtn( GameObject sender )
	{
		ulong materialItemSN = 0;
		if ( m_MaterialItem != null )
		{
			materialItemSN = m_MaterialItem.m_UniqueID;
		}

		ulong secondMaterialItemSN = 0;
		if (m_SecondMaterialItem != null)
		{
			secondMaterialItemSN = m_SecondMaterialItem.m_UniqueID;
		}

		ulong targetItemSN = 0;
		if (m_TargetEnchantItem != null)
		{
			targetItemSN = m_TargetEnchantItem.m_UniqueID;
		}
		
		MyUIManager.instance.OpenEnchantMaterialItemListInInven(m_MaterialItem, this, this.gameObject, "OnSetMaterialItem", materialItemSN, secondMaterialItemSN, targetItemSN);
	}
	
	/// <summary>
	/// Same as OnMaterialSlotBtn, but names OnSetSecondMaterialItem as the callback.
	/// </summary>
	public void OnSecondMaterialSlotBtn( GameObject sender )
	{
		ulong materialItemSN = 0;
		if (m_MaterialItem != null)
		{
			materialItemSN = m_MaterialItem.m_UniqueID;
		}

		ulong secondMaterialItemSN = 0;
		if (m_SecondMaterialItem != null)
		{
			secondMaterialItemSN = m_SecondMaterialItem.m_UniqueID;
		}

		ulong targetItemSN = 0;
		if (m_TargetEnchantItem != null)
		{
			targetItemSN = m_TargetEnchantItem.m_UniqueID;
		}

		MyUIManager.instance.OpenSecondMaterialItemListInInven(m_SecondMaterialItem, this, this.gameObject, "OnSetSecondMaterialItem", materialItemSN, secondMaterialItemSN, targetItemSN);
		
	}
	
	public void OpenShopForRsc()
	{
		MyUIManager.instance.OpenRscShopWindow(this);
	}
	
	/// <summary>
	/// Also used by name as the callback of the move-to-cash-shop message.
	/// </summary>
	public void OpenShopForCash()
	{
		MyUIManager.instance.OpenCashShopWindow(this);
	}
	/// <summary>
	/// Callback from the not-enough-money message: it pays only the gold shortfall in cash, e.g. a
	/// cost of 8600 with 6000 coins gives needGold 2600, converted to gems. If cash is still short,
	/// nothing happens.
	/// </summary>
	public void ContinueWithCash()
	{
		if ( m_MaterialItem == null)
		{
			MyUIManager.instance.OpenMsgEnchantLessMatItem(this);
			return;
		}

		int needGold = (m_EnchantCostGold - MyUIManager.instance.m_GameMenuManager.m_iTotalCoin);
		int needCash = MyUIManager.instance.CalcNeedGemForResource( needGold );

		if (needCash <= MyGameManager.instance.m_ActivePlayer.GetCashPoint())
		{
			
			SendEnchantRequest(needCash , needGold);
		}
		
	}
	/// <summary>
	/// Sends the three slot IDs with the cash and gold amounts, sets the wait flag, then gives the
	/// result window the target's name, type and effects as the before state.
	/// </summary>
	public void SendEnchantRequest(int icash, int igold )
	{
		ulong targetItemSN = 0 ;
		ulong materialItemSN = 0 ;
		ulong secondMaterialItemSN = 0 ;

		if ( m_TargetEnchantItem !=  null )
		{
			targetItemSN = m_TargetEnchantItem.m_UniqueID;
		}

		if ( m_MaterialItem != null )
		{
			materialItemSN = m_MaterialItem.m_UniqueID;
		}
		if ( m_SecondMaterialItem != null )
		{
			secondMaterialItemSN = m_SecondMaterialItem.m_UniqueID;
		}

		GamePacketSend.instance.vqEnchantItemReq(targetItemSN, materialItemSN, secondMaterialItemSN, icash, igold );
		m_bWaitServerResponse = true;
		
		if ( m_TargetEnchantItem != null)
		{
			EnchantResultWindow pEnchantResult = m_EnchantResultWindow.GetComponent<EnchantResultWindow>();
			if (pEnchantResult != null)
			{
				pEnchantResult.SetBeforeItem(Localization.instance.Get(m_TargetEnchantItem.m_ObjectType.ToString()) ,m_TargetEnchantItem.m_ObjectType , m_TargetEnchantItem.m_dicEffect);
			}
		}
	}
	
	/// <summary>
	/// Checks run in this order: the pending request, then gold, then the material. When coins are
	/// short, it offers the cash shop if the gem cost of the shortfall exceeds the player's cash;
	/// otherwise it asks to pay the shortfall through ContinueWithCash.
	/// </summary>
	public void OnEnchantBtn( GameObject sender )
	{
        if (m_bWaitServerResponse)
            return;

		if (MyUIManager.instance.m_GameMenuManager.m_iTotalCoin < m_EnchantCostGold)
		{
            int needGold = (m_EnchantCostGold - MyUIManager.instance.m_GameMenuManager.m_iTotalCoin);
            int needCash = MyUIManager.instance.CalcNeedGemForResource(needGold);

			if (needCash > MyGameManager.instance.m_ActivePlayer.GetCashPoint())
			{
				MyUIManager.instance.OpenMsgMoveToCashShop(this, this.gameObject, "OpenShopForCash");
				return;
			}

			MyUIManager.instance.OpenMsgEnchantNotEnoughMoney(this, this.gameObject, needCash, "ContinueWithCash");
			return;

		}

		if ( m_MaterialItem == null)
		{
			MyUIManager.instance.OpenMsgEnchantLessMatItem(this);
			return;
		}
        		
		SendEnchantRequest(0, m_EnchantCostGold);
	}
	
	
	/// <summary>
	/// Pays the whole cost in cash and no gold; unlike OnEnchantBtn, the material is checked before
	/// funds.
	/// </summary>
	public void OnCashEnchantBtn( GameObject sender )
	{
        if (m_bWaitServerResponse)
            return;

		if ( m_MaterialItem == null)
		{
			MyUIManager.instance.OpenMsgEnchantLessMatItem(this);
			return;
		}

		if (MyGameManager.instance.m_ActivePlayer.GetCashPoint() < m_EnchantCostCash)
		{
			MyUIManager.instance.OpenMsgMoveToCashShop(this, this.gameObject, "OpenShopForCash");
			return;
		}


		ulong targetItemSN = 0;
		ulong materialItemSN = 0;
		ulong secondMaterialItemSN = 0;

		if ( m_TargetEnchantItem !=  null )
		{
			targetItemSN = m_TargetEnchantItem.m_UniqueID;
		}

		if ( m_MaterialItem != null )
		{
			materialItemSN = m_MaterialItem.m_UniqueID;
		}
		if ( m_SecondMaterialItem != null )
		{
			secondMaterialItemSN = m_SecondMaterialItem.m_UniqueID;
		}

		GamePacketSend.instance.vqEnchantItemReq(targetItemSN, materialItemSN, secondMaterialItemSN,m_EnchantCostCash, 0 );
		m_bWaitServerResponse = true;
			
		if ( m_TargetEnchantItem != null)
		{
			EnchantResultWindow pEnchantResult = m_EnchantResultWindow.GetComponent<EnchantResultWindow>();
			if (pEnchantResult != null)
			{
				pEnchantResult.SetBeforeItem(Localization.instance.Get(m_TargetEnchantItem.m_ObjectType.ToString()), m_TargetEnchantItem.m_ObjectType, m_TargetEnchantItem.m_dicEffect);
			}
		}
	}
	/// <summary>
	/// A coroutine that clears the wait flag first, finds the target by ID in the inventory and
	/// opens the result window if the item is an EnchantResultItem. After 0.5 s it rebuilds the
	/// window; if the item was not found, SetInfo(null) leaves it empty.
	/// </summary>
	public IEnumerator OnRecvEnchantRet( bool bSuccess , ulong nTargetItemID)
	{
		m_bWaitServerResponse = false;


		EnchantResultItem item = null;

		Item pItem = MyGameManager.instance.m_ActivePlayer.m_InvenData.FindRegistedItem( nTargetItemID);
		if ( pItem != null)
        {
			item = pItem as EnchantResultItem;
		}
		if ( item != null )
		{
			OpenEnchantResultWindow(bSuccess , item);
		}

		yield return new WaitForSeconds(0.5f);

		InitWindow();
		SetInfo( item );

		yield return null;
	}
	void SetEnchantTypeValue( GameObject go , string TypeString , int ivalue )
	{
		MyUIManager.instance.SetEnchantTypeValue(go , TypeString , ivalue);
	}

	/// <summary>
	/// Fills rows in a fixed order (HP, Damage, ResourceProduce), only for keys that are present
	/// and only while rows remain, then hides the rest. For example, {ADDDAMAGE:2} with three rows
	/// sets row 0 to Damage 2 and hides rows 1 and 2; null values hide every row, and other effect
	/// types are never shown.
	/// </summary>
	void SetEnchantItemEffects( Dictionary<ObjectTypeEnum , int> values ,List<GameObject> TypeValueLabels)
	{
		int FilledIndex=0;
		
		if ( values != null)
		{
			if ( values.ContainsKey(ObjectTypeEnum.ADDHP) )
			{
				if ( FilledIndex < TypeValueLabels.Count)
				{
					SetEnchantTypeValue( TypeValueLabels[FilledIndex++] ,"HP", values[ObjectTypeEnum.ADDHP]);
				}
			}
			if ( values.ContainsKey(ObjectTypeEnum.ADDDAMAGE) )
			{
				if ( FilledIndex < TypeValueLabels.Count)
				{
					SetEnchantTypeValue( TypeValueLabels[FilledIndex++] , "Damage" , values[ObjectTypeEnum.ADDDAMAGE]);
				}
			}
			if ( values.ContainsKey(ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY) )
			{
				if ( FilledIndex < TypeValueLabels.Count)
				{
					SetEnchantTypeValue( TypeValueLabels[FilledIndex++] , "ResourceProduce" , values[ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY]);
				}
			}
		}
        
        
        for (int i = FilledIndex; i < TypeValueLabels.Count; i++)
		{
            NGUITools.SetActive(TypeValueLabels[i] , false);
		}
	}

	/// <summary>
	/// Opens the result window with this window as its owner, then passes it the success flag and
	/// the item's name, type and effects.
	/// </summary>
	void OpenEnchantResultWindow( bool bsuccess ,EnchantResultItem item)
	{
		EnchantResultWindow pEnchantResultWindow = m_EnchantResultWindow.GetComponent<EnchantResultWindow>();
		if ( pEnchantResultWindow != null )
		{
			pEnchantResultWindow.OpenWindow( this);
			pEnchantResultWindow.SetResultItem( bsuccess , Localization.instance.Get(item.m_ObjectType.ToString()) , item.m_ObjectType , item.m_dicEffect );
		}
	}



}
