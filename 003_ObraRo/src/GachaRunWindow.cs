/*
 * Runs one gacha draw screen. Opening it shows either the premium panel (paid in cash) or the
 * normal panel (paid in tokens) for the type set earlier, and fills in prices, discount marks and
 * balances. A click starts a coroutine that checks the result window, the inventory, the funds and
 * the shared net lock. It then plays a selection animation, sets the lock and sends the start
 * request. The result window opens only when both the animation end and the success flag on
 * MyUIManager have been seen, in either order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GachaRunWindow : BasePopupWindow
{
	public GameObject m_BtnRunNormalGacha;
	public GameObject m_BtnRunPremiumGacha;
	public GameObject m_PremiumCostGO;
	public GameObject m_Premium10CostGO;
	public GameObject m_NormalCostGO;
	public GameObject m_Normal10CostGO;
	public GameObject m_PreminumGachaGO;
	public GameObject m_NormalGachaGO;
	public GameObject m_SelPreminumGachaGO;
	public GameObject m_SelNormalGachaGO;
	public GameObject m_PreminumTab01GO;
	public GameObject m_PreminumTab10GO;
	public GameObject m_NormalTab01GO;
	public GameObject m_NormalTab10GO;
	public GameObject m_whiteBackGO;
	public GameObject m_LabelNormalName01GO;
	public GameObject m_LabelNormalName10GO;
	public GameObject m_LabelPremiumName01GO;
	public GameObject m_LabelPremiumName10GO;
	public GameObject m_ResourcesGO;
	public GameObject m_LabelCashGO;
	public GameObject m_LabelTokenGO;
	public GameObject m_PremiumHerosGO;
	public GameObject m_Tab01EvtMarkGO;
	public GameObject m_Label01EventTxt;
	public GameObject m_Tab10EvtMarkGO;
	public GameObject m_Label10EventTxt;

	/// <summary>
	/// Decides which panel, labels and prices OnOpenWindow shows and which price the click
	/// coroutines charge. It stays on the item draw until SetGachaType is called.
	/// </summary>
	private GachaTypeEnum m_SelGachaType = GachaTypeEnum.GACHA_ITEM;
	private UITweenController m_WhiteBackTC = null;


	private ResourceCostUI m_PremiumCost = null;
	private ResourceCostUI m_Premium10Cost = null;
	private ResourceCostUI m_NormalCost = null;
	private ResourceCostUI m_Normal10Cost = null;

	/// <summary>
	/// Cleared when a selection animation starts and set in FinishSelAnim; it is one of the two
	/// conditions ProcessOpenGachaResult waits for.
	/// </summary>
	private bool m_bFinishedAnim = false;

	// Use this for initialization
	void Start()
	{


	}

	// Update is called once per frame
	void Update()
	{

	}


	/// <summary>
	/// Caches the four cost widgets. UpdateToken writes through them, so this must run before the
	/// window first opens.
	/// </summary>
	public void Awake()
	{
		m_PremiumCost = m_PremiumCostGO.GetComponent<ResourceCostUI>();
		m_Premium10Cost = m_Premium10CostGO.GetComponent<ResourceCostUI>();
		m_NormalCost = m_NormalCostGO.GetComponent<ResourceCostUI>();
		m_Normal10Cost = m_Normal10CostGO.GetComponent<ResourceCostUI>();
	}

	protected override void OnDeactivate()
	{
		// Refreshes the main menu's player info on close, so amounts spent here show there too.
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);
		base.OnDeactivate();
	}

	protected override void OnOpenWindow()
	{
		UpdateToken();


		UpdateSummonName();

		// Hidden first so the hero strip appears only for the premium hero draw below.
		if (m_PremiumHerosGO)
		{
			NGUITools.SetActiveSelf(m_PremiumHerosGO, false);
		}

		// The premium hero and premium item draws share the premium panel; only the hero draw also
		// shows the hero strip.
		if (m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM || m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM_ITEM)
		{
			NGUITools.SetActiveSelf(m_PreminumGachaGO, true);
			NGUITools.SetActiveSelf(m_NormalGachaGO, false);
			if (m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM)
			{
				if (m_PremiumHerosGO)
				{
					NGUITools.SetActiveSelf(m_PremiumHerosGO, true);
				}
			}
		}
		else
		{
			NGUITools.SetActiveSelf(m_PreminumGachaGO, false);
			NGUITools.SetActiveSelf(m_NormalGachaGO, true);
		}

		NGUITools.SetActiveSelf(m_ResourcesGO, true);
		UpdateResouces();

		// A previous draw sets a selection object active before the window closes, so these are
		// reset on every open.
		NGUITools.SetActiveSelf(m_SelPreminumGachaGO, false);
		NGUITools.SetActiveSelf(m_SelNormalGachaGO, false);
		NGUITools.SetActiveSelf(m_whiteBackGO, false);

		// Back is allowed again; the click coroutines clear this while a request is pending.
		m_bCanCloseByBack = true;

		base.OnOpenWindow();
	}

	void UpdateResouces()
	{
		UILabel label;

		label = m_LabelCashGO.GetComponent<UILabel>();
		if (label)
		{
			label.text = MyUIManager.GetHundredNumberString(MyGameManager.instance.m_ActivePlayer.GetCash());
		}

		label = m_LabelTokenGO.GetComponent<UILabel>();
		if (label)
		{
			label.text = MyUIManager.GetHundredNumberString(MyGameManager.instance.m_ActivePlayer.m_iNumGachaToken);
		}
	}

	void UpdateSummonName()
	{
		string strName = string.Empty;

		// Both hero draws share one localization key and both item draws share the other, while
		// the label pair is chosen by normal versus premium.
		if (m_SelGachaType == GachaTypeEnum.GACHA_NORMAL || m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM)
		{
			strName = Localization.instance.Get("PRIMIUM_SUMMON");
		}
		else if (m_SelGachaType == GachaTypeEnum.GACHA_ITEM || m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM_ITEM)
		{
			strName = Localization.instance.Get("ITEM_SUMMON");
		}

		UILabel label01 = null;
		UILabel label10 = null;

		if (m_SelGachaType == GachaTypeEnum.GACHA_NORMAL || m_SelGachaType == GachaTypeEnum.GACHA_ITEM)
		{
			label01 = m_LabelNormalName01GO.GetComponent<UILabel>();
			label10 = m_LabelNormalName10GO.GetComponent<UILabel>();
		}
		else if (m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM || m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM_ITEM)
		{
			label01 = m_LabelPremiumName01GO.GetComponent<UILabel>();
			label10 = m_LabelPremiumName10GO.GetComponent<UILabel>();
		}

		// Nothing is written unless both labels are found; the ten-draw label gets the name plus
		// "x10".
		if (label01)
		{
			if (label10)
			{
				label01.text = strName;
				label10.text = strName + "x10";
			}
		}
	}

	/// <summary>
	/// Must be called before the window opens, because OnOpenWindow reads the type to build the
	/// layout.
	/// </summary>
	public void SetGachaType(GachaTypeEnum gachaType)
	{
		m_SelGachaType = gachaType;
	}

	void OnClickBack(GameObject sender)
	{
		MyUIManager.instance.OpenGachaSelWindow();
		CloseWindow(gameObject);
	}

	public void OnClickOnePremiumGacha()
	{
		StartCoroutine(OnClickPreminumGacha(false));
	}
	public void OnClickTenPremiumGacha()
	{
		StartCoroutine(OnClickPreminumGacha(true));
	}


	IEnumerator OnClickPreminumGacha(bool bTenGacha)
	{
		// Clicks are ignored while the result window is active.
		if (MyUIManager.instance.GachaResultWin.gameObject.activeSelf == true)
		{
			yield break;
		}

		if (TemptationManager.CheckInvenFull() == true)
		{
			yield break;
		}



		// A hero draw costs 300 cash and an item draw 150; a ten draw is charged as nine singles,
		// so 2700 or 1350.
		int iCash = 300;
		if (m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM_ITEM)
		{
			iCash = 150;
		}



		if (bTenGacha == true)
		{
			iCash *= 9;
		}

		// For the hero draw, the discount event takes m_Count percent off the total and truncates
		// the cut: with m_Count 20, a ten draw costs 2700 - 540 = 2160.
		if (m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM)
		{
			EventInfo evtInfo = MyEventManager.Instance.GetEventByEventType(EventTypeEnum.EVT_OPEN_HERO_GACHA_DC);
			if (evtInfo != null)
			{
				iCash = iCash - (int)((float)iCash * ((float)evtInfo.m_Count / 100.0f));
			}
		}



		// CheckRsc runs as a nested coroutine and reports through static fields: m_bRet gives the
		// outcome and m_iCash the amount, which is what gets deducted and sent instead of iCash.
		yield return StartCoroutine(TemptationManager.CheckRsc(null, iCash));

		if (TemptationManager.m_bRet == false)
		{
			yield break;
		}

		int iRscValue = TemptationManager.m_iCash;

		// The selection animation starts after the net lock check. If the lock is held, only the
		// message box follows and the window stays as it was.
		if (MyUIManager.instance.m_bNetLock == true)
		{
			string msg = Localization.instance.Get("ERR_INVALID_NET_STATE_FOR_GACHA");
			MyUIManager.instance.CreateMsgBox(msg);
			yield break;
		}

		// Balances are hidden while the selection animation plays.
		NGUITools.SetActiveSelf(m_ResourcesGO, false);
		PlaySelPreminumGacha();

		// Cash is deducted locally before the request is sent.
		bool bRet = MyGameManager.instance.m_ActivePlayer.ItemReduceResource(iRscValue);

		// Later clicks stop at the lock check above. Clearing the success flag makes
		// ProcessOpenGachaResult wait for this request's response.
		MyUIManager.instance.m_bNetLock = true;
		MyUIManager.instance.m_bSuccGachaRes = false;
		m_bCanCloseByBack = false;

		// The first argument is true here and false on the normal path.
		GamePacketSend.ReqCS_GachaStart.Send(true, iRscValue, (int)m_SelGachaType, bTenGacha, 0, 0, null);

	}

	public void OnClickOneNormalGacha()
	{
		StartCoroutine(OnClickNormalGacha(false));
	}
	public void OnClickTenNormalGacha()
	{
		StartCoroutine(OnClickNormalGacha(true));
	}

	IEnumerator OnClickNormalGacha(bool bTenGacha)
	{
		if (MyUIManager.instance.GachaResultWin.gameObject.activeSelf == true)
		{
			yield break;
		}
		if (TemptationManager.CheckInvenFull() == true)
		{
			yield break;
		}

		// The token price is 30 for a hero draw and 15 for an item draw; a ten draw is charged as
		// nine singles, so 270 or 135. No discount event applies here.
		int iCash = 30;
		if (m_SelGachaType == GachaTypeEnum.GACHA_ITEM)
		{
			iCash = 15;
		}

		if (bTenGacha == true)
		{
			iCash *= 9;
		}

		int iNeedValue = iCash;
		int iRscValue = 0;

		// On a token shortage, the shortage window gets this object and the name
		// OnClickMoveToShop.
		if (TemptationManager.CheckToken(iNeedValue) == false)
		{
			MyUIManager.instance.OpenNotEnoughTokenWindow(gameObject, "OnClickMoveToShop", string.Empty);
			yield break;
		}

		if (MyUIManager.instance.m_bNetLock == true)
		{
			string msg = Localization.instance.Get("ERR_INVALID_NET_STATE_FOR_GACHA");
			MyUIManager.instance.CreateMsgBox(msg);
			yield break;
		}
		NGUITools.SetActiveSelf(m_ResourcesGO, false);
		PlaySelNormalGacha();

		MyUIManager.instance.m_bNetLock = true;
		MyUIManager.instance.m_bSuccGachaRes = false;
		m_bCanCloseByBack = false;

		// Unlike the premium path, the request is sent before the local deduction, and the tokens
		// are taken as RSC_NORMAL_MEDAL for iNeedValue.
		GamePacketSend.ReqCS_GachaStart.Send(false, iRscValue, (int)m_SelGachaType, bTenGacha, 0, 0, null);

		bool bRemain = MyGameManager.instance.m_ActivePlayer.ItemReduceResource(iRscValue);
		bool bRet = MyGameManager.instance.m_ActivePlayer.ItemReduceResource(RscTypeEnum.RSC_NORMAL_MEDAL, iNeedValue);

		// Copies the new token count to the UI manager and refreshes the menu display.
		MyUIManager.instance.m_iNumGachaToken = MyGameManager.instance.m_ActivePlayer.m_iNumGachaToken;
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);
	}

	void OnClickMoveToShop()
	{
		CloseWindow(null);
		MyUIManager.instance.OpenTokenShop(null);
	}

	/// <summary>
	/// Writes the four price widgets with the same base prices the click coroutines charge. For the
	/// premium hero draw with a discount event, it also shows "-N%" on both tab marks and their
	/// text labels.
	/// </summary>
	void UpdateToken()
	{
		int iNeedCash = 300;

		if (m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM_ITEM)
		{
			iNeedCash = 150;
		}

		// Marks start hidden, so they stay visible only while the event exists.
		if (m_Tab01EvtMarkGO)
		{
			NGUITools.SetActiveSelf(m_Tab01EvtMarkGO, false);
		}
		if (m_Tab10EvtMarkGO)
		{
			NGUITools.SetActiveSelf(m_Tab10EvtMarkGO, false);
		}

		if (m_SelGachaType == GachaTypeEnum.GACHA_PREMIUM)
		{
			EventInfo evtInfo = MyEventManager.Instance.GetEventByEventType(EventTypeEnum.EVT_OPEN_HERO_GACHA_DC);
			if (evtInfo != null)
			{
				string strDiscRate = "-" + evtInfo.m_Count + "%";
				if (m_Tab01EvtMarkGO)
				{
					NGUITools.SetActiveSelf(m_Tab01EvtMarkGO, true);
					UILabel label = m_Tab01EvtMarkGO.GetComponentInChildren<UILabel>();
					if (label)
					{
						label.text = strDiscRate;
					}
					if (m_Label01EventTxt != null)
					{
						UILabel label01txt = m_Label01EventTxt.GetComponent<UILabel>();
						if (label01txt)
						{
							label01txt.text = strDiscRate;
						}
					}
				}

				if (m_Tab10EvtMarkGO)
				{
					NGUITools.SetActiveSelf(m_Tab10EvtMarkGO, true);
					UILabel label = m_Tab10EvtMarkGO.GetComponentInChildren<UILabel>();
					if (label)
					{
						label.text = strDiscRate;
					}
					if (m_Label10EventTxt != null)
					{
						UILabel label10txt = m_Label10EventTxt.GetComponent<UILabel>();
						if (label10txt)
						{
							label10txt.text = strDiscRate;
						}
					}
				}

				// The discount is applied to the single price, and the ten price is nine times it:
				// m_Count 20 gives 300 - 60 = 240 and 2160.
				iNeedCash -= (int)((float)iNeedCash * (float)evtInfo.m_Count / 100.0f);
			}

		}


		m_PremiumCost.SetCost(RscTypeEnum.RSC_CASH, iNeedCash);
		m_Premium10Cost.SetCost(RscTypeEnum.RSC_CASH, iNeedCash * 9);

		int iTokenCost = 30;
		if (m_SelGachaType == GachaTypeEnum.GACHA_ITEM)
		{
			iTokenCost = 15;
		}

		m_NormalCost.SetCost(RscTypeEnum.RSC_NORMAL_MEDAL, iTokenCost);
		m_Normal10Cost.SetCost(RscTypeEnum.RSC_NORMAL_MEDAL, iTokenCost * 9);
	}



	/// <summary>
	/// Switches to the animating state: the input-lock HUD opens, only the premium selection object
	/// stays visible, the animation flag is cleared and the summon sound plays.
	/// </summary>
	void PlaySelPreminumGacha()
	{

		MyUIManager.instance.OpenLockHUDPickingWindow();


		NGUITools.SetActiveSelf(m_PreminumGachaGO, false);
		NGUITools.SetActiveSelf(m_NormalGachaGO, false);
		NGUITools.SetActiveSelf(m_SelPreminumGachaGO, true);
		NGUITools.SetActiveSelf(m_SelNormalGachaGO, false);
		m_bFinishedAnim = false;

		MyAudioManager.PlaySoundType(ObjectTypeEnum.SUMMON_SOUND, false);

	}

	void PlaySelNormalGacha()
	{
		MyUIManager.instance.OpenLockHUDPickingWindow();

		NGUITools.SetActiveSelf(m_PreminumGachaGO, false);
		NGUITools.SetActiveSelf(m_NormalGachaGO, false);
		NGUITools.SetActiveSelf(m_SelPreminumGachaGO, false);
		NGUITools.SetActiveSelf(m_SelNormalGachaGO, true);
		m_bFinishedAnim = false;

		MyAudioManager.PlaySoundType(ObjectTypeEnum.SUMMON_SOUND, false);

	}


	/// <summary>
	/// Marks the animation as done and tries to open the result.
	/// </summary>
	void FinishSelAnim()
	{
		m_bFinishedAnim = true;
		ProcessOpenGachaResult();
	}

	public void OnRecvGacha()
	{
		ProcessOpenGachaResult();
	}

	/// <summary>
	/// Opens the result only when both the success flag and the animation flag are set. Whichever
	/// of FinishSelAnim and OnRecvGacha runs second opens it and closes this window.
	/// </summary>
	void ProcessOpenGachaResult()
	{
		if (MyUIManager.instance.m_bSuccGachaRes == false)
		{
			return;
		}

		if (m_bFinishedAnim == false)
		{
			return;
		}

		MyUIManager.instance.OpenGachaResultWindow();

		CloseWindow(gameObject);
	}

}
