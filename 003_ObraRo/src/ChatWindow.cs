/*
 * Drives a chat popup that opens and closes with optional scale and alpha tweens, appends lines to
 * one label, and mirrors the map edit mode in two marker objects. Init caches the tween components
 * once and is called from both Start and OpenWindow, so OpenWindow works even before Start has
 * run. Closing plays the tweens backwards and leaves the deactivation to OnScaleFinish; without a
 * TweenScale the window closes at once.
 */
using System;
using UnityEngine;
using GameProtocol;

public class ChatWindow : MonoBehaviour
{
	//  Attributes
	private bool    m_bInited = false;
	private TweenScale m_TweenScale = null;
	private TweenAlpha m_TweenAlpha = null;
	
	public GameObject m_ChatTextListPanel;	
	public GameObject m_ChatTextLabel;	
	public GameObject m_ChatTable;	
	public GameObject m_ChatTextScrollBar;
	public GameObject m_ChatInput;
	
	public GameObject m_EditModeOn;
	public GameObject m_EditModeOff;
	
	private bool m_bNeedResetDragPanel = false;
	

	// Use this for initialization
	void Start () 
	{
		Init();
		
		RUIEventMgr.instance.AddReceiver("OnRecv_CheatCmd", gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void Init()
	{
		// Only the first call looks up the tweens; every later call returns here.
		if ( m_bInited == true )
			return;		
		
		m_bInited = true;
		m_TweenScale = gameObject.GetComponent<TweenScale>();
		m_TweenAlpha = gameObject.GetComponent<TweenAlpha>();
	}
	
	void Reset()
	{
		
	}
		
	public void    CloseWindow(GameObject sender)
	{
		if (m_TweenScale)
		{
			// Nothing is deactivated here; OnScaleFinish does that once it sees the tween
			// direction is Reverse.
			m_TweenScale.method = UITweener.Method.EaseInOut;
			m_TweenScale.Play(false);
	
			if (m_TweenAlpha)
			    m_TweenAlpha.Play(false);
		}
		else
			DoCloseWindow();
	}
	
	void    DoCloseWindow()
	{
        NGUITools.SetActive(gameObject, false);
					
	    MyUIManager.instance.ActivatePopupUI(false);
	}
	
    public void    OpenWindow()
    {
        // The popup state is switched on before the object is shown, the reverse of the order in
        // DoCloseWindow.
        MyUIManager.instance.ActivatePopupUI(true);
        NGUITools.SetActive(gameObject, true);

        Init();
        if (m_TweenScale)
        {
            m_TweenScale.method = UITweener.Method.BounceIn;
            m_TweenScale.Play(true);
            
            if (m_TweenAlpha)
		        m_TweenAlpha.Play(true);
        }
        
        UpdateEditModeMark();
        
        return;
    }
	
	void  OnScaleFinish()
	{
		// The window is only deactivated after a reverse play, so finishing the opening animation
		// leaves it shown.
		m_TweenScale.enabled = false;
		
		if (m_TweenScale.direction == AnimationOrTween.Direction.Reverse)
			    DoCloseWindow();
	}

//////////////////////////////////////////////////////////////////////////////////////	
	public void AddText(string sz)
	{
		UILabel chatlabel = m_ChatTextLabel.GetComponent<UILabel>();

		chatlabel.text += sz;
		chatlabel.text += "\n";
		
		UITable tablecom = m_ChatTable.GetComponent<UITable>();
		// The table is laid out again for the taller label, and the scroll bar is set to 1, its
		// end, so the newest line is visible.
		tablecom.Reposition();

		UIScrollBar chatscroll = m_ChatTextScrollBar.GetComponent<UIScrollBar>();
		chatscroll.scrollValue = 1.0f;
	}
	
	void OnRecvCheat(RUIEvent eventobj)
	{
	}
	
	bool IsCheat(string sz)
	{
		string[] proparray = sz.Split(':');
		return false;
	}
	
	public void OnRUIEvent(RUIEvent eventobj)
	{
		if ( eventobj.m_szEventName == "OnRecv_CheatCmd" )
		{
		    OnRecvCheat(eventobj);
		}
	}
	
	public void OnChatInput()
	{
        UIInput userInput = m_ChatInput.GetComponent<UIInput>();
		if ( userInput.text.Length <= 0 )
		    return;
		
		
		UILabel chatlabel = m_ChatTextLabel.GetComponent<UILabel>();
		
		// The length test guarantees that indexes 0 to 5 exist before the prefix characters are
		// compared; the bare six-character text Cheat_ skips the check.
		if ( userInput.text.Length > "Cheat_".Length )
		{
		    string sz = userInput.text;
		    if ( sz[0] == 'C' && sz[1] == 'h' && sz[2] == 'e' && 
		        sz[3] == 'a' && sz[4] == 't' && sz[5] == '_' )
		    {
		        if ( IsCheat(userInput.text) == true )
		            return;
		    }
		}
		
		float clientWidth = chatlabel.lineWidth;
		
		userInput.text = string.Empty;
	}
	
	
	public void OnClickEditMode()
	{
		MyUIManager.instance.m_SelectManager.ToggleMapEditMode();

		// The markers are refreshed right after the toggle so that they match the new m_bEditMode
		// value.
		UpdateEditModeMark();
	}
	
	void UpdateEditModeMark()
	{
		if ( m_EditModeOn != null )
		{
			NGUITools.SetActive(m_EditModeOn, MyUIManager.instance.m_SelectManager.m_bEditMode);
		}

		if ( m_EditModeOff != null )
		{
			NGUITools.SetActive(m_EditModeOff, !MyUIManager.instance.m_SelectManager.m_bEditMode);
		}
	}
}
