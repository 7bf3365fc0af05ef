/*
 * Runs the nickname entry popup. On submit, the typed name goes through four checks in a fixed
 * order: no spaces, at most 12 characters, not on the prohibited-ID list, and not on the
 * abuse-word list. Any failure shows a message box. Only a name that passes every check is stored
 * and handed to a confirmation window, which later calls RequestNick by name. RequestNick takes
 * MyUIManager's network lock before passing the name on. OnRecvCreateNickname applies a successful
 * result to the active player and closes the window.
 */
using UnityEngine;

public class NickNameCreateWindow : BasePopupWindow {

	public GameObject m_InputNickName;
	public GameObject m_LabelSelector;
	
	[System.NonSerialized]
	private string m_NickName;

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
	
	public override void OnceInit()
	{
		// m_bCanCloseByBack is cleared before base init, and every other popup is closed first, so
		// this window opens alone.
		m_bCanCloseByBack = false;
		MyUIManager.instance.CloseAllPopupWindows();
		base.OnceInit();
	}
	
	public override void OpenWindow(BasePopupWindow prev) 
	{
		if(this.m_LabelSelector != null)
		{
			LabelSelector lblSel = this.m_LabelSelector.GetComponent<LabelSelector>();
			if(lblSel)
			{
				lblSel.SetText(Localization.instance.Get("ENTER_NICK"));
			}
		}
		base.OpenWindow(prev);
	}

	public void OnNickNameInputSubmit()
	{
		if(m_InputNickName != null)
		{
			UIInput uiInput = m_InputNickName.GetComponent<UIInput>();
			if(uiInput)
			{
				bool bNickCheck = false;
				// A null or empty value skips every check; bNickCheck stays false, so the prompt
				// is reset and the input cleared below.
				string nickName = uiInput.value;
				if (!string.IsNullOrEmpty(nickName))
				{
					// A name with a space returns at once, so unlike the other failures it leaves
					// the typed text in the input.
					if(nickName.Contains(" "))
					{
						MyUIManager.instance.CreateMsgBox(Localization.instance.Get("ERR_ABUSEWORD"), false, false, NoticeMsgType.NMT_Default);						
						return;
					}

					// 12 characters passes and 13 fails; string.Format puts the number 12 into the
					// localized message's placeholder.
					if(nickName.Length > 12)
					{
						string szNickLongerMsg = Localization.instance.Get("ERR_Too_long_For_Name_1");
						string szErrTooLongForNick = string.Format(szNickLongerMsg, 12) ;
						MyUIManager.instance.CreateMsgBox(szErrTooLongForNick, false, false, NoticeMsgType.NMT_Default);
						bNickCheck = false;
					}
					else if(MyGameManager.instance.m_XmlDb.m_ProhibitedIDXmlDb.IsInProhibitedIDList(nickName))
					{
						MyUIManager.instance.CreateMsgBox(Localization.instance.Get("ERR_ProhibitedID"), false, false, NoticeMsgType.NMT_Default);
					}
					else
					{
						string abuseWord = string.Empty;
						// The name is passed by ref, so whatever value it holds after this call is
						// the one stored and confirmed.
						if (MyGameManager.instance.m_XmlDb.m_AbuseWordXmlDb.IsHaveAbuse(ref nickName, out abuseWord))
						{
							MyUIManager.instance.CreateMsgBox(Localization.instance.Get("ERR_ABUSEWORD"), false, false, NoticeMsgType.NMT_Default);
						}
						else
						{
							bNickCheck = true;
						}
					}

					if(bNickCheck == true)
					{
						m_NickName = nickName;
						// The method name travels as a string, so RequestNick must keep this exact
						// name for the confirmation to reach it.
						MyUIManager.instance.OpenConfirmNickWindow(this.gameObject, "RequestNick", m_NickName);
					}
				}
				
				if(bNickCheck == false)
				{
					if(this.m_LabelSelector != null)
					{
						LabelSelector lblSel = this.m_LabelSelector.GetComponent<LabelSelector>();
						if(lblSel)
						{
							lblSel.SetText(Localization.instance.Get("ENTER_NICK"));
						}
					}
					uiInput.value = string.Empty;
				}
			}
		}
	}
	
	void RequestNick()
	{
		// While m_bNetLock is set, the request is dropped; otherwise the lock is taken before the
		// name is handed on.
		if (MyUIManager.instance.m_bNetLock)
			return;

		MyUIManager.instance.m_bNetLock = true;

		GamePacketSend.dvq.dvt(m_NickName);
	}
	
	// Messages from control
	void OnNickNameInputSubmit(GameObject sender)
	{
		OnNickNameInputSubmit();
	}

	public void OnRecvCreateNickname(System.Boolean bSuccess, System.String nickName = "")
	{
		// On failure or an empty name, the window stays open and nothing is changed.
		if (!bSuccess)
		    return;
		
		if(string.IsNullOrEmpty(nickName))
			return;
		
		UIInput uiInput = this.m_InputNickName.GetComponent<UIInput>();
		if(uiInput)
		{
			 // The returned name overwrites the input and m_NickName, so the player record and
			 // menu show the callback's value.
			 uiInput.value = nickName;
		}
		
		m_NickName = nickName;
		MyGameManager.instance.m_ActivePlayer.czz = m_NickName;
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);
		CloseWindow(null);
	}
}
