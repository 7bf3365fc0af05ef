/*
 * Sets up the account options panel. Start shows the terms button and picks platform-specific Game
 * Center and GPS buttons. It also fills the site and CS-code labels and shows the privacy buttons
 * by game language. Clicks are forwarded to PlatformManager, to MyUIManager's web view or
 * confirmation windows, or to SocialMissionManager. UpdateLogInOutBtn shows the login or the
 * logout button depending on PlatformManager's login type.
 */
using UnityEngine;

public class OptionAccountWindow : MonoBehaviour 
{
	public GameObject m_BtnHiveTerms;
	public GameObject m_BtnHiveNotice;
	public GameObject m_BtnHiveHome;
	public GameObject m_BtnHiveLogin;
	public GameObject m_BtnHiveLogout;	
	public GameObject m_BtnGameCenter;
	public GameObject m_BtnGPS;
	public GameObject m_LabelRalratiaWWW;
	public GameObject m_LabelCSCode;
	public GameObject m_BtnPrivacyPolicy;
	public GameObject m_BtnPersonalSecurity;
	
	// Use this for initialization
	void Start () 
	{
		if(this.m_BtnHiveTerms != null)	// Terms(CS) btn
		{
			NGUITools.SetActive(this.m_BtnHiveTerms, true);
		}
		
		// Android hides Game Center and shows GPS, iPhone hides both, and any other platform
		// leaves both as the scene set them.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(this.m_BtnGameCenter != null)
			{
				NGUITools.SetActive(this.m_BtnGameCenter, false);
			}
			
			if(this.m_BtnGPS != null)
			{
				NGUITools.SetActive(this.m_BtnGPS, true);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(this.m_BtnGameCenter != null)
			{
				NGUITools.SetActive(this.m_BtnGameCenter, false);
			}
			
			if(this.m_BtnGPS != null)
			{
				NGUITools.SetActive(this.m_BtnGPS, false);
			}
		}
		
		if(this.m_LabelRalratiaWWW != null)
		{
			UILabel nameLbl = this.m_LabelRalratiaWWW.GetComponent<UILabel>();
			if(nameLbl)
			{
				// These branches compare m_CurLang exactly, so case matters here, unlike in
				// UpdatePersonalSecurityBtn.
				if(UIStaticData.m_CurLang == "Korean")
				{
					nameLbl.text = "www.studio.example";
				}
				else if(UIStaticData.m_CurLang == "Japanese")
				{
					nameLbl.text = "www.studio.example";
				}
				else if(UIStaticData.m_CurLang == "Chinese_S")
				{
					nameLbl.text = "www.studio.example";
				}
				else if(UIStaticData.m_CurLang == "Chinese_T")
				{
					nameLbl.text = "www.studio.example";	
				}
				else
				{
					nameLbl.text = "www.studio.example";
				}
			}
			
		}
		
		if(this.m_LabelCSCode != null)
		{
			UILabel serialLbl = this.m_LabelCSCode.GetComponent<UILabel>();
			if(serialLbl)
			{
				// The label shows PlatformManager.m_C2USID as it is, without formatting.
				serialLbl.text = PlatformManager.m_C2USID;
			}
		}
		
		// Both language-dependent buttons are set at start and can be called again when the
		// language changes.
		this.UpdatePrivacyPolicyBtn();
		this.UpdatePersonalSecurityBtn();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void UpdatePersonalSecurityBtn()
	{
		if(this.m_BtnPersonalSecurity != null)
		{
			bool bEnable = false;
			// Lowercasing makes the match case-insensitive; only "korean" enables the button, and
			// every other language hides it.
			string strLanguage = UIStaticData.m_CurLang.ToLower();
			switch(strLanguage)
			{
				case "korean":
					{
						bEnable = true;						
					}
					break;
			}
			
			NGUITools.SetActive(this.m_BtnPersonalSecurity, bEnable);
		}
	}
	
	public void UpdatePrivacyPolicyBtn()
	{
		if(this.m_BtnPrivacyPolicy != null)
		{
			// Visible only when UIStaticData reports the game language as English.
			bool bEnable = UIStaticData.IsGameLangEnglish();
			NGUITools.SetActive(this.m_BtnPrivacyPolicy, bEnable);
		}
	}
	
	public void OnClickPrivacyPolicy()
	{
		// Opens a fixed address inside the game's web view rather than an external browser.
		MyUIManager.instance.OpenWebViewWindow("http://terms.platform.example/terms/policy/view/M14");
	}
	
	public void OnClickPersonalSecurity()
	{
		MyUIManager.instance.OpenWebViewWindow("http://m.studio.example/login/terms.php?mode=privacy");
	}
	
	public void UpdateLogInOutBtn()
	{
		Debug.Log("Accout : " + PlatformManager.m_LoginType.ToString());
		
		
		if(this.m_BtnHiveLogin)
		{
			// Login shows for any login type other than SignedPlay and logout only for SignedPlay,
			// so when both buttons exist exactly one is active.
			NGUITools.SetActive(this.m_BtnHiveLogin, (PlatformManager.m_LoginType != PlatformManager.QUATALIALoginType.SignedPlay));
		}
		
		if(this.m_BtnHiveLogout)
		{
			NGUITools.SetActive(this.m_BtnHiveLogout, (PlatformManager.m_LoginType == PlatformManager.QUATALIALoginType.SignedPlay));
		}
		
	}
	
	public void UpdateTermsBtn()
	{
		if(this.m_BtnHiveTerms != null)	// Terms(CS) btn
		{
			NGUITools.SetActive(this.m_BtnHiveTerms, true);
		}
	}
	
	public void OnClickServiceBtn()
	{		
		PlatformManager.RequestQUATALIAQuestion();
	}
	
	public void OnClickHiveTerms()
	{
		PlatformManager.ShowQUATALIATerms();
	}
	
	public void OnClickHiveNotice()
	{
		PlatformManager.ShowQUATALIANotice(true);		
	}
	
	public void OnClickHiveHome()
	{
		PlatformManager.TryQUATALIAHome();		
	}
	
	public void OnClickHiveLogin()
	{
		// Only GuestPlay triggers TryAutoLogin; other signed-out types leave the click without
		// effect.
		if(PlatformManager.m_LoginType == PlatformManager.QUATALIALoginType.GuestPlay)
		{
			PlatformManager.TryAutoLogin();
		}
	}
	
	public void OnClickHiveLogout()
	{
		if(PlatformManager.m_LoginType == PlatformManager.QUATALIALoginType.SignedPlay)
		{			
			// Logout is not done here; only a confirmation window is opened.
			if(MyUIManager.instance != null)
			{
				MyUIManager.instance.OpenConfirmHiveLogout();
		    }
		}
	}
	
	public void OnClickGameCenter()
	{
		// This button and the one below open the same achievements view.
		SocialMissionManager.instance.ShowAchievements();
	}
	
	public void OnClickPGS()
	{
		SocialMissionManager.instance.ShowAchievements();
	}
}
