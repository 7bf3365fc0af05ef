/*
 * Connects the game to a platform SDK (C2SModule), to the lobby web service and to the store, as
 * one persistent singleton MonoBehaviour. Awake starts a delayed fetch of version JSON.
 * OnResultVersionInfo picks the entry for this platform and app version, stores the lobby and CDN
 * URLs, and then TryWaitLogin runs the login that the SDK init callback put on hold. Login,
 * purchase, restore and friend results come back through QUATALIAResultDelegate or completion
 * lambdas, update shared static fields, and are passed to UI objects by SendMessage. Purchases go
 * through a small state machine and a receipt queue, and the game server redeems that queue one
 * receipt at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;
using LitJson;
using MiniJSON;
using UnityEngine;

public class PlatformManager : MonoBehaviour {
	/// <summary>
	/// Built in Awake by PlatformFactoryMethod.Gen from the serialized m_Type. InitPlarform,
	/// RequestMyInfoFriendsList, RequestSendMessage and RequestTakePicture all pass their work to
	/// it, so none of them may run before Awake.
	/// </summary>
	private IBasePlatform m_Platform;
	[SerializeField]
	private PlatformTypeEnum m_Type;
	
	static private PlatformManager _instance;
	/// <summary>
	/// Lazy lookup. When nothing is cached it searches for a GameObject named "PlatformManager". If
	/// there is none, it creates one and adds this component, which runs Awake right away. If the
	/// named object exists but has no PlatformManager, GetComponent returns null, the getter
	/// returns null, and the next access searches again.
	/// </summary>
	static public PlatformManager instance { 
		get { 
			if(_instance == null)
			{
				GameObject go = GameObject.Find("PlatformManager");
				if(go == null)
				{
					go = new GameObject("PlatformManager");
					_instance = go.AddComponent<PlatformManager>();
				}
				else {
					_instance = go.GetComponent<PlatformManager>();
				}
			}
			return _instance; 
		} 
	}

    /// <summary>
    /// These values index m_CdnUrl: KT is 0, AWS is 1 and QCLOUD is 2, so MAX_CDN equals 3, the
    /// length of the array.
    /// </summary>
    public enum CDNENUM : int
    {
        KT = 0,
        AWS,
        QCLOUD,
        MAX_CDN
    };
    /// <summary>
    /// Each slot starts with the same patch URL, read once during static initialization.
    /// SetLobbyUrlAndCDNUrl overwrites each slot whose type appears in the version data and leaves
    /// the others as they are.
    /// </summary>
    public static string[] m_CdnUrl = 
    {
        PatchManager.GetPatchUrl(),
        PatchManager.GetPatchUrl(),
        PatchManager.GetPatchUrl()
    };

    /// <summary>
    /// The prefix for the GetServerInfo and GetPlayerInfo requests. Those path segments are
    /// appended directly, so both this default and the lobbyUrl that replaces it need a trailing
    /// slash.
    /// </summary>
    public static string m_LobbyServerUrl = "http://lobby.example:8002/PatchService.svc/";
    /// <summary>
    /// m_curVid and m_usedVid are filled from a "select" Sns_Login result. OnResultSelectUserInfo
    /// uses them to sort the parsed player records.
    /// </summary>
    public static string m_curVid;
    public static string m_usedVid;
    /// <summary>
    /// Starts false and is set true only by InitQUATALIA. Almost every SDK-facing method returns
    /// early while it is false.
    /// </summary>
    public static bool m_bUseQUATALIA = false;
    /// <summary>
    /// Set by SetLobbyUrlAndCDNUrl. TryWaitLogin refuses to run until it is true.
    /// </summary>
    public static bool m_bInitedLobbyUrl = false;

    /// <summary>
    /// Default version source. A "VersionInfoUrl" PlayerPrefs entry overrides it in
    /// RequestVersionInfo, although the log lines there still print this constant.
    /// </summary>
    private const string VersionInfoUrl = "http://versions.example/versionInfo/version.txt";

    [SerializeField]
	public GameObject m_LobbyLoginEventReceiver;
		
	/// <summary>
	/// Becomes true only when the version response has an entry matching this app on Android or
	/// iOS. It stays false before the response arrives, on a mismatch, and on every other platform,
	/// because the switch has no case for them.
	/// </summary>
	public bool m_IsVersionCheck = false;

    /// <summary>
    /// Test is 1 and the later members count up from there: FB is 2, GooglePlus is 3, HIVE is 4 and
    /// WeChat is 5. m_Type holds one of these and decides what PlatformFactoryMethod builds.
    /// </summary>
    public enum PlatformTypeEnum
    {
        None = 0,
		Test = 1, // 단순 접속 테스트
		FB,
		GooglePlus,
		HIVE,
		WeChat
    }

    /// <summary>
    /// The version request is only a coroutine that waits 0.5 seconds, so it starts before
    /// m_Platform and m_QUATALIAAppInfo exist, yet its callback runs after both are set.
    /// </summary>
    void Awake()
    {        
        RequestGetVersionInfo();

		m_Platform = PlatformFactoryMethod.Gen(m_Type, this);

		// Keeps this object alive across scene loads, so friend dictionaries, coroutines and the
		// UI receiver survive scene changes.
		DontDestroyOnLoad(this);

		// These shader keywords are global. Android enables NOBURN and SEPERATE and disables
		// NOSEPERATE. Every other platform disables NOBURN and SEPERATE and enables NOSEPERATE.
		// The two separation keywords are always set opposite to each other.
		if (Application.platform == RuntimePlatform.Android)
		{
			Shader.EnableKeyword("NOBURN");
			Shader.EnableKeyword("SEPERATE");
			Shader.DisableKeyword("NOSEPERATE");
		}
		else
		{
			Shader.DisableKeyword("NOBURN");
			Shader.EnableKeyword("NOSEPERATE");
			Shader.DisableKeyword("SEPERATE");
		}
        // Created last in Awake. Until then, the static getters that check m_QUATALIAAppInfo for
        // null return their fallback values.
        m_QUATALIAAppInfo = new AppInfoBridge();
    }
    void Start()
    {
        // Loads the product list into InAppMgr once Start runs, which is after Awake on the first
        // frame.
        InAppMgr.mtd_InitProducts();
    }

    /// <summary>
    /// Calls Java Locale.getDefault().getISO3Country() through the Android Java bridge and returns
    /// a three-letter country code such as "CHN". The using blocks release both JNI references. The
    /// method depends on Android Java classes, so it is meant for Android players.
    /// </summary>
    public static string GetADSysLang()
    {
        using (AndroidJavaClass localeClass = new AndroidJavaClass("java.util.Locale"))
        using (AndroidJavaObject locale = localeClass.CallStatic<AndroidJavaObject>("getDefault"))
        {
            return locale.Call<string>("getISO3Country");
        }
    }

    /// <summary>
    /// Returns true only when the system language is Chinese and the country code is empty or
    /// contains "CHN". For example, Chinese with "TWN" returns false, and Chinese with an empty
    /// code returns true. Any other language returns false without querying the country.
    /// </summary>
    public static bool IsCurSimplifiedChinese()
    {
        if (Application.systemLanguage == SystemLanguage.Chinese)
        {
            string country = GetADSysLang();
            if (string.IsNullOrEmpty(country))
                return true;

            if (country.Contains("CHN"))
                return true;

            return false;
        }
        return false;
    }

    /// <summary>
    /// Requires the SDK to be enabled, a stored vid and a signed login. A guest login (GuestPlay)
    /// with a vid still counts as not logged in.
    /// </summary>
    public bool IsLogin()
    {
        if (m_bUseQUATALIA)
        {
            if (!string.IsNullOrEmpty(m_C2USID) && m_LoginType == QUATALIALoginType.SignedPlay)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Initializes the generated platform first. If SocialMissionManager reports support, it
    /// connects with false, whereas TryGooglePlayService connects with true.
    /// </summary>
    public void InitPlarform()
    {
        m_Platform.Initialize();
        if(SocialMissionManager.IsSupported())
        {
            bool bValue = false;
            SocialMissionManager.instance.Connect(bValue);        
        }
    }

	/// <summary>
	/// Skips m_Platform and goes straight to the SDK auto-login, which also saves the previous
	/// login for rollback.
	/// </summary>
	public void RequestPlatformLogin()
	{
		TryAutoLogin();
	}

	public void RequestMyInfoFriendsList()
	{
		m_Platform.GetMyInfoFriendsList();
	}
		
	public void RequestPlatformLogout()
	{
		// The result of TryLogout is discarded. Logout completion arrives later through the logout
		// callbacks.
		bool ret = TryLogout();
	}
	
	public void RequestSendMessage(string message, string title, string[] friendIds, bool isInvite = false, bool isAttackPost = false, bool isGift = false)
	{
		m_Platform.Invite(title, message, friendIds, isInvite, isAttackPost, isGift);
	}

	public void RequestTakePicture(Texture2D tex, string filename, string message)
	{
		// PostPhoto runs as a coroutine on this persistent component, so it is not interrupted by
		// scene loads.
		StartCoroutine(m_Platform.PostPhoto(tex, filename, message));
	}

	/// <summary>
	/// Returns a per-platform numeric build string. GetversionCheck parses it with Convert.ToInt32
	/// and compares it with each entry's version, so it has to stay a plain integer. For example,
	/// Android returns "4" and matches only entries with version 4. Both editors return the iOS
	/// value "2", and any other player returns "0".
	/// </summary>
	static public string GetAppVersion()
	{
		switch (Application.platform)
		{
			case RuntimePlatform.Android:
                return "4";
			case RuntimePlatform.IPhonePlayer:
				return "2";
			case RuntimePlatform.WindowsEditor:
            case RuntimePlatform.OSXEditor:
                return "2";
            default:
				return "0";
		}
    }

    /// <summary>
    /// Prefixes the build number with "1.0."; on Android this gives "1.0.4".
    /// </summary>
    static public string GetAppVersionString()
    {
        string versionString = "1.0." + PlatformManager.GetAppVersion();
        return versionString;
    }

    //-------------------------------------------------
    // QUATALIA
    //-------------------------------------------------
    public static string m_C2USappid;
    /// <summary>
    /// The m_C2US* fields are copied from the Social_Init callback. GetAppId, GetCountry, GetMac
    /// and GetMarket return them when they are set and fall back to local values otherwise.
    /// </summary>
    public static string m_C2USappversion;
    public static string m_C2UScountry;
    public static string m_C2USdevice;
    public static string m_C2USmac;
    public static string m_C2USmarket;
    public static string m_C2USplatform;
    /// <summary>
    /// The vid from the latest successful non-select Sns_Login. OnLogOut clears it on logout, and
    /// on a failed login OnLogOut restores it from m_OldC2USID.
    /// </summary>
    public static string m_C2USID = string.Empty;
    /// <summary>
    /// Copied from the "isAuthorized" entry of the Social_Init result when that entry is present.
    /// </summary>
    public static bool m_bIsAuthorized = false;
    /// <summary>
    /// Device information bridge created in Awake. The static getters below query it first whenever
    /// it is non-null.
    /// </summary>
    public static AppInfoBridge m_QUATALIAAppInfo;
    static public void ShowGvBanner(bool bShow, int iBannerID)
    {
    }
    /// <summary>
    /// True only when the SDK is enabled and the player is Android.
    /// </summary>
    static public bool IsEnableCPI()
    {
        if (m_bUseQUATALIA == false)
            return false;

        if (Application.platform == RuntimePlatform.Android)
        {
             return true;
        }
        return false;
    }
    /// <summary>
    /// Uses the same gate as IsEnableCPI and opens the promotion screen of type "offerwall". Unlike
    /// ShowQUATALIAOfferwall, it neither pauses the game nor sets "forced". On a failure the error
    /// is only logged.
    /// </summary>
    static public void ShowCPIScreen()
    {
        if (m_bUseQUATALIA == false)
            return;

        if (Application.platform == RuntimePlatform.Android)
        {
            UnityEngine.Debug.Log(" -- QUATALIA : Show CPI Screen -- ");

            C2SModule.Parameter param = new C2SModule.Parameter();
            param["type"] = "offerwall";
            C2SModule.Error error;
            if (C2SModule.Promotion.Show(param, out error) == false)
            {
                OnQUATALIAQuitError(error);
            }
        }
    }
    /// <summary>
    /// Sends a pause packet (SendPause(0)) only when the packet sender, the game manager and an
    /// active player all exist, and returns true in every case.
    /// </summary>
    static public bool RequestRalratiaCPIReward()
    {
        if (GamePacketSend.instance != null)
        {
            if (MyGameManager.instance != null)
            {
                if (MyGameManager.instance.m_ActivePlayer != null)
                {
                    GamePacketSend.instance.SendPause(0);
                }
            }
        }
        return true;
    }

    /// <summary>
    /// A second switch for RegisterPush, next to m_bUseQUATALIA. Either one being false stops local
    /// push registration.
    /// </summary>
    public static bool m_bUseLocalPush = true;
    /// <summary>
    /// Registers a local notification under pushId, so RemovePushMsg can later unregister it with
    /// the same id. itime is passed unchanged as "after". A failed registration is logged without
    /// further action.
    /// </summary>
    private static void RegisterPush(int iPushID, string szTitle, string szMsg, int itime)
    {
        if (m_bUseQUATALIA == false)
            return;

        if (m_bUseLocalPush == false)
            return;

        C2SModule.Parameter param = new C2SModule.Parameter();
        param["pushId"] = iPushID;
        param["title"] = szTitle;
        param["message"] = szMsg;
        param["ticker"] = "that's Ticker";
        param["type"] = "bar";
        param["icon"] = string.Empty;
        param["sound"] = string.Empty;
        param["active"] = "app";
        param["after"] = itime;
        C2SModule.Error error;
        if (C2SModule.Push.Register(param, out error) == true)
        {
            UnityEngine.Debug.Log(" -- QUATALIA : RegisterPush ID : " + iPushID + " , msg : " + szMsg);
        }
        else
        {
            OnQUATALIAQuitError(error,false);
        }
    }
    /// <summary>
    /// Only Android passes the setting to AndroidPush. Every other platform ignores the call.
    /// </summary>
    static public void SetPushOn(bool bOn)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidPush(bOn);
        }
    }
    /// <summary>
    /// Android and iOS both call RegisterPush with the same arguments, and szSender is not included
    /// in the parameters. The return value is 0 on every path.
    /// </summary>
    static public int SetLocalPush(int pushID, string szTitle, string szSender, string szMsg, int itime)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            RegisterPush(pushID, szTitle, szMsg, itime);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            RegisterPush(pushID, szTitle, szMsg, itime);
        }
        return 0;
    }

    /// <summary>
    /// Returns false only when the SDK is disabled. A failed unregister is logged and still returns
    /// true.
    /// </summary>
    static public bool RemovePushMsg(int id)
    {
        if (m_bUseQUATALIA == false)
            return false;

        C2SModule.Parameter param = new C2SModule.Parameter();
        param["pushId"] = id;

        C2SModule.Error error;
        if (C2SModule.Push.Unregister(param, out error) == true)
        {
            UnityEngine.Debug.Log(" -- QUATALIA : UnRegisterPush ID : " + id);
        }
        else
        {
            OnQUATALIAQuitError(error,false);
        }

        return true;
    }

    static public void ShowProfile()
    {
    }

    /// <summary>
    /// Returns the bridge's Android id when the bridge exists, and "unknown" before Awake has
    /// created it.
    /// </summary>
    static public string GetAndId()
    {
        if (m_QUATALIAAppInfo != null)
        {
            string szandid = m_QUATALIAAppInfo.getAndroidId();
            Debug.Log("--quatalia AndID : " + szandid);
            return szandid;
        }
        return "unknown";
    }

    /// <summary>
    /// Prefers the appid reported by SDK init. Before that it returns a fixed per-platform package
    /// identifier, or "unknown" on platforms other than iOS and Android.
    /// </summary>
    static public string GetAppId()
    {
        if (string.IsNullOrEmpty(m_C2USappid))
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return "com.ralratia.castlefantasia.ios.apple.global.normal";
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                return "com.ralratia.castlefantasia2.android.google.global.normal";
            }
            else
            {
                return "unknown";
            }
        }
        return m_C2USappid;
    }
    /// <summary>
    /// The first successful bridge query is cached in m_C2UScountry, so later calls return it
    /// without asking the bridge again. If the bridge returns an empty value, that empty value is
    /// cached and the next call queries the bridge again.
    /// </summary>
    static public string GetCountry()
    {
        if (string.IsNullOrEmpty(m_C2UScountry) == false)
            return m_C2UScountry;

        if (m_QUATALIAAppInfo != null)
        {
            string country = m_QUATALIAAppInfo.getCountry();
            UnityEngine.Debug.Log(" -- QUATALIA : AppinfoBridge : country : " + country);
            m_C2UScountry = country;
            return country;
        }

        // This point is reached only when the bridge is null and the first check already found the
        // cache empty, so the result here is "unknown".
        if (string.IsNullOrEmpty(m_C2UScountry))
        {
            return "unknown";
        }
        return m_C2UScountry;
    }

    /// <summary>
    /// Bridge language when available, otherwise the name of Unity's SystemLanguage value, such as
    /// "Korean".
    /// </summary>
    static public string GetSysLang()
    {
        if (m_QUATALIAAppInfo != null)
        {
            string szandid = m_QUATALIAAppInfo.getLanguage();
            Debug.Log("--quatalia Lang : " + szandid);
            return szandid;
        }

        return Application.systemLanguage.ToString();
    }

    /// <summary>
    /// The bridge value takes priority, even over a mac received from SDK init. Without the bridge
    /// it returns the SDK value or a fixed fallback string.
    /// </summary>
    static public string GetMac()
    {
        if (m_QUATALIAAppInfo != null)
        {
            string ret = m_QUATALIAAppInfo.getMacAddress();
            Debug.Log("--quatalia mac : " + ret);
            return ret;
        }

        if (string.IsNullOrEmpty(m_C2USmac))
        {
            return "unkown";
        }

        return m_C2USmac;
    }
    /// <summary>
    /// Before SDK init supplies a market it returns "apple" on iOS, "google" on Android, and
    /// otherwise the RuntimePlatform name, such as "WindowsEditor".
    /// </summary>
    static public string GetMarket()
    {
        if (string.IsNullOrEmpty(m_C2USmarket))
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return "apple";
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                return "google";
            }
            else
            {
                return Application.platform.ToString();
            }
        }

        return m_C2USmarket;
    }
    static public string GetOSVersion()
    {
        return SystemInfo.operatingSystem;
    }
    /// <summary>
    /// Every path assigns the out value, as C# requires. It is the numeric RuntimePlatform value
    /// whenever an id is returned, and 0 only on the final path, which returns an empty string. The
    /// bridge is tried first. Android then falls back to SystemInfo.deviceUniqueIdentifier and
    /// replaces an empty or "0" identifier with a fixed string.
    /// </summary>
    static public string GetDeviceId(out int deviceType)
    {
        if (m_QUATALIAAppInfo != null)
        {
            string deviceid =  m_QUATALIAAppInfo.getDeviceId();
            Debug.Log("--quatalia did : " + deviceid);
            deviceType = (int)Application.platform;
            return deviceid;
        }

            if (Application.platform == RuntimePlatform.Android)
            {
                deviceType = (int)Application.platform;

                string hardwareID = SystemInfo.deviceUniqueIdentifier;

                if(string.IsNullOrEmpty(hardwareID) || hardwareID == "0")
                {
                    hardwareID = "1234";
                }

                return hardwareID;
            }

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                deviceType = (int)Application.platform;
                
                return SystemInfo.deviceUniqueIdentifier;
            }

            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                deviceType = (int)Application.platform;
                
                return SystemInfo.deviceUniqueIdentifier;
            }

            if (Application.platform == RuntimePlatform.OSXEditor)
            {
                deviceType = (int)Application.platform;
                
                return SystemInfo.deviceUniqueIdentifier;
            }

            deviceType = 0;
            return string.Empty;
    }

    public void RequestGetVersionInfo()
    {
        StartCoroutine(RequestVersionInfo());
    }

    /// <summary>
    /// The 0.5-second WaitForSeconds runs on scaled time. Web delivers the response to this
    /// GameObject through the method named "OnResultVersionInfo".
    /// </summary>
    IEnumerator RequestVersionInfo()
    {
        yield return new WaitForSeconds(0.5f);

        UnityEngine.Debug.Log(" version url : ");
        UnityEngine.Debug.Log(VersionInfoUrl);
        Web.instance.Get(PlayerPrefs.GetString("VersionInfoUrl", VersionInfoUrl), gameObject, "OnResultVersionInfo");
    }

    /// <summary>
    /// PlayerPrefs are saved before the delay so they are written to disk even if the process is
    /// killed. After fDelay it uses the game manager's shutdown when one exists and otherwise kills
    /// the process.
    /// </summary>
    IEnumerator WillShutDown(float fDelay)
    {
        PlayerPrefs.Save();
        yield return new WaitForSeconds(fDelay);
        if (MyGameManager.instance != null)
            MyGameManager.instance.netgameshutdown();
        else
            System.Diagnostics.Process.GetCurrentProcess().Kill();
    }

    /// <summary>
    /// Maps the JSON with LitJson into Cdn_VersionInfo. On a match, GetversionCheck has already
    /// stored the URLs and possibly started the deferred login. On a mismatch it flags shutdown,
    /// opens the store page and quits after one second. If opening the store sends the app to the
    /// background first, OnApplicationPause acts on the flag instead.
    /// </summary>
    void OnResultVersionInfo(string json)
    {
        UnityEngine.Debug.Log("Recv Json Version Info : " + json);
        bool bVersionCheck = false;

        Cdn_VersionInfo versionInfo = JsonMapper.ToObject<Cdn_VersionInfo>(json);

        Debug.Log("OnResultVersionInfo() ======================= : " + versionInfo.data.Count);

        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                if (GetversionCheck(versionInfo, "Android") == false)
                {
                    Debug.Log("version : " + GetAppVersion());
                    Debug.Log("I am not sure. is it needs application quit? , after openurl for update.");
                    m_bWillShutdown = true;
                    Application.OpenURL("market://details?id=com.ralratia.castlefantasia2.android.google.global.normal");
                    StartCoroutine(WillShutDown(1.0f));
                }
                else
                    bVersionCheck = true;
                break;
            case RuntimePlatform.IPhonePlayer:
                if (GetversionCheck(versionInfo, "IOS") == false)
                {
                    m_bWillShutdown = true;
                    Debug.Log("version : " + GetAppVersion());
                    Debug.Log("I am not sure. is it needs application quit? , after openurl for update.");

                    Application.OpenURL("https://itunes.apple.com/us/app/castle-fantasia/id869141287?l=ko&ls=1&mt=8");
                    StartCoroutine(WillShutDown(1.0f));
                }
                else
                    bVersionCheck = true;
                break;
        }

        // Platforms that have no case here leave this false.
        m_IsVersionCheck = bVersionCheck;
    }
    /// <summary>
    /// Set by both forced-update paths. Once it is set, the next pause of the application ends the
    /// game.
    /// </summary>
    public static bool m_bWillShutdown = false;

    /// <summary>
    /// Repeats the forced-update branch of OnResultVersionInfo for Android and iOS. Other platforms
    /// do nothing.
    /// </summary>
    void OnOpenUrlForUpdate()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            m_bWillShutdown = true;
            Application.OpenURL("market://details?id=com.ralratia.castlefantasia2.android.google.global.normal");
            StartCoroutine(WillShutDown(1.0f));
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            m_bWillShutdown = true;

            Application.OpenURL("https://itunes.apple.com/us/app/castle-fantasia/id869141287?l=ko&ls=1&mt=8");

            StartCoroutine(WillShutDown(1.0f));
        }
    }

    /// <summary>
    /// Replaces the lobby URL, then maps CDN entries by exact lowercase type names ("kt", "aws",
    /// "qcloud"). Unknown types are ignored, and types that are not listed keep their previous URL.
    /// Setting m_bInitedLobbyUrl before calling TryWaitLogin matters: if the Social_Init callback
    /// arrived first, this call is the one that releases the waiting login.
    /// </summary>
    private static void SetLobbyUrlAndCDNUrl(Cdn_VersionData data)
    {
        m_LobbyServerUrl = data.lobbyUrl;

        foreach (var cdn in data.cdn)
        {
            switch (cdn.type)
            {
                case "kt":
                    m_CdnUrl[(int)CDNENUM.KT] = cdn.url;
                    break;
                case "aws":
                    m_CdnUrl[(int)CDNENUM.AWS] = cdn.url;
                    break;
                case "qcloud":
                    m_CdnUrl[(int)CDNENUM.QCLOUD] = cdn.url;
                    break;
            }
        }
        m_bInitedLobbyUrl = true;
        TryWaitLogin();
    }
    private string m_selectedVersion = "0";
    /// <summary>
    /// Looks only at entries whose DeviceType equals the given string exactly and whose version
    /// equals GetAppVersion(). The last such entry is used, except that any entry whose kind is
    /// "service" (case-insensitive) takes precedence. For example, with Android entries {v4,
    /// "review"}, {v4, "Service"} and {v3, "service"}, and app version 4, the second entry is
    /// chosen. Returns false when nothing matches, and in that case the URLs are left unchanged.
    /// </summary>
    bool GetversionCheck(Cdn_VersionInfo versionInfo, string deviceType)
    {
        Cdn_VersionData platformData = null;
        Cdn_VersionData serviceVersion = null;

        foreach (var data in versionInfo.data)
        {
            if (data.DeviceType != deviceType)
                continue;

            if (data.version == Convert.ToInt32(GetAppVersion()))
            {
                platformData = data;
                string dataKind = data.kind.ToLower();
                if (dataKind == "service")
                {
                    serviceVersion = data;
                }
            }
        }
        if (null != serviceVersion)
            platformData = serviceVersion;
        
        if (null != platformData)
        {
            // Keeps the chosen version as a string, such as "4".
            m_selectedVersion = platformData.version.ToString();

            SetLobbyUrlAndCDNUrl(platformData);

            return true;
        }

        return false;
    }

    /// <summary>
    /// With the SDK enabled it returns m_C2USID, which may still be empty before login. Without the
    /// SDK, Android uses the device id, and every other platform asks LoginManager.
    /// </summary>
    static public string GetLoginID()
    {
        if (m_bUseQUATALIA)
        {
            return m_C2USID;
        }
        else
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                int devicetype = 0;
                string did = GetDeviceId(out devicetype);
                return did;
            }
        }

        return LoginManager.instance.GetLoginID();
    }
	
    /// <summary>
    /// The login id is read now, before the one-second delay in RequestLobbyAuth, so a login change
    /// during that delay is not picked up.
    /// </summary>
    public void RequestLoginLobbyServer()
    {
        StartCoroutine(RequestLobbyAuth(GetLoginID()));
    }

    IEnumerator RequestLobbyAuth(string loginId)
    {
        yield return new WaitForSeconds(1.0f);

        string deviceID = string.Empty;
        int deviceType = 0;
        deviceID = GetDeviceId(out deviceType);
        // The format indices do not follow argument order: {0} is loginId, {1} is deviceID, {2} is
        // the numeric platform and {3} is the language. So the query reads loginid, devicetype,
        // lang, deviceid. The values are inserted as they are, without escaping.
        string url = string.Format(PlatformManager.m_LobbyServerUrl + "GetServerInfo/?loginid={0}&devicetype={2}&lang={3}&deviceid={1}", loginId, deviceID, (int)deviceType, Localization.language);
        Web.instance.Get(url, gameObject, "OnResultGetServerInfo");
    }
    void OnResultGetServerInfo(string json)
    {
        Cdn_GetServerInfo serverInfo = JsonMapper.ToObject<Cdn_GetServerInfo>(json);

        PlayerPrefs.SetString("Ip", serverInfo.Ip);
        PlayerPrefs.SetInt("Port", serverInfo.Port);
        PlayerPrefs.SetString("AdviceDomain", serverInfo.AdviceDomain);
        PlayerPrefs.SetString("Domain", serverInfo.Domain);

        // Converts the integer banner title to SEVER_CHECK_TYPE. A value outside the three named
        // cases keeps the temporary-maintenance title set below.
        SEVER_CHECK_TYPE type = (SEVER_CHECK_TYPE)Enum.ToObject(typeof(SEVER_CHECK_TYPE), serverInfo.BannerTitle);
        string strBannerBody = serverInfo.BannerBody;
        int iTime = serverInfo.RemainedTime;

        // The block dialog needs both the Ip string "-100" and the Port value -100. Its only
        // button calls QuitMe on this object.
        if ("-100" == PlayerPrefs.GetString("Ip"))
        {
            if( -100 == PlayerPrefs.GetInt("Port") )
            {
                MsgBoxManager.instance.ShowRMsgBox(Localization.instance.Get("BlockUser"), gameObject,true,
                                                   Localization.instance.Get("AGREE"), "QuitMe", false);
                return;
            }
        }
        // The Ip string "-200" together with Port -200 opens the server-check window, whose
        // buttons lead to QuitMe or OpenCommunity. The body is the banner text plus a line with
        // the remaining time.
        if ("-200" == PlayerPrefs.GetString("Ip"))
        {
            if( -200 == PlayerPrefs.GetInt("Port") )
            {
                string strTitle = Localization.instance.Get("ServerCheck_Temporary");

                if (type == SEVER_CHECK_TYPE.REGULAR)				// 정기
                {
                    strTitle = Localization.instance.Get("ServerCheck_Regular");
                }
                else if (type == SEVER_CHECK_TYPE.TEMPORARY)		// 임시
                {
                    strTitle = Localization.instance.Get("ServerCheck_Temporary");
                }
                else if (type == SEVER_CHECK_TYPE.EMERGENCY)			// 긴급
                {
                    strTitle = Localization.instance.Get("ServerCheck_Emergency");
                }

                string timeString = MyUIManager.GetMinuteTimeString(iTime) + " " + Localization.instance.Get("REMAIN");
                string body = strBannerBody + "\n" + timeString;
                MsgBoxManager.instance.ShowCheckingServerWin(strTitle, body, gameObject, true,
                                                             Localization.instance.Get("AGREE"), "QuitMe", true, 
                                                             Localization.instance.Get("COMMUNITY"), "OpenCommunity");
                return;
            }
        }

        PlayerPrefs.Save();

        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            MyDefinition.s_ServerAddress = "tcp://" + PlayerPrefs.GetString("Ip") + ":" + PlayerPrefs.GetInt("Port");

		if (m_LobbyLoginEventReceiver != null)
		        m_LobbyLoginEventReceiver.SendMessage("OnRecvLobbyIP", SendMessageOptions.DontRequireReceiver);
		else if(MyUIManager.instance != null)
			MyUIManager.instance.gameObject.SendMessage("OnRecvLobbyIP", SendMessageOptions.DontRequireReceiver);
    }
        
	/// <summary>
	/// Target of the "QuitMe" button name used by the message boxes above, so renaming it breaks
	/// those buttons.
	/// </summary>
	public void QuitMe()
	{
        MyGameManager.instance.QuitMe();
	}

	/// <summary>
	/// Opens the localized community URL when it is non-empty, then quits in both cases.
	/// </summary>
	public void OpenCommunity()
	{
		string strCommunityUrl = Localization.instance.Get("Advice_URL");
		if( !string.IsNullOrEmpty(strCommunityUrl) )
		{
			Application.OpenURL(strCommunityUrl);
		}
		MyGameManager.instance.QuitMe();
	}

	static public int m_LockRef = 0;

    /// <summary>
    /// Current login kind. Sns_Login results, TryWaitLogin and OnFirstPlay set it, and OnLogOut
    /// resets it or rolls it back.
    /// </summary>
    static public PlatformManager.QUATALIALoginType m_LoginType = QUATALIALoginType.None;
    /// <summary>
    /// Set true by a real logout in OnLogOut and false by OnLogin.
    /// </summary>
    static public bool m_bQUATALIALogOut = false;

    /// <summary>
    /// Login kind chosen by the Social_Init callback from autoLoginType. TryWaitLogin consumes it
    /// and resets it to None only after its gates pass, so a blocked attempt leaves it in place for
    /// a later call.
    /// </summary>
    static public QUATALIALoginType m_WaitLogin = QUATALIALoginType.None;

    /// <summary>
    /// Purchase-in-flight lock written by SetQUATALIAInAppLock. InAppRestore reads it both to
    /// decide whether work is pending and to detect a stale wait.
    /// </summary>
    static public bool m_bQUATALIAInappLock = false;

    /// <summary>
    /// Allows one friend load or post at a time. Each success, failure and completion path that
    /// sets it sets it back to false.
    /// </summary>
    static public bool m_bQUATALIASnsLock = false;

    public enum QUATALIALoginType
    {
        None = 0,
        FirstPlay,
        GuestPlay,
        SignedPlay
    };

    /// <summary>
    /// Friend record stored in the three friend dictionaries under m_Uid. m_FB, m_FriendPlay and
    /// m_HiveLikeFriend are separate bits (1, 2 and 4), so they can be combined in one int.
    /// m_FacebookLong is incremented once when a record carries a facebook id, so a nonzero value
    /// marks it.
    /// </summary>
    public class PlatfomUserInfo
    {
        public const int m_FB     = (1 << 0);
        public const int m_FriendPlay = (1 << 1);
        public const int m_HiveLikeFriend = (1 << 2);

        public string m_Uid;
        public string m_Name;
        public string m_szPhotoURL = string.Empty;

        public Texture m_Picture;
        public string m_FBID = string.Empty;

        public PlatformTypeEnum m_PlatformType;

        public int m_FacebookLong = 0;

        public bool m_bAppFriend = false;
        public bool m_bEnableInvite = true;
        public string m_Alias = string.Empty;

        public bool m_bBlocked = false;
        public int countryIndex;
        public void OnGetPicture(object result)
        {

        }
    }

    /// <summary>
    /// m_AppFriends is filled by LoadGamePlayFriends and keyed by vid. m_NonAppFriends and
    /// m_NonAppFriendsFB are filled by CallSnsFriends, keyed by vid or facebook id. OnLogOut clears
    /// all three.
    /// </summary>
    public Dictionary<string, PlatfomUserInfo> m_AppFriends = new Dictionary<string, PlatfomUserInfo>();
    public Dictionary<string, PlatfomUserInfo> m_NonAppFriends = new Dictionary<string, PlatfomUserInfo>();
    public Dictionary<string, PlatfomUserInfo> m_NonAppFriendsFB = new Dictionary<string, PlatfomUserInfo>();

    /// <summary>
    /// m_OldLoginType and m_OldC2USID are saved by TryAutoLogin just before a login attempt.
    /// OnLogOut copies them back when that login fails with a nonzero error code.
    /// </summary>
    static public PlatformManager.QUATALIALoginType m_OldLoginType = QUATALIALoginType.None;
    static public string m_OldC2USID = string.Empty;

    /// <summary>
    /// When set, InAppRestore and InAppPurchase report to the UI and stop before touching the SDK.
    /// </summary>
    public static bool m_DisabledInAppPurchase = false;
    /// <summary>
    /// Starts true, so the first purchase attempt runs a restore instead. InAppRestore clears it
    /// when it issues a restore. InAppInit and a restore error set it again.
    /// </summary>
    public static bool m_bNeedRestore = true;

    /// <summary>
    /// m_WaitInappRestore is cleared by the restore callback. m_WaitInappPurchase is set by
    /// InAppPurchase and cleared by the purchase and finish callbacks. m_WaitInappPurchaseRecv is
    /// set while a receipt is with the game server.
    /// </summary>
    static public bool m_WaitInappRestore = false;
    static public bool m_WaitInappPurchase = false;
    static public bool m_WaitInappPurchaseRecv = false;
    /// <summary>
    /// Time of the last in-app activity in realtimeSinceStartup seconds, checked against a
    /// 15-second window. For example, a request at 100.0 counts as timed out after 115.0. InAppInit
    /// resets it to 0.
    /// </summary>
    static public float m_fLastInAppRequest = 0.0f;
    static public float m_fWaitTimeOfInAppResponse = 15.0f;

    /// <summary>
    /// Ready is idle. Lock is a receipt that arrived outside a restore. InProgressing is a restore
    /// being retried. Failed means retries ran out. Ready returns when the receipt queue empties.
    /// </summary>
    public enum InappState
    {
        Ready = 0,
        Lock,
        InProgressing,
        Failed
    };

    /// <summary>
    /// Counts InAppInit(false) calls. When it exceeds m_iMaxRestore (4), the state goes to Failed,
    /// which happens on the fifth retry. InAppInit(true), a finished queue and an empty purchase
    /// result reset it to 0.
    /// </summary>
    static public int m_iNumRestore = 0;
    static public int m_iMaxRestore = 4;
    static public InappState m_inappState = InappState.Ready;

    /// <summary>
    /// Each loader sets its own flag false when it starts, so a second request of the same kind is
    /// refused until something sets the flag true again.
    /// </summary>
    static public bool m_bEnableRequestFriends = true;
    public static bool m_bEnableRequestNoPlayFBFriends = true;
    public static bool m_bEnableRequestNoPlayHiveFriends = true;

    // yield 문 동안 패킷 2번 오는것 방지용...
    static public bool m_bWaitRequestFriendsRecv = false;
    /// <summary>
    /// The wait flags are set true when a request starts and set false in its completion callback
    /// or on failure of the SDK call.
    /// </summary>
    public static bool m_bWaitRequestNoPlayFBFriendsRecv = false;
    public static bool m_bWaitRequestNoPlayHiveFriendsRecv = false;

    public static bool m_bShowTestUI = false;
    /// <summary>
    /// m_fLastReleaseFocusTime is stamped by InAppPurchase and TryGooglePlusPost.
    /// m_bMayBeWillLostFocus is set after a successful post and cleared by the Promotion_Show
    /// callback.
    /// </summary>
    public static float m_fLastReleaseFocusTime = 0.0f;
    public static bool m_bMayBeWillLostFocus = false;
    public static LayerMask m_TopMsbBoxEventMask = 0;

    public string GetUUID()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

	/// <summary>
	/// Returns the bridge's number when the bridge exists, and a fixed placeholder string before
	/// Awake has created it.
	/// </summary>
	public string GetPhoneNumber()
	{
		if (m_QUATALIAAppInfo != null)
		{
			string szmdn = m_QUATALIAAppInfo.getMdn();
			Debug.Log(" --quatalia : mdn : " + szmdn);
			return szmdn;
		}
		else
		{
			return "123";
		}
	}

    public void RequestSelectUserInfo(string szUsedID, string szCurrentID)
    {
        StartCoroutine(RequestJsonSelectUserInfo(szUsedID, szCurrentID));
    }

    /// <summary>
    /// Waits 0.5 seconds, then asks the lobby for both players' records, sending the ids as
    /// loginid1 and loginid2. The response goes to OnResultSelectUserInfo.
    /// </summary>
    IEnumerator RequestJsonSelectUserInfo(string szUsedID, string szCurID)
    {
        yield return new WaitForSeconds(0.5f);

        string url = PlatformManager.m_LobbyServerUrl + "GetPlayerInfo/?loginid1=" + szUsedID + "&loginid2=" + szCurID;

        if (string.IsNullOrEmpty(url) == false)
        {
            Debug.Log("call Select -- ");
            Web.instance.Get(url, gameObject, "OnResultSelectUserInfo");
            Debug.Log(url);
        }
    }
    /// <summary>
    /// Every field is kept as a string and passed unchanged to RequestSelectLogin.
    /// </summary>
    public class LobbySelectUserInfo
    {
        public string szVid;
        public string szName;
        public string szLevel;
        public string szCash;
        public string szCastleLevel;
    };
    /// <summary>
    /// Reads the response as a stream of LitJson tokens. Each object start begins a new record, and
    /// the Cash, CastleLevel, Level, Name and loginid properties are read through
    /// JsonWrapper.GetString. At each object end the record is sorted by loginid. For example,
    /// [{loginid "A"}, {loginid "B"}] with m_curVid "B" and m_usedVid "A" yields cur from the
    /// second object and used from the first. Records that match neither are dropped, and either
    /// result can stay null.
    /// </summary>
    private void OnResultSelectUserInfo(string json)
    {
        Debug.Log(" -- On recv Select user info -- ");
        Debug.Log(json);

        LobbySelectUserInfo parse = null;
        LobbySelectUserInfo curVidInfo = null;
        LobbySelectUserInfo usedVidInfo = null;

        JsonReader reader = new JsonReader(json);

        while (reader.Read())
        {
            if (JsonWrapper.IsObjectStart(reader))
            {
                parse = new LobbySelectUserInfo();
                Debug.Log(" -- Select User Info Obj Start.. -- ");
            }
            else if (JsonWrapper.IsObjectEnd(reader))
            {
                if (parse != null)
                {
                    // When both vids are equal, the current slot wins, because the used check is
                    // an else-branch.
                    if (parse.szVid == m_curVid)
                    {
                        curVidInfo = parse;
                    }
                    else if (parse.szVid == m_usedVid)
                    {
                        usedVidInfo = parse;
                    }

                    Debug.Log(" -- Select User Info Obj End.. -- ");
                }
            }
            else if (JsonWrapper.IsPropertyName(reader))
            {
                if (parse != null)
                {
                    if (JsonWrapper.IsPropertyName(reader, "Cash"))
                    {
                        parse.szCash = JsonWrapper.GetString(reader);
                    }
                }

                if (parse != null)
                {
                    if (JsonWrapper.IsPropertyName(reader, "CastleLevel"))
                    {
                        parse.szCastleLevel = JsonWrapper.GetString(reader);
                    }
                }

                if (parse != null)
                {
                    if (JsonWrapper.IsPropertyName(reader, "Level"))
                    {
                        parse.szLevel = JsonWrapper.GetString(reader);
                    }
                }

                if (parse != null)
                {
                    if (JsonWrapper.IsPropertyName(reader, "Name"))
                    {
                        Debug.Log(" -- Select User Info Obj Name before GetValue -- ");
                        parse.szName = JsonWrapper.GetString(reader);
                        Debug.Log(" -- Select User Info Obj Name after GetValue -- ");
                        // A missing or null name becomes an empty string, so the select-login data
                        // always carries a Name string.
                        if (parse.szName == null)
                            parse.szName = string.Empty;
                        Debug.Log(" -- Select User Info Obj Name : " + parse.szName);
                    }
                }

                if (parse != null)
                {
                    if (JsonWrapper.IsPropertyName(reader, "loginid"))
                    {
                        parse.szVid = JsonWrapper.GetString(reader);
                    }                    
                }
            }
        }
        RequestSelectLogin(curVidInfo, usedVidInfo);
    }

    /// <summary>
    /// Passed as "checkAgreement" to SDK init. It is true only when the device language is Korean.
    /// </summary>
    private static bool CheckAgreement()
    {
        return Application.systemLanguage == SystemLanguage.Korean;
    }

    /// <summary>
    /// Enables the SDK flag before the platform check, so on desktop the flag is still true while
    /// the SDK is never initialized. The result delegate is registered before Initialize so the
    /// Social_Init callback reaches QUATALIAResultDelegate. The parameters are nested:
    /// checkAgreement and showLog at the top level, plus one sub-parameter each for Sns, Inapp,
    /// Push and Promotion. If Initialize fails here, only the error code and message are logged.
    /// </summary>
    static public void InitQUATALIA()
    {
        m_bUseQUATALIA = true;
        if (m_bUseQUATALIA == false)
            return;

        if ( Application.platform != RuntimePlatform.Android &&
              Application.platform != RuntimePlatform.IPhonePlayer )
        {
            return;
        }

        UnityEngine.Debug.Log(" -- QUATALIA : InitQUATALIA  --- : ");

        C2SModule.Social.SetCommonResultDelegate(QUATALIAResultDelegate);
        bool bUseStaging = true;
        bUseStaging = false;
        bool bUseShowLog = false;
        bUseShowLog = false;

        C2SModule.Parameter param = new C2SModule.Parameter();
        param["checkAgreement"] = CheckAgreement();
        param["showLog"] = bUseShowLog;

        C2SModule.Parameter SnsParam = new C2SModule.Parameter();
        SnsParam["useStaging"] = bUseStaging;
        param["Sns"] = SnsParam;

        C2SModule.Parameter InappParam = new C2SModule.Parameter();
        InappParam["useStaging"] = bUseStaging;
        InappParam["showLog"] = bUseShowLog;

        // Six product ids per store. Purchase results carry these pids, and RequestInAppFinish
        // looks them up in InAppMgr for the purchase log.
        List<string> pidlist = new List<string>();
        if (Application.platform == RuntimePlatform.Android)
        {
            pidlist.Add("com.ralratia.castlefantasia2.android.google.global.normal.300diamonds");
            pidlist.Add("com.ralratia.castlefantasia2.android.google.global.normal.550diamonds");
            pidlist.Add("com.ralratia.castlefantasia2.android.google.global.normal.1250diamonds");
            pidlist.Add("com.ralratia.castlefantasia2.android.google.global.normal.2700diamonds");
            pidlist.Add("com.ralratia.castlefantasia2.android.google.global.normal.7200diamonds");
            pidlist.Add("com.ralratia.castlefantasia2.android.google.global.normal.16000diamonds");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            pidlist.Add("com.ralratia.castlefantasia.ios.apple.global.normal.300diamonds");
            pidlist.Add("com.ralratia.castlefantasia.ios.apple.global.normal.550diamonds");
            pidlist.Add("com.ralratia.castlefantasia.ios.apple.global.normal.1250diamonds");
            pidlist.Add("com.ralratia.castlefantasia.ios.apple.global.normal.2700diamonds");
            pidlist.Add("com.ralratia.castlefantasia.ios.apple.global.normal.7200diamonds");
            pidlist.Add("com.ralratia.castlefantasia.ios.apple.global.normal.16000diamonds");
        }
        InappParam["pidList"] = pidlist;

        param["Inapp"] = InappParam;

        // Push
        C2SModule.Parameter PushParam = new C2SModule.Parameter();
        PushParam["useStaging"] = bUseStaging;
        param["Push"] = PushParam;

        // Promotion
        C2SModule.Parameter PromotionParam = new C2SModule.Parameter();
        PromotionParam["useStaging"] = bUseStaging;
        // Promotion logging is switched on here on its own, independent of bUseShowLog.
        PromotionParam["showLog"] = true;

        param["Promotion"] = PromotionParam;

        C2SModule.Error error;

        Debug.Log(" -- QUATALIA : InitQUATALIA  : Social Init--- : ");
        if (C2SModule.Social.Initialize(param, out error) == false)
        {
            Debug.Log(" -- QUATALIA Init Error ----- ");

            Debug.Log(error.code.ToString());
            Debug.Log(error.message);
        }
    }

    /// <summary>
    /// Logs the error's code and message and returns. A null error gets its own log line and an
    /// early return. Callers do their own state cleanup after calling it.
    /// </summary>
    static public void OnQUATALIAQuitError(C2SModule.Error error, bool bQuit = true)
    {
        if( null == error)
        {
            Debug.Log(" =----- QUATALIA error : error is null ----------");
            return;
        }

        Debug.Log(" ========= QUATALIA error : error " + error.code + " , msg : " + error.message);
    }

    /// <summary>
    /// Sends only the head of the receipt queue and marks a server reply as pending. Server replies
    /// come back through RequestInAppFinish or OnPurchaseRecvError, which remove that receipt and
    /// call this again, so receipts are redeemed strictly one at a time. Returns false when there
    /// is no packet sender or the queue is empty.
    /// </summary>
    private static bool RequestNextReceiptCash()
    {
        if (GamePacketSend.instance != null)
        {
            if (InAppMgr.receipts.Count > 0)
            {
                InAppReceipt receipt = InAppMgr.receipts[0];
                m_WaitInappPurchaseRecv = true;
                GamePacketSend.instance.RequestReceiptCash(receipt.id, receipt.receiptData);
                Debug.Log("-- quatalia : request ReceiptCash : num receipt : " + InAppMgr.receipts.Count);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the value of the first property named szProperty at any nesting depth, or an empty
    /// string when there is none.
    /// </summary>
    private static string GetJsonValue(string szJson, string szProperty)
    {
        JsonReader reader = new JsonReader(szJson);
        string value = string.Empty;
        while (reader.Read())
        {
            if (JsonWrapper.IsObjectEnd(reader) || JsonWrapper.IsObjectStart(reader))
                continue;

            if (JsonWrapper.IsPropertyName(reader))
            {
                if (JsonWrapper.IsPropertyName(reader, szProperty))
                {
                    value = JsonWrapper.GetString(reader);
                    break;
                }
            }
        }
        return value;
    }

    /// <summary>
    /// Reads "pid" and re-serializes the "receipt" object to JSON. iOS keeps only its APPLE_RECEIPT
    /// value, and Android keeps the whole JSON. When a receipt is found it is queued. When there is
    /// no receipt and the queue is empty, the restore counter resets and the state returns to
    /// Ready. Apart from a null arg, every path refreshes the activity timestamp.
    /// </summary>
    private static void OnRecvPurchase(C2SModule.Parameter arg, bool bFromRestore)
    {
        if (bFromRestore)
            Debug.Log(" -- QUATALIA OnRecvPurchase : Restore -- ");
        else
            Debug.Log(" -- QUATALIA OnRecvPurchase  -- ");

        if (arg == null)
        {
            Debug.Log(" -- QUATALIA OnRecvPurchase  : arg is null --- ");
            return;
        }

        string pid = null;
        if (arg.ContainsKey("pid"))
        {
            pid = arg["pid"] as string;
            if (!string.IsNullOrEmpty(pid))
                Debug.Log(pid);
        }

        string receiptJson = null;
        if (arg.ContainsKey("receipt"))
        {
            receiptJson = JsonMapper.ToJson(arg["receipt"]);
            if (!string.IsNullOrEmpty(receiptJson))
            {
                Debug.Log(" got receipt string. ");
            }
        }

        bool bNoReceipt = true;
        if (!string.IsNullOrEmpty(receiptJson))
        {
            string receipt = string.Empty;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                receipt = GetJsonValue(receiptJson, "APPLE_RECEIPT");
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                receipt = receiptJson;
            }

            if (!string.IsNullOrEmpty(receipt))
            {
                bNoReceipt = false;
                // A fresh purchase receipt moves the state to Lock, so CheckInappState starts a
                // restore if the server has not cleared the queue within 15 seconds. Restore
                // results and a restore already in progress leave the state unchanged.
                if (m_inappState != InappState.InProgressing && !bFromRestore)
                {
                    SetInAppState(InappState.Lock);
                }

                InAppMgr.AddReceipt(pid, receipt);
                // A receipt is sent right away only when it is the only one queued. For example,
                // if two purchases arrive together, the first sees Count 1 and is sent, and the
                // second sees Count 2 and waits until RequestInAppFinish removes the first.
                if (InAppMgr.receipts.Count == 1)
                {
                    RequestNextReceiptCash();
                }
                Debug.Log(" -- QUATALIA : purchase : mapper vale : ");
            }
        }

        if (bNoReceipt)
        {
            if (InAppMgr.receipts.Count == 0)
            {
                m_iNumRestore = 0;
                SetInAppState(InappState.Ready);
            }
        }
        m_fLastInAppRequest = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Converts the RET result name to a string, and that name takes the item-id slot in the
    /// wrong-item message.
    /// </summary>
    public static void OnPurchaseRecvError(int id, bool bNeedRetry, bool bWrongItem, GameProtocol.RET result) { OnPurchaseRecvError(id, bNeedRetry, bWrongItem, result.ToString()); }
    /// <summary>
    /// Clears the pending-reply flag and drops the rejected receipt first. A wrong item shows the
    /// localized template with itemid as {0}. A retry moves the state to InProgressing, clears the
    /// whole queue while counting one more retry in InAppInit, and restores again. Otherwise the
    /// next queued receipt is sent.
    /// </summary>
    public static void OnPurchaseRecvError(int id, bool bNeedRetry, bool bWrongItem, string itemid)
    {
        Debug.Log(" -- QUATALIA : OnPurchaseRecvError NumRestore : " + m_iNumRestore);
        m_WaitInappPurchaseRecv = false;
        InAppMgr.mtd_removeReceiptWithId(id);

        if (bWrongItem)
        {
            if (MyUIManager.instance != null)
            {
                string format = Localization.instance.Get("InAppWrongItem_1");
                string msg = string.Format(format, itemid);
                MyUIManager.instance.CreateMsgBox(msg, false, false, NoticeMsgType.Failed);
            }
        }

        if (bNeedRetry)
        {
            SetInAppState(InappState.InProgressing);
            InAppInit(false);
            InAppRestore();
        }
        else
        {
            RequestNextReceiptCash();
        }
    }

    /// <summary>
    /// A successful redemption is reported to the ads manager with the item's currency, price and
    /// pid when the product is known. The SDK Finish call runs only once the queue is empty,
    /// because each remaining receipt is sent first and returns early. If Finish fails, the state
    /// is left as it is rather than set to Ready.
    /// </summary>
    public static void RequestInAppFinish(int id, bool bSuccess = false)
    {
        C2SModule.Error error = null;
        m_WaitInappPurchaseRecv = false;

        if (bSuccess)
        {
            InAppReceipt receipt = InAppMgr.mtd_getReceiptWithId(id);
            if (receipt != null)
            {
                if (!string.IsNullOrEmpty(receipt.pid))
                {
                    InAppItem item = InAppMgr.mtd_getInAppItemByProductId(receipt.pid);
                    if (item != null)
                    {
                        FaceBookAdsManager.instance.LogPuchased(item.currencyCode, item.price.ToString(), item.pid, 1, 1.0f);
                    }
                }
            }
        }

        InAppMgr.mtd_removeReceiptWithId(id);
        if (InAppMgr.receipts.Count > 0)
        {
            RequestNextReceiptCash();
            return;
        }

        if (C2SModule.Inapp.Finish(null, ref error) == false)
        {
            OnQUATALIAQuitError(error, true);
            return;
        }

        m_iNumRestore = 0;
        SetInAppState(InappState.Ready);
    }

    /// <summary>
    /// Sends a "select" login that carries both candidates. Each side gets its vid and a data block
    /// with Name, Level, Cash and CastleLevel. A null record leaves that side's parameter empty.
    /// The SDK result comes back as an Sns_Login callback.
    /// </summary>
    public static void RequestSelectLogin(LobbySelectUserInfo curinfo, LobbySelectUserInfo usedinfo)
    {
        C2SModule.Parameter senderParam = new C2SModule.Parameter();
        if (curinfo != null)
        {
            senderParam["vid"] = curinfo.szVid;

            C2SModule.Parameter gameData = new C2SModule.Parameter();                
            gameData["Name"] = curinfo.szName;
            gameData["Level"] = curinfo.szLevel;
            gameData["Cash"] = curinfo.szCash;
            gameData["CastleLevel"] = curinfo.szCastleLevel;
            senderParam["data"] = gameData;
        }

        
        C2SModule.Parameter usedVidParam = new C2SModule.Parameter();
        if (usedinfo != null)
        {
            usedVidParam["vid"] = usedinfo.szVid;

            C2SModule.Parameter gameData = new C2SModule.Parameter();
            gameData["Name"] = usedinfo.szName;
            gameData["Level"] = usedinfo.szLevel;
            gameData["Cash"] = usedinfo.szCash;
            gameData["CastleLevel"] = usedinfo.szCastleLevel;
            usedVidParam["data"] = gameData;
        }

        C2SModule.Parameter param = new C2SModule.Parameter();
        param["type"] = "select";
        param["currentVidData"] = senderParam;
        param["usedVidData"] = usedVidParam;
        UnityEngine.Debug.Log(" -- QUATALIA : Request select login -- ");
        C2SModule.Error error;
        if (C2SModule.Sns.Login(param, out error) == false)
        {
            PlatformManager.OnQUATALIAQuitError(error);
        }
    }

    /// <summary>
    /// Four gates have to pass in order: SDK enabled, a mobile player, the lobby URL set and
    /// patching finished. It is called both from the Social_Init callback and from
    /// SetLobbyUrlAndCDNUrl, so whichever of the two arrives last starts the login. A gate failure
    /// returns without touching m_WaitLogin.
    /// </summary>
    public static void TryWaitLogin()
    {
        if (m_bUseQUATALIA == false)
            return;

        if ( Application.platform != RuntimePlatform.Android &&
              Application.platform != RuntimePlatform.IPhonePlayer )
        {
            Debug.Log(" -- QUATALIA : TryWaitLogin but not mobile platform -- ");
            return;
        }

        if (m_bInitedLobbyUrl == false)
        {
            Debug.Log(" -- QUATALIA : TryWaitLogin called : but, wait InitLobbyUrl : just return ");
            return;
        }
        
        if(ABundleLoader.s_Patch != PATCH.PATCH_END)
        {
            Debug.Log(" -- QUATALIA : TryWaitLogin called : but, wait PatchEnd : just return ");

            return;
        }
        
        if (m_WaitLogin != QUATALIALoginType.None)
        {
            Debug.Log(" -- QUATALIA : TryWaitLogin start ");

            if (m_WaitLogin == QUATALIALoginType.SignedPlay)
            {
                C2SModule.Error error;
                if (C2SModule.Sns.Login(null, out error) == false)
                {
                    OnQUATALIAQuitError(error);
                }
                else
                {
                    // The signed type is recorded as soon as the SDK accepts the call, before the
                    // Sns_Login callback confirms it.
                    m_LoginType = PlatformManager.QUATALIALoginType.SignedPlay;
                }
            }
            else if (m_WaitLogin == QUATALIALoginType.GuestPlay)
            {
                m_LoginType = PlatformManager.QUATALIALoginType.GuestPlay;
                TryGuestLogin();
            }
            else if (m_WaitLogin == QUATALIALoginType.FirstPlay)
            {
                OnFirstPlay();
            }

            // Reset even if the login call failed, so each waiting login is tried only once.
            m_WaitLogin = QUATALIALoginType.None;
        }
    }

    /// <summary>
    /// Central dispatcher for SDK results that arrive without a per-call completion handler, keyed
    /// by api. Each case updates the shared static state and then notifies the UI or continues a
    /// flow: init leads to TryWaitLogin, login to OnLogin or OnLogOut, and purchase or restore to
    /// OnRecvPurchase.
    /// </summary>
    static private void QUATALIAResultDelegate(C2SModule.Api api, C2SModule.Parameter arg, C2SModule.Error error)
    {
        UnityEngine.Debug.Log(" -- QUATALIA : QUATALIAResultDelegate  --- : " + api + " , Time : " + Time.time );
        CommonModuleDelegate.Log(MiniJSON.Json.Serialize(arg));

        switch (api)
        {
            case C2SModule.Api.Social_Init:
                {
                    UnityEngine.Debug.Log("---  QUATALIA recv : Api.Social_Init ----- ");
                    if (null != error)
                    {
                        OnQUATALIAQuitError(null, true);
                        break;
                    }
                    UnityEngine.Debug.Log(" -- QUATALIA : Init : GetLoginType() : " + C2SModule.Sns.GetLoginType());

                    if (arg.ContainsKey("isAuthorized"))
                    {
                        m_bIsAuthorized = (bool)arg["isAuthorized"];
                        UnityEngine.Debug.Log(" -- QUATALIA : Init : isAuthorized : " + m_bIsAuthorized);
                    }
                    if (arg.ContainsKey("appid"))
                    {
                        m_C2USappid = arg["appid"] as string;
                        UnityEngine.Debug.Log(" -- QUATALIA : Init : appid : " + m_C2USappid);
                    }
                    if (arg.ContainsKey("appversion"))
                    {
                        m_C2USappversion = arg["appversion"] as string;
                    }
                    if (arg.ContainsKey("country"))
                    {
                        m_C2UScountry = arg["country"] as string;

                        UnityEngine.Debug.Log(" -- QUATALIA : Init : country : " + m_C2UScountry);
                    }
                    if (arg.ContainsKey("device"))
                    {
                        m_C2USdevice = arg["device"] as string;
                    }
                    if (arg.ContainsKey("mac"))
                    {
                        m_C2USmac = arg["mac"] as string;
                    }

                    if (arg.ContainsKey("market"))
                    {
                        m_C2USmarket = arg["market"] as string;

                        UnityEngine.Debug.Log(" -- QUATALIA : Init : market : " + m_C2USmarket);
                    }
                    if (arg.ContainsKey("platform"))
                    {
                        m_C2USplatform = arg["platform"] as string;
                    }
                    if (arg.ContainsKey("did"))
                    {
                        string did = arg["did"] as string;
                        UnityEngine.Debug.Log(" -- QUATALIA : Init : did : " + did);
                    }

                    // Maps the value of autoLoginType: "platform" becomes SignedPlay, "guest"
                    // becomes GuestPlay, and any other value or a missing key becomes FirstPlay.
                    // The mapped type is then acted on by TryWaitLogin.
                    if (arg.ContainsKey("autoLoginType"))
                    {
                        string autoLogin = arg["autoLoginType"] as string;
                        UnityEngine.Debug.Log(" -- QUATALIA : have got autoLoginType --- " +  autoLogin);

                        // platform : 자동로그인으로 로그인 함
                        // guest : 게스트 로그인으로 자동 로그인
                        // none : 플랫폼 로그인 상태가 아님
                        if (autoLogin != null && autoLogin.Equals("platform"))
                        {
                            m_WaitLogin = PlatformManager.QUATALIALoginType.SignedPlay;
                        }
                        else if (autoLogin != null && autoLogin.Equals("guest"))
                        {
                            m_WaitLogin = PlatformManager.QUATALIALoginType.GuestPlay;
                        }
                        else
                        {
                            m_WaitLogin = PlatformManager.QUATALIALoginType.FirstPlay;
                        }
                    }
                    else
                    {
                        m_WaitLogin = PlatformManager.QUATALIALoginType.FirstPlay;
                    }
                    TryWaitLogin();
                }
                break;
            case C2SModule.Api.Sns_Login:
                {
                    // The button lock is released first, so the UI unlocks whether the login
                    // failed or succeeded.
                    SendReleaseButtonLock();
                    if (null != error)
                    {
                        PlatformManager.OnQUATALIAQuitError(error, false);

                        // A nonzero code rolls the login back to the snapshot taken by
                        // TryAutoLogin. A code of 0 only clears friends and sends notices.
                        int ierror = (int)error.code;
                        OnLogOut(true, ierror);
                        break;
                    }

                    if (arg.ContainsKey("type"))
                    {
                        string type = arg["type"] as string;
                        UnityEngine.Debug.Log(" -- QUATALIA : Sns_Login : select --- " + type);
                        // A select result stores both vids and breaks before m_C2USID or the login
                        // type change. The login completes only through a later Sns_Login result,
                        // for example the one produced by RequestSelectLogin.
                        if (type != null && type.Equals("select"))
                        {
                            m_curVid = arg["currentVid"] as string;
                            m_usedVid = arg["usedVid"] as string;

                            if(null != instance)
                            {
                                if(null != instance.m_LobbyLoginEventReceiver)
                                    instance.m_LobbyLoginEventReceiver.SendMessage("OnRecvQUATALIASelect", SendMessageOptions.DontRequireReceiver);
                                else if(null != MyUIManager.instance)
                                    MyUIManager.instance.gameObject.SendMessage("OnRecvQUATALIASelect", SendMessageOptions.DontRequireReceiver);
                            }

                            break;
                        }
                        UnityEngine.Debug.Log(" -- QUATALIA : Sns_Login : not select --- ");
                        m_C2USID = arg["vid"] as string;
                    }
                    else
                    {
                        UnityEngine.Debug.Log(" -- QUATALIA : Sns_Login : no type --- ");
                        m_C2USID = arg["vid"] as string;
                    }

                    UnityEngine.Debug.Log(" -- QUATALIA : Sns_Login : USID : " + m_C2USID);
                    bool bguest = false;
                    if (arg.ContainsKey("type"))
                    {
                        string type = arg["type"] as string;

                        if (type != null && type.Equals("guest"))
                        {
                            bguest = true;
                        }
                    }

                    // Only the type "guest" gives GuestPlay. Any other type, or no type at all, is
                    // treated as signed.
                    if (bguest == false)
                    {
                        UnityEngine.Debug.Log(" -- QUATALIA : Sns_Login : signed user --- ");
                        m_LoginType = QUATALIALoginType.SignedPlay;
                    }
                    else
                    {
                        UnityEngine.Debug.Log(" -- QUATALIA : Sns_Login : Guest --- ");
                        m_LoginType = QUATALIALoginType.GuestPlay;
                    }

                    OnLogin();
                }
                break;
            case C2SModule.Api.Sns_Logout:
                {
                    SendReleaseButtonLock();
                    UnityEngine.Debug.Log(" -- QUATALIA : Sns_Logout  --- ");
                    if (null != error)
                    {
                        OnQUATALIAQuitError(error);
                        break;
                    }

                    // Android resets the login state here. On other platforms this callback only
                    // releases the button lock. TryLogout's completion handler also calls
                    // OnLogOut(false), and a second call writes the same values again but repeats
                    // the logout notices.
                    if(UnityEngine.Application.platform == RuntimePlatform.Android)
                    {
                        OnLogOut(false);
                    }
                }
                break;
            case C2SModule.Api.Inapp_Description:
                {
                    UnityEngine.Debug.Log(" -- QUATALIA : Inapp_Description  --- ");
                    if (arg.ContainsKey("list"))
                    {
                        // The product list is re-serialized to JSON so InAppMgr can parse it from
                        // a string.
                        string szjson = JsonMapper.ToJson(arg["list"]);
                        InAppMgr.Parse(szjson);
                    }
                }
                break;
            case C2SModule.Api.Inapp_Restore:
                {
                    UnityEngine.Debug.Log(" -- QUATALIA : recv Inapp_Restore -- ");
                    
                    // Unlocks and hides the loading mark. On an error, m_bNeedRestore is set again
                    // so the next purchase attempt restores first. Receipts from a successful
                    // restore are processed with bFromRestore true, which does not move the state
                    // to Lock.
                    PlatformManager.SetQUATALIAInAppLock(false, true);
                    m_WaitInappRestore = false;
                    if (null != error)
                    {
                        m_bNeedRestore = true;
                        OnQUATALIAQuitError(error, false);
                        break;
                    }

                    OnRecvPurchase(arg, true);
                }
                break;
            case C2SModule.Api.Inapp_Purchase:
                {
                    if (MsgBoxManager.instance != null)
                        MsgBoxManager.instance.ShowLoadingMark(false);

                    PlatformManager.SetQUATALIAInAppLock(false, true);
                    m_WaitInappPurchase = false;
                    UnityEngine.Debug.Log(" -- QUATALIA Ret : Inapp_Purchase : from Ret  --- ");
                    if (null != error)
                    {
                        // Error code -4 shows the localized "Cancel_Payment" message. Every other
                        // error is only logged. Either way OnRecvPurchase is skipped.
                        if ((int)error.code == -4)
                        {
                            if(MyUIManager.instance != null)
                                MyUIManager.instance.CreateMsgBox(Localization.instance.Get("Cancel_Payment"), false, false, NoticeMsgType.Failed);
                        }
                        else
                        {
                            OnQUATALIAQuitError(error, false);
                            CommonModuleDelegate.Log(error);
                        }
                        break;
                    }

                    OnRecvPurchase(arg, false);
                }
                break;            
            case C2SModule.Api.Inapp_Finish:
                {
                    // The queue and state were already handled in RequestInAppFinish before this
                    // callback. Here it only unlocks and logs an error.
                    PlatformManager.SetQUATALIAInAppLock(false, true);
                    m_WaitInappPurchase = false;
                    UnityEngine.Debug.Log(" -- QUATALIA Ret : Inapp_Finish : from ResultDelegate  --- ");
                    if (null != error)
                    {
                        OnQUATALIAQuitError(error, false);
                        CommonModuleDelegate.Log(error);
                        break;
                    }
                }
                break;

            case C2SModule.Api.Promotion_Show:
                {
                    PlatformManager.m_bMayBeWillLostFocus = false;
                }
                break;
        }
    }
    
    public static string GetMCC()
    {
        if (m_QUATALIAAppInfo != null)
        {
            return m_QUATALIAAppInfo.getMobileCountryCode();
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns true when the SDK accepts the guest login call; the result arrives later as
    /// Sns_Login. If the call fails with code -200, the next waiting login becomes SignedPlay and
    /// the localized "NeedHiveLogin" quit box is shown.
    /// </summary>
    static public bool TryGuestLogin()
    {
        Debug.Log(" -- QUATALIA : TryGuestLogin  --- ");

        C2SModule.Parameter param = new C2SModule.Parameter();
        param["type"] = "guest";
        C2SModule.Error error;
        if (C2SModule.Sns.Login(param, out error) == false)
        {
            OnQUATALIAQuitError(error);

            if ((int)error.code == -200)
            {
                m_WaitLogin = PlatformManager.QUATALIALoginType.SignedPlay;
                if (MsgBoxManager.instance != null)
                {
                    if (Localization.instance != null)
                    {
                        string errorstr = Localization.instance.Get("NeedHiveLogin");
                        MsgBoxManager.instance.ShowErrQuitMsgBox(errorstr, false);
                    }
                }
            }

            return false;
        }
        return true;
    }

    static public void TryHubSignUpOnFirst()
    {
        Debug.Log(" -- QUATALIA : TryHubSignUpOnFirst  --- ");
        
        TryAutoLogin();
    }

    /// <summary>
    /// Saves the current login type and vid before calling the SDK, so a failed Sns_Login with a
    /// nonzero code can restore them in OnLogOut.
    /// </summary>
    static public void TryAutoLogin()
    {
        Debug.Log(" -- QUATALIA : TryAutoLogin  --- ");
			
        PlatformManager.m_OldLoginType = PlatformManager.m_LoginType;
        PlatformManager.m_OldC2USID = PlatformManager.m_C2USID;
            
        Debug.Log(" -- QUATALIA : OldLoginType : " + m_OldLoginType + " , uid : " + m_OldC2USID);

        C2SModule.Error error;
        if (C2SModule.Sns.Login(null, out error) == false)
        {
            PlatformManager.OnQUATALIAQuitError(error);
        }
    }

    /// <summary>
    /// Clears the logout flag. The login receiver gets "OnQUATALIALogin". Without a receiver the UI
    /// manager gets "OnHiveLogIn". Reading instance here can create the manager object.
    /// </summary>
    static private void OnLogin()
    {
        m_bQUATALIALogOut = false;
        if (instance != null)
        {
            if (instance.m_LobbyLoginEventReceiver != null)
            {
                Debug.Log(" -- =---- login : sendmsg : OnQUATALIALogin --- ");
                instance.m_LobbyLoginEventReceiver.SendMessage("OnQUATALIALogin", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                if (MyUIManager.instance != null)
                {
                    MyUIManager.instance.gameObject.SendMessage("OnHiveLogIn", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

    /// <summary>
    /// Sent only to the login receiver. There is no UI-manager fallback for this message.
    /// </summary>
    static private void SendReleaseButtonLock()
    {
        if (instance != null)
        {
            if (instance.m_LobbyLoginEventReceiver != null)
            {
                instance.m_LobbyLoginEventReceiver.SendMessage("ReleaseButtonLock", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
	
    /// <summary>
    /// Has two modes. bLoginRet false is a real logout that clears the type and vid. bLoginRet true
    /// with a nonzero error rolls back to the saved snapshot. Both modes clear all friend
    /// dictionaries, send the logout notice, and release the button lock again.
    /// </summary>
    static private void OnLogOut(bool bLoginRet, int ierror = 0)
    {
        Debug.Log(" -- QUATALIA : OnLogOut--- ");
        if (bLoginRet == false)
        {
            m_LoginType = QUATALIALoginType.None;
            m_bQUATALIALogOut = true;
            m_C2USID = string.Empty;
        }
        if (bLoginRet == true && ierror != 0)
        {
            Debug.Log(" -- QUATALIA : OnLogOut : from Login : error : " + ierror);
            m_LoginType = m_OldLoginType;
            m_C2USID = m_OldC2USID;
        }

        if (instance != null)
        {
            instance.m_AppFriends.Clear();
            instance.m_NonAppFriends.Clear();
            instance.m_NonAppFriendsFB.Clear();
            if (instance.m_LobbyLoginEventReceiver != null)
            {
                instance.m_LobbyLoginEventReceiver.SendMessage("OnQUATALIALogOut", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                if (MyUIManager.instance != null)
                {
                    if (bLoginRet)
                        MyUIManager.instance.gameObject.SendMessage("OnHiveLogOutFromLoginRet", SendMessageOptions.DontRequireReceiver);
                    else
                        MyUIManager.instance.gameObject.SendMessage("OnHiveLogOut", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        SendReleaseButtonLock();
    }

    /// <summary>
    /// Records FirstPlay and notifies only the login receiver. No UI-manager fallback exists here.
    /// </summary>
    static private void OnFirstPlay()
    {
        m_LoginType = QUATALIALoginType.FirstPlay;
        Debug.Log(" -- QUATALIA : OnFirstPlay  --- ");
        if (instance != null)
        {
            if (instance.m_LobbyLoginEventReceiver != null)
            {
                instance.m_LobbyLoginEventReceiver.SendMessage("OnFirstPlay", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Returns false only when the SDK is disabled, so true does not mean the logout succeeded. The
    /// completion handler resets login state only when there is no error.
    /// </summary>
    static public bool TryLogout()
    {
        if (m_bUseQUATALIA == false)
            return false;

        C2SModule.Error error = null;
        if (C2SModule.Sns.Logout(null, ref error,
            new C2SModule.CompletionHandler((arg, resultError) =>
                {
                    CommonModuleDelegate.Log("api => C2SModule.Sns.Logout");
                    CommonModuleDelegate.Log(MiniJSON.Json.Serialize(arg));
                    CommonModuleDelegate.Log(resultError);
                    if (null == resultError)
                    {
                        UnityEngine.Debug.Log(" --quatalia : logout : no error -- ");
                        PlatformManager.OnLogOut(false);
                    }
                })) == false)
        {
            CommonModuleDelegate.Log(error);
            PlatformManager.OnQUATALIAQuitError(error, false);
        }
        Debug.Log(" --quatalia : logout : end  -- ");
        return true;
    }    

    /// <summary>
    /// Sends a pause packet before opening the SDK screen, but only when a packet sender, the game
    /// manager and an active player all exist. ShowQUATALIANotice, ShowQUATALIAOfferwall and
    /// TryQUATALIAHome use the same pattern.
    /// </summary>
    public static void RequestQUATALIAQuestion()
    {
        if (m_bUseQUATALIA == false)
            return;

        if (GamePacketSend.instance != null)
        {
            if (MyGameManager.instance != null)
            {
                if (MyGameManager.instance.m_ActivePlayer != null)
                {
                    GamePacketSend.instance.SendPause(0);
                }
            }
        }

        Debug.Log(" -- QUATALIA : RequestQuestion  --- ");
        C2SModule.Parameter param = new C2SModule.Parameter();
        param["type"] = "inquiry/inquire";
        C2SModule.Error error;
        if (C2SModule.Sns.Show(param, out error) == false)
        {
            PlatformManager.OnQUATALIAQuitError(error);
        }
    }

    public static void ShowQUATALIATerms()
    {
        if (m_bUseQUATALIA == false)
            return;

        Debug.Log(" -- QUATALIA : ShowQUATALIATerms  --- ");
        C2SModule.Parameter param = new C2SModule.Parameter();
        param["type"] = "terms";
        C2SModule.Error error;
        if (C2SModule.Social.Show(param, out error) == false)
        {
            PlatformManager.OnQUATALIAQuitError(error);
        }
    }

    /// <summary>
    /// Passes bforce through as "forced". The offerwall variant below always sets it to true.
    /// </summary>
    public static void ShowQUATALIANotice(bool bforce)
    {
        if (m_bUseQUATALIA == false)
            return;

        if (GamePacketSend.instance != null)
        {
            if (MyGameManager.instance != null)
            {
                if (MyGameManager.instance.m_ActivePlayer != null)
                {
                    GamePacketSend.instance.SendPause(0);
                }
            }
        }

        Debug.Log(" -- QUATALIA : ShowQUATALIANotice  --- ");
        C2SModule.Parameter param = new C2SModule.Parameter();
        param["type"] = "notice";
        param["forced"] = bforce;
        
        C2SModule.Error error;
        if (C2SModule.Promotion.Show(param, out error) == false)
        {
            PlatformManager.OnQUATALIAQuitError(error);
        }
    }

    public static void ShowQUATALIAOfferwall()
    {
        if (m_bUseQUATALIA == false)
            return;

        if (GamePacketSend.instance != null)
        {
            if (MyGameManager.instance != null)
            {
                if (MyGameManager.instance.m_ActivePlayer != null)
                {
                    GamePacketSend.instance.SendPause(0);
                }
            }
        }

        Debug.Log(" -- QUATALIA : ShowQUATALIAOfferwall  --- ");
        C2SModule.Parameter param = new C2SModule.Parameter();
        param["type"] = "offerwall";
        param["forced"] = true;

        C2SModule.Error error;
        if (C2SModule.Promotion.Show(param, out error) == false)
        {
            PlatformManager.OnQUATALIAQuitError(error);
        }
    }

    // Google Play Services: shows the achievements once signed in, otherwise signs in first.
    public void TryGooglePlayService()
    {
        if (SocialMissionManager.instance.IsSignedIn())
            SocialMissionManager.instance.ShowAchievements();
        else
            SocialMissionManager.instance.Connect(true);
    }

    /// <summary>
    /// Every type other than FB goes to the non-FB loader. Returns true whenever the SDK is
    /// enabled, even if the loader then refuses because of the lock, the login type or its enable
    /// flag.
    /// </summary>
    public bool LoadNotGamePlayFriends(PlatformTypeEnum type, GameObject retReceiver)
    {
        if (m_bUseQUATALIA == false)
            return false;

        if (type == PlatformTypeEnum.FB)
            LoadNotGamePlayFBFriends(retReceiver);
        else
            LoadNotGamePlayEtcFriends(retReceiver);

        return true;
    }

    /// <summary>
    /// Shows the loading mark and lets two frames pass before calling the SDK, so the mark is drawn
    /// first. bFaceBook selects the service parameter, the target dictionary and the reply message
    /// name. The loading mark is hidden on all three exits: result error, success and a refused
    /// call.
    /// </summary>
    private IEnumerator CallSnsFriends(GameObject retReceiver, bool bFaceBook)
    {
        if (MsgBoxManager.instance != null)
            MsgBoxManager.instance.ShowLoadingMark(true);

        yield return null;
        yield return null;

        Dictionary<string, PlatfomUserInfo> friendList = m_NonAppFriends;
        string retMsg = "RetOfNotPlayEtcFriends";
        if (bFaceBook)
        {
            retMsg = "RetOfNotPlayFBFriends";
            friendList = m_NonAppFriendsFB;
        }

        C2SModule.Parameter param = new C2SModule.Parameter();
        if (bFaceBook)
            param["service"] = "facebook";
        param["type"] = "other";

        C2SModule.Error error;
        if (C2SModule.Sns.Friends(param, out error,
            new C2SModule.CompletionHandler((arg, resultError) =>
                {
                    CommonModuleDelegate.Log("api => C2SModule.Sns.Friends");
                    CommonModuleDelegate.Log(MiniJSON.Json.Serialize(arg));
                    CommonModuleDelegate.Log(resultError);
                    if (resultError != null)
                    {
                        PlatformManager.OnQUATALIAQuitError(resultError, false);
                        m_bQUATALIASnsLock = false;
                        if (bFaceBook)
                            m_bWaitRequestNoPlayFBFriendsRecv = false;
                        else
                            m_bWaitRequestNoPlayHiveFriendsRecv = false;

                        if (retReceiver != null)
                            retReceiver.SendMessage(retMsg, SendMessageOptions.DontRequireReceiver);
                    }
                    else
                    {
                        List<object> others = arg["other"] as List<object>;
                        // For Facebook the key is facebookId, and for other services it is vid.
                        // Empty ids and "0" are skipped. Existing keys keep their earlier record,
                        // and the dictionary is not cleared first, so results add up across loads.
                        foreach (object other in others)
                        {
                            Dictionary<string, object> friendJSON = (Dictionary<string, object>)other;
                            string friendID = string.Empty;
                            string facebookID = string.Empty;
                            if (bFaceBook)
                            {
                                if (friendJSON.ContainsKey("facebookId"))
                                {
                                    friendID = friendJSON["facebookId"] as string;
                                    facebookID = friendID;
                                }
                            }
                            else if (friendJSON.ContainsKey("vid"))
                            {
                                friendID = friendJSON["vid"] as string;
                            }

                            if (string.IsNullOrEmpty(friendID) || friendID == "0")
                            {
                                Debug.Log(" -- QUATALIA : just continue without register by friend id : " + friendID);
                                continue;
                            }

                            PlatfomUserInfo info = new PlatfomUserInfo();
                            info.m_Uid = friendID;
                            if (bFaceBook)
                                info.m_FacebookLong++;

                            if (friendJSON.ContainsKey("nickName"))
                                info.m_Name = friendJSON["nickName"] as string;

                            if (friendJSON.ContainsKey("profileImageURL"))
                                info.m_szPhotoURL = friendJSON["profileImageURL"] as string;

                            info.m_FBID = facebookID;
                            if (!friendList.ContainsKey(info.m_Uid))
                                friendList.Add(info.m_Uid, info);
                        }

                        if (bFaceBook)
                            m_bWaitRequestNoPlayFBFriendsRecv = false;
                        else
                            m_bWaitRequestNoPlayHiveFriendsRecv = false;

                        if (retReceiver != null)
                            retReceiver.SendMessage(retMsg, SendMessageOptions.DontRequireReceiver);

                        m_bQUATALIASnsLock = false;
                    }

                    if (MsgBoxManager.instance != null)
                        MsgBoxManager.instance.ShowLoadingMark(false);
                })) == false)
        {
            PlatformManager.OnQUATALIAQuitError(error, false);
            m_bQUATALIASnsLock = false;
            if (bFaceBook)
                m_bWaitRequestNoPlayFBFriendsRecv = false;
            else
                m_bWaitRequestNoPlayHiveFriendsRecv = false;

            Debug.Log(" -- quatalia : LoadNotGamePlayFriends : error ");
            if (retReceiver != null)
                retReceiver.SendMessage(retMsg, SendMessageOptions.DontRequireReceiver);

            if (MsgBoxManager.instance != null)
                MsgBoxManager.instance.ShowLoadingMark(false);
        }
    }

    /// <summary>
    /// Guards run in order: lock, signed login, enable flag. The lock and flags are set before the
    /// coroutine starts, so a second call in the same frame is refused.
    /// </summary>
    private void LoadNotGamePlayFBFriends(GameObject retReceiver)
    {
        if (m_bQUATALIASnsLock)
        {
            Debug.Log(" -- quatalia : LoadNotGamePlayFBFriends : m_bQUATALIASnsLock just return.");
            return;
        }
        if (m_LoginType != QUATALIALoginType.SignedPlay)
        {
            Debug.Log(" -- quatalia : LoadNotGamePlayFBFriends but, not signed user. ");
            return;
        }
        if (m_bEnableRequestNoPlayFBFriends == false)
        {
            Debug.Log(" -- quatalia : LoadNotGamePlayFBFriends but, not enable request. ");
            return;
        }

        m_bEnableRequestNoPlayFBFriends = false;
        m_bQUATALIASnsLock = true;
        m_bWaitRequestNoPlayFBFriendsRecv = true;
        Debug.Log(" -- quatalia : LoadNotGamePlayFBFriends ");
        bool bFaceBook = true;
        StartCoroutine(CallSnsFriends(retReceiver, bFaceBook));
    }

    private void LoadNotGamePlayEtcFriends(GameObject retReceiver)
    {
        if (m_bQUATALIASnsLock)
        {
            Debug.Log(" -- quatalia : LoadNotGamePlayEtcFriends : m_bQUATALIASnsLock just return.");
            return;
        }
        if (m_LoginType != QUATALIALoginType.SignedPlay)
        {
            Debug.Log(" -- quatalia : LoadNotGamePlayEtcFriends but, not signed user. ");
            return;
        }
        if (m_bEnableRequestNoPlayHiveFriends == false)
        {
            Debug.Log(" -- quatalia : LoadNotGamePlayEtcFriends but, not enable request. ");
            return;
        }

        m_bEnableRequestNoPlayHiveFriends = false;
        m_bQUATALIASnsLock = true;
        m_bWaitRequestNoPlayHiveFriendsRecv = true;
        Debug.Log(" -- quatalia : LoadNotGamePlayEtcFriends ");
        bool bFaceBook = false;
        StartCoroutine(CallSnsFriends(retReceiver, bFaceBook));
    }

    /// <summary>
    /// Same guard order as the non-game loaders, plus the SDK check. m_AppFriends is cleared before
    /// the request, so it holds only this response. The completion handler always releases the lock
    /// and sends "RetOfPlayFriends", whether it got an error or a result.
    /// </summary>
    public void LoadGamePlayFriends(GameObject retReceiver)
    {
        if (m_bUseQUATALIA == false)
            return;

        if (m_bQUATALIASnsLock)
        {
            Debug.Log(" -- quatalia : LoadGamePlayFriends but, wait m_bQUATALIASnsLock just return. ");
            return;
        }
        if (m_LoginType != QUATALIALoginType.SignedPlay)
        {
            Debug.Log(" -- quatalia : LoadGamePlayFriends but, not signed user. ");
            return;
        }
        if (m_bEnableRequestFriends == false)
        {
            Debug.Log(" -- quatalia : LoadGamePlayFriends but, not enable request. ");
            return;
        }

        m_bEnableRequestFriends = false;
        m_bQUATALIASnsLock = true;
        Debug.Log(" -- quatalia : LoadGamePlayFriends ");
        instance.m_AppFriends.Clear();

        C2SModule.Parameter param = new C2SModule.Parameter();
        param["type"] = "game";
        m_bWaitRequestFriendsRecv = true;

        C2SModule.Error error;
        if (C2SModule.Sns.Friends(param, out error,
            new C2SModule.CompletionHandler((arg, resultError) =>
                {
                    CommonModuleDelegate.Log("api => C2SModule.Sns.Friends");
                    CommonModuleDelegate.Log(MiniJSON.Json.Serialize(arg));
                    CommonModuleDelegate.Log(resultError);
                    if (resultError != null)
                    {
                        PlatformManager.OnQUATALIAQuitError(resultError, false);
                    }
                    else if (arg.ContainsKey("game"))
                    {
                        List<object> friends = arg["game"] as List<object>;
                        if (friends != null)
                        {
                            foreach (object friend in friends)
                            {
                                MakeFriendObj((Dictionary<string, object>)friend, null, null);
                            }
                        }
                    }

                    m_bWaitRequestFriendsRecv = false;
                    m_bQUATALIASnsLock = false;
                    if (retReceiver != null)
                        retReceiver.SendMessage("RetOfPlayFriends", SendMessageOptions.DontRequireReceiver);
                })) == false)
        {
            OnQUATALIAQuitError(error, false);
            m_bQUATALIASnsLock = false;
            m_bWaitRequestFriendsRecv = false;
            if (retReceiver != null)
                retReceiver.SendMessage("RetOfPlayFriends", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Keys by vid, adds the optional name, photo and alias, and marks the friend as blocked when
    /// messageBlocked is a string containing "true" in any case. For example, "True" blocks and a
    /// non-string value does not. A vid already present keeps its first record.
    /// </summary>
    private void MakeFriendObj(Dictionary<string, object> friendJSON, string socialService, string socialServiceType)
    {
        PlatfomUserInfo info = new PlatfomUserInfo();
        info.m_Uid = friendJSON["vid"] as string;
        if (friendJSON.ContainsKey("facebookId"))
            info.m_FacebookLong++;

        if (friendJSON.ContainsKey("nickName"))
        {
            info.m_Name = friendJSON["nickName"] as string;
            Debug.Log(" -- QUATALIA : friend name is " + info.m_Name);
        }
        if (friendJSON.ContainsKey("profileImageURL"))
        {
            info.m_szPhotoURL = friendJSON["profileImageURL"] as string;
            if (!string.IsNullOrEmpty(info.m_szPhotoURL))
                Debug.Log(" -- QUATALIA : friend photo url is " + info.m_szPhotoURL);
            else
                Debug.Log(" -- QUATALIA : friend photo url is null or empty");
        }
        if (friendJSON.ContainsKey("alias"))
        {
            info.m_Alias = friendJSON["alias"] as string;
        }
        if (friendJSON.ContainsKey("messageBlocked"))
        {
            string blocked = friendJSON["messageBlocked"] as string;
            if (!string.IsNullOrEmpty(blocked))
            {
                if (blocked.ToLower().Contains("true"))
                    info.m_bBlocked = true;
            }
        }

        if (!m_AppFriends.ContainsKey(info.m_Uid))
            m_AppFriends.Add(info.m_Uid, info);
    }

    /// <summary>
    /// Strictly greater than the 15-second window. Because InAppInit resets the timestamp to 0,
    /// after a reset any moment past 15 seconds of runtime counts as timed out.
    /// </summary>
    private static bool IsInappTimeout()
    {
        float fElapsed = Time.realtimeSinceStartup - m_fLastInAppRequest;
        if (fElapsed > m_fWaitTimeOfInAppResponse)
            return true;

        return false;
    }

    /// <summary>
    /// Lock moves to InProgressing and starts a restore once the window passes. InProgressing
    /// retries until the counter exceeds 4. For example, with the counter at 4, InAppInit raises it
    /// to 5 and InAppRestore then sets Failed. Ready and Failed are left unchanged.
    /// </summary>
    public static void CheckInappState()
    {
        if (m_inappState == InappState.Lock && IsInappTimeout())
        {
            SetInAppState(InappState.InProgressing);
            InAppRestore();
        }
        else if (m_inappState == InappState.InProgressing && IsInappTimeout())
        {
            if (m_iNumRestore > m_iMaxRestore)
            {
                SetInAppState(InappState.Failed);
            }
            else
            {
                InAppInit(false);
                InAppRestore();
            }
        }
    }

    /// <summary>
    /// Drops every queued receipt and all wait and lock flags, and sets m_bNeedRestore so the next
    /// InAppRestore actually calls the SDK. false counts one more retry, and true resets the count.
    /// </summary>
    public static void InAppInit(bool bResetNumTry)
    {
        m_bNeedRestore = true;
        SetQUATALIAInAppLock(false, true);
        m_WaitInappRestore = false;
        m_WaitInappPurchase = false;
        m_WaitInappPurchaseRecv = false;
        InAppMgr.mtd_clearReceipts();
        m_fLastInAppRequest = 0.0f;

        if (bResetNumTry)
            m_iNumRestore = 0;
        else
            m_iNumRestore++;

        Debug.Log(" --quatalia : InAppInit called : numRestore : " + m_iNumRestore);
    }

    /// <summary>
    /// Does nothing when the state is unchanged, so the UI is told only about real transitions, and
    /// it receives the previous state.
    /// </summary>
    public static void SetInAppState(InappState state)
    {
        if (state == m_inappState)
            return;

        InappState oldState = m_inappState;
        m_inappState = state;
        Debug.Log(" --quatalia : InAppState : " + m_inappState);
        if (MyUIManager.instance != null)
            MyUIManager.instance.OnChangeInappState(oldState);
    }

    /// <summary>
    /// The loading mark follows the lock only when bEnableLockMark is true. InAppRestore locks
    /// without showing the mark.
    /// </summary>
    public static void SetQUATALIAInAppLock(bool bLock, bool bEnableLockMark = true)
    {
        m_bQUATALIAInappLock = bLock;
        if (MsgBoxManager.instance != null)
        {
            if (bEnableLockMark)
                MsgBoxManager.instance.ShowLoadingMark(bLock);
        }
    }

    /// <summary>
    /// When nothing is pending and no restore is needed, it returns. If some wait is older than 15
    /// seconds, and the timestamp is above 1.0 so it was not just reset, InAppInit(false) clears
    /// that wait and forces a restore. If no restore is needed, it only sends the next receipt.
    /// Past the retry cap it moves to Failed. Otherwise it issues Restore, unlocks as soon as the
    /// call returns, and sends any queued receipt.
    /// </summary>
    public static void InAppRestore()
    {
        if (m_bUseQUATALIA == false)
            return;

        if (m_DisabledInAppPurchase)
        {
            if (MyUIManager.instance != null)
            {
                MyUIManager.instance.OnInAppRestoreFailCanMakePayments(false);
            }
            return;
        }

        // Example: with every flag false, m_bNeedRestore false and an empty queue, the method ends
        // here. The same flags with one queued receipt continue on and send it.
        if (!m_bNeedRestore && !m_WaitInappPurchase && !m_WaitInappRestore && !m_bQUATALIAInappLock && !m_WaitInappPurchaseRecv)
        {
            if (InAppMgr.receipts.Count == 0)
                return;
        }

        float fElapsed = Time.realtimeSinceStartup - m_fLastInAppRequest;
        if (fElapsed > m_fWaitTimeOfInAppResponse && m_fLastInAppRequest > 1.0f)
        {
            if (m_WaitInappPurchase || m_WaitInappRestore || m_bQUATALIAInappLock || m_WaitInappPurchaseRecv)
                InAppInit(false);
        }

        if (m_bNeedRestore == false)
        {
            RequestNextReceiptCash();
            Debug.Log(" -- QUATALIA : InAppRestore called but, just return. No need.");
            return;
        }

        if (m_iMaxRestore < m_iNumRestore)
        {
            SetInAppState(InappState.Failed);
            return;
        }

        Debug.Log(" --quatalia : InAppRestore func call--  ");
        m_bNeedRestore = false;
        SetQUATALIAInAppLock(true, false);
        m_fLastInAppRequest = Time.realtimeSinceStartup;

        C2SModule.Parameter param = new C2SModule.Parameter();
        C2SModule.Error error;
        if (C2SModule.Inapp.Restore(param, out error) == false)
        {
            CommonModuleDelegate.Log(error);
            OnQUATALIAQuitError(error, false);
            // A refused Restore call counts a retry and sets m_bNeedRestore again, so the next
            // attempt tries once more until the cap is reached.
            InAppInit(false);
        }
        else
        {
            CommonModuleDelegate.Log(MiniJSON.Json.Serialize(param));
            Debug.Log(" --quatalia : InAppRestore func : No Error  ");
        }
        Debug.Log(" --quatalia : InAppRestore call end.  ");
        m_fLastInAppRequest = Time.realtimeSinceStartup;
        SetQUATALIAInAppLock(false, true);
        RequestNextReceiptCash();
    }

    /// <summary>
    /// Shows an OK-only message box on this object. It does nothing if the key is empty or if
    /// Localization, MsgBoxManager or the manager instance is missing.
    /// </summary>
    private static void ShowMsg(string szLocalMsgKey, MsgBoxType msgtype)
    {
        if (string.IsNullOrEmpty(szLocalMsgKey) || Localization.instance == null)
            return;

        if (MsgBoxManager.instance != null)
        {
            if (instance != null)
            {
                string msg = Localization.instance.Get(szLocalMsgKey);
                MsgBoxManager.instance.ShowRMsgBox(msg, instance.gameObject, true, Localization.instance.Get("AGREE"), string.Empty, false, string.Empty, string.Empty, msgtype, 0.0f);
            }
        }
    }

    /// <summary>
    /// Blocking conditions are checked in a fixed order, and the first match shows its message. The
    /// need-restore case also starts a restore. The final non-Ready check catches Lock. Queued
    /// receipts reset the in-app state without a message. Otherwise it locks with the loading mark
    /// and calls Purchase. "InAppPurchaseSuccess" means only that the SDK accepted the call; the
    /// purchase result arrives as Inapp_Purchase.
    /// </summary>
    static public bool InAppPurchase(string pid, GameObject retReceiver)
    {
        if (m_bUseQUATALIA == false)
            return false;

        if (m_DisabledInAppPurchase)
        {
            if (MyUIManager.instance != null)
            {
                MyUIManager.instance.OnInAppRestoreFailCanMakePayments(true);
            }
            return false;
        }

        bool bReturn = false;

        if (m_inappState == PlatformManager.InappState.Failed)
        {
            Debug.Log(" --quatalia : InAppPurchase : func but, InappState.Failed. just return");
            bReturn = true;
            ShowMsg("InAppFailed", MsgBoxType.MSGBOX_R_OK);
        }
        else if (m_inappState == PlatformManager.InappState.InProgressing)
        {
            Debug.Log(" --quatalia : InAppPurchase : func but, InappState.InProgressing. just return");
            bReturn = true;
            ShowMsg("InAppProgressing", MsgBoxType.MSGBOX_R_OK);
        }
        else if (m_bNeedRestore)
        {
            Debug.Log(" --quatalia : InAppPurchase : func but, m_bNeedRestore. restore instead.");
            bReturn = true;
            ShowMsg("InAppNeedRestoreRunRestore", MsgBoxType.MSGBOX_R_OK);
            InAppRestore();
        }
        else if (m_WaitInappPurchase)
        {
            Debug.Log(" --quatalia : InAppPurchase : func but, m_WaitInappPurchase. just return");
            bReturn = true;
            ShowMsg("InAppWaitPurchase", MsgBoxType.MSGBOX_R_OK);
        }
        else if (m_WaitInappPurchaseRecv)
        {
            Debug.Log(" --quatalia : InAppPurchase : func but, m_WaitInappPurchaseRecv. just return");
            bReturn = true;
            ShowMsg("InAppWaitPurchaseRecvCash", MsgBoxType.MSGBOX_R_OK);
        }
        else if (m_WaitInappRestore)
        {
            Debug.Log(" --quatalia : InAppPurchase : func but, m_WaitInappRestore. just return");
            bReturn = true;
            ShowMsg("InAppWaitRestore", MsgBoxType.MSGBOX_R_OK);
        }
        else if (m_inappState != PlatformManager.InappState.Ready)
        {
            Debug.Log(" --quatalia : InAppPurchase : func but, InappState not Ready. just return : " + m_inappState);
            bReturn = true;
            ShowMsg("InAppNotReady", MsgBoxType.MSGBOX_R_OK);
        }

        if (bReturn)
            return false;

        if( InAppMgr.receipts.Count > 0 )
        {
            InAppInit(false);
            return false;
        }

        Debug.Log(" --quatalia : InAppPurchase : func " + pid);

        PlatformManager.SetQUATALIAInAppLock(true, true);
        m_WaitInappPurchase = true;

        bool ret = true;

        C2SModule.Parameter param = new C2SModule.Parameter();
        param["pid"] = pid;
        C2SModule.Error error = null;
        if (C2SModule.Inapp.Purchase(param, ref error) == false)
        {
            ret = false;

            if(null != error)
            {
                Debug.Log(" --quatalia : InAppPurchase func : error " + error.code + " , msg : " + error.message);    
            }
            CommonModuleDelegate.Log(error);
            PlatformManager.OnQUATALIAQuitError(error, false);

            // A refused call unlocks right away, because no Inapp_Purchase callback will clear the
            // lock and wait flag.
            PlatformManager.SetQUATALIAInAppLock(false, true);
            m_WaitInappPurchase = false;
        }
        else
        {
            ret = true;

            Debug.Log(" --quatalia : InAppPurchase func : success");
            CommonModuleDelegate.Log(MiniJSON.Json.Serialize(param));

            if (retReceiver != null)
            {
                retReceiver.SendMessage("InAppPurchaseSuccess", SendMessageOptions.DontRequireReceiver);
            }
        }
        m_fLastReleaseFocusTime = Time.realtimeSinceStartup;

        return ret;
    }

    static public void TryQUATALIAHome()
    {
        if (m_bUseQUATALIA == false)
            return;

        if (GamePacketSend.instance != null)
        {
            if (MyGameManager.instance != null)
            {
                if (MyGameManager.instance.m_ActivePlayer != null)
                {
                    GamePacketSend.instance.SendPause(0);
                }
            }
        }

        Debug.Log(" --quatalia : TryQUATALIAHome -- ");
        C2SModule.Parameter param = new C2SModule.Parameter();
        param["type"] = "home";
        C2SModule.Error error;
        if (C2SModule.Sns.Show(param, out error) == false)
        {
            CommonModuleDelegate.Log(error);
            PlatformManager.OnQUATALIAQuitError(error,false);
        }
        else
        {
            Debug.Log(" --quatalia : TryQUATALIAHome no end -- ");
        }
        Debug.Log(" --quatalia : TryQUATALIAHome end -- ");
    }

    /// <summary>
    /// Requires a signed login and a free lock. The texture is encoded to PNG bytes, which Unity
    /// allows only for readable textures. The lock is released as soon as Post returns, on both
    /// paths. Returns true whenever a post was attempted, and a failure is reported only through
    /// "OnRetGPpostFail".
    /// </summary>
    static public bool TryGooglePlusPost(string sz, string szimg, Texture2D tex, GameObject retReceiver)
    {
        if (m_bUseQUATALIA == false)
            return false;

        if (m_LoginType != QUATALIALoginType.SignedPlay)
        {
            Debug.Log(" --quatalia : TryGooglePlusPost : not signed user -- ");
            return false;
        }

        if(m_bQUATALIASnsLock)
        {
            Debug.Log(" --quatalia : TryGooglePlusPost : m_bQUATALIASnsLock -- ");
            return false;
        }
        Debug.Log(" --quatalia : TryGooglePlusPost.. ");
        m_bQUATALIASnsLock = true;

        m_fLastReleaseFocusTime = Time.realtimeSinceStartup;

        C2SModule.Parameter param = new C2SModule.Parameter();
        param["service"] = "googleplus";
        param["message"] = sz;
        Debug.Log(sz);

        byte[] pImageData = tex.EncodeToPNG();
        param["image"] = pImageData;

        C2SModule.Error error;
        if (C2SModule.Sns.Post(param, out error) == false)
        {
            m_bQUATALIASnsLock = false;
            m_fLastReleaseFocusTime = Time.realtimeSinceStartup;
            Debug.Log(" --quatalia : TryGooglePlusPost result :  error -- " );
            CommonModuleDelegate.Log(error);
            PlatformManager.OnQUATALIAQuitError(error, false);

            if (retReceiver != null)
            {
                retReceiver.SendMessage("OnRetGPpostFail", SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            m_bMayBeWillLostFocus = true;
            m_bQUATALIASnsLock = false;
            m_fLastReleaseFocusTime = Time.realtimeSinceStartup;

            Debug.Log(" --quatalia : TryGooglePlusPost result : no error -- ");
            if (retReceiver != null)
            {
                retReceiver.SendMessage("OnRetGPpost", SendMessageOptions.DontRequireReceiver);
            }
        }

        Debug.Log(" --quatalia : TryGooglePlusPost : function end. -- ");
        return true;
    }

    /// <summary>
    /// Starts a download only for a friend with a picture URL and no texture yet. The finished
    /// friend is sent to OnUpdateFriendPhoto on this object, which passes it to the UI manager.
    /// </summary>
    public void DownloadPhoto(FriendData friend)
    {
        if (!string.IsNullOrEmpty(friend.m_pPicUrl))
        {
            if (friend.m_HeroTexture == null)
            {
                StartCoroutine(downloadFriendPhoto(friend, gameObject));
            }
        }
    }

    private void OnUpdateFriendPhoto(FriendData friend)
    {
        if (MyUIManager.instance != null)
        {
            MyUIManager.instance.OnRecvFriendPhoto(friend);
        }
    }

    /// <summary>
    /// Assigns the texture from the WWW once the request finishes, then sends the friend itself as
    /// the message argument.
    /// </summary>
    private IEnumerator downloadFriendPhoto(FriendData friend, GameObject retReceiver)
    {
        if (friend == null)
            yield break;

        if (!string.IsNullOrEmpty(friend.m_pPicUrl))
        {
            WWW www = new WWW(friend.m_pPicUrl);
            yield return www;
            friend.m_HeroTexture = www.texture;

            if (retReceiver != null)
            {
                retReceiver.SendMessage("OnUpdateFriendPhoto", friend, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// A Facebook target is addressed by facebookId with service "facebook", and any other target
    /// by vid. "invite" is added only when true. Returning true means only that the SDK accepted
    /// the call; the completion handler just logs.
    /// </summary>
    public bool SendMsg(bool bToFBFriends, bool bInvite, string vid, string msg)
    {
        if (m_bUseQUATALIA == false)
            return false;

        C2SModule.Parameter param = new C2SModule.Parameter();

        if (bToFBFriends)
        {
            param["service"] = "facebook";
            param["facebookId"] = vid;
            Debug.Log(" msg : facebook id : " + vid);
        }
        else
        {
            param["vid"] = vid;
            Debug.Log(" msg : vid : " + vid);
        }
        if (bInvite)
        {
            param["invite"] = true;
            Debug.Log(" msg : invite true. ");
        }

        param["message"] = msg;
        Debug.Log(" msg , key : message : " + msg);

        C2SModule.Error error = null;
        if (C2SModule.Sns.Message(param, ref error, 
            new C2SModule.CompletionHandler((arg, resultError) => 
                {
                    CommonModuleDelegate.Log("api => C2SModule.Sns.Message"); 
                    CommonModuleDelegate.Log(MiniJSON.Json.Serialize(arg));
                    CommonModuleDelegate.Log(resultError);
                }
        )) == false
            )
        {
            CommonModuleDelegate.Log(error);
            PlatformManager.OnQUATALIAQuitError(error, false);

            return false;
        }

        Debug.Log(" -- quatalia : recv SendMsg ret -- ");
        return true;
    }

    /// <summary>
    /// Switches push delivery with usePush and fixes operationGCM to true and operationLocal to
    /// false. A refused call with a null error is not logged.
    /// </summary>
    public static void AndroidPush(bool benable)
    {
        if (m_bUseQUATALIA == false)
            return;

        C2SModule.Parameter param = new C2SModule.Parameter();
        param["usePush"] = benable;
        param["operationGCM"] = true;
        param["operationLocal"] = false;

        C2SModule.Error error;
        if (C2SModule.Push.Description(param, out error) == false)
        {
            if (error != null)
            {
                CommonModuleDelegate.Log(error);
                OnQUATALIAQuitError(error, false);
            }
        }
    }

    void OnApplicationFocus(bool focusStatus)
    {
    }

    /// <summary>
    /// Acts only when the app is paused. With a forced update pending, it shuts down at once
    /// instead of waiting for the one-second WillShutDown delay.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            if (m_bWillShutdown)
            {
                if (MyGameManager.instance != null)
                    MyGameManager.instance.netgameshutdown();
                else
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }
    }

    public static void FBAdsActivatedApp()
    {
    }

    public static void FBAdsAchivedLevelEvent(string szvalue)
    {
    }

    public static void FBAdsPurchase(string szCurrency, string szType, string szID, float fprice)
    {
    }

    public static void FBAdsCompletedTutorial(string szID)
    {
    }

    /// <summary>
    /// Changes the invite flag of an existing non-app friend in the dictionary for the chosen
    /// service. Unknown ids are ignored.
    /// </summary>
    public void SetEnableInvite( bool bFacebook, string friendID, bool bEnable)
    {
        if( bFacebook)
        {
            if( m_NonAppFriendsFB.ContainsKey(friendID) )
            {
                m_NonAppFriendsFB[friendID].m_bEnableInvite = bEnable;
            }
        }    
        else
        {
            if( m_NonAppFriends.ContainsKey(friendID) )
            {
                m_NonAppFriends[friendID].m_bEnableInvite = bEnable;
            }        
        }    
    }
    
    /// <summary>
    /// Picks the app-friend dictionary, or one of the two non-app dictionaries by bFacebook, and
    /// returns null when the id is not in it.
    /// </summary>
    public PlatfomUserInfo GetFriendData( string friendID, bool bAppFriend, bool bFacebook)
    {
        if( bAppFriend )
        {
            if( m_AppFriends.ContainsKey(friendID) )
            {
                return m_AppFriends[friendID];
            }
        }    
        else
        {
            if( bFacebook )
            {
                if( m_NonAppFriendsFB.ContainsKey(friendID) )
                {
                    return m_NonAppFriendsFB[friendID];
                }
            }    
            else
            {
                if( m_NonAppFriends.ContainsKey(friendID) )
                {
                    return m_NonAppFriends[friendID];
                }
            }    
        }
        return null;
    }    
}
