/*
 * Message box with up to two buttons that reports clicks by SendMessage to a receiver object.
 * SetMsgBoxParam keeps a parameter object, and clicks later send its event names with that object
 * attached. SetBtn and SetBtnMsg instead keep bare method names, which clicks send with no
 * argument. Visible buttons are centred in a row. Opening and deactivating notify MsgBoxManager,
 * and deactivation clears the receiver and parameter so a reused box does not call an old
 * receiver.
 */
using UnityEngine;

/// <summary>
/// Settings for one message box: by default the OK caption is "OK", the cancel button is off and
/// its caption is "Cancel". The whole object is handed back as the SendMessage argument.
/// </summary>
public class PopupMsgBoxParam
{
    public string                   strMsg;
    public GameObject          okEventReceiver;
    public bool                   bOkBtn;
    public string                   strOkCaption = "OK";
    public string                   strOkEventName;
    public bool                   bCancelBtn = false;
    public string                   strCancelCaption = "Cancel";
    public string                   strCancelEventName;
    /// <summary>
    /// Not read by the box itself; it reaches the event handlers inside the parameter object.
    /// </summary>
    public object                    sender;
}

public class PopupMsgBox : BasePopupWindow
{
	public float m_ButtonWidth = 100.0f;
	public float m_ButtonInterval = 20.0f;
	public GameObject m_Msg;
	public GameObject m_OKBtn;
	public GameObject m_CancelBtn;

	GameObject m_EventReceiver;
	string m_OkFunction;
	string m_CancelFunction;
    PopupMsgBoxParam m_MsgBoxParam;

	void Start()
	{
	}

	void Update()
	{
	}
    
    protected override void OnOpenWindow()
    {
        // MsgBoxManager is told another window became active before the base open runs;
        // OnDeactivate tells it the window ended.
        MsgBoxManager.instance.OnActiveOtherWin(true);

        base.OnOpenWindow();
    }

    protected override void OnDeactivate()
    {
        MsgBoxManager.instance.OnActiveOtherWin(false);

        base.OnDeactivate();

		m_EventReceiver = null;
        m_MsgBoxParam = null;
    }
    
	public void SetMsgBoxParam(PopupMsgBoxParam param)
	{        
        // Stored even when null; a null parameter makes the click handlers fall back to the names
        // set by SetBtn or SetBtnMsg.
        m_MsgBoxParam = param;

        if(param == null)
            return;

        SetMsg(param.strMsg);
        SetBtn(param.okEventReceiver, param.bOkBtn, param.strOkCaption, param.strOkEventName, param.bCancelBtn, param.strCancelCaption, param.strCancelEventName);
	}

	public void SetMsg(string sz)
	{
		UILabel lbl = m_Msg.GetComponent<UILabel>();
		lbl.text = sz;
	}

	public void SetBtn(GameObject eventReceiver, bool bok, string okCaption, string okEvent, bool bcancel, string cancelCaption, string cancelEvent)
	{
		m_EventReceiver = eventReceiver;

		int nBtnCount = 0;
		if (bok == true)	++nBtnCount;
		if (bcancel == true)	++nBtnCount;
		float fBtnCount = nBtnCount;

		// Row width is n button widths plus n-1 gaps, and px starts at the leftmost button's
		// centre. With defaults 100 and 20 and two buttons: f = 220, px = -110 + 50 = -60, and the
		// second button lands at 60. With one button, f = 100 and px = 0, so it is centred.
		float f = fBtnCount * m_ButtonWidth + fBtnCount * m_ButtonInterval - m_ButtonInterval;
		float px = f * -0.5f;
		px = px + m_ButtonWidth*0.5f;

		// Cancel is placed first, to the left of OK; SetBtnMsg uses the opposite order.
		if (bcancel == true)
		{
			NGUITools.SetActive(m_CancelBtn, true);

			Vector3 v = m_CancelBtn.transform.localPosition;
			v.x = px;
			m_CancelBtn.transform.localPosition = v;
			UILabel lbl = m_CancelBtn.GetComponentInChildren<UILabel>();
            if(lbl)         lbl.text = cancelCaption;

			m_CancelFunction = cancelEvent;
			px = px + m_ButtonWidth + m_ButtonInterval;
		}
		else
		{
			NGUITools.SetActive(m_CancelBtn, false);
			m_CancelFunction = string.Empty;
		}

		if (bok == true)
		{
 			NGUITools.SetActive(m_OKBtn, true);

			Vector3 v = m_OKBtn.transform.localPosition;
			v.x = px;
			m_OKBtn.transform.localPosition = v;
			UILabel lbl = m_OKBtn.GetComponentInChildren<UILabel>();
            if (lbl)        lbl.text = okCaption;

			m_OkFunction = okEvent;
			px = px + m_ButtonWidth + m_ButtonInterval;
		}
		else
		{
			NGUITools.SetActive(m_OKBtn, false);
			m_OkFunction = string.Empty;
		}
	}

	/// <summary>
	/// Counts a button for each non-empty event name, so neither name may be null. Captions are
	/// left unchanged, and OK is placed left of cancel.
	/// </summary>
	public void SetBtnMsg(GameObject eventReceiver, string OkEventName, string CancelEventName)
	{
		m_EventReceiver = eventReceiver;

		int nBtnCount = 0;
		if (OkEventName.Length > 0)	++nBtnCount;
		if (CancelEventName.Length > 0)	++nBtnCount;
		float fBtnCount = nBtnCount;
		float f = fBtnCount * m_ButtonWidth + fBtnCount * m_ButtonInterval - m_ButtonInterval;
		float px = f * -0.5f;
		px = px + m_ButtonWidth*0.5f;

		if (OkEventName.Length > 0)
		{
			m_OkFunction = OkEventName;

 			NGUITools.SetActive(m_OKBtn, true);

			Vector3 v = m_OKBtn.transform.localPosition;
			v.x = px;
			m_OKBtn.transform.localPosition = v;
			px = px + m_ButtonWidth + m_ButtonInterval;
		}
		else
		{
			NGUITools.SetActive(m_OKBtn, false);
			m_OkFunction = string.Empty;
		}

		if (CancelEventName.Length > 0)
		{
            NGUITools.SetActive(m_CancelBtn, true);

			m_CancelFunction = CancelEventName;
			Vector3 v = m_CancelBtn.transform.localPosition;
			v.x = px;
			m_CancelBtn.transform.localPosition = v;
			px = px + m_ButtonWidth + m_ButtonInterval;
		}
		else
		{
			NGUITools.SetActive(m_CancelBtn, false);
			m_CancelFunction = string.Empty;
		}
	}

	/// <summary>
	/// With a parameter object, the event name comes from it and the parameter is passed along;
	/// otherwise the name from SetBtn or SetBtnMsg is sent alone. DontRequireReceiver means a
	/// missing handler raises no error, and the window returns to the previous one in every case.
	/// </summary>
	public void OnOKBtn(GameObject sender)
	{
        if (m_MsgBoxParam != null)
        {
            if (m_EventReceiver != null)
            {
                if (!string.IsNullOrEmpty(m_MsgBoxParam.strOkEventName))
                {
                    m_EventReceiver.SendMessage(m_MsgBoxParam.strOkEventName, m_MsgBoxParam, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        else
        {
            if(m_EventReceiver != null)
            {
                if (m_OkFunction.Length > 0)
                {
                    m_EventReceiver.SendMessage(m_OkFunction, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

		MoveToPrevWindow(sender);
	}

	/// <summary>
	/// Mirrors OnOKBtn, using the cancel event names.
	/// </summary>
	public void OnCancelBtn(GameObject sender)
	{
        if (m_MsgBoxParam != null)
        {
            if (m_EventReceiver != null)
            {
                if (!string.IsNullOrEmpty(m_MsgBoxParam.strCancelEventName))
                {
                    m_EventReceiver.SendMessage(m_MsgBoxParam.strCancelEventName, m_MsgBoxParam, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        else
        {
            if (m_EventReceiver != null)
            {
                if (m_CancelFunction.Length > 0)
                {
                    m_EventReceiver.SendMessage(m_CancelFunction, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

		MoveToPrevWindow(sender);
	}

}
