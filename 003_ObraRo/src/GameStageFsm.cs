/*
 * Runs the game's top-level stage flow as an AIFsm over GameStageState. Code moves between stages
 * by assigning currentState, and the per-stage work sits in handlers named after each state with
 * _EnterState or _ExitState, some plain and some coroutines. ChangeTo stages mostly show the
 * loading UI, and Now stages hide it and open that stage's menu. Battle stages start the battle
 * BGM and area line on entry, then stop them and send a cancel to the server on exit. A PvP war is
 * recorded between NowWar's enter and exit, and NowReplay plays a recording back with the ID
 * generators reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameStageFsm : AIFsm
{
    /// <summary>
    /// The stages fall into groups: login, own world, friend visits, PvP war, PvE attack, replay,
    /// results, lobby, patch and relogin. Several of them have no handler in this class.
    /// </summary>
    public enum GameStageState
    {
        LoginStage,
        TryLogin,
        LoginSuccess,
        LoginFailed,

        StageChangeToMyWorldFromStart,
        LoadMyWorldFromServerFromStart,
        NormalMyWorld,

        ChangeToFriendSearch,
        ChangeToFriend,
        ChangeToMyWorldFromFriendSearch,
        ChangeToMyWorldFromFriend,

        ChangeToWarPreview,
        ChangeToWar,
        ChangeToMyWorldFromWarPreview,
        ChangeToMyWorldFromWar,

        ChangeToPveAttack,
        ChangeToPveWar,

        NowWarPreview,
        NowWar,

        NowFriendSearch,
        NowFriend,
        NowPveAttackPreview,
        NowPveAttack,

        PauseGameInMyWorld,

        ChangeToReplay,
        NowReplay,
        ChangeToMyWorldFromReplay,

        TryRegister,
        WarResult,
        ChangeToWarResult,
        ChangeToMyWorldFromWarResult,

        PveAttackResult,

        TryLobby,
        LobbyToLogin,

        PatchStage,
        
        ReadyToRelogin,
        TryLoginInLoading,
    }


    public void Start()
    {

        // BootFsm is called before the first currentState assignment.
        BootFsm();

        // With cub off, the game starts straight in NormalMyWorld. With it on, it starts at
        // PatchStage, and NormalMyWorld's BGM and UI setup also runs only when cub is on.
        if (!MyDefinition.cub)
        {
            currentState = GameStageState.NormalMyWorld;
        }
        else
        {
            currentState = GameStageState.PatchStage;
        }

    }

    // Update is called once per frame
    public void Update()
    {
    }

    IEnumerator LobbyToLogin_EnterState()
    {
        yield return null;
        // Unity's SendMessage calls a method named TryLogin on this GameObject's components after
        // a one-frame wait. It does not assign the TryLogin state.
        SendMessage("TryLogin");
    }

    IEnumerator LoginStage_EnterState()
    {
        MyAudioManager.PlaySoundType(ObjectTypeEnum.UI_TITLE_SOUND, false);
        yield break;
    }


    IEnumerator ReadyToRelogin_EnterState()
    {
        yield break;
    }

    IEnumerator TryLoginInLoading_EnterState()
    {
        yield break;
    }

    IEnumerator TryLogin_EnterState()
    {
        yield break;
    }


    IEnumerator LoginSuccess_EnterState()
    {
        // The login outcome is stored on the active player, where other code reads it; LoginFailed
        // below stores Failed the same way.
        MyGameManager.instance.m_ActivePlayer.m_AccountLoginSuccessResult = LoginResult.SUCCESS;
        yield break;
    }


    IEnumerator LoginFailed_EnterState()
    {
        MyGameManager.instance.m_ActivePlayer.m_AccountLoginSuccessResult = LoginResult.Failed;
        yield break;
    }


    void StageChangeToMyWorldFromStart_EnterState()
    {
    }


    /// <summary>
    /// Requests only go out when the loaded level matches MyDefinition.s_MainSceneName. The flag passed to
    /// GetAlarmList follows whether the tutorial can be played.
    /// </summary>
    void LoadMyWorldFromServerFromStart_EnterState()
    {
        if (Application.loadedLevelName == MyDefinition.s_MainSceneName)
        {
            if (MyGameManager.instance.CanPlayTutorial())
            {
                GamePacketSend.instance.GetAlarmList(true);
                // The tutorials the account has done (answered before the village, OnSetCompleteTutorial).
                GamePacketSend.instance.dvs(false);
            }
            else
            {
                GamePacketSend.instance.GetAlarmList(false);
            }

            // The zone is requested in both branches, after the alarm list.
            GamePacketSend.instance.GetZone();
        }
    }

    void LoadMyWorldFromServerFromStart_ExitState()
    {
    }

    void NormalMyWorld_EnterState()
    {
        // This flag is cleared on every entry to the own world, even outside the main scene.
        MyGameManager.instance.m_InRestarting = false;

        if (Application.loadedLevelName == MyDefinition.s_MainSceneName)
		{
			// StartLoadObject is nulled after it is destroyed, so the camera activation and asset
			// unload run only on the first own-world entry after start.
			if (loading.StartLoadObject != null)
			{
				MyGameManager.instance.m_ActivePlayer.m_Zone.ActivateCamera();
				loading.StartLoadObject.SetActive(false);
				GameObject.DestroyImmediate(loading.StartLoadObject);
				loading.StartLoadObject = null;
				
				// The unload is only started here; the returned operation is never waited on.
				AsyncOperation a = Resources.UnloadUnusedAssets();
			}
		}

        if (MyDefinition.cub)
        {
            MyAudioManager.PlayBgm(ObjectTypeEnum.BGM_TOWN_SOUND);
            IsoMapManager.m_ObjectLayer.ResetObjectCursor();

            if(MyUIManager.instance)
            {
                MyGameManager.instance.m_ActivePlayer.m_Account.ActivateTimer();
                MyUIManager.instance.m_AttackMenuManager.DeActivate();
                MyUIManager.instance.m_SelectManager.Activate(true);
                MyUIManager.instance.m_InGameLoadManager.Activate(false);
                MyUIManager.instance.m_GameMenuManager.Init(true);
                MyUIManager.instance.UpdateWareHouseCapacity(MyGameManager.instance.m_ActivePlayer);
                MyUIManager.instance.ProcessCheckHonorPoint();
            }

			MyUIManager.instance.m_AdviceMgr.CheckStartAdvice();
        }
    }

    void NormalMyWorld_ExitState()
    {
        // BGM stops on every exit, including the relogin case that skips the saving below.
        MyAudioManager.StopBgm();

        // 로그인에서 처음 접속하는 상황이면
        // 이 과정을 거치면 안된다.
        if ( !currentState.Equals( GameStageState.ReadyToRelogin) ) 
        {
            // 스테이지를 이동할 때에 본부 레벨을 저장해봅니다.
            AIObject a = MyGameManager.instance.m_ActivePlayer.m_Zone.GetSelfAIObject(Relation.ME);
            // The headquarters level is taken from the own ME object, or 1 when there is none. It
            // is stored as NowStage before the account is saved and the zone is left.
            if (a != null)
                MyGameManager.instance.m_ActivePlayer.m_Account.NowStage = a.Level;
            else
                MyGameManager.instance.m_ActivePlayer.m_Account.NowStage = 1;


            MyGameManager.instance.m_ActivePlayer.m_Account.Save();
            MyUIManager.instance.OnLeaveMyZone();
        }
    }

    void ChangeToWarPreview_EnterState()
    {
        // The altar's hero goes into the attack deck while the own village is still loaded.
        MyGameManager.instance.m_ActivePlayer.userDeck.AutoAssignHero();
        MyUIManager.instance.m_InGameLoadManager.Activate(true);
		MyUIManager.instance.m_NewTutorialMgr.CheckRemoveAllNotice();
    }

    void ChangeToWar_EnterState()
    {
    }

    void ChangeToMyWorldFromWarPreview_EnterState()
    {
    }

    /// <summary>
    /// PvE entry does the same three steps as the war preview: auto-assign the hero, show loading,
    /// clear tutorial notices.
    /// </summary>
    void ChangeToPveAttack_EnterState()
    {
        MyGameManager.instance.m_ActivePlayer.userDeck.AutoAssignHero();
        MyUIManager.instance.m_InGameLoadManager.Activate(true);
		MyUIManager.instance.m_NewTutorialMgr.CheckRemoveAllNotice();
    }

    void ChangeToMyWorldFromWar_EnterState()
    {
    }

    /// <summary>
    /// The loading UI is hidden once the friend search is on screen; the two ChangeTo handlers
    /// below show it while the switch happens.
    /// </summary>
    void NowFriendSearch_EnterState()
    {
        MyUIManager.instance.m_InGameLoadManager.Activate(false);
    }

    void ChangeToFriendSearch_EnterState()
    {
        MyUIManager.instance.m_InGameLoadManager.Activate(true);
    }

    void ChangeToMyWorldFromFriendSearch_EnterState()
    {
        MyUIManager.instance.m_InGameLoadManager.Activate(true);
    }

    /// <summary>
    /// Guild and rank windows are closed before the visit menu opens. The as cast passes null to
    /// Activate when the zone is not a FriendZone.
    /// </summary>
    void NowFriend_EnterState()
    {
        MyUIManager.instance.CloseGuildInfoWindow();
        MyUIManager.instance.CloseGuildMainWindow();
        MyUIManager.instance.CloseRankMainWindow();
        MyUIManager.instance.m_VisitMenuManager.Activate(MyGameManager.instance.m_ActivePlayer.m_Zone as FriendZone);
        MyUIManager.instance.m_InGameLoadManager.Activate(false);
    }

    void NowFriend_ExitState()
    {
        MyUIManager.instance.m_VisitMenuManager.DeActivate();
    }

    /// <summary>
    /// The PvE preview mirrors NowWarPreview: battle BGM, loading hidden, and the attack menu bound
    /// to the zone as a BattleZone.
    /// </summary>
    void NowPveAttackPreview_EnterState()
    {
        MyAudioManager.PlayBgm(ObjectTypeEnum.BGM_BATTLE_SOUND);

        MyUIManager.instance.m_InGameLoadManager.Activate(false);
        MyUIManager.instance.m_AttackMenuManager.Activate((MyGameManager.instance.m_ActivePlayer.m_Zone as BattleZone));
    }

    /// <summary>
    /// Unlike NowWar, PvE starts no replay recording, but units put down during the preview start
    /// searching here too.
    /// </summary>
    void NowPveAttack_EnterState()
    {
        MyGameManager.instance.m_ActivePlayer.m_Zone.ActivateCamera();
        MyGameManager.instance.m_ActivePlayer.m_Zone.ArrowPositionUpdate();
        StartUnitsPutDownInPreview();
        MyUIManager.instance.m_AttackMenuManager.StartCheckCanDamageToOpponent();
        MyUIManager.instance.m_AreaLine.Activate(true);
    }

    /// <summary>
    /// PveCancel is sent on every exit from the PvE attack, whatever ended it.
    /// </summary>
    void NowPveAttack_ExitState()
    {
        MyAudioManager.StopBgm();
        MyUIManager.instance.m_AreaLine.Activate();
        GamePacketSend.instance.PveCancel();
        MyUIManager.instance.m_AttackMenuManager.DeActivate();
    }

    void ChangeToFriend_EnterState()
    {
		MyUIManager.instance.m_NewTutorialMgr.CheckRemoveAllNotice();
    }

    void ChangeToMyWorldFromFriend_EnterState()
    {
        MyUIManager.instance.m_InGameLoadManager.Activate(true);
    }

    void ChangeToReplay_EnterState()
    {
        MyUIManager.instance.m_InGameLoadManager.Activate( true );
    }

    /// <summary>
    /// Reset to false each time a replay starts.
    /// </summary>
    public bool m_bReplayStop;
    /// <summary>
    /// Waits a frame, then sets the battle BGM and replay HUD. It saves both ID generators, sets
    /// fixed start values and resets the zone's object ids, so objects made during playback get the
    /// same IDs as at recording time. After playback it restores the generators and moves on to
    /// ChangeToMyWorldFromReplay by itself.
    /// </summary>
    IEnumerator NowReplay_EnterState()
    {
        yield return null;
        MyAudioManager.PlayBgm(ObjectTypeEnum.BGM_BATTLE_SOUND);

        this.m_bReplayStop = false;
        
        MyUIManager.instance.m_InGameLoadManager.Activate(false);
        MyUIManager.instance.m_CReplayHud.Activate(true);


        // 2013.12.18
        // Created Replay 에 재생 시작을 알리고
        // 생성되는 ID를 통일시키기 위해 IdGenerator를 제거해준다.
        ulong _ioGenerator_keep = IdGenerator.m_IoGenerator.m_Generator;
        ulong _eGenerator_keep = IdGenerator.m_EGenerator.m_Generator;

        // Clear IdGenerator
        IdGenerator.m_IoGenerator.m_Generator = 0x0000001000000000;
        IdGenerator.m_EGenerator.m_Generator  = 0x0000001000984000;

        MyGameManager.instance.m_ActivePlayer.m_Zone.ResetObjectId();
        // The coroutine resumes only after what Play returns has been waited out, so the
        // generators stay at the replay values for the whole playback.
        yield return ReplayManager.Instance.Play();

        // Restore IdGenerator
        IdGenerator.m_IoGenerator.m_Generator= _ioGenerator_keep;
        IdGenerator.m_EGenerator.m_Generator = _eGenerator_keep;

        // This assignment happens inside the enter coroutine, so the replay stage ends on its own
        // once playback is done.
        currentState = GameStageState.ChangeToMyWorldFromReplay;
    }


    void NowReplay_ExitState()
    {
        // Time scale and PeldeRixTime speed go back to 1 on exit, so any speed change made during
        // the replay does not carry into the next stage.
        Time.timeScale = 1f;
        PeldeRixTime.instance.m_Speed = 1f;
    }

    void ChangeToMyWorldFromReplay_EnterState()
    {
        MyUIManager.instance.m_InGameLoadManager.Activate(true);
    }

    /// <summary>
    /// The replay HUD is hidden only when the loading transition is left, so it stays up while the
    /// own world loads.
    /// </summary>
    void ChangeToMyWorldFromReplay_ExitState()
    {
        MyUIManager.instance.m_CReplayHud.Activate(false);
    }

    void NowWarPreview_EnterState()
    {
        MyAudioManager.PlayBgm(ObjectTypeEnum.BGM_BATTLE_SOUND);

        MyUIManager.instance.m_InGameLoadManager.Activate(false);
        MyUIManager.instance.m_AttackMenuManager.Activate((MyGameManager.instance.m_ActivePlayer.m_Zone as BattleZone));
    }

    void NowWarPreview_ExitState()
    {
    }

    /// <summary>
    /// Recording starts when the battle starts. It is ended in NowWar_ExitState. It runs with the
    /// stage change itself, as the stages' other plain enters do: the battle zone gives targets from
    /// NowWar on, and a unit finding its first one before the recording is on would miss it.
    /// </summary>
    void NowWar_EnterState()
    {
        MyGameManager.instance.m_ActivePlayer.m_Zone.ActivateCamera();
        MyUIManager.instance.m_InGameLoadManager.Activate(false);

        ReplayManager.Instance.StartRecording();
        StartUnitsPutDownInPreview();

        MyUIManager.instance.m_AreaLine.Activate(true);
        MyGameManager.instance.m_ActivePlayer.m_Zone.ArrowPositionUpdate();
    }

    /// <summary>
    /// The units put down before the war was on (the one that asks for it) found no target, the
    /// battle zone giving none before the war: they search again now, and a PvP war's recording
    /// takes their spawn (AIMan.TrySettingInfoForSimSpawn, once per unit put down).
    /// </summary>
    static void StartUnitsPutDownInPreview()
    {
        // Every ME object dictionary is walked by type. Null entries, objects without AI, units
        // not created from deploy and dead units are skipped.
        foreach (Dictionary<ulong, IsoObject> ofType in MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeDb(Relation.ME).Values)
            foreach (IsoObject io in ofType.Values)
                if (io != null && io.m_AIO != null && io.m_AIO.m_CreateFromDeploy && !io.m_AIO.IsDead())
                    io.m_AIO.SetSearchEnemy();
    }

    /// <summary>
    /// Every war exit stops the BGM and area line, ends the recording, then sends WarCancel and
    /// closes the attack menu.
    /// </summary>
    void NowWar_ExitState()
    {
        MyAudioManager.StopBgm();
        MyUIManager.instance.m_AreaLine.Activate();

        // Replay 마무리
        ReplayManager.Instance.EndRecording();

        GamePacketSend.instance.WarCancel();
        MyUIManager.instance.m_AttackMenuManager.DeActivate();
    }

    void WarResult_EnterState()
    {
    }

    /// <summary>
    /// Leaving the result builds the display dummy and clears the friend-attack flag, so the next
    /// attack does not start marked as a friend attack.
    /// </summary>
    void WarResult_ExitState()
    {
        MyGameManager.instance.m_ActivePlayer.m_Zone.MakeDisplayDummy();

        MyUIManager.instance.m_AttackMenuManager.m_bFriendAttack = false;
    }

    void ChangeToWarResult_EnterState()
    {
    }

    void ChangeToMyWorldFromWarResult_EnterState()
    {
    }

    void PveAttackResult_EnterState()
    {
    }
}
