/*
 * Provides a confirm popup that reports back to a caller-given GameObject by SendMessage, passing
 * an id. OpenUseRscWindow takes a new id from a static counter, fills in the labels, hides the
 * cost block and stores the receiver with its OK and cancel message names. The id it returns lets
 * the caller match callbacks. OK sends the OK message, and deactivation sends the cancel message
 * if one is set, then destroys the window. UseRscWindowInfo is a plain holder for a resource type,
 * count and price.
 */
using UnityEngine;

public class UseRscWindowInfo
{
	public RscTypeEnum m_RscType;
	public int m_Count;
	public int m_Price;
	
	public UseRscWindowInfo()
	{
		// Count and price stay at their default of 0.
		m_RscType = RscTypeEnum.RSC_NONE;
	}
}

public class OKSimpleWindow : BasePopupWindow 
{
	public GameObject m_LabelMsgObj;
	public GameObject m_CostUIObj;
	public GameObject m_LabelOkBtnObj;	
	[System.NonSerialized]
	int m_curId;
	[System.NonSerialized]
	GameObject m_EventReceiver;
	[System.NonSerialized]
	string m_EventMsg;
	[System.NonSerialized]
	bool m_bOpenEnd;
	
	[System.NonSerialized]
	string m_CancelEventMsg;
	
	static int m_StaticID = 0;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	protected override void OnDeactivate()			
	{
		MsgBoxManager.instance.OnActiveOtherWin(false);
		m_bOpenEnd = true;
		if(m_EventReceiver != null)
		{
			if(!string.IsNullOrEmpty(m_CancelEventMsg))
			{
				// Sent on every deactivation whenever both a receiver and a cancel message name
				// are set.
				m_EventReceiver.SendMessage(m_CancelEventMsg, m_curId, SendMessageOptions.DontRequireReceiver);	
			}			
		}


		{
			// The window's own GameObject is destroyed, so each opening needs a new instance.
			MyUIManager.instance.DestroyUIObject(this.gameObject);
		}
	}	
	
	protected override void OnOpenWindow()
	{
		MsgBoxManager.instance.OnActiveOtherWin(true);
		m_bOpenEnd = false;
	}
	
	protected override void OnOpenningEnd() 
	{
		m_bOpenEnd = true;
		base.OnOpenningEnd();
	}	
	
	public int OpenUseRscWindow(BasePopupWindow prev, string szMsg, string szOkCaption, 
									GameObject OkReceiver, string szOkEvent, string szCancelEvent)
	{
		ActivateAndWaitInit(prev);
		
		// The counter is static and shared by all instances, so ids rise across windows: the first
		// opening gets 1.
		m_StaticID++;
		m_curId = m_StaticID;
		
		if(this.m_LabelMsgObj != null)
		{
			UILabel nameLblMsg = m_LabelMsgObj.GetComponent<UILabel>();
			nameLblMsg.text = szMsg;
		}
		
		if(this.m_LabelOkBtnObj != null)
		{
			UILabel nameLblMsg = m_LabelOkBtnObj.GetComponent<UILabel>();
			nameLblMsg.text = szOkCaption;
		}
		
		if(this.m_CostUIObj != null)
		{            
			// Because opening hides the cost block, SetCost must be called after OpenUseRscWindow
			// to show a price.
			NGUITools.SetActive(this.m_CostUIObj, false);		
		}
		
		this.m_EventReceiver = OkReceiver;
		this.m_EventMsg = szOkEvent;
		this.m_CancelEventMsg = szCancelEvent;
		StartBodyOpen();
		return this.m_curId;
	}
	
	void OnOkBtnClick(GameObject sender)
	{
		if(this.m_EventReceiver != null)
		{
			if(!string.IsNullOrEmpty(this.m_EventMsg))
			{
				this.m_EventReceiver.SendMessage(this.m_EventMsg, this.m_curId, SendMessageOptions.DontRequireReceiver);	
			}			
		}		
		
		// The OK message goes out before moving to the previous window, carrying the same id that
		// opening returned.
		MoveToPrevWindow(sender);
	}
	
	public void SetCost(RscTypeEnum rsc, int iprice, System.Boolean bCheckNotEnough)
	{
		#region if(this.m_CostUIObj != null)
		
		if(this.m_CostUIObj != null)
		{
			// Showing the block happens even when no ResourceCostUI is found on it.
			NGUITools.SetActive(this.m_CostUIObj, true);
			
			ResourceCostUI resCost = this.m_CostUIObj.GetComponent<ResourceCostUI>();
			if(resCost)
			{
				resCost.SetCost(rsc, iprice, bCheckNotEnough);
			}
			
		}
		#endregion
	}
}
