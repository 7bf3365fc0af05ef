/*
 * Persistent singleton that lazily loads the XML and prefab databases from asset bundles, owns the
 * game stage FSM, and each frame updates the UI managers and drains the network input queue. The
 * back key closes the topmost closable popup, or else toggles a quit prompt. Recovery from an
 * error runs restartgame, then TryRelogin, which sets ReadyToRelogin and fades to black. The fade
 * callback then shuts the network down in PrePurge and starts a coroutine that waits one second
 * and loads the loading scene. Message boxes are given this game object and method names as
 * strings ("QuitMe", "restartgame", "netgameshutdown"), so renaming those methods means changing
 * the strings too.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using ObraRo;
using SecureTypeForUnity;

using Debug = UnityEngine.Debug;

public class MyGameManager : MonoBehaviour
{
    public GameObject m_TestProjectileGameObject;
    public GameObject m_TestBuildngGameObject;
    public bool m_EditorAssetBundleClear;

    public Material m_TileGroundMaterial;
    public bool m_PlayTutorial;
    public bool m_PlayTutorialOnMobile;
    public bool m_SkillCoolTimeHack;
    public bool m_SkillSuccessHack;


    public bool m_HaveLoginStage = true;

    [System.NonSerialized]
    public GameClient m_ActivePlayer = null;
    // Every iso object of the map by id (the ids the server's replies name, as IsoObjectManager keys them).
    public Dictionary<ulong, IsoObject> m_IsoIndexer { get { return IsoMapManager.instance.m_IsoObjectManager.GetObjectDict(); } }
    /// <summary>
    /// Stays null until the first read of m_XmlDb.
    /// </summary>
    private XmlDb _xmldb = null;
    private IsoPrefabDB _prefabdb = null;
    private GameStageFsm _GameStageFsm = null;

    private static MyGameManager _instance = null;

    /// <summary>
    /// The first read loads "XmlDb" from the "xmldb" bundle and calls Init once. A null load
    /// throws. If the loaded object is not a GameObject, the getter returns null and retries on the
    /// next read.
    /// </summary>
    public XmlDb m_XmlDb
    {
        get
        {
            if(_xmldb == null)
            {
                string path_db = "xmldb";
                string dbname = string.Empty;
                dbname += "XmlDb";
                var abobj = ABundleLoader.Load(path_db, dbname, typeof(GameObject));
                if (abobj == null)
                {
                    throw new System.Exception();
                }
                var loadxml = abobj as GameObject;
                if (loadxml != null)
                {
                    _xmldb = loadxml.GetComponent<XmlDb>();
                    _xmldb.Init();
                }
            }

            return _xmldb;
        }
    }

    /// <summary>
    /// Same lazy pattern as m_XmlDb, for "IsoPrefabDB" in the "prefabdb" bundle.
    /// </summary>
    public IsoPrefabDB Db
    {
        get
        {
            if (_prefabdb == null)
            {
                string path_db = "prefabdb";
                string dbname = string.Empty;
                dbname += "IsoPrefabDB";
                var abobj = ABundleLoader.Load(path_db, dbname, typeof(GameObject));
                if (abobj == null)
                {
                    throw new System.Exception();
                }
                var loadxml = abobj as GameObject;
                if (loadxml != null)
                {
                    _prefabdb = loadxml.GetComponent<IsoPrefabDB>();
                    _prefabdb.Init();
                }
            }
            return _prefabdb;
        }
    }

    /// <summary>
    /// Uses _instance directly, so it needs the singleton to be resolved first. The FSM component
    /// is found on the manager's own object, or added there if missing.
    /// </summary>
    public GameStageFsm GameStage
    {
        get
        {
            if(_GameStageFsm == null)
            {
                _GameStageFsm = _instance.gameObject.GetComponent<GameStageFsm>();
                if(_GameStageFsm == null)
                {
                    _GameStageFsm = _instance.gameObject.AddComponent<GameStageFsm>();
                }
            }

            return _GameStageFsm;
        }
    }

    /// <summary>
    /// Returns null once m_realquit is set. Otherwise it resolves the object named "MyGameManager"
    /// by name and caches it.
    /// </summary>
    public static MyGameManager instance
    {
        get
        {
            if(m_realquit)
            {
                return null;
            }
            if (_instance == null)
            {
                var obj = GameObject.Find("MyGameManager");
                if (obj != null)
                {
                    _instance = obj.GetComponent<MyGameManager>();
                }
            }
            return _instance;
        }
        set { _instance = value; }
    }

    /// <summary>
    /// A second manager's Awake throws because _instance is already set. The first manager fills
    /// _instance through the instance getter, which needs the object to be named "MyGameManager".
    /// That must happen before GameStage is read, because GameStage reads _instance.
    /// </summary>
    void Awake()
    {
        if(_instance != null)
        {
            throw new System.Exception();
        }

        // vSync is turned off so that the targetFrameRate cap of 30 takes effect.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 30;

        // These reads only force the lazy singletons of both managers to resolve.
        var instForceInit1 = MyGameManager.instance;
        var instForceInit2 = MyNetManager.instance;

        // The manager survives scene loads, including the loading-scene load done during relogin.
        DontDestroyOnLoad(transform.gameObject);
        
        var gamestage = GameStage;
    }

    /// <summary>
    /// Reads both lazy getters so both databases load now, and a missing bundle throws here rather
    /// than at first use.
    /// </summary>
    public void LateStartAfterPatch()
    {
        var db = Db;
        var xmldb = m_XmlDb;
    }

    void Start()
    {
        ISecureTypeWrapper.SecureTypeHackEvent += this.HandleSecureTypeHackEvent;
    }

    void CallApplicationQuit()
    {
        if(MyUIManager.instance != null)
        {
            MyUIManager.instance.OnApplicationQuit();

            if (MyUIManager.instance.m_CPushInfos != null)
            {
                MyUIManager.instance.m_CPushInfos.OnApplicationQuit();
            }
        }

    }

    public void QuitMe()
    {
        // Preferences are saved first because killing the process below skips the normal quit
        // path.
        PlayerPrefs.Save();

        CallApplicationQuit();

        // Kill ends the process at once.
        var runningProcess = Process.GetCurrentProcess();

        runningProcess.Kill();

    }

    void Update()
    {
        if (MyUIManager.instance)
        {
            MyUIManager.instance.m_DamageManager.Update();
            MyUIManager.instance.m_tkOverlayManager.UpdateAll();
        }

        if (m_ActivePlayer != null && m_ActivePlayer.netgameext != null)
        {
            // Queued network messages are handled here on the main thread, once per frame.
            m_ActivePlayer.netgameext.ProcessMyZoneInputMsgQ();
        }


        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (MyUIManager.instance)
            {
                // The back key does nothing while a tutorial is running.
                if (MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial())
                {
                    return;
                }
            }

            ClosePopupByBack();
        }
    }

    void ClosePopupByBack()
    {
        // Windows of the war result type are counted separately from other popups.
        int nWarUI = BasePopupWindow.m_listWindows.Count;
        int nWarResultCount = 0;
        for (int i = 0; i < nWarUI; ++i)
        {
            if (null != BasePopupWindow.m_listWindows[i].GetComponent<NewWarResultWindow>())
                nWarResultCount++;
        }

        // Example: with 3 windows of which 1 is a war result, 3 - 1 = 2 > 0, so a popup gets
        // closed. When every open window is a war result, or none is open, the quit prompt is used
        // instead.
        if (0 < nWarUI - nWarResultCount)
        {
            // Walks from the last entry backward and closes only the first window that allows
            // closing by back, one per press.
            for (int i = nWarUI - 1; i >= 0; i--)
            {
                GameObject window = BasePopupWindow.m_listWindows[i];
                BasePopupWindow BaseWindow = window.GetComponent<BasePopupWindow>();
                if (null == BaseWindow)
                    continue;

                if (!BaseWindow.IsCanCloseByBack())
                    continue;

                window.SendMessage("CloseWindow", gameObject, SendMessageOptions.DontRequireReceiver);
                break;
            }
        }
        else
        {
            // A back press while the quit box is open just closes it.
            if (MsgBoxManager.instance.IsThereOpendMsgBox(MsgBoxType.MBT_QUIT))
            {
                MsgBoxManager.instance.JustCloseMsgBox(MsgBoxType.MBT_QUIT);
                return;
            }

            // The AGREE button calls QuitMe by name on this object.
            MsgBoxManager.instance.ShowRMsgBox(Localization.instance.Get("Confirm_Quit"), gameObject, true,
                Localization.instance.Get("AGREE"), "QuitMe", true, Localization.instance.Get("CANCEL"), string.Empty,
                MsgBoxType.MBT_QUIT, 0f);
        }
    }

    void LateUpdate()
    {
    }

    void OnApplicationPause(bool pause)
    {
        if(FPacket.eav != null)
		{
            FPacket.eav.Debug("i am paused" + pause);
        }
    }
	
	void OnApplicationFocus(bool focus)
	{	
        if(FPacket.eav != null)
		{
            FPacket.eav.Debug("i am focused" + focus);
        }
	}

    void OnApllicationQuit()
    {
        if (FPacket.eav != null)
        {
            FPacket.eav.Debug("i am now quitted");
        }

        // Clears the singleton and sets m_realquit, so later reads of instance return null.
        instance = null;
        m_realquit = true;
    }


    /// <summary>
    /// The error report is always sent; the restart box is shown only when bRestart is true.
    /// </summary>
    public void ShowErrRestartMsgBox(string szDevLog, int errorCode, bool bRestart = true)
    {
        if (ErrorReportManager.instance != null)
            ErrorReportManager.instance.SendClientMsg(szDevLog, "restartgame");

        if (!bRestart)
            return;

        MsgBoxManager.instance.ShowRMsgBox(Localization.instance.Get("Net_Error") + "[" + errorCode.ToString() + "]", gameObject, true,
            Localization.instance.Get("AGREE"), "restartgame", false, string.Empty, string.Empty);
    }

    public void restartgame()
    {
        // The flag is set before the relogin starts.
        m_InRestarting = true;

        TryRelogin();
    }
	
	/// <summary>
	/// Unlike QuitMe, this kills the process without saving preferences.
	/// </summary>
	public void netgameshutdown()
	{
		var runningProcess = Process.GetCurrentProcess();
        runningProcess.Kill();
	}
	
    public static void MustQuitGame(object reason)
    {
        FPacket.eav.Debug("must quitgame: " + reason);
        MsgBoxManager.instance.ShowRMsgBox(Localization.Localize("FAIL_NETWORK"), MyGameManager.instance.gameObject, true,
                Localization.Localize("AGREE"), "restartgame", false, "NO", "CancelEventMsg");
    }

    public static void QuitByDuplicateLogin()
    {
        MsgBoxManager.instance.ShowRMsgBox(Localization.instance.Get("QuitByDuplicateLogin"), MyGameManager.instance.gameObject, true,
            Localization.instance.Get("AGREE"), "netgameshutdown", false, string.Empty, string.Empty);

        // Static, so it stays set for the rest of the process.
        m_InBeingQuit = true;
    }

    [System.NonSerialized]
    public bool m_InRestarting = false;

    public static bool m_realquit = false;

    [System.NonSerialized]
    public static bool m_InBeingQuit = false;

    public bool CanPlayTutorial()
    {
        return MyGameManager.instance.m_PlayTutorialOnMobile;
    }

    public void PrePurge()
    {
        FPacket.eav.Debug("shut down network and purge resource ");

        if (MyGameManager.instance.m_ActivePlayer.netgameext != null)
        {
            // Pending protocol messages are dropped before the network shuts down.
            MyGameManager.instance.m_ActivePlayer.netgameext.ClearProtocolQ();
        }

        MyNetManager.instance.ShutdownAll();

        // Forces a collection after the network objects are released.
        System.GC.Collect();
    }

    /// <summary>
    /// Nulls the other managers' static singletons and resets static UI helpers, so later reads of
    /// those instances see null until they are set again.
    /// </summary>
    public void Purge()
    {
        MyGuildManager.Instance = null;
        MyEventManager.Instance = null;
        MyRankManager.Instance = null;
        MyMailManager.Instance = null;
        MyUIManager.instance = null;
        IsoMapManager.instance = null;
        RUIEventMgr.instance = null;

        MoveWidget.ResetInstance();

        IsoObjectCursor.Purge();

        Zone.ResetBackGround();
    }

    IEnumerator reloginprocess()
    {
        FPacket.eav.Debug("wait for 1second for relogin ");

        yield return new WaitForSeconds(1.0f);


        FPacket.eav.Debug("load loading level for relogin");

        // Loads the loading scene by name. This object survives the load, so the coroutine
        // finishes.
        Application.LoadLevel(MyDefinition.s_LoadingSceneName);
    }

    public void TryRelogin()
    {
        // The process queue is reset on every call, including repeated ones.
        MyZoneProcessQ.ResetForRestart();

        // m_bInReloading is set and never cleared here, so TrySaveWarRet runs at most once through
        // this method.
        if (UIStaticData.m_bInReloading == false)
        {
            ///once
            UIStaticData.m_bInReloading = true;

            if (MyUIManager.instance)
            {
                MyUIManager.instance.TrySaveWarRet();
            }
        }


        // After the first call reaches ReadyToRelogin, later calls stop here, so only one fade and
        // one relogin start.
        if (instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ReadyToRelogin))
        {
            return;
        }

        instance.GameStage.currentState = GameStageFsm.GameStageState.ReadyToRelogin;

        if (MsgBoxManager.instance != null)
        {
            MsgBoxManager.instance.ShowLoadingMark(false);
        }


        // When the fade-out ends, OnFadedOutBeforeRelogin continues the relogin.
        FadeInOut.StartAlphaFade(Color.black, false, 1.0f, 0.0f, true, OnFadedOutBeforeRelogin);
    }

    /// <summary>
    /// Handler for the secure-type event subscribed in Start. Its AGREE button calls
    /// netgameshutdown by name.
    /// </summary>
    void HandleSecureTypeHackEvent()
    {
        /// check hacking
        MsgBoxManager.instance.ShowRMsgBox(Localization.instance.Get("ERR_Net_Fail"), gameObject, true,
            Localization.instance.Get("AGREE"), "netgameshutdown", false, string.Empty, string.Empty);
    }
    void OnFadedOutBeforeRelogin()
    {
        PrePurge();

        // The network is purged before the coroutine waits one second and loads the loading scene.
        Coroutine routineR = StartCoroutine(reloginprocess());
    }
}
