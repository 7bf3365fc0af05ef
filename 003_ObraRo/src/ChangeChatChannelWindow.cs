/*
 * A popup that reads a chat channel number from a text input and asks the server to switch to it.
 * OnOpenWindow caches the UIInput and sets the prompt label. Submitting strips the text with
 * RemoveSpecialCharacter10 and parses it as an integer. If the number is in range, it sends
 * ChangeChatChannel and closes the window.
 */
using UnityEngine;


public class ChangeChatChannelWindow : BasePopupWindow
{
	public GameObject m_ChannelInputGO = null;

    // General------------------
    UIInput m_ChannelInputUI;
    [System.NonSerialized] bool m_bNeedClose = false;
    [System.NonSerialized] int  m_iMinChannel = 1;
    [System.NonSerialized] int  m_iMaxChannel = 9999;

    // Usual method
    //! Use this for initialization
    void Start()
    {
	    
    }
    
    //! Update is called once per frame
    void Update()
    {
        // While m_bNeedClose is set, each frame returns to the previous window. Opening and
        // deactivating both reset it.
        if(m_bNeedClose)
        {
            MoveToPrevWindow();
        }
    }

    // inherited from BasePopupWindow
    protected override void OnDeactivate()
    {
        m_bNeedClose = false;
        
    }
    
    protected override void OnOpenWindow()
    {
        m_bNeedClose = false;
        if(m_ChannelInputGO != null)
        {
            m_ChannelInputUI = m_ChannelInputGO.GetComponent<UIInput>();

            UILabel label = m_ChannelInputGO.GetComponent<UILabel>();
            if (label)
            {
                label.text = Localization.instance.Get("INPUT_CHAT_CHANNEL");
            }
        }
        
    }
    
    private bool IsValidChannel(int ichannel)
    {
        // Bounds are inclusive: 1 and 9999 pass, while 0 or 10000 show an error formatted with
        // both limits and return false.
        if((ichannel < m_iMinChannel) || (ichannel > m_iMaxChannel))
        {
            string szErr = Localization.instance.Get("ERR_Valid_Channel_2");
            string szMsg = string.Format(szErr, m_iMinChannel, m_iMaxChannel);
            MyUIManager.instance.CreateMsgBox(szMsg, false, false, NoticeMsgType.eOK);
            return false;
        }
        return true;
    }

    public void OnChannelChangeSubmit()
    {
        if(m_ChannelInputUI != null)
        {
            string szChannel = m_ChannelInputUI.value.RemoveSpecialCharacter10();
            
            // Empty or non-numeric text is ignored without any message, and the window stays open.
            if(!string.IsNullOrEmpty(szChannel))
            {
                int iChannel = 0;
                if(int.TryParse(szChannel, out iChannel))
                {
                    if(IsValidChannel(iChannel))
                    {
                        GamePacketSend.instance.ChangeChatChannel(iChannel);            
                        MoveToPrevWindow();
                    }
                }
            }
        }
    }

    public void OnChannelChangeButton(GameObject sender)
    {
        OnChannelChangeSubmit();
    }
};
