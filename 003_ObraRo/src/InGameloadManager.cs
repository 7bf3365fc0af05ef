/*
 * Runs the animated loading transition between game stages and sends the stage-change request to
 * the server. Activate(true) starts MoveOut, which locks HUD picking, shows the cloud and the two
 * side loading objects, and zooms the main camera's orthographic size out to m_CamMaxZoomOut while
 * their tweens play. MoveOut then sends the packet chosen by the current GameStage state and waits
 * until Activate(false) clears m_Flag. MoveIn then zooms back to m_CamMaxZoomIn, hides the loading
 * objects, re-enables popup UI, runs stage-specific follow-ups and unlocks picking. Each zoom also
 * waits for OnCloudAlphaFinish and OnCloudScaleFinish to set their flags whenever the cloud has
 * the matching tween.
 */
using UnityEngine;
using System.Collections;

public class InGameloadManager : MonoBehaviour
{
    public GameObject m_LoadingTweener;
    public GameObject m_Loading1;
    public GameObject m_Loading2;

    public GameObject m_GlowGO;

    public AudioClip m_FadeoutSound;

    public GameObject m_Cloud;
    /// <summary>
    /// Set true by OnCloudScaleFinish and OnCloudAlphaFinish, and reset to false before every zoom,
    /// so ZoomingUpdate can wait for the cloud tweens of the current zoom only.
    /// </summary>
    private bool m_bCloudScaleFinish;
    private bool m_bCloudAlphaFinish;

    /// <summary>
    /// Seconds the side loading objects wait before tweening, applied on zoom-out only.
    /// </summary>
    public float m_fZoomoutSideCloudDelay = 0.2f;
    /// <summary>
    /// Passed to MyScreen.ins.SetPositionRate on every zoom-out frame.
    /// </summary>
    public float m_fCamMove = 1f;
    /// <summary>
    /// Orthographic-size units per second; going from 360 to 600 covers 240 units, so it takes 0.8
    /// seconds.
    /// </summary>
    public float m_CamSpeed = 300f;
    public float m_CamMaxZoomIn = 360f;
    public float m_CamMaxZoomOut = 600f;
    /// <summary>
    /// Zoom state shared between MoveOut, MoveIn and ZoomingUpdate; the callers set both values
    /// before each ZoomingUpdate.
    /// </summary>
    float m_fCurZoom = 360f;
    float m_fTargetZoom = 360f;

    /// <summary>
    /// Sent to the server when the state is ChangeToReplay.
    /// </summary>
    [HideInInspector]
    public int m_iReplayID = 0;
    /// <summary>
    /// Sent to the server when the state is ChangeToPveAttack.
    /// </summary>
    [HideInInspector]
    public int m_iPveMapID = 0;

    /// <summary>
    /// Sent to the server when the state is ChangeToFriend.
    /// </summary>
    [HideInInspector]
    public ulong m_toVisitFriendID = 0;

    [HideInInspector]
    public bool m_bReplayAttackerWin = false;
    [HideInInspector]
    public int m_iReplayWarDuration = 0;

    [HideInInspector]
    public string m_ReplayAttackerName = null;
    [HideInInspector]
    public string m_ReplayAttackerGuild = null;
    [HideInInspector]
    public int m_iReplayAttackerGuild = 1;

    [HideInInspector]
    public string m_ReplayDefenceName = null;
    [HideInInspector]
    public string m_ReplayDefenceGuild = null;
    [HideInInspector]
    public int m_iReplayDefenceGuild = 1;

    [HideInInspector]
    public BattleHistoryItemData m_ReplayData = null;

    //사용전 초기화가 필요한 항목들
    [System.NonSerialized]
    public ulong m_SearchTargetEnemy = 0;
    /// <summary>
    /// MoveOut clears the revenge flag, target and server ID after every dispatch, so the caller
    /// must set them again before each Activate(true).
    /// </summary>
    [System.NonSerialized]
    public bool m_bIsRevenge = false;
    [System.NonSerialized]
    public int m_iEnemyServerID = 0;
    [System.NonSerialized]
    public int m_iSearchCash = 0;
    [System.NonSerialized]
    public int m_iSearchGold = 0;

    /// <summary>
    /// When true, the war-preview branch takes no resources and sends no packet, but the search
    /// costs are still cleared.
    /// </summary>
    [System.NonSerialized]
    public bool m_bCheat = false;

    /// <summary>
    /// Lets both Start and Activate call Init while the setup runs once.
    /// </summary>
    [System.NonSerialized]
    bool    m_bHaveInited = false;

    // Use this for initialization
    void Start()
    {
        Init();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Called from Activate as well as Start, so the loading objects are in their initial state
    /// even if Activate runs first.
    /// </summary>
    void Init()
    {
        if (m_bHaveInited)
            return;
        m_bHaveInited = true;

        if (m_LoadingTweener != null)
            NGUITools.SetActive(m_LoadingTweener, /*set*/true );

        if ( m_Loading1 != null )
            NGUITools.SetActive(m_Loading1, /*set*/false);

        if ( m_Loading2 != null )
            NGUITools.SetActive(m_Loading2, /*set*/false);

        if (m_Cloud != null)
            NGUITools.SetActive(m_Cloud, /*set*/false);
    }

    /// <summary>
    /// True while loading is requested; MoveOut holds here until Activate(false) clears it.
    /// </summary>
    bool m_Flag = false;
    /// <summary>
    /// True from the start of MoveOut to the end of MoveIn, including the wait on m_Flag.
    /// </summary>
    bool m_bTransitioning = false;
    /// <summary>
    /// Activate(true) starts a transition unless one is still waiting on the flag (repeated calls
    /// are ignored); a zoom-in still running is stopped first. Activate(false) just clears the flag
    /// the coroutines wait on.
    /// </summary>
    public void Activate( bool set )
    {
        Init();
        if (set)
        {
            if (!m_Flag)
            {
                m_Flag = true;
                // A transition that is still running is stopped mid-way, so the picking lock it
                // opened is closed here before MoveOut opens it again. The camera may be left
                // mid-zoom.
                if (m_bTransitioning)
                {
                    StopAllCoroutines();
                    MyUIManager.instance.CloseLockHUDPickingWindow();
                }
                Coroutine co = StartCoroutine(MoveOut());
            }
        }
        else
        {
            if (m_Flag)
            {
                m_Flag = false;
            }
        }
    }

    IEnumerator MoveOut()
    {
        m_bTransitioning = true;
        MyUIManager.instance.OpenLockHUDPickingWindow();
        m_bCloudAlphaFinish = false;
        m_bCloudScaleFinish = false;

        float popupUIFadeOutTime = MyUIManager.instance.ActivatePopupUI(/*enable*/true);

        if (m_Cloud)
            NGUITools.SetActive(m_Cloud, /*set*/true);

        if( m_Loading1 != null )
            NGUITools.SetActive(m_Loading1, /*set*/true);

        if (m_Loading2 != null)
            NGUITools.SetActive(m_Loading2, /*set*/true);

        if (m_GlowGO != null)
            NGUITools.SetActive(m_GlowGO, /*set*/false);

        // Starting from the camera's actual size lets a restarted transition continue from
        // wherever an interrupted zoom stopped.
        m_fCurZoom = Camera.main.orthographicSize;
        m_fTargetZoom = m_CamMaxZoomOut;
        yield return StartCoroutine(ZoomingUpdate());

        if (MyGameManager.instance.m_ActivePlayer.m_OpponentPlayerInfo != null)
        {
            // 이제 AI끼리는 서로 안치니깐 타겟에 대한 처리 안함
        }

        // Only the first matching state sends a packet; any other state sends nothing.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ChangeToWarPreview))
        {
            if (!m_bCheat)
            {
                bool bSubGold = MyGameManager.instance.m_ActivePlayer.SubRsc(RscTypeEnum.RSC_GOLD, m_iSearchGold);
                bool bSubCash = MyGameManager.instance.m_ActivePlayer.SubRscUpdateUI(m_iSearchCash);

                // server 와의 동기화를 위해 서버_session에 서칭을 시작한다 명시
                GamePacketSend.StageChange.send(m_bIsRevenge, m_SearchTargetEnemy, m_iEnemyServerID, m_iSearchCash, m_iSearchGold);
            }
            // Cleared even in cheat mode, so old search costs are not charged on the next search.
            m_iSearchCash = 0;
            m_iSearchGold = 0;
        }
        else if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ChangeToReplay))
        {
            GamePacketSend.StageChange.send_for_replay_war(m_iReplayID);
        }
        else if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ChangeToMyWorldFromReplay))
        {
            GamePacketSend.StageChange.send_for_my_world();
        }
        else if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ChangeToPveAttack))
        {
            GamePacketSend.StageChange.send_pve_war(m_iPveMapID);
        }
        else if ( MyGameManager.instance.GameStage.currentState.Equals( GameStageFsm.GameStageState.ChangeToFriend ) )
        {
            GamePacketSend.StageChange.send( m_toVisitFriendID );
        }

        m_bIsRevenge = false;
        m_SearchTargetEnemy = 0;
        m_iEnemyServerID = 0;

        // Stage loading happens while this loop holds; MoveIn only starts after Activate(false).
        while (m_Flag)
        {
            yield return new WaitForEndOfFrame();
        }

        yield return StartCoroutine(MoveIn());
    }

    IEnumerator MoveIn()
    {
        // Waits one second before zooming back in.
        yield return new WaitForSeconds(1f);

        MyGameManager.instance.m_ActivePlayer.m_MyWorldMgr.RestoreAllCloudsAlpha();

        if (m_GlowGO != null)
            NGUITools.SetActive(m_GlowGO, /*set*/false);

        m_bCloudAlphaFinish = false;
        m_bCloudScaleFinish = false;
        m_fCurZoom = Camera.main.orthographicSize;
        m_fTargetZoom = m_CamMaxZoomIn;
        yield return StartCoroutine(ZoomingUpdate());

        while (m_Flag)
        {
            yield return new WaitForEndOfFrame();
        }

        if ( m_Cloud )
            NGUITools.SetActive(m_Cloud, /*set*/false);

        if (m_Loading1 != null)
            NGUITools.SetActive(m_Loading1, /*set*/false);

        if (m_Loading2 != null)
            NGUITools.SetActive(m_Loading2, /*set*/false);

        if (m_Cloud != null)
            NGUITools.SetActive(m_Cloud, /*set*/false);

        float popupUIFadeOutTime = MyUIManager.instance.ActivatePopupUI(/*enable*/false);

        // In NormalMyWorld the tutorial message is sent only when LastStageName is not empty, and
        // MyZoneProcessQ.Instance.Run() is called either way.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
        {
            // probe last stage to show tutorial
            if ( !string.IsNullOrEmpty(MyGameManager.instance.m_ActivePlayer.LastStageName) )
                MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.ENTER_DEFENSE, string.Empty));

            // 튜토리얼 팝업... 이 설정 되어 있고 하나라도 값을 넘겨 줬다면 창을 뛰운다.
            MyZoneProcessQ.Instance.Run();
        }

        // The attack menu's wait starts only after the loading visuals are removed.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowWarPreview) ||
            MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttackPreview))
        {
            // 내부적으로 Popup 창이 띄어졌는지 확인하고, 닫았다가 여기서 띄운다. stage 는 맞는데, loadmanager 에서 타임아웃전에 UI 가 오면문제가 되므로.
            // pve 의 스킵을 위해 추가함
            MyUIManager.instance.m_AttackMenuManager.OnStartWait();
        }
        // Picking stays locked for two frames plus 0.4 seconds after the popup UI is re-enabled,
        // and m_bTransitioning is cleared last.
        yield return new WaitForEndOfFrame(); // wait passing for one frame
        yield return new WaitForEndOfFrame(); // wait passing for one frame
        yield return new WaitForSeconds(0.4f);

        MyUIManager.instance.CloseLockHUDPickingWindow();
        m_bTransitioning = false;
    }

    IEnumerator ZoomingUpdate()
    {
        TweenAlpha tweenAlpha = null;
        TweenScale tweenScale = null;
        // A larger target means zooming out. The same flag makes the NGUI tweens play forward on
        // zoom-out and in reverse on zoom-in.
        bool bZoomOut = (m_fTargetZoom > m_fCurZoom);
        if (m_Cloud != null)
        {
            tweenAlpha = m_Cloud.GetComponent<TweenAlpha>();
            if (tweenAlpha)
                tweenAlpha.Play(bZoomOut);

            tweenScale = m_Cloud.GetComponent<TweenScale>();
            if (tweenScale)
                tweenScale.Play(bZoomOut);
        }

        // The side loading objects start in parallel and are not awaited.
        Coroutine coSideZoomingUpdate = StartCoroutine(SideCloudZoomingUpdate(bZoomOut));

        float fCamMove;
        // The sign of diff is fixed at the start and picks the clamp: Min stops a growing size at
        // the target, Max stops a shrinking one.
        float diff = m_fTargetZoom - m_fCurZoom;
        float fPrevCamZoom = m_fCurZoom;
        while (m_fCurZoom != m_fTargetZoom)
        {
            if (bZoomOut)
                MyScreen.ins.SetPositionRate(m_fCamMove);

            // At 60 fps, deltaTime is about 0.0167, so each step is 5 units; 360 to 600 takes 48
            // frames.
            fCamMove = m_CamSpeed * Time.deltaTime;
            if (m_fCurZoom > m_fTargetZoom)
                fCamMove *= -1f;

            if (diff > 0)
            {
                m_fCurZoom = Mathf.Min(m_fTargetZoom, m_fCurZoom + fCamMove);
            }
            else
            {
                m_fCurZoom = Mathf.Max(m_fTargetZoom, m_fCurZoom + fCamMove);
            }
            // Snaps to the target when within 0.001, so the exact-equality loop test can end.
            if ( Mathf.Abs(m_fCurZoom - m_fTargetZoom) < 0.001f)
            {
                m_fCurZoom = m_fTargetZoom;
            }

            MyUtil.ZoomDefault(m_fCurZoom);

            yield return new WaitForEndOfFrame();
        }

        // wait until alpha finish
        if (tweenAlpha)
        {
            // There is no timeout, so OnCloudAlphaFinish must be called during each zoom, or this
            // coroutine never finishes.
            while (!m_bCloudAlphaFinish)
                yield return new WaitForEndOfFrame(); // wait passing for one frame
        }

        if (tweenScale)
        {
            while (!m_bCloudScaleFinish)
            {
                yield return new WaitForEndOfFrame(); // wait passing for one frame
            }
        }

        yield break;
    }

    IEnumerator SideCloudZoomingUpdate( bool bZoomOut )
    {
        // The zoom-in plays immediately, so the side objects close back together with the camera.
        if (bZoomOut)
        {
            yield return new WaitForSeconds(m_fZoomoutSideCloudDelay);
        }
        // Each of the three tween types is played only if it is present, all in the same direction
        // as the cloud.
        if (m_Loading1 != null)
        {
            TweenPosition tp1 = m_Loading1.GetComponent<TweenPosition>();
            if( tp1 )
                tp1.Play(bZoomOut);

            TweenAlpha ta1 = m_Loading1.GetComponent<TweenAlpha>();
            if( ta1 )
                ta1.Play(bZoomOut);

            TweenScale ts1 = m_Loading1.GetComponent<TweenScale>();
            if( ts1 )
                ts1.Play(bZoomOut);
        }
        if (m_Loading2 != null)
        {
            TweenPosition tp2 = m_Loading2.GetComponent<TweenPosition>();
            if( tp2 )
                tp2.Play(bZoomOut);

            TweenAlpha ta2 = m_Loading2.GetComponent<TweenAlpha>();
            if( ta2 )
                ta2.Play(bZoomOut);

            TweenScale ts2 = m_Loading2.GetComponent<TweenScale>();
            if( ts2 )
                ts2.Play(bZoomOut);
        }

        yield break;
    }


    /// <summary>
    /// Releases ZoomingUpdate's wait on the cloud scale tween for the current zoom.
    /// </summary>
    void OnCloudScaleFinish()
    {
        m_bCloudScaleFinish = true;
        if (!m_Cloud)
            return;
    }

    /// <summary>
    /// Shows the glow and fades it in only when m_Loading1's TweenPosition last ran forward, which
    /// is the zoom-out; after the reverse zoom-in nothing happens. MoveOut and MoveIn each hide the
    /// glow at their start.
    /// </summary>
    public void OnDoorCloseEnd()
    {
        bool bFadeIn = false;
        if( m_Loading1 != null )
        {
            TweenPosition tp1 = m_Loading1.GetComponent<TweenPosition>();
            if (tp1 != null)
            {
                if (tp1.direction == AnimationOrTween.Direction.Forward)
                    bFadeIn = true;
            }
        }

        if( bFadeIn )
        {
            if (m_GlowGO != null)
            {
                NGUITools.SetActive(m_GlowGO, /*set*/true);

                TweenAlpha ta = m_GlowGO.GetComponent<TweenAlpha>();
                if (ta)
                    ta.PlayForward();
            }
        }
    }

    /// <summary>
    /// Releases ZoomingUpdate's wait on the cloud alpha tween for the current zoom.
    /// </summary>
    void OnCloudAlphaFinish()
    {
        m_bCloudAlphaFinish = true;
        if (!m_Cloud)
            return;
    }

}
