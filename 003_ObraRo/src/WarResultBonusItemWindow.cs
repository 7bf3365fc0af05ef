/*
 * Shows a popup for one war bonus item and lets the player keep it or sell it. SetWarRetItem must
 * run first: it stores the item, shows its localized name, icon and enchant effects, and works out
 * a sell price. The keep and sell buttons read that stored item and price, then close the window.
 * On close, the stored item and price are cleared.
 */
using UnityEngine;
using System.Collections.Generic;

public class WarResultBonusItemWindow : BasePopupWindow {

	public GameObject m_SpriteItem;
	public GameObject m_LabelItemName;
	public GameObject m_LabelSellPrice;
	public GameObject m_BtnSaveToInven;
	public GameObject m_BtnSell;
    public List<GameObject>  m_EnchantValues = new List<GameObject>();
    public GameObject m_ItemEffectObj;
	private	WarBonusItem m_BonusItem		= null;
	private	int		m_iSellPrice			= 0;
	private	float	m_fItemRefundRate		= 0.5f;
	
	void	Start()
	{
	}

	void	Update()
	{
	}
	
    protected override void OnDeactivate() 
    {
		// Clears the stored item and price so the next item shown starts from zero.
		Reset();
    }

	protected override void OnOpenWindow()
	{
	}
	
	private	void	Reset()
	{
		m_BonusItem = null;
		m_iSellPrice = 0;
	}
		
	public	void	SetWarRetItem(WarBonusItem acquireditem)
	{
		m_BonusItem = acquireditem;
		UILabel itemLabel = m_LabelItemName.GetComponent<UILabel>();
		if (itemLabel)
		{
			itemLabel.text = itemLabel.text = Localization.instance.Get(acquireditem.ItemProtoID.ToString());
		}		
		
		int itemLV = acquireditem.ItemLV;
		ItemXml itemdata = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(acquireditem.ItemProtoID, itemLV);
        if (itemdata != null)
        {
            // The displayed price is half the item's buy gold; for example, 1000 buy gold shows
            // 500. If no item data is found, the price stays 0.
            m_iSellPrice = (int)((float)itemdata.m_BuyGold * m_fItemRefundRate);
            itemLabel = m_LabelSellPrice.GetComponent<UILabel>();
            if (itemLabel)
            {
                itemLabel.text = MyUIManager.GetHundredNumberString(m_iSellPrice);
            }
        }
        UISprite itemSprite = m_SpriteItem.GetComponent<UISprite>();
        if (itemSprite)
        {
            itemSprite.spriteName = MyUIManager.GetObjectTypeIconName((int)acquireditem.ItemProtoID);
        }
        MyUIManager.instance.SetEnchantItemValues(m_ItemEffectObj, itemdata);
	}

	private	void	OnSaveToInvenBtn(GameObject sender)
	{
		ObjectGroupEnum group = MyGameManager.instance.m_ActivePlayer.ObjectHelper.GetObjectGroup(m_BonusItem.ItemProtoID);
		// If the item has no known group, it is not added, but the window still closes.
		if (group != ObjectGroupEnum.NONE)
		{
            GachaItem pItem = MyGameManager.instance.m_ActivePlayer.ObjectHelper.AddAchievementGachaObject(m_BonusItem.ObjectID, group, m_BonusItem.ItemProtoID, m_BonusItem.ItemLV, 1, 0UL, -1);
		}
		
		CloseWindow(null);
	}
	
	private	void	OnSellBtn(GameObject sender)
	{
		float fssd= (float)m_iSellPrice;
		// The price sent to the server is 0.51 of the displayed price, truncated; for example, 500
		// becomes 255. Any result of 0 is raised to 1.
		fssd*= 0.51f;
		int iPrice= (int)fssd;
		if(iPrice<=0){ iPrice=1; }
        GamePacketSend.instance.SendSell(m_BonusItem.ObjectID, iPrice);
		CloseWindow(null);
	}
}
