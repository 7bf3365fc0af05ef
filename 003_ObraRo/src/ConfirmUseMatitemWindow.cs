using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Asks before good material items are used up. OK sends the OK message to the receiver, closing
/// the window any other way sends the cancel message (when one is given).
/// </summary>
public class ConfirmUseMatitemWindow : BasePopupWindow
{
	[System.NonSerialized]
	public List<GachaItem> m_Items = new List<GachaItem>();
	[System.NonSerialized]
	GameObject m_EventReceiver;
	[System.NonSerialized]
	string m_OkEventMsg;
	[System.NonSerialized]
	string m_CancelEventMsg;
	[System.NonSerialized]
	bool m_bOk;

	public void OpenConfirmUseMat(List<GachaItem> items, GameObject eventReceiver, string szOk, string szCancel)
	{
		ActivateAndWaitInit(null);

		m_Items.Clear();
		if (items != null)
			m_Items.AddRange(items);
		m_EventReceiver = eventReceiver;
		m_OkEventMsg = szOk;
		m_CancelEventMsg = szCancel;
		m_bOk = false;

		StartBodyOpen();
	}

	void OnOkBtnClick(GameObject sender)
	{
		m_bOk = true;
		if (m_EventReceiver != null && !string.IsNullOrEmpty(m_OkEventMsg))
		{
			m_EventReceiver.SendMessage(m_OkEventMsg, SendMessageOptions.DontRequireReceiver);
		}
		MoveToPrevWindow(sender);
	}

	protected override void OnDeactivate()
	{
		if (!m_bOk && m_EventReceiver != null && !string.IsNullOrEmpty(m_CancelEventMsg))
		{
			m_EventReceiver.SendMessage(m_CancelEventMsg, SendMessageOptions.DontRequireReceiver);
		}
		m_Items.Clear();
		m_EventReceiver = null;
		base.OnDeactivate();
	}
}
