/*
 * Runs the title screen, taking the app from patch check to lobby login. Update calls
 * CheckStartPatch every frame until the language, version and stage state are ready. Then, once
 * only, it either starts a patch from a CDN URL chosen by system language or launches the login
 * buttons. The patch progress handlers write to patchlabel, and OnPatchEnded leads through
 * ReadyToLogin and LoadBasicBundles to LaunchInitButtons, which polls for a login ID and requests
 * the lobby server. The platform login handlers share m_bButtonLock so that repeated taps are
 * dropped, and a privacy-policy web view is built and torn down around the close button, app
 * pauses and resumes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;
using LitJson;
using UnityEngine;
using GameProtocol;

using ProtoBuf;
using ProtoBuf.Meta;

public class Title : MonoBehaviour
{
    /// <summary>
    /// Margin in pixels passed as the web view's left, right and bottom insets; it is also added
    /// twice to the computed top inset.
    /// </summary>
    public float m_fWebViewExtraSpace = 50.0f;

    private string nickname_;
    /// <summary>
    /// Set by OnPatchDownloadStarted and read with totalFileCount_ when the progress text is
    /// formatted.
    /// </summary>
    private int curFileCount_;
    private int totalFileCount_;
    private List<string> banWordList_;
    /// <summary>
    /// Cleared the first time CheckStartPatch gets past all its checks, so the patch or login
    /// launch runs at most once per title screen.
    /// </summary>
    [NonSerialized] private bool m_bNeedCheckPatch = true;

	public EulaPanel eulaPanel;
	public NoticePanel noticePanel;
	public UITexture bg;
	public UILabel patchlabel;
	public UIInput userinput;
	public UIButton loginbutton;
	public UIButton registerbutton;
	public UIButton kakaoLoginButton;
	public UIButton kakaoGuestLoginButton;
	
	public UILabel versionLabel;
	public UILabel userlabel;
	public GameObject biObj;

	public GameObject nicknamePanel;
	public UIInput nicknameInput;

	public GameObject touchObj;

	public UIButton button;
    private bool isConnecting;

    private bool isKakaoLoginProcessing = false;
    /// <summary>
    /// Set only by the error callbacks, and only when their result string is non-empty.
    /// </summary>
    private bool bKakaoLoginError = false;
    private bool bKakaoLoginWarning = false;

    // >> HIVE HUB SDK
    public GameObject m_ButtonFacebookLogin;
    public GameObject m_ButtonFacebookLogout;
    public GameObject m_ButtonRalratiaCPI;

    /// <summary>
    /// Makes Update request the font hack characters on the first frame only.
    /// </summary>
    private bool m_bRunFontTexHack = false;
    public GameObject m_LabelForKoreanFontTexSize;

    // > QUATALIA
    public GameObject m_UICamGO;
    /// <summary>
    /// Taken from m_UICamGO in Awake and handed to both panels, so m_UICamGO must carry a UICamera
    /// before Awake runs.
    /// </summary>
    private UICamera m_UICam;

    public GameObject m_HiveLoginArea;

    public GameObject m_ButtonHubSingIn;
    public GameObject m_ButtonPlayAsGuest;
    public GameObject m_ButtonHubSignOut;
    public GameObject m_ButtonShowNotice;
    public GameObject m_LabelDebugGO;

    public GameObject m_LoginGO;
    public GameObject m_LockMarkGO;

    public GameObject m_ReadyToStartGO;

    public GameObject m_ButtonPrivacyPolicy;
    public GameObject m_WebViewArea;

    /// <summary>
    /// Shared by every platform button handler. While it is true, their taps are logged and
    /// ignored.
    /// </summary>
    [NonSerialized]
    private bool m_bButtonLock = false;

    public GameObject m_WebCloseBtnGO;
    /// <summary>
    /// A new WebView object is created each time the policy is shown, and any previous one is
    /// destroyed first.
    /// </summary>
    private WebView m_WebView;
    /// <summary>
    /// True while the policy page is open, so OnApplicationPause knows to rebuild or drop the web
    /// view.
    /// </summary>
    private bool m_bShowPolicy = false;

    // << QUATALIA ----------

    // << HIVE HUB SDK

    private struct sVersionInfo
    {
        public float version;
        public string url;
        public string marketUrl;
        public string lobbyUrl;
        public string notice;
        public string message;
        public bool forceUpdate;
    }

    private void AndroidLog( string log ) {
		Debug.Log(log);
	}

    /// <summary>
    /// Runs before Start and before any button handler, so the panels have the camera before they
    /// are used. The login area starts hidden until OnFirstPlay or UpdateLoginBtnByQUATALIAState
    /// shows it.
    /// </summary>
    private void Awake()
    {
        m_UICam = m_UICamGO.GetComponent<UICamera>();
        eulaPanel.m_Cam = m_UICam;
        noticePanel.m_Cam = m_UICam;

        // >> QUATALIA
        if ( m_HiveLoginArea != null )
        {
            NGUITools.SetActive(m_HiveLoginArea, false);
        }
        // << QUATALIA
    }

    /// <summary>
    /// Returns false when c appears anywhere in the localized TITLE12 string and true otherwise. If
    /// that string is empty, every character passes.
    /// </summary>
    private bool CheckKoreanCharacter(char c)
    {
        string forbiddenChar = Localization.Localize("TITLE12");

        foreach (char ch in forbiddenChar.ToCharArray()) {
            if ( c == ch ) return false;
        }
        return true;
    }

    /// <summary>
    /// Returns 0 when valid and a negative code otherwise: -7 when IsBadName rejects the name, -11
    /// for a letter found by CheckKoreanCharacter, -8 at the first character that is neither a
    /// digit nor a letter (spaces and symbols included), and -9 for bad length. The length checks
    /// use two counters: unitycharlen counts characters, and viewlen counts digits and cased
    /// letters as 1 and other letters, such as Hangul syllables, as 2. Example: "a" gives -9 (1
    /// &lt; 2), "ab12" gives 0, seven Hangul syllables give viewlen 14 and pass, and eight give 16
    /// and return -9.
    /// </summary>
    private int CheckValidNickname(string nickname)
    {
        if (IsBadName(nickname))
        {
            return -7;
        }
        else
        {
            int unitycharlen = 0;

            int viewlen = 0;
            foreach (char strLength in nickname.ToCharArray()) {
                switch (char.GetUnicodeCategory(strLength)) {
                    case UnicodeCategory.DecimalDigitNumber:
                    case UnicodeCategory.LowercaseLetter:
                    case UnicodeCategory.UppercaseLetter:
                        ++unitycharlen;
                        ++viewlen;
                        break;
                    case UnicodeCategory.OtherLetter:
                        if (CheckKoreanCharacter(strLength) == false)
                        {
                            return -11;
                        }
                        ++unitycharlen;
                        viewlen += 2;
                        break;
                    default:
                        return -8;
                }
            }

            if ( unitycharlen < 2 )
            {
                return -9;
            }

            if ( viewlen > 14 )
            {
                return -9;
            }

            return 0;
        }
    }

    /// <summary>
    /// The input is trimmed before checking, so spaces at either end are allowed but inner spaces
    /// fail with -8. An invalid name leaves nickname_ unchanged, and the result code is not shown
    /// to the user.
    /// </summary>
    private void ClickCreate()
    {
        string nickname = nicknameInput.text.Trim();
        if (!string.IsNullOrEmpty(nickname))
        {
            int result = CheckValidNickname(nickname);
            if (result == 0)
            {
                nickname_ = nickname;
            }
        }
    }

    // Use this for initialization
    IEnumerator Start()
    {
    // >> HIVE HUB SDK
    PlatformManager.instance.m_LobbyLoginEventReceiver = base.gameObject;
    // This object is registered as the lobby login event receiver before the platform is
    // initialised.
    PlatformManager.instance.InitPlarform();

    // Disable Stream out animation
    ShowReadyToStartGO(false);

    // >> QUATALIA
    if (m_HiveLoginArea != null)
    {
        // Every platform button starts hidden here. OnFirstPlay and UpdateLoginBtnByQUATALIAState
        // turn on the ones that fit the login state.
        NGUITools.SetActive(m_HiveLoginArea, false);
    }
    if (m_ButtonHubSingIn != null)
    {
        NGUITools.SetActive(m_ButtonHubSingIn, false);
    }
    if (m_ButtonHubSignOut != null)
    {
        NGUITools.SetActive(m_ButtonHubSignOut, false);
    }
    if (m_ButtonPlayAsGuest != null)
    {
        NGUITools.SetActive(m_ButtonPlayAsGuest, false);
    }
    if (m_ButtonShowNotice != null)
    {
        NGUITools.SetActive(m_ButtonShowNotice, false);
    }
    if (m_LockMarkGO != null)
    {
        NGUITools.SetActive(m_LockMarkGO, false);
    }
    if (m_ButtonRalratiaCPI != null)
    {
        NGUITools.SetActive(m_ButtonRalratiaCPI, false);
    }
    if (m_ButtonPrivacyPolicy != null)
    {
        NGUITools.SetActive(m_ButtonPrivacyPolicy, false);
    }
    if (m_WebViewArea != null)
    {
        NGUITools.SetActive(m_WebViewArea, false);
    }
    // << QUATALIA
    // << HIVE HUB SDK

    if (MyGameManager.instance.GameStage.currentState == null)
    {
        // Yields a single frame only when no stage state exists yet. Otherwise Start finishes
        // without yielding.
        yield return null;
    }
    }

    void ShowLableMakeSure(bool bshow)
    {
        // The true argument includes inactive children, so a hidden panel can be found and shown.
        UserInputPanel panel = biObj.GetComponentInChildren<UserInputPanel>(true);
        if (panel != null)
        {
            panel.gameObject.SetActive(bshow);
        }
    }

    void LoadText()
    {
        string random = Localization.Localize("ASDF");
        // The tick count makes each request URL unique, so a cached copy is not served. On
        // success, onSuccessLoadText ignores the text and goes on to CheckVersion.
        Web.instance.Get(PatchManager.GetPatchUrl() + "ui/Text/Korean.txt?p=" + System.DateTime.Now.Ticks, base.gameObject, "onSuccessLoadText");
    }

    private void onSuccessLoadText(string text)
    {
        CheckVersion();
    }

    void CheckVersion()
    {
        patchlabel.text = Localization.Localize("PATCH10");
        // The response is delivered to the method named onSuccessVersion on this object, and the
        // tick query string keeps each request uncached.
        Web.instance.Get(PatchManager.GetPatchUrl() + "version.txt?p=" + System.DateTime.Now.Ticks, base.gameObject, "onSuccessVersion");
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame. After m_bNeedCheckPatch is cleared, CheckStartPatch only re-evaluates
        // its guards.
        CheckStartPatch();

        // >> HIVE HUB SDK

        if ( !m_bRunFontTexHack )
        {
            m_bRunFontTexHack = true;
            UIFontManager.RequestFontHackChars();
        }

    }

    /// <summary>
    /// Each guard returns early: no GameStage, no current state, or a state other than LoginStage.
    /// Only a non-empty ID field then shows the login button and the ready graphic.
    /// </summary>
    private void TryCheckUserInput()
    {
        if (MyGameManager.instance.GameStage == null)
        {
            return;
        }
        if (MyGameManager.instance.GameStage.currentState == null)
        {
            return;
        }
        if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.LoginStage))
        {
            return;
        }

        string curid = userinput.text;
        if (!string.IsNullOrEmpty(curid))
        {
            NGUITools.SetActive(loginbutton.gameObject, true);
            patchlabel.text = string.Empty;
            ShowReadyToStartGO(true);
        }
    }

    /// <summary>
    /// PlayerPrefs stores the last display time as DateTime ticks in string form. The popup is
    /// blocked only when that time falls on today's calendar date, so it can show again after
    /// midnight. A stored value that is not a number makes long.Parse throw.
    /// </summary>
    private bool VersionLowErrorPopupIsOpenable()
    {
        if (PlayerPrefs.HasKey("VersionLowError"))
        {
            long ticks = long.Parse(PlayerPrefs.GetString("VersionLowError"));
            DateTime lastShown = new DateTime(ticks);
            if (DateTime.Today.Year == lastShown.Year)
            {
                if (DateTime.Today.Month == lastShown.Month)
                {
                    if (DateTime.Today.Day == lastShown.Day)
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Shows the login area with both the sign-in and guest buttons, unlike the logged-out branch
    /// of UpdateLoginBtnByQUATALIAState, which hides the guest button.
    /// </summary>
    private void OnFirstPlay()
    {
        if (m_HiveLoginArea != null)
        {
            NGUITools.SetActive(m_HiveLoginArea, true);
        }
        if (m_ButtonHubSingIn != null)
        {
            NGUITools.SetActive(m_ButtonHubSingIn, true);
        }
        if (m_ButtonPlayAsGuest != null)
        {
            NGUITools.SetActive(m_ButtonPlayAsGuest, true);
        }
    }

    /// <summary>
    /// Hides the login button and the ready graphic, then rebuilds the platform buttons from the
    /// logged-out state.
    /// </summary>
    private void OnQUATALIALogOut()
    {
        NGUITools.SetActive(loginbutton.gameObject, false);
        patchlabel.text = string.Empty;
        ShowReadyToStartGO(false);
        UpdateLoginBtnByQUATALIAState();
    }

    /// <summary>
    /// Acts only in LoginStage. It requests the lobby server login, opens the notice and refreshes
    /// the buttons.
    /// </summary>
    private void OnQUATALIALogin() {
        if ( 
            MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.LoginStage)
            ) {
            PlatformManager.instance.RequestLoginLobbyServer();
            PlatformManager.ShowQUATALIANotice(false);
            UpdateLoginBtnByQUATALIAState();
        }
    }

    private void OnQUATALIALoginAfterLogout() {
        if (m_LoginGO != null)
        {
            // DontRequireReceiver keeps SendMessage from reporting an error when m_LoginGO has no
            // TryLogin handler.
            m_LoginGO.SendMessage("TryLogin", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Cancelling hub sign-in falls back to guest login through the same locked path as
    /// OnClickGuestLogin.
    /// </summary>
    private void OnClickHubLoginCancel()
    {
        if (m_bButtonLock)
        {
            Debug.Log(" -- QUATALIA : Click OnClickHubLoginCancel : but Button Lock -- ");
            return;
        }

        // The lock is set before the platform call so repeated taps are ignored. ReleaseButtonLock
        // clears it; in this class only OnClickGuestLogin and this method clear it directly, and
        // only when TryGuestLogin returns false.
        m_bButtonLock = true;

        bool res = PlatformManager.TryGuestLogin();
        if ( !res ) {
            UpdateLoginBtnByQUATALIAState();
            m_bButtonLock = false;
        }
    }

    public void OnClickHubLoginOk()
    {
        if (m_bButtonLock)
        {
            Debug.Log(" -- QUATALIA : Click HubLoginOk : but Button Lock -- ");
            return;
        }

        // The lock stays set after this call and is cleared only when ReleaseButtonLock runs.
        m_bButtonLock = true;
        PlatformManager.TryHubSignUpOnFirst();
  
    }

    public void OnClickGuestLogin()
    {
        if (m_bButtonLock)
        {
            Debug.Log(" -- QUATALIA : Click OnClickGuestLogin : but Button Lock -- ");
            return;
        }

        m_bButtonLock = true;
        // If guest login fails to start, the buttons are rebuilt and the lock is cleared at once
        // so the user can tap again. If it starts, the lock stays until ReleaseButtonLock.
        if ( !PlatformManager.TryGuestLogin() ) {
            UpdateLoginBtnByQUATALIAState();
            m_bButtonLock = false;
        }
    }

    public void OnClickHubSignUp()
    {
        if (m_bButtonLock)
        {
            Debug.Log(" -- QUATALIA : Click OnClickHubSignUp : but Button Lock -- ");
            return;
        }

        // Besides the lock, the lock mark is shown while the auto login runs.
        m_bButtonLock = true;

        PlatformManager.TryAutoLogin();
        if ( m_LockMarkGO != null )
        {
            NGUITools.SetActive(m_LockMarkGO, true);
        }
    }

    public void OnClickHubLogout()
    {
        if (m_bButtonLock)
        {
            Debug.Log(" -- QUATALIA : Click OnClickHubLogout : but Button Lock -- ");
            return;
        }

        m_bButtonLock = true;
        // The result is not checked here, and the lock remains set until ReleaseButtonLock runs.
        bool res = PlatformManager.TryLogout();
    }

    public void OnClickRalratiaCPI()
    {
        // The flag is saved to disk at once, before the CPI screen opens.
        PlayerPrefs.SetInt("RalratiaCPI", 1);
        PlayerPrefs.Save();
        PlatformManager.ShowCPIScreen();

    }

    public void OnClickShowNotice()
    {
        PlatformManager.ShowQUATALIANotice(false);
    }

    /// <summary>
    /// Clears the shared tap lock and also hides the loading mark that OnRecvQUATALIASelect showed.
    /// </summary>
    private void ReleaseButtonLock()
    {
        m_bButtonLock = false;
        ShowScreenLoadingMark(false);
    }

    private void OnRecvQUATALIASelect() {
        // The loading mark stays up until ReleaseButtonLock hides it. Both vids are read from
        // PlatformManager and sent in used-then-current order.
        ShowScreenLoadingMark(true);
        string curVid = PlatformManager.m_curVid;
        string usedVid = PlatformManager.m_usedVid;
        PlatformManager.instance.RequestSelectUserInfo(usedVid, curVid);
    }

    public void OnClickShowTestUI()
    {
        bool toggle = !PlatformManager.m_bShowTestUI;
        PlatformManager.m_bShowTestUI = toggle;
    }

    /// <summary>
    /// Does nothing when MsgBoxManager has no instance.
    /// </summary>
    public void ShowScreenLoadingMark(bool bshow)
    {
        if (MsgBoxManager.instance != null)
        {
            MsgBoxManager.instance.ShowLoadingMark(bshow);
        }
    }

    private void ShowReadyToStartGO(bool bshow)
    {
        if (m_ReadyToStartGO != null)
        {
            NGUITools.SetActive(m_ReadyToStartGO, bshow);
            if (bshow)
            {
                // The sprite name is looked up from the UILocalize key, so the ready graphic
                // follows the current language. It is refreshed only when the graphic is being
                // shown.
                UISprite spr = m_ReadyToStartGO.GetComponent<UISprite>();
                UILocalize loc = m_ReadyToStartGO.GetComponent<UILocalize>();
                if (spr != null)
                {
                    if (loc != null)
                    {
                        spr.spriteName = Localization.instance.Get(loc.key);
                    }
                }
            }
        }

        // 하이브 버튼 관련은 독립시킨다.
        if (m_ButtonRalratiaCPI != null)
        {
            // This simply equals bshow, so the CPI button is shown and hidden together with the
            // ready graphic.
            bool btempSetter = false;
            if (bshow)
            {
                btempSetter = bshow;
            }
            NGUITools.SetActive(m_ButtonRalratiaCPI, btempSetter);
        }

        if (m_ButtonPrivacyPolicy != null)
        {
            // The policy button is only turned on here, for English, and is never turned off by
            // this method.
            if (UIStaticData.IsGameLangEnglish())
            {
                NGUITools.SetActive(m_ButtonPrivacyPolicy, true);
            }
        }
    }

    public void OnClickPrivacyPolicy()
    {
        if (m_WebViewArea != null)
        {
            // m_bShowPolicy is set after the view is built, so OnApplicationPause can rebuild or
            // drop the view while the page is open.
            NGUITools.SetActive(m_WebViewArea, true);
            ShowWebViewPolicy(true);
            m_bShowPolicy = true;
        }
    }

    private void ShowWebViewPolicy(bool bShow)
    {
        if (bShow)
        {
            UISprite closeButton = null;
            if(m_WebCloseBtnGO)
            {
                // The loop leaves closeButton set to the UISprite of the last child, which is null
                // when that child has no UISprite.
                int iChildCount = m_WebCloseBtnGO.transform.childCount;
                for (int iIndex = 0; iIndex < iChildCount; ++iIndex)
                {
                    Transform tempChild = m_WebCloseBtnGO.transform.GetChild(iIndex);
                    closeButton = tempChild.gameObject.GetComponent<UISprite>();
                }
            }
            Vector3[] temp = null;
            if (null != closeButton)
            {
                temp = closeButton.worldCorners;
            }

            if (m_WebView)
            {
                Destroy(m_WebView.gameObject);
            }
            m_WebView = new GameObject("WebView").AddComponent<WebView>();
            if (null != m_WebView)
            {
                // temp[0] is the close button's bottom-left world corner. With a screen height of
                // 1280 and y = 0.8, incPosY = 640 - 512 = 128, and the top inset becomes 128 + 2 ×
                // 50 = 228 with the default margin.
                int incPosY = (int)(Screen.height / 2 - temp[0].y * Screen.height / 2.0f);
                string url = "http://terms.publisher.example/terms/policy/view/M14";
                StartCoroutine(ShowLoadingAndWeb(url, (int)m_fWebViewExtraSpace, incPosY + (int)m_fWebViewExtraSpace * 2, (int)m_fWebViewExtraSpace, (int)m_fWebViewExtraSpace, base.gameObject, "OnClickWebViewClose", "OnWebLoaded"));
            }
        }
        else
        {
            // The hide path clears any loading mark left by ShowLoadingAndWeb and destroys the
            // view, so it can be called whether or not a view exists.
            if(MsgBoxManager.instance != null)
            {
                MsgBoxManager.instance.ShowLoadingMark(false);
            }
            if (m_WebView)
            {
                Destroy(m_WebView.gameObject);
                m_WebView = null;
            }
        }
    }

    /// <summary>
    /// With a MsgBoxManager present, the loading mark is shown and two frames pass before LoadURL,
    /// giving the mark time to appear. Without one, the URL loads in the first step. The two event
    /// names are method names on receiver that the web view calls back.
    /// </summary>
    IEnumerator ShowLoadingAndWeb(string szurl, int ileft, int itop, int iright, int ibottom, GameObject receiver, string closeEvent, string onLoadEvent)
    {
        if(MsgBoxManager.instance != null)
        {
            MsgBoxManager.instance.ShowLoadingMark(true);
            yield return null;
            yield return null;
        }
        m_WebView.LoadURL(szurl, ileft, itop, iright, ibottom, receiver, closeEvent, onLoadEvent);

        
    }

    /// <summary>
    /// Named as the onLoadEvent in ShowWebViewPolicy, so renaming it breaks that callback. It hides
    /// the loading mark once the page has loaded.
    /// </summary>
    public void OnWebLoaded()
    {
        if (MsgBoxManager.instance != null)
        {
            MsgBoxManager.instance.ShowLoadingMark(false);
        }
    }

    /// <summary>
    /// Named as the closeEvent in ShowWebViewPolicy. It destroys the view, clears m_bShowPolicy so
    /// pauses stop touching it, and hides the area.
    /// </summary>
    public void OnClickWebViewClose()
    {
        ShowWebViewPolicy(false);
        m_bShowPolicy = false;
        NGUITools.SetActive(m_WebViewArea, false);
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // While the policy is open, pausing destroys the native view and resuming builds a new
        // one.
        if ( m_bShowPolicy )
        {
            ShowWebViewPolicy(!pauseStatus);
        }

        // The shutdown flag is checked only when pausing. Prefs are saved first, then the game
        // manager shuts down the net game, or the process is killed if no manager exists.
        if (pauseStatus && PlatformManager.m_bWillShutdown)
        {
            PlayerPrefs.Save();

            if (MyGameManager.instance != null)
            {
                MyGameManager.instance.netgameshutdown();
            }
            else {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }
    }

    // << HIVE HUB SDK

    void EulaLoad()
    {
    }

	IEnumerator GetNoticeRoutine()
	{
		// After a one-second delay the label is cleared and the EULA panel hidden. onGetNotice and
		// ReadyToLogin are passed to the request as callback names.
		yield return new WaitForSeconds(1.0f);
		patchlabel.text = "";
		eulaPanel.gameObject.SetActive(false);

		string noticeurl = PatchManager.GetPatchUrl()+"GetNoticeList";
   		Web.instance.Get(noticeurl, gameObject, "onGetNotice", "ReadyToLogin");

	}

	void ReadyToLogin()
	{
		noticePanel.gameObject.SetActive(false);
		// Starting the coroutine by name means StopCoroutine("LoadBasicBundles") can stop it.
		StartCoroutine("LoadBasicBundles");
	}

	IEnumerator LoadBasicBundles()
    {
        // One frame passes before the stage becomes LoginStage and the login buttons are launched.
        yield return null;

        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.LoginStage;
        LaunchInitButtons();
    }


    /// <summary>
    /// All platform buttons are hidden first. When logged out, the area and sign-in button are
    /// shown and the guest button stays hidden. When not yet in GuestPlay or SignedPlay, the area
    /// and sign-in are shown, plus the guest button unless SignedPlay is being waited for. In
    /// GuestPlay or SignedPlay everything stays hidden. Sign-out and notice always end hidden.
    /// </summary>
    void UpdateLoginBtnByQUATALIAState()
    {
        if (m_HiveLoginArea != null)
        {
            NGUITools.SetActive(m_HiveLoginArea, false);
        }
        if (m_ButtonHubSingIn != null)
        {
            NGUITools.SetActive(m_ButtonHubSingIn, false);
        }
        if (m_ButtonHubSignOut != null)
        {
            NGUITools.SetActive(m_ButtonHubSignOut, false);
        }
        if (m_ButtonPlayAsGuest != null)
        {
            NGUITools.SetActive(m_ButtonPlayAsGuest, false);
        }
        if (m_ButtonShowNotice != null)
        {
            NGUITools.SetActive(m_ButtonShowNotice, false);
        }

        Debug.Log(" -- LoginType : " + PlatformManager.m_LoginType.ToString());
        Debug.Log(" -- WaitLoginType : " + PlatformManager.m_WaitLogin.ToString());
        Debug.Log(" -- HiveLogout : " + PlatformManager.m_bQUATALIALogOut.ToString());

        if (PlatformManager.m_bQUATALIALogOut)
        {
            if (m_HiveLoginArea != null)
            {
                NGUITools.SetActive(m_HiveLoginArea, true);
            }
            if (m_ButtonHubSingIn != null)
            {
                NGUITools.SetActive(m_ButtonHubSingIn, true);
            }
            if (m_ButtonPlayAsGuest != null)
            {
                NGUITools.SetActive(m_ButtonPlayAsGuest, false);
            }
            if (m_ButtonPrivacyPolicy != null)
            {
                if (UIStaticData.IsGameLangEnglish())
                {
                    NGUITools.SetActive(m_ButtonPrivacyPolicy, true);
                }
            }
        }
        else if (
            PlatformManager.m_LoginType != PlatformManager.QUATALIALoginType.GuestPlay
            && PlatformManager.m_LoginType != PlatformManager.QUATALIALoginType.SignedPlay
            )
        {
            if (m_HiveLoginArea != null)
            {
                NGUITools.SetActive(m_HiveLoginArea, true);
            }
            if (m_ButtonHubSingIn != null)
            {
                NGUITools.SetActive(m_ButtonHubSingIn, true);
            }
            if (m_ButtonPlayAsGuest != null)
            {
                if (PlatformManager.m_WaitLogin == PlatformManager.QUATALIALoginType.SignedPlay)
                {
                }
                else
                {
                    NGUITools.SetActive(m_ButtonPlayAsGuest, true);
                }
            }
            if (m_ButtonPrivacyPolicy != null)
            {
                if (UIStaticData.IsGameLangEnglish())
                {
                    NGUITools.SetActive(m_ButtonPrivacyPolicy, true);
                }
            }
        }

        // Recovery
        if (m_ButtonHubSignOut != null)
        {
            NGUITools.SetActive(m_ButtonHubSignOut, false);
        }
        if (m_ButtonShowNotice != null)
        {
            NGUITools.SetActive(m_ButtonShowNotice, false);
        }
    }

	

    IEnumerator showLoginBtn()
    {
        if (PlatformManager.m_bUseQUATALIA)
        {
            // Polls every 0.1 seconds, with no timeout, until the login type is GuestPlay or
            // SignedPlay and m_C2USID is non-empty.
            while ( !((PlatformManager.m_LoginType == PlatformManager.QUATALIALoginType.GuestPlay
                || PlatformManager.m_LoginType == PlatformManager.QUATALIALoginType.SignedPlay)
                && !string.IsNullOrEmpty(PlatformManager.m_C2USID))
                )
            {
                yield return new WaitForSeconds(0.1f);
            }

            UpdateLoginBtnByQUATALIAState();
        }

        string curid = PlatformManager.GetLoginID();

        // An ID from the platform fills the input and shows the login button. Without one, the
        // label asks the user to enter an ID.
        if (! string.IsNullOrEmpty(curid) )
        {
            userinput.text = curid;
            NGUITools.SetActive(loginbutton.gameObject, true);
            patchlabel.text = string.Empty;
            ShowReadyToStartGO(true);
        }
        else
        {
            patchlabel.text = Localization.instance.Get("LAUNCH_INPUTID");
        }

    }

    public void OnRecvLobbyIP()
    {
        // Each call starts another showLoginBtn coroutine, and earlier ones are not stopped.
        StartCoroutine(showLoginBtn());
    }
    

    private void LaunchInitButtons()
    {
        // Order: fonts are told the patch is over, the lobby wait starts polling, and then the
        // game manager runs its post-patch start.
        UIFontManager.OnPatchEnd();
        StartCoroutine(WaitLobbyResponse());
        MyGameManager.instance.LateStartAfterPatch();
    }
	IEnumerator WaitLobbyResponse()
	{
            // Checks every 0.1 seconds for a login ID. Once one exists, it copies the ID into a
            // visible input field, requests the lobby login exactly once and ends.
            while (true)
            {
                if ( !string.IsNullOrEmpty(PlatformManager.GetLoginID()))
                {
                    if (userinput.gameObject.activeSelf)
                    {
                        userinput.text = PlatformManager.GetLoginID();
                    }
                    PlatformManager.instance.RequestLoginLobbyServer();
                    yield break;
                }
                else
                {
                    // >> QUATALIA
                    yield return new WaitForSeconds(0.1f);
                    // << QUATALIA
                }
            }
	}

    private void StartPatch(string cdnurl)
    {
        // A value of -1 is Unity's never-sleep setting, so the screen stays on during the
        // download. The patch state is set to PATCH_REQUEST before PatchManager starts.
        Screen.sleepTimeout = -1;
        ABundleLoader.s_Patch = PATCH.PATCH_REQUEST;
        PatchManager pm = DMonoSingleton<PatchManager>.Instance;
        pm.StartPatch(base.gameObject, cdnurl);
    }

    private void CheckStartPatch()
    {
        bool okStartPatch = false;

        // >> QUATALIA
        if (PlatformManager.m_bUseQUATALIA )
        {
            // With QUATALIA in use, patching waits until PlatformManager has chosen a login type
            // to wait for; NONE holds it back.
            if (PlatformManager.m_WaitLogin != PlatformManager.QUATALIALoginType.None)
            {
                okStartPatch = true;
            }
        }
        else
        {
            okStartPatch = true;
        }
        // << QUATALIA

        if (okStartPatch)
        {
            // Also needs language initialisation done, the first check still pending, the platform
            // version check done and a stage state present.
            if (
                UIStaticData.m_bDoneInitLang
                && m_bNeedCheckPatch
                )
            {
                if (PlatformManager.instance.m_IsVersionCheck)
                {
                    if (MyGameManager.instance.GameStage.currentState != null)
                    {
                        // Cleared before branching, so nothing here runs again even if the state
                        // is neither PatchStage nor LoginStage.
                        m_bNeedCheckPatch = false;

                        Debug.Log(" ==== App sysLang : " + Application.systemLanguage);
                        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.PatchStage))
                        {
                            string cdnUrl;
                            // CDN index: English uses 1, Chinese with simplified Chinese selected
                            // uses 2, and all other languages use 0.
                            if (Application.systemLanguage == SystemLanguage.English)
                            {
                                cdnUrl = PlatformManager.m_CdnUrl[1];
                            }
                            else if (Application.systemLanguage == SystemLanguage.Chinese && PlatformManager.IsCurSimplifiedChinese())
                            {
                                Debug.Log(" -- use QCloud -- ");
                                cdnUrl = PlatformManager.m_CdnUrl[2];
                            }
                            else
                            {
                                cdnUrl = PlatformManager.m_CdnUrl[0];
                            }
                            StartPatch(cdnUrl);
                        }
                        else if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.LoginStage))
                        {
                            // -- Launch Login Buttons
                            LaunchInitButtons();
                        }
                    }
                }
            }
        }
    }
	
    private IEnumerator showLastScreen()
    {
		// After 1.5 seconds, PatchManager stops its updates.
		yield return new WaitForSeconds(1.5f);

		PatchManager pm = DMonoSingleton<PatchManager>.Instance;
		pm.StopUpdate();

	}

    private void onGetNotice(string text) {
        Debug.Log(text);
        // Passes the raw response text to the notice panel.
        noticePanel.Show(text);
    }

    private void onLocalUserComplete(string result) {
        patchlabel.text = Localization.Localize("TITLE3");
        Debug.Log(result);
        JsonReader reader = new JsonReader(result);
        // Marks the login as completed with a warning. The reader built from the result is not
        // consulted.
        bKakaoLoginWarning = true;
    }

    private void onLocalUserError(string result) {
        Debug.Log("onLoginError : " + result);
        // An empty or null result is logged but does not set the error flag.
        if (string.IsNullOrEmpty(result)) return;
        else bKakaoLoginError = true;
    }

    private void onFriendsError(string result) {
        Debug.Log("onLoginError : " + result);
        if (string.IsNullOrEmpty(result)) return;
        else bKakaoLoginError = true;
    }
		
    private void onSuccessWithdrawCancel() {
    }

    private void OnPatchStarted(int totalFileCount) {
        patchlabel.text = Localization.instance.Get("PATCH_CHECK");
        totalFileCount_ = totalFileCount;

        UnityEngine.MonoBehaviour.print("OnPatchStarted : " + totalFileCount);
    }

    /// <summary>
    /// The format receives 0 percent, the current file count and the total file count.
    /// </summary>
    private void OnPatchDownloadStarted(int curFileCount) {
        curFileCount_ = curFileCount;

        string s = Localization.instance.Get("PATCH_FILESTART");

        patchlabel.text = string.Format(s, 0, curFileCount_, totalFileCount_);
    }

    private void OnPatchDownloadProgress(float delta) {
        string s = Localization.instance.Get("PATCH_ING");

        // delta is a fraction, so 0.456 becomes 46 percent in the text.
        patchlabel.text = string.Format(s, Mathf.Round(delta*100), curFileCount_, totalFileCount_ );
    }

    private void OnPatchDownloadEnded(int curFileCount) {
    }

    private void OnPatchDownloadFailed() {
        UnityEngine.MonoBehaviour.print("OnPatchDownloadFailed");
		
        patchlabel.text = string.Empty;

        // The message box carries the QuitMe callback on the game manager's object, as does the
        // connect-failure box.
        MsgBoxManager.instance.ShowRMsgBox(Localization.Localize("FAIL_PATCH"), MyGameManager.instance.gameObject, true, Localization.Localize("AGREE"), "QuitMe", false, "Cancel");
    }

    private void OnPatchConnectFailed() {
        UnityEngine.MonoBehaviour.print("OnPatchDownloadFailed");
        
        patchlabel.text = string.Empty;

        MsgBoxManager.instance.ShowRMsgBox(Localization.Localize("ERR_Invalid_PatchServer"), MyGameManager.instance.gameObject, true, Localization.Localize("AGREE"), "QuitMe", false, "Cancel");
    }

    /// <summary>
    /// ReadyToLogin starts the login-stage coroutine before the patch state becomes PATCH_END and
    /// before the platform is told to wait for login.
    /// </summary>
    private void OnPatchEnded() {
        Debug.Log(" -- Patch End --- ");

        patchlabel.text = Localization.instance.Get("GAME_READY");

        ReadyToLogin();

        ABundleLoader.s_Patch = PATCH.PATCH_END;

        PlatformManager.TryWaitLogin();

    }

    private void OnPatchFailed() {

        patchlabel.text = Localization.instance.Get("PATCH_FAILED");

        UnityEngine.MonoBehaviour.print("OnPatchFailed");

        patchlabel.text = string.Empty;
    }

    private void onShowBanner() {
        patchlabel.text = "";
        // Enables the start button and the touch object and clears the label.
        button.isEnabled = true;
        touchObj.SetActive(true);
    }

    private void onFriendsComplete(string result) {

    }

    /// <summary>
    /// Shows the start text, then starts the coroutine named LoadLevel by string.
    /// </summary>
    private void onFriendListSuccess(string text) {

        patchlabel.text = Localization.Localize("TITLE_START");

        MoveToLobby();
    }

    private void MoveToLobby()
    {
		StartCoroutine("LoadLevel");
    }



    private void ResetBI() {
        // Includes inactive tweeners, and rewinds and disables each one so the animation can be
        // replayed from its start.
        UITweener[] twlist = biObj.GetComponentsInChildren<UITweener>(true);
        foreach(UITweener it in twlist) {
            it.ResetToBeginning();
            it.enabled = false;
        }
    }



    private void OnBIPlayEnded() {
        // Starts the chain that runs GetNoticeRoutine, then the notice request, then ReadyToLogin.
        ShowNotice();
    }

    private void SendKakaoGuestLogin() {
    }

    private void SendWithdrawCancel() {
    }

	private void ShowNotice()
	{
		StartCoroutine("GetNoticeRoutine");
	}


    #region UTILS

    private bool IsBadName(string name) {
        return false;
    }
    #endregion
}
