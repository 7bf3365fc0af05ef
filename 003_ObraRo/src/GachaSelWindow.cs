/*
 * Lets the player pick one of four gacha kinds, showing cash and token balances and a discount
 * mark on the premium hero button while that event is active. A click maps the sender to a
 * GachaTypeEnum, opens the run window for it and closes this one.
 */
using UnityEngine;

public class GachaSelWindow : BasePopupWindow
{
	public GameObject m_btnHeroPremiumGO;
	public GameObject m_btnHeroNormalGO;
	public GameObject m_btnItemPremiumGO;
	public GameObject m_btnItemNormalGO;

	public GameObject m_labelDiaGO;
	public GameObject m_labelTokenGO;

	public GameObject m_PremiumHeroEvtMarkGO;


	/// <summary>
	/// Buttons are matched by object name; a sender that matches none falls back to the item draw.
	/// </summary>
	void OnClickSelGacha(GameObject sender)
	{
		GachaTypeEnum selType = GachaTypeEnum.GACHA_ITEM;
		if (m_btnHeroPremiumGO && m_btnHeroPremiumGO.name == sender.name)
		{
			selType = GachaTypeEnum.GACHA_PREMIUM;
		}
		else if (m_btnHeroNormalGO && m_btnHeroNormalGO.name == sender.name)
		{
			selType = GachaTypeEnum.GACHA_NORMAL;
		}
		else if (m_btnItemPremiumGO && m_btnItemPremiumGO.name == sender.name)
		{
			selType = GachaTypeEnum.GACHA_PREMIUM_ITEM;
		}
		else if (m_btnItemNormalGO && m_btnItemNormalGO.name == sender.name)
		{
			selType = GachaTypeEnum.GACHA_ITEM;
		}

		MyUIManager.instance.OpenGachaRunWindow(selType);
		CloseWindow();
	}

	protected override void OnOpenWindow()
	{
		base.OnOpenWindow();

		UpdateResource();

		UpdateEventMark();
	}

	void UpdateResource()
	{
		UILabel label;

		label = m_labelDiaGO.GetComponent<UILabel>();
		if (label)
		{
			label.text = MyUIManager.GetHundredNumberString(MyGameManager.instance.m_ActivePlayer.GetCash());
		}

		label = m_labelTokenGO.GetComponent<UILabel>();
		if (label)
		{
			label.text = MyUIManager.GetHundredNumberString(MyGameManager.instance.m_ActivePlayer.m_iNumGachaToken);
		}
	}

	void UpdateEventMark()
	{
		EventInfo evtInfo = MyEventManager.Instance.GetEventByEventType(EventTypeEnum.EVT_OPEN_HERO_GACHA_DC);
		if (evtInfo != null)
		{
			if (m_PremiumHeroEvtMarkGO)
			{
				NGUITools.SetActiveSelf(m_PremiumHeroEvtMarkGO, true);
				UILabel label = m_PremiumHeroEvtMarkGO.GetComponentInChildren<UILabel>();
				if (label)
				{
					// Shows the event's m_Count as a negative percentage, so 20 reads "-20%".
					label.text = "-" + evtInfo.m_Count + "%";
				}
			}
		}
		else
		{
			if (m_PremiumHeroEvtMarkGO)
			{
				NGUITools.SetActiveSelf(m_PremiumHeroEvtMarkGO, false);
			}
		}
	}

}
