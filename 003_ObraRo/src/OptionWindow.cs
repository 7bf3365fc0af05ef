/*
 * Options panel that copies the settings held in UIStaticData onto its labels, sliders and toggle
 * buttons, and writes user changes back through UIStaticData's setters. UpdateCurValuesToUI pulls
 * every value into the widgets and runs at Start and on OpenOptionWindow, while each toggle or
 * slider handler pushes one change and refreshes only its own widgets. Language cycling runs in a
 * coroutine guarded by m_bInChangeLang, with the loading mark shown until it ends. The web view
 * buttons fit a BaseWebView to the m_WebViewArea sprite and load a page into it, and the last four
 * buttons hand off to PlatformManager.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class OptionWindow : MonoBehaviour
{
	public GameObject					m_DragSliderSfxVolume;
	public GameObject					m_LabelSfxVolume;
	public GameObject					m_DragSliderMusicVolume;
	public GameObject					m_LabelMusicVolume;
	public GameObject					m_BtnSoundOnOff;
	public GameObject					m_BtnMusicOnOff;	
	public GameObject					m_BtnHelperOnOff;
	public GameObject					m_BtnHelpDocOnOff;
	public GameObject					m_BtnPushOnOff;
	public GameObject					m_LabelCurLang;
	public GameObject					m_BtnPrivacyPolicy;
	public GameObject					m_WebViewArea;
	/// <summary>
	/// Margin in the sprite's corner units: added to both web view position coordinates, subtracted
	/// twice from the width and once from the height.
	/// </summary>
	public float						m_fWebViewExtraSpace = 50.0f;
	public int							m_iTest = 1;	
	public Vector2						m_TestSize;
	
	/// <summary>
	/// Set while a language change is pending so further prev or next clicks are ignored until
	/// ChangeLangRoutine clears it.
	/// </summary>
	[System.NonSerialized]
	bool								m_bInChangeLang = false;	

	// Use this for initialization
	void Start ()
	{
		UpdateCurValuesToUI();
	}

	public void OpenOptionWindow()
	{
		UpdateCurValuesToUI();
	}

	public void UpdateCurValuesToUI()
	{
		if( m_LabelSfxVolume != null )
		{
			UILabel Ss = m_LabelSfxVolume.GetComponent<UILabel>();
			if( Ss )
			{
				// The stored volume is multiplied by 100 and cast to int, truncating toward zero,
				// so 0.456 shows as 45.
				int iValue = (int)( UIStaticData.m_fSoundVolume * 100 );
				Ss.text = iValue.ToString();
			}		
		}
		
		if( m_DragSliderSfxVolume != null )
		{
			UISlider Ss = m_DragSliderSfxVolume.GetComponent<UISlider>();
			if( Ss )
			{
				Ss.value = UIStaticData.m_fSoundVolume;
			}
		}		

		if( m_LabelMusicVolume != null )
		{
			UILabel Ss = m_LabelMusicVolume.GetComponent<UILabel>();
			if( Ss )
			{
				int iValue = (int)( UIStaticData.m_fMusicVolume * 100 );
				Ss.text = iValue.ToString();
			}		
		}
		
		if( m_DragSliderMusicVolume != null )
		{
			UISlider Ss = m_DragSliderMusicVolume.GetComponent<UISlider>();
			if( Ss )
			{
				Ss.value = UIStaticData.m_fMusicVolume;
			}
		}		

		if( m_BtnSoundOnOff != null )
		{
			UISelectionButton Ss = m_BtnSoundOnOff.GetComponent<UISelectionButton>();
			if( Ss )
			{
				Ss.Selected = UIStaticData.m_bSoundOn;
			}
		}
		
		if( m_BtnMusicOnOff != null )
		{
			UISelectionButton Ss = m_BtnMusicOnOff.GetComponent<UISelectionButton>();
			if( Ss )
			{
				Ss.Selected = UIStaticData.m_bMusicOn;
			}
		}
		
		if( m_BtnHelperOnOff != null )
		{
			UISelectionButton Ss = m_BtnHelperOnOff.GetComponent<UISelectionButton>();
			if( Ss )
			{
				Ss.Selected = UIStaticData.m_bHelperOn;
			}
		}
		
		if( m_BtnHelpDocOnOff != null )
		{
			UISelectionButton Ss = m_BtnHelpDocOnOff.GetComponent<UISelectionButton>();
			if( Ss )
			{
				Ss.Selected = UIStaticData.m_bHelpDoc;
			}
		}

		if( m_BtnPushOnOff != null )
		{
			UISelectionButton Ss = m_BtnPushOnOff.GetComponent<UISelectionButton>();
			if( Ss )
			{
				Ss.Selected = UIStaticData.m_bPushOn;
			}
		}
		
		UpdateLangLabel();
	}

	void OnSoundOn( GameObject sender )
	{
		// The flag is read before anything changes, and both the button and UIStaticData receive
		// its inverse; the button's own state is never read.
		bool		bOn = UIStaticData.m_bSoundOn;
		UISelectionButton Ss = sender.GetComponent<UISelectionButton>();
		if( Ss )
		{
			Ss.Selected = !bOn;
		}
		
		UIStaticData.OnSoundVolume( !bOn );
	}
	
	void OnMusicOn( GameObject sender )
	{
		bool		bOn = UIStaticData.m_bMusicOn;
		UISelectionButton Ss = sender.GetComponent<UISelectionButton>();
		if( Ss )
		{
			Ss.Selected = !bOn;
		}
		
		UIStaticData.OnMusicVolume( !bOn );
	}
	
	void OnHelperOn( GameObject sender )
	{
		bool		bOn = UIStaticData.m_bHelperOn;
		UISelectionButton Ss = sender.GetComponent<UISelectionButton>();
		if( Ss )
		{
			Ss.Selected = !bOn;
		}
		
		UIStaticData.OnHelperOn( !bOn );			

		// bOn is the value before the toggle, so !bOn means the helper was just turned on and
		// advice checking starts; turning it off closes the advice manager.
		if( !bOn )
		{
			MyUIManager.instance.m_AdviceMgr.CheckStartAdvice( );
		}
		else
		{
			MyUIManager.instance.m_AdviceMgr.Close();
		}
	}
	
	void OnHelpDoc( GameObject sender )
	{
		bool		bOn = UIStaticData.m_bHelpDoc;
		UISelectionButton Ss = sender.GetComponent<UISelectionButton>();
		if( Ss )
		{
			Ss.Selected = !bOn;
		}
		
		UIStaticData.OnHelpDoc( !bOn );
	}

	public void OnPushOn( GameObject sender )
	{
		bool		bOn = UIStaticData.m_bPushOn;
		UISelectionButton Ss = sender.GetComponent<UISelectionButton>();
		if( Ss )
		{
			Ss.Selected = !bOn;
		}
		
		UIStaticData.OnPushOn( !bOn );		
	}

	/// <summary>
	/// Pushes the slider value into UIStaticData first, then builds the label from UIStaticData's
	/// stored value rather than the raw slider value, so the label shows what ChangeSoundVolume
	/// kept.
	/// </summary>
	public void OnChangeSoundVolume( )
	{
		if( m_DragSliderSfxVolume != null )
		{
			UISlider Ss = m_DragSliderSfxVolume.GetComponent<UISlider>();
			if( Ss )
			{
				UIStaticData.ChangeSoundVolume( Ss.value );
			}
		}

		if( m_LabelSfxVolume != null )
		{
			UILabel Ss = m_LabelSfxVolume.GetComponent<UILabel>();
			if( Ss )
			{
				int iValue = (int)( UIStaticData.m_fSoundVolume * 100 );
				Ss.text = iValue.ToString();
			}		
		}
	}

	public void OnChangeMusicVolume( )
	{
		if( m_DragSliderMusicVolume != null )
		{
			UISlider Ss = m_DragSliderMusicVolume.GetComponent<UISlider>();
			if( Ss )
			{
				UIStaticData.ChangeMusicVolume( Ss.value );
			}
		}

		if( m_LabelMusicVolume != null )
		{
			UILabel Ss = m_LabelMusicVolume.GetComponent<UILabel>();
			if( Ss )
			{
				int iValue = (int)( UIStaticData.m_fMusicVolume * 100 );
				Ss.text = iValue.ToString();
			}		
		}
	}

	void UpdateLangLabel()
	{
		if( m_LabelCurLang != null )
		{
			UILabel Ss = m_LabelCurLang.GetComponent<UILabel>();
			if( Ss != null )
			{
				// The label shows the localized text whose key is the current language name.
				Ss.text = Localization.instance.Get( Localization.language );
			}
		}

		if( MyUIManager.instance != null )
		{
			// Passes null to RegisterSelected after each label refresh; skipped when
			// MyUIManager.instance is null.
			MyUIManager.instance.m_SelectManager.RegisterSelected( null );
		}
	}

	IEnumerator ChangeLangRoutine( bool bprev )
	{
		// Two frames pass after the click handler shows the loading mark before the language is
		// changed.
		yield return null;
		yield return null;
		
		int	iFind = GetCurLangIndex();

		// Prev wraps from index 0 to the last entry: with 4 languages, 0 becomes 3. With an empty
		// list, Length - 1 is -1, the second check resets it to 0, and the length test then skips
		// the change.
		if( bprev )
		{
			iFind = iFind - 1;
			
			if( iFind < 0 )
			{
				iFind = Localization.knownLanguages.Length - 1;
			}
			
			if( iFind < 0 )
			{
				iFind = 0;
			}
			
			if( Localization.knownLanguages.Length > iFind )
			{
				string lang = Localization.knownLanguages[ iFind ];			
				UIStaticData.ChangeLang( lang );
			}
		}
		else
		{
			// Next wraps past the end: with 4 languages, 3 becomes 4, fails the bound check and
			// restarts at 0; an empty list changes nothing.
			iFind = iFind + 1;
			
			if( iFind < Localization.knownLanguages.Length )
			{
				string lang = Localization.knownLanguages[ iFind ];			
				UIStaticData.ChangeLang( lang );
			}
			else
			{
				iFind = 0;
				if( Localization.knownLanguages.Length > iFind )
				{
					string lang = Localization.knownLanguages[ iFind ];			
					UIStaticData.ChangeLang( lang );
				}
			}
		}		
		
		UpdateLangLabel();		
		
		// The guard is cleared and the loading mark is hidden only here, once the new language and
		// label are in place.
		m_bInChangeLang = false;

		MsgBoxManager.instance.ShowLoadingMark( false );
	}

	void OnLangPrevClick( GameObject sender )
	{
		if( m_bInChangeLang )
		{
			return;
		}
		
		// Set before the coroutine starts, so clicks that arrive during its two-frame wait are
		// dropped.
		m_bInChangeLang = true;		

		MsgBoxManager.instance.ShowLoadingMark( true );		
		
		StartCoroutine( ChangeLangRoutine( true ) );
	}

	void OnLangNextClick( GameObject sender )
	{
		if( m_bInChangeLang )
		{
			return;
		}

		m_bInChangeLang = true;		

		MsgBoxManager.instance.ShowLoadingMark( true );

		StartCoroutine( ChangeLangRoutine( false ) );		
	}

	/// <summary>
	/// Linear search for an exact match with the current language; with no match it returns 0, so
	/// Next then moves to index 1 and Prev to the last entry.
	/// </summary>
	int GetCurLangIndex()
	{
		for( int i = 0; i < Localization.knownLanguages.Length; ++i )
		{
			string lang = Localization.knownLanguages[i];

			if( lang != null )
			{
				if( lang == Localization.language )
				{
					return i;
				}
			}
		}

		return 0;
	}

	void UpdatePrivacyPolicyBtn()
	{
		if( m_BtnPrivacyPolicy != null )
		{
			bool		bEnglish = UIStaticData.IsEnglish();

			NGUITools.msp( m_BtnPrivacyPolicy, bEnglish );
		}
	}

	public void OnClickPrivacyPolicy()
	{
		if( m_WebViewArea != null )
		{
			NGUITools.msp( m_WebViewArea, true );

			UISprite Ss = m_WebViewArea.GetComponent<UISprite>();

			// NGUI localCorners run bottom-left, top-left, top-right, bottom-right. Example: a 600
			// by 400 sprite centred on its origin, a 1280 by 720 screen and margin 50 give
			// position (-300+640+50, -200+360+50) = (390, 210) and size (600-100, 400-50) = 500 by
			// 350. Screen.width / 2 is integer division.
			Vector3[]		uiCorners = Ss.localCorners;

			BaseWebView Ss2 = m_WebViewArea.GetComponent<BaseWebView>();
			if( Ss2 )
			{
				Ss2.position.x = uiCorners[0].x + Screen.width / 2 + m_fWebViewExtraSpace;
				Ss2.position.y = uiCorners[0].y + Screen.height / 2 + m_fWebViewExtraSpace;
				Ss2.size.x = uiCorners[2].x - uiCorners[1].x - m_fWebViewExtraSpace - m_fWebViewExtraSpace;
				Ss2.size.y = Mathf.Abs( uiCorners[0].y-uiCorners[1].y );
				Ss2.size.y -= m_fWebViewExtraSpace;

				Ss2.LoadUrl( "http://us.publisher.example/news.php?m=policy" );
			}			
		}
	}


	public void OnClickWebViewClose()
	{
		if( m_WebViewArea != null )
		{
			BaseWebView Ss = m_WebViewArea.GetComponent<BaseWebView>();
			if( Ss )
			{
				// Hide is called on the web view before the area itself is passed to msp with
				// false.
				Ss.Hide();
			}
			
			NGUITools.msp( m_WebViewArea, false );
		}
	}

	public void OnClickHelpPage()
	{
		if( m_WebViewArea != null )
		{
			NGUITools.msp( m_WebViewArea, true );
			
			UISprite Ss = m_WebViewArea.GetComponent<UISprite>();
			
			Vector3[]		uiCorners = Ss.localCorners;
			
			BaseWebView Ss2 = m_WebViewArea.GetComponent<BaseWebView>();
			if( Ss2 )
			{
				// Same placement arithmetic as OnClickPrivacyPolicy; only the loaded page differs.
				Ss2.position.x = uiCorners[0].x + Screen.width / 2 + m_fWebViewExtraSpace;
				Ss2.position.y = uiCorners[0].y + Screen.height / 2 + m_fWebViewExtraSpace;
				Ss2.size.x = uiCorners[2].x - uiCorners[1].x - m_fWebViewExtraSpace - m_fWebViewExtraSpace;
				Ss2.size.y = Mathf.Abs( uiCorners[0].y-uiCorners[1].y );
				Ss2.size.y -= m_fWebViewExtraSpace;
				
				Ss2.LoadUrl( "http://www.developer.example/" );
			}			
		}
	}
	
	/// <summary>
	/// These four handlers only forward to PlatformManager; the notice call passes false.
	/// </summary>
	public void OnClickServiceBtn()
	{ 
		PlatformManager.RequestQUATALIAQuestion();
	}
	
	public void OnClickHiveTerms(){
		PlatformManager.ShowQUATALIATerms();
	}
	
	public void OnClickHiveNotice(){
		PlatformManager.ShowQUATALIANotice(false);
	}
	
	public void OnClickHiveHome(){
		PlatformManager.TryQUATALIAHome();
	}
}
