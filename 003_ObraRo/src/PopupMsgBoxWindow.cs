/*
 * Message window whose OK and Cancel clicks send the stored event name to the receiver object with
 * m_curId as the argument, then return to the previous window. An empty name or a null receiver
 * sends nothing.
 */
using UnityEngine;
using System;

public class PopupMsgBoxWindow : BasePopupWindow
{
    public GameObject m_LabelMsgObj;

    /// <summary>
    /// Static, so one value is shared by every instance of this window.
    /// </summary>
    static int m_StaticID = 0;
    [NonSerialized]
    int m_curId = 0;
    [NonSerialized]
    GameObject m_EventReceiver = null;
    [NonSerialized]
    string m_OkEventMsg;
    [NonSerialized]
    string m_CancelEventMsg;

    void Start()
    {}

    void Update()
    {}

    public void OnOkBtnClick()
    {
        if (m_EventReceiver != null)
        {
            if (!string.IsNullOrEmpty(m_OkEventMsg))
            {
                m_EventReceiver.SendMessage(m_OkEventMsg, m_curId, SendMessageOptions.DontRequireReceiver);
            }
        }

        MoveToPrevWindow();
    }

    public void OnCancelBtnClick()
    {
        if (m_EventReceiver != null)
        {
            if (!string.IsNullOrEmpty(m_CancelEventMsg))
            {
                m_EventReceiver.SendMessage(m_CancelEventMsg, m_curId, SendMessageOptions.DontRequireReceiver);
            }
        }

        MoveToPrevWindow();
    }
}
