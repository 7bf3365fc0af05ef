/*
 * Popup that switches between two panels, a general options body and an account panel, using two
 * tab buttons whose UISelectionButton states are always set opposite to each other. Opening the
 * window always lands on the account tab. Each tab handler flips both buttons, passes the two
 * panels to msp with opposite flags, and then refreshes the panel it picked: the option body
 * through OptionWindow.UpdateCurValuesToUI, the account panel through four update calls on
 * OptionAccountWindow. Each field is null-checked before use, so any of the four can be left
 * unassigned.
 */
using UnityEngine;

public class OptionPopupWindow : BasePopupWindow
{
	public GameObject					m_OptionWindowBody;
	public GameObject					m_OptionAccountWindow;
	public GameObject					m_OptionTabBtnGO;
	public GameObject					m_OptionAccountTabBtnGO;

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
		base.OnDeactivate();
	}

	protected override void OnOpenWindow()
	{
		base.OnOpenWindow();
		
		// Runs after the base open, so the account tab is the one shown each time the popup opens,
		// whatever tab was active before.
		OnClickAccountTab();
	}

	public void OnClickOptionTab()
	{
		if( m_OptionTabBtnGO != null )
		{
			UISelectionButton Ss = m_OptionTabBtnGO.GetComponent<UISelectionButton>();
			if( Ss )
			{
				Ss.Selected = true;
			}
		}		

		if( m_OptionAccountTabBtnGO != null )
		{
			UISelectionButton Ss = m_OptionAccountTabBtnGO.GetComponent<UISelectionButton>();
			if( Ss )
			{
				Ss.Selected = false;
			}
		}

		if( m_OptionWindowBody != null )
		{
			NGUITools.msp( m_OptionWindowBody, true );			
			UpdateOptionUI();
		}

		if( m_OptionAccountWindow != null )
		{
			NGUITools.msp( m_OptionAccountWindow, false );
		}
	}

	public void OnClickAccountTab()
	{
		if( m_OptionTabBtnGO != null )
		{
			UISelectionButton Ss = m_OptionTabBtnGO.GetComponent<UISelectionButton>();
			if( Ss )
			{
				Ss.Selected = false;
			}
		}
		
		if( m_OptionAccountTabBtnGO != null )
		{
			UISelectionButton Ss = m_OptionAccountTabBtnGO.GetComponent<UISelectionButton>();
			if( Ss )
			{
				Ss.Selected = true;
			}
		}

		if( m_OptionWindowBody != null )
		{
			NGUITools.msp( m_OptionWindowBody, false );
		}

		if( m_OptionAccountWindow != null )
		{
			NGUITools.msp( m_OptionAccountWindow, true );

			// The refresh comes after msp is called with true because UpdateLogInOutBtn only acts
			// when msk returns true for the account panel.
			UpdateLogInOutBtn();
		}

	}

	public void UpdateOptionUI()
	{
		if( m_OptionWindowBody != null )
		{
			OptionWindow Ss = m_OptionWindowBody.GetComponent<OptionWindow>();
			
			if( Ss )
			{
				Ss.UpdateCurValuesToUI();
			}
		}		
	}

	public void UpdateLogInOutBtn()
	{		
		if( m_OptionAccountWindow != null  )
		{
			if( NGUITools.msk( m_OptionAccountWindow ) )
			{
				OptionAccountWindow Ss = m_OptionAccountWindow.GetComponent<OptionAccountWindow>();
				if( Ss )
				{
					Ss.UpdateLogInOutBtn();
					Ss.UpdateTermsBtn();
					Ss.UpdatePrivacyPolicyBtn();
					Ss.UpdatePersonalSecurityBtn();
				}
			}
		}		
	}
}
