/*
 * Lets the player choose how many of one inventory item to sell, shows the count and total price,
 * and sends the sale request. SetSellItem loads the item and its unit price. The add and subtract
 * buttons change the count, and holding one makes Update repeat it at a shrinking interval.
 * OnSellBtn sets the shared network lock and sends the request. When the OnRecv_ItemSell event
 * arrives through RUIEventMgr, the same item is loaded again to refresh the labels.
 */
using UnityEngine;

public class SellArea : MonoBehaviour {
	private GachaItem m_item = null;
    private RscTypeEnum m_SellRscType = RscTypeEnum.RSC_NONE;

    /// <summary>
    /// The add and subtract handlers keep this count between 0 and the item's stack. m_iSellPrice
    /// is the unit price, so the total shown is their product.
    /// </summary>
    private int m_iCurSellCount = 0;
	private int m_iSellPrice = 0;

    public GameObject m_LabelSellCount = null;
    public GameObject m_SpriteSellRscType = null;
    public GameObject m_LabelSellPrice = null;

	public GameObject m_StackControllerGO = null;

	/// <summary>
	/// The press handlers set these flags and the release handlers clear them. While either is
	/// true, Update repeats that button's action.
	/// </summary>
	private bool m_bAddBtnPressing = false;
	private bool m_bSubBtnPressing = false;
	private float m_fCurPressTime = 0;
	public float m_fPressActionTime = 1.0f;
	public float m_fMinGap = 0.1f;
	private float m_fNextActionTime = 1.0f;
	private float m_fNextActionGap = 1.0f;

	[System.NonSerialized]
	private bool m_bShowStackController = false;

	// Use this for initialization
	void Start () {
        RUIEventMgr.instance.AddReceiver("OnRecv_ItemSell", this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if(m_bAddBtnPressing == true || m_bSubBtnPressing == true)
		{
			// Runs once as the hold starts. The press handler zeroes the timer, and the increment
			// below makes it positive from then on.
			if(m_fCurPressTime == 0)
			{
				if(m_bAddBtnPressing)
				{
					OnAddBtn(null);
				}
				if(m_bSubBtnPressing)
				{
					OnSubBtn(null);
				}
			}
			
			m_fCurPressTime += Time.deltaTime;
			// With the defaults 1.0 and 0.1, repeats happen at 1.0 s, 1.5, 1.75 and 1.875. The
			// next halved gap, 0.0625, is raised to 0.1, giving 1.975 and then a repeat every 0.1
			// s.
			if(m_fCurPressTime >= m_fNextActionTime)
			{
				if(m_bAddBtnPressing)
				{
					OnAddBtn(null);
				}
				if(m_bSubBtnPressing)
				{
					OnSubBtn(null);
				}

				m_fNextActionGap *= 0.5f;
				if(m_fNextActionGap < m_fMinGap)
				{
					m_fNextActionGap = m_fMinGap;
				}
				m_fNextActionTime += m_fNextActionGap;
			}
		}
	}

	private void Reset()
	{
		m_fNextActionTime = m_fPressActionTime;
		m_fNextActionGap = m_fPressActionTime;
		m_fCurPressTime = 0;
		m_bAddBtnPressing = false;
		m_bSubBtnPressing = false;

		m_iCurSellCount = 0;
        m_SellRscType = RscTypeEnum.RSC_NONE;
		m_iSellPrice = 0;

	}

	public void SetSellItem(GachaItem item)
	{
		// Reset zeroes the count and stops any held button. The count therefore starts at 0,
		// except for heroes, which start at 1.
		Reset();

		if(item == null || item.m_Stack < 1)
		{
			m_iCurSellCount = 0;
			item = null;
		}
		else
		{
			if (item.m_ObjectGroup == ObjectGroupEnum.HERO)
			{
				m_iCurSellCount = 1;
			}
		}

		m_item = item;

		UILabel ui = null;

        if (m_LabelSellCount != null)
        {
            ui = m_LabelSellCount.GetComponent<UILabel>();
            ui.text = m_iCurSellCount.ToString();
        }

        RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
        int iprice = 0;
        if (item != null)
        {
            // The unit price and its currency are looked up by object type and level. With no item
            // they stay RSC_NONE and 0.
            MyUIManager.instance.GetSellPrice(item.m_ObjectType, item.m_Level, out rsctype, out iprice);
        }


        m_iSellPrice = iprice; // 단가

        MyUIManager.SetRscTypeIcon(m_SpriteSellRscType, rsctype);

		if(m_LabelSellPrice)
		{
            // The total is the unit price times the count, so a non-hero item shows 0 right after
            // it is selected.
            iprice *= m_iCurSellCount; // 가격
            ui = m_LabelSellPrice.GetComponent<UILabel>();
            ui.text = MyUIManager.GetHundredNumberString(iprice);
		}
	}

	void OnSellBtn(GameObject sender)
	{
		if(m_iCurSellCount < 1)
		{
			return;
		}
		
		if(m_item == null)
		{
			return;
		}

		if(MyUIManager.instance.m_bNetLock)
		{
			return;
		}
		
		// 개수 체크
		if(m_iCurSellCount > m_item.m_Stack)
		{
			m_iCurSellCount = (int)m_item.m_Stack;
		}

        // 팝콘 단위로 판매가 되야해서 식이 달라짐.
        RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
        int iprice = 0;
        // The total is worked out again from a fresh price lookup. For example, unit 50 and count
        // 3 send 150.
        MyUIManager.instance.GetSellPrice(m_item.m_ObjectType, m_item.m_Level, out rsctype, out iprice);
        int costgold = iprice * m_iCurSellCount;

		//버튼을 컨트롤하기 위해 락
		MyUIManager.instance.m_bNetLock = true;

        // 판매요청
        GamePacketSend.instance.SendItemSell((int)m_item.m_UniqueID, costgold, rsctype, m_iCurSellCount);
	}

	void OnAddBtn(GameObject sender)
	{
		if (m_item == null)
		{
			return;
		}

		m_iCurSellCount += 1;
		if (m_iCurSellCount > m_item.m_Stack)
		{
			m_iCurSellCount = (int)m_item.m_Stack;
		}
		
		UILabel ui = m_LabelSellCount.GetComponent<UILabel>();
		ui.text = m_iCurSellCount.ToString();
		
		int price = m_iCurSellCount * m_iSellPrice;
		
		ui = m_LabelSellPrice.GetComponent<UILabel>();
        ui.text = MyUIManager.GetHundredNumberString(price);
	}

	void OnAddBtnPress(GameObject sender)
	{
		// Restarts the repeat schedule, so each new hold waits the full m_fPressActionTime before
		// repeating.
		m_fCurPressTime = 0;
		m_fNextActionTime = m_fPressActionTime;
		m_fNextActionGap = m_fPressActionTime;
		m_bAddBtnPressing = true;
	}

	void OnAddBtnRelease(GameObject sender)
	{
		m_fCurPressTime = 0;
		m_fNextActionTime = m_fPressActionTime;
		m_fNextActionGap = m_fPressActionTime;
		m_bAddBtnPressing = false;
	}

	void OnSubBtn(GameObject sender)
	{
		m_iCurSellCount -= 1;
		if (m_iCurSellCount < 0)
		{
			m_iCurSellCount = 0;
		}
		
		UILabel ui = m_LabelSellCount.GetComponent<UILabel>();
		ui.text = m_iCurSellCount.ToString();
		
		int price = m_iCurSellCount * m_iSellPrice;

		ui = m_LabelSellPrice.GetComponent<UILabel>();
        ui.text = MyUIManager.GetHundredNumberString(price);
	}
	
	void OnSubBtnPress(GameObject sender)
	{
		m_fCurPressTime = 0;
		m_fNextActionTime = m_fPressActionTime;
		m_fNextActionGap = m_fPressActionTime;
		m_bSubBtnPressing = true;
	}
	
	void OnSubBtnRelease(GameObject sender)
	{
		m_fCurPressTime = 0;
		m_fNextActionTime = m_fPressActionTime;
		m_fNextActionGap = m_fPressActionTime;
		m_bSubBtnPressing = false;
	}
    public void OnRUIEvent(RUIEvent eventobj)
    {
        // Events are ignored while this panel is inactive.
        if (NGUITools.GetActive(this.gameObject) == false)
        {
            return;
        }

        if (eventobj.m_szEventName == "OnRecv_ItemSell")
        {
            OnRecv_ItemSell();
        }
    }

    private void OnRecv_ItemSell()
    {
        // Loads the same item again so the labels follow its current stack. This also resets the
        // count.
        SetSellItem(m_item);
    }

	public void ShowStackController(bool bshow)
	{
        m_bShowStackController = bshow;

		if(m_StackControllerGO != null)
		{
            NGUITools.SetActive(m_StackControllerGO, bshow);
		}
	}

}
