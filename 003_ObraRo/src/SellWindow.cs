/*
 * Lets the player pick how many of an item, or of a placed AI object, to sell, and shows the unit
 * price times that count. SetSellItem must run first: it resets all state and caches the unit
 * price that the add and subtract handlers multiply. Holding the add or subtract button repeats
 * the step in Update, faster the longer it is held. The sell coroutine checks that the resource
 * can be taken, then sells the AI object directly or sends a sell packet for the item and sets the
 * network lock.
 */
using UnityEngine;
using System.Collections;
using GameProtocol;

/// <summary>
/// 아이템 매각
/// </summary>
public class SellWindow : BasePopupWindow
{
	[HideInInspector] int m_iCurSellCount;		//현재 팔기 개수
	[HideInInspector] int m_iSellPrice;			//판매 비용
	
	public GameObject	m_ItemIcon;				//아이템 아이콘
	public GameObject	m_LabelSellCount;		//팔기 개수 텍스트
	public GameObject	m_SpriteSellRscType;	//판매 자원 종류 스프라이트
	public GameObject	m_LabelSellPrice;		//판매 가격 텍스트
	public GameObject	m_StackControllerGO;
	
	
	
	
	// (n+1) = (n)*0.5
	public float	m_fPressActionTime = 1.0f;
	public float	m_fMinGap = 0.1f;
	
	[HideInInspector] bool m_bAddBtnPressing;
	[HideInInspector] bool m_bSubBtnPressing;
	
	[HideInInspector] float m_fCurPressTime;
	[HideInInspector] float m_fNextActionTime = 1.0f;
	[HideInInspector] float m_fNextActionGap = 1.0f;
	[HideInInspector] RscTypeEnum m_SellRscType = RscTypeEnum.RSC_NONE;
	
	[HideInInspector] GachaItem m_item;
	[HideInInspector] AIObject m_targetAI;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// A step fires on the first frame of a hold, because the press handlers reset the timer to
		// zero.
		if(m_bAddBtnPressing || m_bSubBtnPressing)
		{
			if(m_fCurPressTime == 0.0f)
			{
				if(m_bAddBtnPressing) OnAddBtn(null);
				if(m_bSubBtnPressing) OnSubBtn(null);
			}
			
			m_fCurPressTime += Time.deltaTime;
			
			// At most one repeat per frame. With the defaults (1.0 and 0.1), steps fire at 0, 1.0,
			// 1.5, 1.75 and 1.875 seconds, then every 0.1 seconds once the halved gap drops below
			// the minimum.
			if(m_fCurPressTime >= m_fNextActionTime)
			{
				if(m_bAddBtnPressing) OnAddBtn(null);
				if(m_bSubBtnPressing) OnSubBtn(null);
				
				m_fNextActionGap *= 0.5f;
				if(m_fNextActionGap < m_fMinGap)
					m_fNextActionGap = m_fMinGap;
				
				m_fNextActionTime += m_fNextActionGap;
			}
		}
	}
	
	
	void Reset()
	{
		m_fNextActionTime = m_fPressActionTime;
		m_fNextActionGap = m_fPressActionTime;
		m_fCurPressTime = 0.0f;
		m_bAddBtnPressing = false;
		m_bSubBtnPressing = false;
		// The count starts at one, so opening the window already offers a sale of one unit.
		m_iCurSellCount = 1;
		m_SellRscType = RscTypeEnum.RSC_NONE;
		m_iSellPrice = 0;
		m_item = null;
		m_targetAI = null;
	}
	
	protected override void OnDeactivate()
	{
	}
	
	protected override void OnOpenWindow()
	{
	}
	
	
	/// <summary>
	/// 판매 아이템 세팅
	/// </summary>
	/// <param name="item">Item.</param>
	public void SetSellItem(GachaItem item, AIObject ai = null)
	{
		ShowStackController(true);
		
		Reset();
		
		m_item = item;
		m_targetAI = ai;
		
		ObjectTypeEnum ot = ObjectTypeEnum.NONE;
		int ol = 0;
		
		// When both an item and an AI object are given, the item's type and level set the price
		// and icon.
		if(item != null)
		{
			ot = item.m_ObjectType;
			ol = item.m_Level;
		}
		else if(ai != null)
		{
			ot = ai.m_AIRecord.m_ObjectTypeEnum;
			ol = ai.Level;
		}
		
		if(m_ItemIcon != null)
		{
			ItemIcon itemicon = m_ItemIcon.GetComponent<ItemIcon>();
			if( itemicon )
			{
				itemicon.SetState(GachaIconState.ShowIcon);
				
				if(item != null)
				{
					itemicon.SetItemIcon(item);
				}
				else if(ai != null)
				{
					itemicon.SetItemIcon(ot, ol);
				}
				else
				{
					itemicon.SetState(GachaIconState.Clear);
				}
			}
		}
		
		UILabel infoLabel = null;
		
		if( m_LabelSellCount != null )
		{
			infoLabel = m_LabelSellCount.GetComponent<UILabel>();
			if( infoLabel )
				infoLabel.text = m_iCurSellCount.ToString();
		}
		
		RscTypeEnum rsctype;
		int iprice = 0;
		
		MyUIManager.instance.GetSellPrice( ot, ol, out rsctype, out iprice );
		// Keeps the unit price so the add and subtract handlers can update the total without
		// another lookup.
		m_iSellPrice = iprice;
		
		MyUIManager.SetRscTypeIcon(m_SpriteSellRscType, rsctype);
		
		iprice *= m_iCurSellCount;
		
		infoLabel = m_LabelSellPrice.GetComponent<UILabel>();
		infoLabel.text = MyUIManager.GetHundredNumberString(iprice);
		
		// Heroes are sold one at a time, so the count controls are hidden for them.
		if(item != null && item.m_ObjectGroup == ObjectGroupEnum.HERO)
			ShowStackController(false);
	}
	
	/// <summary>
	/// 팔기
	/// </summary>
	IEnumerator OnSellBtn(GameObject sender)
	{
		// While the lock from an earlier sell packet is still set, presses are ignored.
		if(MyUIManager.instance.m_bNetLock)
			yield break;
		
		if(m_iCurSellCount < 1)
			yield break;
		
		if(m_item == null)
		{
			if(m_targetAI == null)
				yield break;
		}
		
		if( m_item != null )
		{
			// The count is clamped again in case the stack shrank after the window opened.
			if( m_iCurSellCount > m_item.m_Stack )
				m_iCurSellCount = m_item.m_Stack;
		}
		
		RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
		int iprice = 0;
		if(m_item != null)
		{
			MyUIManager.instance.GetSellPrice( m_item.m_ObjectType, m_item.m_Level, out rsctype, out iprice );
		}
		else if(m_targetAI != null)
		{
			MyUIManager.instance.GetSellPrice( m_targetAI.m_AIRecord.m_ObjectTypeEnum, m_targetAI.Level, out rsctype, out iprice );
		}
		
		int iSellRsc = iprice*m_iCurSellCount;
		// Waits for the capacity check coroutine, then reads its result from the static flag.
		yield return StartCoroutine( TemptationManager.CheckCanTakeResource(rsctype, iSellRsc) );
		if(!TemptationManager.m_bRet)
			yield break;
		
		// At sell time the AI object comes first, the reverse of the order SetSellItem uses.
		if(m_targetAI != null)
		{
			m_targetAI.TrySell(iSellRsc, rsctype);
		}
		else if(m_item != null)
		{
			MyUIManager.instance.m_bNetLock = true;
			
			GamePacketSend.instance.SendItemSell((int)m_item.m_UniqueID, iSellRsc, rsctype, m_iCurSellCount);
		}
		
		CloseWindow(null);
	}
	
	/// <summary>
	/// 추가 판매 개수
	/// </summary>
	void OnAddBtn(GameObject sender)
	{
		// The count only grows for items and stops at the stack size. For an AI object it stays at
		// one.
		if( m_item != null )
		{
			++m_iCurSellCount;
			if( m_iCurSellCount > m_item.m_Stack )
				m_iCurSellCount = m_item.m_Stack;
		}
		
		UILabel infoLabel = m_LabelSellCount.GetComponent<UILabel>();
		infoLabel.text = m_iCurSellCount.ToString();
		
		int iprice = m_iCurSellCount*m_iSellPrice;
		infoLabel = m_LabelSellPrice.GetComponent<UILabel>();
		infoLabel.text = MyUIManager.GetHundredNumberString(iprice);
	}
	
	void OnAddBtnPress(GameObject sender)
	{
		// Restarting the timers makes every new hold begin with one immediate step followed by the
		// full first delay.
		m_fCurPressTime = 0.0f;
		m_fNextActionTime = m_fPressActionTime;
		m_fNextActionGap = m_fPressActionTime;
		m_bAddBtnPressing = true;
	}
	
	void OnAddBtnRelease(GameObject sender)
	{
		m_fCurPressTime = 0.0f;
		m_fNextActionTime = m_fPressActionTime;
		m_fNextActionGap = m_fPressActionTime;
		m_bAddBtnPressing = false;
	}
	
	/// <summary>
	/// 판매 개수 삭제
	/// </summary>
	void OnSubBtn(GameObject sender)
	{
		--m_iCurSellCount;
		// The count can reach zero, which shows a zero price. OnSellBtn then refuses to sell.
		if(m_iCurSellCount < 0)
			m_iCurSellCount = 0;
		
		UILabel infoLabel = m_LabelSellCount.GetComponent<UILabel>();
		infoLabel.text = m_iCurSellCount.ToString();
		
		int iprice = m_iCurSellCount*m_iSellPrice;
		infoLabel = m_LabelSellPrice.GetComponent<UILabel>();
		infoLabel.text = MyUIManager.GetHundredNumberString(iprice);
	}
	
	void OnSubBtnPress(GameObject sender)
	{
		m_fCurPressTime = 0.0f;
		m_fNextActionTime = m_fPressActionTime;
		m_fNextActionGap = m_fPressActionTime;
		m_bSubBtnPressing = true;
	}
	
	void OnSubBtnRelease(GameObject sender)
	{
		m_fCurPressTime = 0.0f;
		m_fNextActionTime = m_fPressActionTime;
		m_fNextActionGap = m_fPressActionTime;
		m_bSubBtnPressing = false;
	}
	
	public void ShowStackController(bool bshow)
	{
		if(m_StackControllerGO!=null)
			NGUITools.SetActive(m_StackControllerGO, bshow);
	}
}
