/*
 * Drives the main game menu HUD. It shows the player's level, experience, honor, cash, gold and
 * lumber silos, workers, shield and count badges, and routes button clicks to MyUIManager windows
 * or to GameStage state changes. UpdateMyInfo is the central refresh: it reads the active
 * GameClient, fills labels and sliders, caches the gold and lumber totals that DecreaseRsc checks
 * against, refreshes badges and restarts the shield countdown coroutine. Stamina regeneration runs
 * from Update through UpdateStamina, gated by a flag that UpdateMyInfo sets while stamina is below
 * the maximum. Update also shows a font-fix object for a few frames after each font texture
 * rebuild reported by UIFontManager. Battle and replay entry works by setting
 * GameStage.currentState, with guards against repeating a transition already under way.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;
using System;

public class GameMenuManager : MonoBehaviour {
    
    /// <summary>
    /// Root menu object that Init shows or hides. This component's own gameObject is separate, and
    /// it is the object whose activity UpdateMyInfo, UpdateNewInvenItem and OnRUIEvent check.
    /// </summary>
    public GameObject           m_ThisTargetGO;

    public GameObject ButtonSearchEnemy;
    public GameObject ButtonOpenRecord;
    public GameObject ButtonOpenFriendList;
    public GameObject ButtonOpenShop;
    public GameObject m_ButtonOption;
    public GameObject m_ButtonRanking;
    public GameObject m_ButtonChat;
    public GameObject m_ButtonResetTutorial;
    public GameObject m_ButtonInven;
    public GameObject m_ButtonEditMode;
    
    public GameObject LabelPlayerLevel;
    public GameObject LabelPlayerName;
    public GameObject m_LS_PlayerName;

    public GameObject GuildDrawGO;
    
    public GameObject GoldIndicator;
    public GameObject LumberIndicator;
    public GameObject FoodIndicator;
    public GameObject m_MaxGoldLabel;
    public GameObject m_MaxLumberLabel;
    public GameObject m_MaxFoodLabel;
    public GameObject m_CurGoldLabel;
    public GameObject m_CurLumberLabel;
    public GameObject m_GoldSlider;
    public GameObject m_LumberSlider;
    public GameObject m_CacheLabel;
    public GameObject m_PlayerExpLabel;
    public GameObject m_PlayerExpSlider;
    public GameObject m_PlayerHonorLabel;
    public GameObject m_PlayerPicture;
    public GameObject m_HeroPicture;

    public GameObject m_LabelGuild;
    public GameObject m_LabelWorker;
    public GameObject m_LabelShield;
    public GameObject m_LabelShieldBuff;

    public GameObject m_RankingWindow;
    
    public GameObject   m_ChatWindow;

    /// <summary>
    /// Maximum stamina as UpdateStamina and UpdateMyInfo use it; regeneration stops once m_iStamina
    /// reaches this value.
    /// </summary>
    [System.NonSerialized]
    public int m_iDefaultStamina = 5; /// 최초 스태미나.
     
    /// <summary>
    /// Base seconds per regenerated stamina point, since UpdateStamina subtracts Time.deltaTime
    /// from the timer; GetStaminaRestoreTime shortens it by the STAMINA_REDUCE buff.
    /// </summary>
    [System.NonSerialized]
    public float m_fStaminaRestoreTime = 1200f; /// 스태미나 회복 시간.

    enum GameMenuEnum
    {
        FONTHACK
        , DEFENCE_TROOP
        , OFFLINE_DEFENCE
        , MEET
        , MEET_PRACTICE
        , RANDOM_MEET
        , SPECIAL_MISSION
    }

    /// <summary>
    /// Frame counter for the font-fix object. Positive values count frames while the object is
    /// shown, 0 means hide it on the next Update, and -1 means idle until OnFontTexRebuild sets it
    /// back to 1. It starts at 1, so the object is also shown right after load.
    /// </summary>
    [System.NonSerialized]
    private int m_NeedShowFontHack = 1;

    private bool m_bNeedUpdateRefont = true;

    /// <summary>
    /// Gate for UpdateStamina. It is true only while the player's stamina is below
    /// m_iDefaultStamina, and both UpdateStamina and UpdateMyInfo write it.
    /// </summary>
    bool m_bNeedUpdateStamina = false;

    /// The total coin.
    [System.NonSerialized]
    public int m_iTotalCoin = 0;

    /// The total lumber.
    [System.NonSerialized]
    public int m_iTotalLumber = 0;
    
    [System.NonSerialized]
    private int m_SimpleOkWindowID = 0;

    // 아이템 관련
    public GameObject m_LabelNewItemNum;
    public GameObject m_NumNewItemMark;

    /// <summary>
    /// Count written by SetNewWarHistory; zero hides the war history label and its background.
    /// </summary>
    [System.NonSerialized]
    public int m_iNewWarHistory = 0;
    public GameObject m_LabelNewWarHistory;
    public GameObject m_SpriteNewWarHistoryBG;

    [System.NonSerialized]
    public int m_iNewNormalToken = 0;
    [System.NonSerialized]
    public int m_iNewPremiumToken = 0;

    //-----------------------------------------
    public GameObject m_MailNewMarkGO;
    public GameObject m_MissionNewMarkGO;
    public GameObject m_CommunityBtnNewMarkGO;
    public GameObject m_CommunityPopupmenuGO;

    // Community popupmenu
    public GameObject m_CommMailBtnNewMark;
    public GameObject m_CommGuildBtnNewMark;
    public GameObject m_ShopBtnNewMark;
    public GameObject m_HudChatGO;
    public GameObject m_GachaEnableGO;
    public GameObject m_GachaDisableGO;
    public GameObject m_GachaTokenMarkGO;
    //------------------------------------------

    //Fix font render bug.
    public GameObject m_FontHackGO;

    /// <summary>
    /// Cached in Init from m_LabelShield and rewritten every second by UpdateShieldTime; each use
    /// checks it first, so a missing UILabel only skips the text.
    /// </summary>
    private UILabel m_lblShieldTime;
    /// <summary>
    /// Its key is set to "NONE" together with the label text, so both agree once no shield remains.
    /// </summary>
    private UILocalize m_ShieldTimeLocale;

    public GameObject m_FpsLabelGO;

    public GameObject m_GuildChatNewGO;
    public GameObject m_PlayerLeagueMarkGO;

    // Use this for initialization
    void Start () {
        
        bool bRet;

        // Registers this object for the "OnUpdateNumNewItem" event; such events arrive in
        // OnRUIEvent, which refreshes the new-item badge.
        bRet = RUIEventMgr.instance.AddReceiver("OnUpdateNumNewItem", base.gameObject);
        bRet = PlatformManager.RequestRalratiaCPIReward();
        
        // Each font texture rebuild calls OnFontTexRebuild, which restarts the short display of
        // m_FontHackGO in Update.
        UIFontManager.m_callbackOnFontTexRebuild = OnFontTexRebuild;

        // The FPS label begins hidden; UpdateMyInfo shows it only under its stamina check.
        if (m_FpsLabelGO != null)
        {
            NGUITools.SetActive(m_FpsLabelGO, false);
        }

    }

    /// <summary>
    /// With set true it also hides the chat and tutorial-reset buttons and opens the level-up
    /// window. The combat-result save and shield-label reset below run for both values, so
    /// ContinueAttack and OnReplayBtn, which pass false, trigger them too.
    /// </summary>
    public void Init( bool set )
    {
        NGUITools.SetActive(m_ThisTargetGO, set);
        if ( set == true)
        {
            if (m_ButtonChat != null)
                NGUITools.SetActive(m_ButtonChat, false);
            if (m_ButtonResetTutorial != null)
                NGUITools.SetActive(m_ButtonResetTutorial, false);

            {
                MyUIManager.instance.OpenLevelupWindow();
            }
        }
        // A pending PvE result is flagged by "HaveCombatResult" equal to 1. A "PveCombatResult" of
        // 1 saves a win through PeldeRixSerializer.SaveGameProgress, and any other value saves a
        // loss.
        int haveCR = PlayerPrefs.GetInt("HaveCombatResult");
        if (haveCR == 1)
        {
            bool bIsWin = false;
            int w = PlayerPrefs.GetInt("PveCombatResult");
            if (w == 1)
            {
                bIsWin = true;
            }
            PeldeRixSerializer peldeRixSerializer = new PeldeRixSerializer();
            
            bool bRet = peldeRixSerializer.SaveGameProgress(bIsWin);
        }
        // Shield display is reset to "NONE" here; UpdateShieldTime, restarted by UpdateMyInfo,
        // overwrites it with the remaining time while a shield is active.
        m_lblShieldTime = m_LabelShield.GetComponent<UILabel>();
        if (m_lblShieldTime)
        {
            m_lblShieldTime.text = Localization.Localize("NONE");
        }

        m_ShieldTimeLocale = m_LabelShield.GetComponent<UILocalize>();
        if (m_ShieldTimeLocale)
        {
            m_ShieldTimeLocale.key = "NONE";
        }

        UpdateGachaBtnState();

        if( null != m_MissionNewMarkGO )
        {
            NGUITools.SetActive(m_MissionNewMarkGO, false);
        }
    }

    void Update()
    {
        // 시간 당 주입되는 스태미나 체크
        UpdateStamina(Time.deltaTime);
        // Trace from 1: the first three frames raise the counter to 2, 3 and 4 with the object
        // shown, and the third resets it to 0. The fourth frame hides the object and parks the
        // counter at -1. Nothing happens while m_FontHackGO is unassigned.
        if (m_FontHackGO != null)
        {
            if (m_NeedShowFontHack >= 0)
            {
                if (m_NeedShowFontHack > 0)
                {
                    m_NeedShowFontHack++;
                    NGUITools.SetActive(m_FontHackGO, true);
                    if (m_NeedShowFontHack > 3)
                    {
                        m_NeedShowFontHack = 0;
                    }
                }
                else if (m_NeedShowFontHack == 0)
                {
                    NGUITools.SetActive(m_FontHackGO, false);
                    m_NeedShowFontHack = -1;
                }
            }
        }
    }

    /// <summary>
    /// Raises the on font tex rebuild event.
    /// </summary>
    void OnFontTexRebuild()
    {
        // Restarts the three-frame display in Update, even if a previous display is still running.
        m_NeedShowFontHack = 1;
    }

    /// <summary>
    /// Shows the badge with the active player's count of new items, or hides it when the count is
    /// zero. It does nothing while this menu object is inactive or has no badge assigned.
    /// </summary>
    public void UpdateNewInvenItem()
    {
        if ( !NGUITools.GetActive(base.gameObject) )
            return;

        if (m_NumNewItemMark == null)
        {
            return;
        }

        int na = MyGameManager.instance.m_ActivePlayer.m_ItemInfo.m_NumNewItem;
        if (na == 0)
        {
            NGUITools.SetActive(m_NumNewItemMark, false);
        }
        else
        {
            NGUITools.SetActive(m_NumNewItemMark, true);
            UILabel ldb = m_LabelNewItemNum.GetComponent<UILabel>();
            if (ldb)
                ldb.text = na.ToString();
        }
    }

    /// <summary>
    /// Exactly one of the two gacha button forms is active, chosen by MyUIManager.CanOpenGacha;
    /// Init and every completed UpdateMyInfo call this.
    /// </summary>
    public void UpdateGachaBtnState()
    {
        bool bEnable = MyUIManager.instance.CanOpenGacha();
        NGUITools.SetActive(m_GachaEnableGO, bEnable);
        NGUITools.SetActive(m_GachaDisableGO, !bEnable);
    }

        
    /// <summary>
    /// Stores the count and writes it on the war history label. Zero hides both label and
    /// background and returns before any text is written.
    /// </summary>
    void SetNewWarHistory( int inum )
    {
        m_iNewWarHistory = inum;
        if (m_iNewWarHistory == 0)
        {
            NGUITools.SetActive(m_LabelNewWarHistory, false);
            NGUITools.SetActive(m_SpriteNewWarHistoryBG, false);
            return;
        }
        
        NGUITools.SetActive(m_LabelNewWarHistory, true);
        NGUITools.SetActive(m_SpriteNewWarHistoryBG, true);
        
        if (m_LabelNewWarHistory != null)
        {
            UILabel label = m_LabelNewWarHistory.GetComponent<UILabel>();
            if ( label )
                label.text = inum.ToString();
        }
    }

    void OnOpenGachaInven(GameObject sender)
    {
        MyUIManager.instance.mInvenWin.OpenWindow(null, InvenMode.Default);
    }

    public void OnHerosWindowBtnClick()
    {
        MyUIManager.instance.mHerosWin.OpenHerosWindow(null);
    }

    // 전투 준비
    public void OnClickOpenAttackWindow()
    {
        MyUIManager.instance.OpenAttackWindow();
    }
        
    // 전투 준비
    void OnContinueOpenAttackWin()
    {
        // Same effect as OnClickOpenAttackWindow, for callers that pass no arguments.
        MyUIManager.instance.OpenAttackWindow();
    }

    public void OnClickMissionButton()
    {
        MyUIManager.instance.OpenMissionWindow();
    }

    /// <summary>
    /// The STAMINA_REDUCE buff is taken as a percentage. With the default 1200 and a buff of 25,
    /// 1200 * 25 * 0.01 = 300 is subtracted, giving 900 seconds. Zero or negative buff values leave
    /// the base time unchanged.
    /// </summary>
    private float GetStaminaRestoreTime()
    {
        float result = m_fStaminaRestoreTime;
        int redAtt = MyGameManager.instance.m_ActivePlayer.m_ItemInfo.GetBuffSkillValue(BuffSkillTypeEnum.STAMINA_REDUCE, false);
        if (redAtt > 0)
        {
            float redVal = m_fStaminaRestoreTime * redAtt * 0.01f;
            result -= redVal;
        }
        return result;
    }

    // 시간 당 주입되는 스태미나 체크
    public void UpdateStamina(float fdeltatime)
    {
        // Counts the player's stamina timer down by the frame time. When it reaches zero, one
        // point is added and, if stamina is still below the maximum, the timer restarts at the
        // buffed restore time. The timer only advances while it is positive, so this method never
        // starts a countdown by itself.
        GameClient me = MyGameManager.instance.m_ActivePlayer;

        if (me == null)
            return;

		// Until UpdateMyInfo finds stamina below the maximum, this flag stays false and no
		// countdown runs.
		if ( ! m_bNeedUpdateStamina )
			return;

        int iMaxStamina = m_iDefaultStamina;
        float fRestoreTime = GetStaminaRestoreTime();
        if ( me.m_fStaminaTimer > 0f )
        {
            me.m_fStaminaTimer -= fdeltatime;

            // Overshoot below zero is discarded rather than carried into the next point: a frame
            // taking the timer from 0.1 to -0.4 still restarts it at the full restore time.
            if (me.m_fStaminaTimer <= 0f)
            {
                me.m_fStaminaTimer = 0f;
                me.m_iStamina++;

                if (me.m_iStamina < iMaxStamina )
                {
                    me.m_fStaminaTimer = fRestoreTime;
                }
            }   // if (me.m_fStaminaTimer <= 0f)
        }   // if (me.m_fStaminaTimer > 0f)

        // Recomputes the gate so that, once stamina reaches the maximum, later frames return
        // early.
        int curStamina = me.m_iStamina;

        if (curStamina < iMaxStamina)
        {
            m_bNeedUpdateStamina = true;
        }
        else
        {
            m_bNeedUpdateStamina = false;
        }
    }

    // GameMenu 정보 갱신
    public void UpdateMyInfo(GameClient me, bool bImmediately = false)
    {
        // Returns without changes when this object is inactive, when the zone proxy's HiveSTA is
        // anything but NONE, or when the stage is not NormalMyWorld. In those cases the cached
        // totals that DecreaseRsc relies on are not refreshed either.
        if (!base.gameObject.activeSelf)
            return;

        if ( MyGameManager.instance.m_ActivePlayer.m_MyZoneProxy.m_HiveSTA != HIVE_SERVICE_TYPE.NONE )
            return;
        if( MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld) == false)
            return;
        // The FPS label is shown only when the player's stamina is nonzero and an exact multiple
        // of 444, and hidden otherwise; it is toggled only when its state differs.
        bool bDebugShow = false;

        if (MyGameManager.instance.m_ActivePlayer != null)
        {
            if (MyGameManager.instance.m_ActivePlayer.m_iStamina != 0)
            {
                if (MyGameManager.instance.m_ActivePlayer.m_iStamina % 444 == 0)
                {
                    bDebugShow = true;
                }
            }
        }

        if (m_FpsLabelGO != null)
        {
            if (bDebugShow)
            {
                if (NGUITools.GetActive(m_FpsLabelGO) == false)
                {
                    NGUITools.SetActive(m_FpsLabelGO, true);
                }
            }
            else if (NGUITools.GetActive(m_FpsLabelGO))
            {
                NGUITools.SetActive(m_FpsLabelGO, false);
            }
        }

        UILabel label = null;

        // Name and level come from the client passed in, while other reads in this method go to
        // MyGameManager.instance.m_ActivePlayer directly.
        LabelSelector PlayerNameLabel = m_LS_PlayerName.GetComponent<LabelSelector>();
        if (PlayerNameLabel)
        {
            PlayerNameLabel.SetText(me.m_sName);
        }

        UIGuildDraw guildDraw = null;
        if (GuildDrawGO !=null)
        {
            guildDraw = GuildDrawGO.GetComponent<UIGuildDraw>();
        }

        label = LabelPlayerLevel.GetComponent<UILabel>();
        if (label)
            label.text = me.m_iLevel.ToString();

        // 플레이어 EXP체크
        label = m_PlayerExpLabel.GetComponent<UILabel>();
        // Experience is shown relative to the current level. With level 5, GetLevelUpExp(4) =
        // 1000, m_iCurrentExp = 1300 and m_iLevelUpExp = 2000, the label reads 300 and the slider
        // 300 / 1000 = 0.3. At level 1 the base is 0.
        int prevLevelUpExp = 0;
        if (me.m_iLevel > 1)
        {
            prevLevelUpExp = MyGameManager.instance.m_XmlDb.m_ExpXmlDb.GetLevelUpExp(me.m_iLevel - 1);
        }

        int preExp = me.m_iCurrentExp - prevLevelUpExp;
        int diffLevelUpExp = me.m_iLevelUpExp - prevLevelUpExp;

        label.text = (preExp).ToString();

        // 레벨업 경험치 슬라이더
        UISlider slider = m_PlayerExpSlider.GetComponent<UISlider>();
        float fRate = 0f;
        // Guards the division; a zero or negative span leaves the slider empty.
        if (diffLevelUpExp > 0)
        {
            fRate = (float)preExp / (float)diffLevelUpExp;
        }
        slider.sliderValue = fRate;

        // 플레이어 영예도 체크
        label = m_PlayerHonorLabel.GetComponent<UILabel>();
        label.text = MyUIManager.GetHundredNumberString(me.m_iHonorPoint);

        // The league mark is optional and is derived from the same honor points shown on the
        // label.
        if( m_PlayerLeagueMarkGO )
        {
            UIPlayerLeagueDraw leagueMark = m_PlayerLeagueMarkGO.GetComponent<UIPlayerLeagueDraw>();
            if ( null != leagueMark )
            {
                leagueMark.SetInfoByHonorPoint(me.m_iHonorPoint);
            }
        }

        // 스태미나
        int iMaxStamina = m_iDefaultStamina;
        int curStamina = me.m_iStamina;

        // Arms UpdateStamina whenever stamina is below the maximum, so regeneration resumes on the
        // next frame after stamina was spent and this refresh ran.
        if (curStamina < iMaxStamina)
        {
            m_bNeedUpdateStamina = true;
        }
        else
        {
            m_bNeedUpdateStamina = false;
        }

        // 캐쉬
        UILabel labelcache = m_CacheLabel.GetComponent<UILabel>();
        labelcache.text = MyUIManager.GetHundredNumberString(me.GetTotalPayCash());

        {
            int iCurVal = 0;
            int iLevelCapacity = 0;
            // Shared localized prefix for both capacity labels, which read as prefix + " : " +
            // capacity.
            string s = Localization.instance.Get("Max");
            
            // 금
            me.GetSiloRsc(ObjectTypeEnum.RSC_SILO_GOLD, out iLevelCapacity, out iCurVal);
            // GetSiloRsc returns capacity and current amount through out parameters; bImmediately
            // is passed unchanged to the number label.
            UILabelNumber num = m_CurGoldLabel.GetComponent<UILabelNumber>();
            if (num != null)
            {
                num.SetNumberText(iCurVal, bImmediately);
            }
            slider = m_GoldSlider.GetComponent<UISlider>();
            if ( slider )
            {
                float fpct = 0.0f;
                // A zero capacity gives an empty slider instead of a division by zero; 750 gold in
                // a 1000 silo gives 0.75.
                if (iLevelCapacity != 0)
                {
                    fpct = (float)iCurVal / (float)iLevelCapacity;
                }
                slider.sliderValue = fpct;
            }
            label = m_MaxGoldLabel.GetComponent<UILabel>();
            if (label != null)
            {
                label.text = s + " : " + MyUIManager.GetHundredNumberString(iLevelCapacity);
            }

            // Cached for DecreaseRsc's affordability check; capacity is written back to the player
            // so other readers of m_iLevelCapacityGold see the displayed value.
            m_iTotalCoin = iCurVal;
            me.m_iLevelCapacityGold = iLevelCapacity;
                        
            // 목재
            me.GetSiloRsc(ObjectTypeEnum.RSC_SILO_LUMBER, out iLevelCapacity, out iCurVal);

            // Lumber follows the same steps as gold, reusing the out variables filled by the
            // second GetSiloRsc call.
            num = m_CurLumberLabel.GetComponent<UILabelNumber>();
            if (num != null)
            {
                num.SetNumberText(iCurVal, bImmediately);
            }
            slider = m_LumberSlider.GetComponent<UISlider>();
            if (slider)
            {
                float fpct = 0.0f;
                if (iLevelCapacity != 0)
                {
                    fpct = (float)iCurVal / (float)iLevelCapacity;
                }
                slider.sliderValue = fpct;
            }
            label = m_MaxLumberLabel.GetComponent<UILabel>();
            if (label != null)
            {
                label.text = s + " : " + MyUIManager.GetHundredNumberString(iLevelCapacity);
            }

            
            m_iTotalLumber = iCurVal;
            me.m_iLevelCapacityLumber = iLevelCapacity;

            // Current silo amounts are also written back to the player after both reads complete.
            me.m_iSiloRscGold = m_iTotalCoin;
            me.m_iSiloRscLumber = m_iTotalLumber;
        }
                                

        UpdateNewMarks();
        UpdateWorkerLabel();

        // Sent after the player's silo fields are stored, so "OnChangeSiloRsc" receivers see the
        // updated values.
        RUIEventMgr.instance.SendEvent("OnChangeSiloRsc", null);

        // Stop before start so repeated refreshes keep one countdown. Unity's StopCoroutine by
        // name only stops coroutines started with the same name string, which is how the next line
        // starts it.
        base.StopCoroutine("UpdateShieldTime");
        base.StartCoroutine("UpdateShieldTime");
        UpdateGachaBtnState();
    }

    public void UpdateWorkerLabel()
    {
        // Shows idle huts over all huts on the player object returned by MyBF, for example "2 /
        // 5"; a null player or null dictionary leaves "0 / 0".
        int nAll = 0, nIdle = 0;
        GameClient pPlayer = MyGameManager.instance.m_ActivePlayer.m_MyZoneProxy.MyBF();
        if (pPlayer!=null)
        {
            Dictionary<ulong, IsoObject> dicObjects = pPlayer.GetObjects(ObjectClassTypeEnum.HUT);
            if (dicObjects != null)
            {
                nAll = dicObjects.Count;
                foreach (KeyValuePair<ulong,IsoObject> kvp in dicObjects)
	            {
                    // A hut counts as idle when its m_AIO reports IsComprehensiveIdleState.
                    if (kvp.Value.m_AIO.IsComprehensiveIdleState())
                    {
                        nIdle++;
                    }
	            }
            }
        }

        UILabel label = m_LabelWorker.GetComponent<UILabel>();
        if (label)
            label.text = nIdle.ToString() + " / " + nAll.ToString();
    }

    /// <summary>
    /// UpdateShieldTime calls this once per second while the shield lasts, and the buff text is
    /// shown only while the SHIELD_TIME_UP buff value is positive.
    /// </summary>
    private void UpdateShieldBuff()
    {
        if (m_LabelShieldBuff == null)
        {
            return;
        }

        int iShieldBuffVal = MyGameManager.instance.m_ActivePlayer.m_ItemInfo.GetBuffSkillValue(BuffSkillTypeEnum.SHIELD_TIME_UP, false);
        if (iShieldBuffVal > 0)
        {
            NGUITools.SetActive(m_LabelShieldBuff, true);

            UILabel label = m_LabelShieldBuff.GetComponent<UILabel>();
            if (label)
            {
                bool bShowIcon  = true;
                bool bShowColor = true;
                label.text = MyUIManager.instance.GetBuffTypeValueString(BuffSkillTypeEnum.SHIELD_TIME_UP, bShowIcon, bShowColor);
            }
        }
        else
        {
            NGUITools.SetActive(m_LabelShieldBuff, false);
        }
    }

    IEnumerator UpdateShieldTime()
    {
        // Shield timer and GetNetTime are compared in whole seconds after truncation: a timer of
        // 5000.7 at net time 4990.2 shows 10. At zero or below, the shield flag is cleared, the
        // label returns to "NONE" and the loop exits on its next check. With no shield at start
        // the loop body never runs.
        GameClient daddy = MyGameManager.instance.m_ActivePlayer;
        int timeLeft;
        while (daddy.m_bShield)
        {
            timeLeft = (int)(daddy.m_fShieldTimer - MyUIManager.instance.GetNetTime());
            if (0< timeLeft)
            {
                if (m_lblShieldTime)
                {
                    m_lblShieldTime.text = MyUIManager.GetTimeString(timeLeft);
                }

                UpdateShieldBuff();

                yield return new WaitForSeconds(1.0f);
            }
            else
            {
                daddy.m_bShield = false;

                if (m_lblShieldTime)
                {
                    m_lblShieldTime.text = Localization.Localize("NONE");
                }
                if (m_ShieldTimeLocale)
                {
                    m_ShieldTimeLocale.key = "NONE";
                }
            }
        }

        // Hides the buff label once the shield is over or was never active.
        if (m_LabelShieldBuff != null)
        {
            NGUITools.SetActive(m_LabelShieldBuff, false);
        }
    }

    private void ContinueAttack()
    {
        // Confirmation callback named in SearchEnemy's OpenShiedWarMsgBox call; Init(false) hides
        // the menu only after the state change.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ChangeToWarPreview))
        {
            // 최근 스카웃 내역을 받지 못할 경우 한 번 더 누르는 것 방지
            return;
        }
        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToWarPreview;

        Init(false);
    }

    public bool DecreaseRsc( RscTypeEnum rsctype, int ival )
    {
        // Cash goes through DecreaseCash and returns its result. Normal medals are subtracted with
        // no balance check and report success. Gold, lumber or food become one argument of the
        // three-amount overload, and any other type reaches it with all zeros, which passes its
        // checks and only refreshes the HUD.
        if (rsctype == RscTypeEnum.RSC_CASH)
        {
            return MyGameManager.instance.m_ActivePlayer.DecreaseCash(ival);            
        }
        else if (rsctype == RscTypeEnum.RSC_NORMAL_MEDAL )
        {
            MyGameManager.instance.m_ActivePlayer.m_iNormalMedal -= ival;
            return true;
        }
        else
        {
            int iG = 0, iL = 0, iF = 0;
            if (rsctype == RscTypeEnum.RSC_GOLD)
            {
                iG = ival;
            }
            else if (rsctype == RscTypeEnum.RSC_LUMBER)
            {
                iL = ival;
            }
            else if (rsctype == RscTypeEnum.RSC_FOOD)
            {
                iF = ival;
            }

            return DecreaseRsc(iG, iL, iF);
        }
    }

    // 자원을 차감한다
    public bool DecreaseRsc(int iGold, int iLumber, int iFood)
    {
        // Affordability uses m_iTotalCoin and m_iTotalLumber cached by the last UpdateMyInfo, not
        // the silos directly; with 500 cached gold a cost of 600 returns false and nothing is
        // deducted. Food is not compared against any total here.
        if (iGold > m_iTotalCoin)
        {
            // No have enough gold points.
            return false;
        }
        if (iLumber > m_iTotalLumber)
        {
            // No have enough lumber points.
            return false;
        }

        // Only positive amounts are deducted, so a zero or negative value skips that silo.
        if (iGold > 0)
        {
            MyGameManager.instance.m_ActivePlayer.DecreaseSiloRsc(ObjectTypeEnum.RSC_SILO_GOLD, iGold);
        }
        if (iLumber > 0)
        {
            MyGameManager.instance.m_ActivePlayer.DecreaseSiloRsc(ObjectTypeEnum.RSC_SILO_LUMBER, iLumber);            
        }
        if (iFood > 0)
        {
            MyGameManager.instance.m_ActivePlayer.DecreaseSiloRsc(ObjectTypeEnum.RSC_SILO_FOOD, iFood);
        }

        // Re-reads the silos so the cached totals reflect the deduction, subject to UpdateMyInfo's
        // early-return guards.
        UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);

        return true;
    }

    public void OnBtnOpenGachaWindow()
    {
        MyUIManager.instance.OpenGachaSelWindow();
    }

    public void OnSearchEnemy(GameObject sender, int toUseCash, int iCostGold)
    {
        // Regular search with no specific target: not revenge, enemy 0 and server ID 0.
        SearchEnemy(false, 0, 0, toUseCash, iCostGold);
    }

    public void SearchEnemy(bool bIsRevenge, ulong nEnemy, int nEnemyServerID, int toUseCash, int iCostGold)
    {
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ChangeToWarPreview))
        {
            // 최근 스카웃 내역을 받지 못할 경우 한 번 더 누르는 것 방지
            return;
        }

        // During a tutorial the stage changes at once, before the cost, target and revenge fields
        // are stored and without the shield confirmation.
        if (MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial())
        {
            MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToWarPreview;
            return;
        }

        // The cost, target, revenge flag and server ID are stored before the shield check so that
        // the confirmation path still carries them.
        MyUIManager.instance.m_InGameLoadManager.m_iSearchCash      = toUseCash;
        MyUIManager.instance.m_InGameLoadManager.m_iSearchGold      = iCostGold;

        MyUIManager.instance.m_InGameLoadManager.m_SearchTargetEnemy    = nEnemy;
        MyUIManager.instance.m_InGameLoadManager.m_bIsRevenge           = bIsRevenge;
        MyUIManager.instance.m_InGameLoadManager.m_iEnemyServerID       = nEnemyServerID;

        // The revenge flag is also kept on the player's veteran info, alongside the copy in
        // InGameLoadManager.
        MyGameManager.instance.m_ActivePlayer.m_kVeteranInfo.m_bIsRevenge = bIsRevenge;

        // With a shield active the player is asked to confirm first; ContinueAttack is the
        // confirmation callback and moves to war preview with what is stored above.
        if (MyGameManager.instance.m_ActivePlayer.m_bShield)
        {
            MyUIManager.instance.OpenShiedWarMsgBox( null, base.gameObject, "ContinueAttack" );
            return;
        }

        MyUIManager.instance.m_InGameLoadManager.m_iSearchCash          = toUseCash;
        MyUIManager.instance.m_InGameLoadManager.m_iSearchGold          = iCostGold;

        // With no shield, the stage switches to war preview directly, with the fields above
        // already set.
        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToWarPreview;
    }
        
    public void OnReplayBtn(GameObject sender)
    {
        // Works as a toggle. During a replay it returns to the player's world and sends
        // CmdBackToMe; while a change to replay is pending it ignores the press; otherwise it
        // starts the change to replay and hides the menu.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowReplay))
        {
            MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToMyWorldFromReplay;

            GamePacketSend send = GamePacketSend.instance;
            send.CmdBackToMe();
            return;
        }
        else if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ChangeToReplay))
        {
            return;
        }

        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToReplay;

        Init(false);
    }
    
    public void OnOpenRecord(GameObject sender)
    {
        // Starts the same change to replay as OnReplayBtn, but leaves the menu visible and has no
        // path back from a running replay.
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.ChangeToReplay))
        {
            return;
        }
        
        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToReplay;
    }

    public void OnOpenFriendList(GameObject sender)
    {
    }

    private void OnOpenFriends(GameObject sender)
    {
        ChatWindow win = m_ChatWindow.GetComponent<ChatWindow>();
        win.OpenWindow();
    }

    private void OnOpenChatWindowBtn(GameObject sender)
    {
        // Sets MyUIManager.m_bDeveloper to true before opening the chat window; nothing here sets
        // it back.
        MyUIManager.instance.m_bDeveloper = true;

        ChatWindow win = m_ChatWindow.GetComponent<ChatWindow>();
        win.OpenWindow();
    }

    /// <summary>
    /// For Debug!
    /// </summary>
    /// <param name="sz"></param>
    public void AddChatMsg( string sz )
    {
        // Passes the text straight to the ChatWindow on m_ChatWindow without opening the window.
        ChatWindow win = m_ChatWindow.GetComponent<ChatWindow>();
        win.AddText( sz );
        
    }

    /// <summary>
    /// Spawns num copies of the LIGHTNINGSCROLL prefab at world position (1, 1) through the map's
    /// object layer, passing id 0, Relation.DATA and -1 as given. Nothing spawns when the prefab
    /// lacks an IsoObject component or num is zero or less.
    /// </summary>
    public void AddTestScroll(int num)
    {
        Vector2 worldpos;
        worldpos.x = 1.0f;
        worldpos.y = 1.0f;

        IsoDefObjectSet objectset = IsoMapManager.m_ObjectLayer.GetObjectSet();
        IsoObject io = objectset.GetPrefabObject(ObjectTypeEnum.LIGHTNINGSCROLL).GetComponent<IsoObject>();
        IsoObject tmpObj = null;
        bool addtype = false;

        if (io)
        {
            for (int i = 0; i < num; i++)
            {
                IsoMapManager.m_ObjectLayer.SpawnObject(io.gameObject, worldpos, out tmpObj, (ulong)0, Relation.DATA, (int)(-1), addtype);
            }  
        }
    }
    

    /// <summary>
    /// Test gold.
    /// </summary>
    public void TestGold()
    {
    }

    public void PlayBounceInvenButton()
    {
        // Plays the first UITweenController found on the inventory button or its children, if
        // there is one.
        UITweenController buttonSlideANI = m_ButtonInven.GetComponentInChildren<UITweenController>();
        if ( buttonSlideANI )
        {
            buttonSlideANI.PlayTween();
        }
    }

    public void OnRUIEvent(RUIEvent eventobj)
    {
        // Handles only the "OnUpdateNumNewItem" event registered in Start, and only while this
        // object is active; other event names are ignored.
        if (!NGUITools.GetActive(base.gameObject))
            return;

        if (eventobj.m_szEventName == "OnUpdateNumNewItem")
        {
            UpdateNewInvenItem();
            return;
        }
    }

    public void OnZoneEditMode( bool EditMode )
    {
        if ( m_ButtonEditMode != null )
        {
            // The edit-mode button is visible only outside edit mode.
            NGUITools.SetActive(m_ButtonEditMode, !EditMode);
        }
    }

    public void OnClickBtnCommunity()
    {
        if (m_CommunityPopupmenuGO != null)
        {
            CommunityMenuPopup popupmenu = m_CommunityPopupmenuGO.GetComponent<CommunityMenuPopup>();
            if (popupmenu)
            {
                popupmenu.OpenWindow( );
            }
        }
    }    

    public void UpdateNewMarks()
    {
        // 길드 메시지
        int num = MyUIManager.instance.m_iNumNewGuildMsg;

        SetNewMark(m_CommunityBtnNewMarkGO, num);

        // 메일
        num = Math.Min(MyMailManager.Instance.GetTotalMailCount() + MyUIManager.instance.m_iNumNewDefenceMsg, 50);
        SetNewMark(m_CommMailBtnNewMark, num);

        // 길드 채팅
        SetNewMark(m_CommGuildBtnNewMark, MyUIManager.instance.m_iNumNewGuildMsg);

        // 상점
        SetNewMark(m_ShopBtnNewMark, MyUIManager.instance.m_iNumNewShopItem);
        SetNewMark(m_GachaTokenMarkGO, MyUIManager.instance.m_iNumGachaToken);

        // 길드채팅
        SetNewMark(m_GuildChatNewGO, MyUIManager.instance.m_iNumNewGuildMsg);

        UpdateNewMission();
    }

    private void SetNewMark(GameObject go, int inum)
    {
        // A null GameObject, or one without a NewNumberMark, is skipped silently.
        if (go != null)
        {
            NewNumberMark mark = go.GetComponent<NewNumberMark>();
            if (mark)
            {
                mark.SetNumNew(inum);
            }
        }
    }

    public void OnClickOpenShopDia()
    {
        // Each shop button opens the shop window on one fixed category.
        MyUIManager.instance.OpenShopWin(null, ShopCategory.CASH_ITEM);
    }

    public void OnClickOpenShopHut()
    {
        MyUIManager.instance.OpenShopWin(null, ShopCategory.STORAGE);
    }

    public void OnClickOpenShopShield()
    {
        MyUIManager.instance.OpenShopWin(null, ShopCategory.SHIELD);
    }

    public void UpdateNewMission()
    {
        // Shows the cleared mission count when it is positive and hides the badge otherwise. The
        // badge object is toggled directly as well as having its number set.
        NewNumberMark mark = m_MissionNewMarkGO.GetComponent<NewNumberMark>();

        int ClearedCnt = MyMissionManager.Instance.GetClearedMissionCnt();
        if( 0 < ClearedCnt)
        {
             NGUITools.SetActive(m_MissionNewMarkGO, true);
             if (mark)
             {
                 mark.SetNumNew(ClearedCnt);
             }
        }
        else
        {
            NGUITools.SetActive(m_MissionNewMarkGO, false);
        }
    }

    public void OpenOptionPopup()
    {
        MyUIManager.instance.OpenOptionPopupWindow(null);
    }
}
