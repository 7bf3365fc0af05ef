/*
 * Runs one building on the isometric map as a state machine over AIBuildingStates, with enter and
 * exit work in methods named after each state plus _EnterState or _ExitState. Every state change
 * goes through ChangeState. Timed jobs share one pattern: a request is sent to the server, an
 * entering coroutine registers a progress overlay, waits in WaitForBuild or WaitForEndWorkingItem
 * while rechecking the remaining time once a second, then moves to a wait state that polls until
 * other code changes the state. A gem, an upgrade fence, a remodel effect and a UI mark are
 * attached to the building and are created and removed around moves, arrange-slot changes and
 * despawn. Damage, heal and alpha fading drive overlays and sprite colours through coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Adds building behaviour to AIObject. ChangeState is the single gate for state changes, and it
/// refuses most of them once the building counts as dead.
/// </summary>
public class AIBuilding : AIObject
{
    /// <summary>
    /// Integer values are the declaration positions starting at 0, for example BIdle is 3.
    /// GetCurrentStateToInt and SetCurrentStateFromInt convert through these numbers, so inserting
    /// or reordering entries changes the meaning of every stored number after that point.
    /// </summary>
    public enum AIBuildingStates
    {
        BSpawnWaitFromServer,
        BSpawn,
        BSelfBuild,
        BIdle,
        BAttack,
        BDead,
        BProduceSoldier,
        BTurret_Rotate,
        BTurret_Attack,
        BDespawn,
        BTrySell,
        BMove,
        BSimIdle,
        BSimRTurret,
        BSimAttack,
        BSimDead,
        BProduceRsc,
        BMineBombIdle,
        BSimMineBombExplode,
        BCursor,
        BLetWorkerDo,
        BUpgrade,
        BJustDead,
        BUpgradeWaitFromServer,
        BSocial,
        BFrozen,
        BSkillExecute,
        BSimSkillExecute,
        BProduceGem,
        BWaitHarvestGem,
        BWithdraw,
        BWaitWithdrawFromServer,
        BUpgradeGachaItem,
        BWaitHarvestGachaItemResponse,
        BChangeWithGachaItem,
        BWaitEndChangeWithGachaItemResponse,
        BUpgradeEnd,
        BFloatForBuild,
        BBuildEnd,
        BLayOffUnit,
        BHeroSleep,
        BWaitHeroWakeupFromServer,
        BRequestTroops,
        BEndWar,
        BEnchant,
        BEnvRemove,
        BBroken,
        BEnvRemoveEnd,
        BDemoRotate,
        BLayOffUnitEnd,
        // No second names here: a state's methods are found by its name (AIFsm.ConfigureDelegate),
        // and an alias may be the name the value prints as.
    }

    // What struck an object near a village bomb.
    public enum BombNoitceType { MINE }

    /// <summary>
    /// Item being upgraded or applied by a change. It is set by SetUpgradeGachaItem or
    /// SetChangeBuildingItem, and WaitForEndWorkingItem blocks until it is non-null.
    /// </summary>
    [NonSerialized]
    public UsingGachaItem m_WorkingItem;
    /// <summary>
    /// Set by the TryStop methods to end the WaitForEndWorkingItem loop early, so the enter
    /// coroutines skip their completion packets.
    /// </summary>
    [NonSerialized]
    protected bool m_bStopWorkingItem = false;
    /// <summary>
    /// Gem child object. It exists only while m_EnchantRetItem is non-null, kept that way by
    /// TryCreateGem and OnItemChange.
    /// </summary>
    [NonSerialized]
    public AIGemInGame m_GemInGame;
    /// <summary>
    /// Costs sent with the build-start and upgrade requests. SendUpgradePacket also deducts them
    /// locally, and the reward tutorial zeroes the cash part before a build start.
    /// </summary>
    [NonSerialized]
    public int m_iNeedCashForProcess;
    [NonSerialized]
    public int m_iNeedGoldForProcess;
    [NonSerialized]
    public int m_iNeedWoodForProcess;
    private Vector3 m_GemDiff;
    /// <summary>
    /// When true, WaitForBuild stops early and OnUpgradeTimeEnd skips the level-up and returns to
    /// BIdle. It is cleared on entering and on leaving BUpgrade.
    /// </summary>
    public bool m_bUpgradeStop = false;

    /// <summary>
    /// Makes build and upgrade completion go straight to BIdle instead of the server-wait end
    /// state. It is cleared after each completion.
    /// </summary>
    public bool m_bEndTimeworkImmediately = false;
    /// <summary>
    /// Run-once guards for the upgrade end and exit steps. They are set on entering BUpgrade, so
    /// the steps run once whether they are reached by the coroutine or by RunUpgradeExitWork.
    /// </summary>
    private bool m_bNeedRunOnUpgradeEnd = false;
    private bool m_bNeedRunOnUpgradeExit = false;

    /// <summary>
    /// Mark shown in NGUI space for an equipped enchant item that no longer fits.
    /// m_BuildingMarkOffset is added to the building's world position before conversion.
    /// </summary>
    [NonSerialized]
    public GameObject m_BuildingMarkGO;
    [NonSerialized]
    public Vector3 m_BuildingMarkOffset;
    /// <summary>
    /// Reset to zero on despawn.
    /// </summary>
    [NonSerialized]
    public float m_MaxResouceToBeAcquired;

    /// <summary>
    /// Start time of the current alpha phase, read by SetAlphaEnum and refreshed by SetAlpha to
    /// extend the faded hold.
    /// </summary>
    private float AlphaTime;

    /// <summary>
    /// Fence spawned over large buildings during building, upgrading, enchanting and the worker
    /// steps of withdraw and change.
    /// </summary>
    private IsoObject m_UpgradeFence;
    /// <summary>
    /// Pooled effect shown while in BEnchant; at most one exists at a time.
    /// </summary>
    private GameObject m_RemodelEffect;

    /// <summary>
    /// Calls ConfigureDelegateCaching for the Enter step of eight states, passing AIFsm.DoNothing
    /// as the default. The returned delegates are held only in locals.
    /// </summary>
    public override void CreateStateCaching()
    {
        var v1 = ConfigureDelegateCaching<Action>(AIBuildingStates.BSpawnWaitFromServer, "Enter", AIFsm.DoNothing);
        var v2 = ConfigureDelegateCaching<Action>(AIBuildingStates.BSpawn, "Enter", AIFsm.DoNothing);
        var v3 = ConfigureDelegateCaching<Action>(AIBuildingStates.BIdle, "Enter", AIFsm.DoNothing);
        var v4 = ConfigureDelegateCaching<Action>(AIBuildingStates.BAttack, "Enter", AIFsm.DoNothing);
        var v5 = ConfigureDelegateCaching<Action>(AIBuildingStates.BDead, "Enter", AIFsm.DoNothing);
        var v6 = ConfigureDelegateCaching<Action>(AIBuildingStates.BDespawn, "Enter", AIFsm.DoNothing);
        var v7 = ConfigureDelegateCaching<Action>(AIBuildingStates.BTurret_Rotate, "Enter", AIFsm.DoNothing);
        var v8 = ConfigureDelegateCaching<Action>(AIBuildingStates.BTurret_Attack, "Enter", AIFsm.DoNothing);
    }

    public override void OnZoneEditMode(bool bEditMode)
    {
        base.OnZoneEditMode(bEditMode);
    }

    /// <summary>
    /// Removes the gem and fence before the base moves the building into the slot.
    /// OnDrawFromArrangeSlot recreates the gem after the base has placed it back.
    /// </summary>
    public override void OnMoveToArrangeSlot()
    {
        TryDeleteGem();
        TryDeleteUpgradeFence();
        base.OnMoveToArrangeSlot();
    }

    public override void OnDrawFromArrangeSlot()
    {
        base.OnDrawFromArrangeSlot();
        TryCreateGem();
    }

    /// <summary>
    /// Removes the fence and disables the gem's float at the current location before the base
    /// reset. OnResetPos then recreates or refreshes the gem at the new tile.
    /// </summary>
    public override void PrepareResetPos()
    {
        TryDeleteUpgradeFence();
        if (m_GemInGame != null)
        {
            m_GemInGame.m_IO.MakeFloatEnable(false, m_IO.m_CurrentMapLoc);
        }
        base.PrepareResetPos();
    }

    public override void OnResetPos(Vector2 tileindex)
    {
        base.OnResetPos(tileindex);
        TryCreateGem();
    }

    /// <summary>
    /// Drag start: plays the move sound, removes the fence, disables the gem float, then lets the
    /// base start the move and repositions the mark to follow.
    /// </summary>
    public override void OnStartMove(Vector2 tileindex, bool canset)
    {
        MyAudioManager.PlaySoundType(ObjectTypeEnum.BUILDING_MOVE_SOUND, false);
        TryDeleteUpgradeFence();
        if (m_GemInGame != null)
        {
            m_GemInGame.m_IO.MakeFloatEnable(false, m_IO.m_CurrentMapLoc);
        }
        base.OnStartMove(tileindex, canset);
        AdjustBuildingMarkPos();
    }

    /// <summary>
    /// The move sound plays only when the tile actually changed and the new tile can take the
    /// building. The progress overlay and the mark follow on every call.
    /// </summary>
    public override void OnMove(Vector2 beforetileindex, Vector2 tileindex, bool canset)
    {
        if (beforetileindex != tileindex)
        {
            if (canset == true)
            {
                MyAudioManager.PlaySoundType(ObjectTypeEnum.BUILDING_MOVE_SOUND, true);
            }
        }

        base.OnMove(beforetileindex, tileindex, canset);
        MyUIManager.instance.m_OverlayManager.UpdatePos(m_IO);
        AdjustBuildingMarkPos();
    }

    /// <summary>
    /// Drop: the fence is recreated only if the current state calls for one, then the base finishes
    /// the move before the end effect and mark use the final position.
    /// </summary>
    public override void OnPostMove(Vector2 tileindex, bool recaldepth)
    {
        MyAudioManager.PlaySoundType(ObjectTypeEnum.BUILDING_SET_SOUND, true);
        TryCreateUpgradeFence();
        base.OnPostMove(tileindex, recaldepth);
        CreateMoveBuildingEndEffect();
        AdjustBuildingMarkPos();
    }

    /// <summary>
    /// Detaches the gem before asking it to disappear, then forgets it, so the next TryCreateGem
    /// spawns a fresh one.
    /// </summary>
    public void TryDeleteGem()
    {
        if (m_GemInGame != null)
        {
            m_GemInGame.m_IO.gameObject.transform.parent = null;
            m_GemInGame.SetDisappear(false);
            m_GemInGame = null;
        }
    }

    /// <summary>
    /// Spawns a gem only when none exists and an enchant result item is present. It is placed at
    /// the building's max-X column, on the midpoint of its min and max Y. The stats are refreshed
    /// in both cases.
    /// </summary>
    public void TryCreateGem()
    {
        if (m_GemInGame == null)
        {
            if (m_EnchantRetItem != null)
            {
                Vector2 point = new Vector2(m_IO.m_SetMaxX, (m_IO.m_SetMinY + m_IO.m_SetMaxY) / 2);

                // A -1 coordinate stops the method with an exception before anything is spawned.
                if (point.x == -1f ||
                    point.y == -1f)
                {
                    throw new Exception();
                }

                IsoDefObjectSet objectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();
                IsoObject def = objectSet.GetPrefab(ObjectTypeEnum.GEMINGAME).GetComponent<IsoObject>();
                IsoObject g;
                bool cached = false;
                // The returned flag is not checked; g is used directly.
                bool ret = IsoMapManager.m_ObjectLayer.SpawnObject(def.gameObject, point, out g, 0, m_Relation, -1, cached);
                Vector3 gempos = g.gameObject.transform.position;
                // Places the gem 0.1 above the building in world Y, then parents it so it moves
                // with the building.
                gempos.y = this.m_IO.transform.position.y + 0.1f;
                g.transform.position = gempos;
                g.transform.parent = this.gameObject.transform;
                m_GemInGame = (AIGemInGame)g.m_AIO;
            }
        }

        if (m_GemInGame != null)
        {
            m_GemInGame.TryUpdateGemStat(m_EnchantRetItem);
        }
    }

    /// <summary>
    /// When the enchant item has been removed, the existing gem is deleted first. TryCreateGem then
    /// spawns a gem or refreshes the one that remains.
    /// </summary>
    public override void OnItemChange()
    {
        if (m_GemInGame != null)
        {
            if (m_EnchantRetItem == null)
            {
                TryDeleteGem();
            }
        }
        TryCreateGem();

        base.OnItemChange();
    }

    /// <summary>
    /// Strict check: only BIdle counts. IsComprehensiveIdleState also accepts BProduceRsc and
    /// BSocial, and returns false while there is no FSM or no state yet.
    /// </summary>
    public override bool IsIdleState()
    {
        if (currentState.Equals(AIBuildingStates.BIdle))
        {
            return true;
        }
        return false;
    }

    public override bool IsComprehensiveIdleState()
    {
        if (_AIstate == null)
        {
            return false;
        }

        if (_AIstate.currentState == null)
        {
            return false;
        }

        if ((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BIdle ||
            (AIBuildingStates)_AIstate.currentState == AIBuildingStates.BProduceRsc ||
            (AIBuildingStates)_AIstate.currentState == AIBuildingStates.BSocial)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// ENV and DECO objects never search. Other buildings clear their target and go to the idle
    /// state that fits the zone, which is BSimIdle in simulation because BIdle_EnterState throws
    /// there.
    /// </summary>
    public override void SetSearchEnemy()
    {
        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ENV)
        {
            return;
        }

        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.DECO)
        {
            return;
        }

        TargetGuid = 0;

        if (MyGameManager.instance.m_ActivePlayer.m_MyZone.IsSimul())
        {
            ChangeState(AIBuildingStates.BSimIdle);
        }
        else
        {
            ChangeState(AIBuildingStates.BIdle);
        }
    }

    /// <summary>
    /// Unfreezing uses the same zone-based choice of idle state as SetSearchEnemy.
    /// </summary>
    public override void SetFrozen(bool frozen)
    {
        if (frozen == true)
        {
            ChangeState(AIBuildingStates.BFrozen);
        }
        else
        {
            if (MyGameManager.instance.m_ActivePlayer.m_MyZone.IsSimul())
            {
                ChangeState(AIBuildingStates.BSimIdle);
            }
            else
            {
                ChangeState(AIBuildingStates.BIdle);
            }

        }
    }

    public override void SetUpgradeState()
    {
        ChangeState(AIBuildingStates.BUpgrade);
    }

    public override void SetSpawn()
    {
        ChangeState(AIBuildingStates.BSpawn);
    }

    public override void SetJustDead()
    {
        ChangeState(AIBuildingStates.BJustDead);
    }

    public override void SetCursorState()
    {
        ChangeState(AIBuildingStates.BCursor);
    }

    public override bool IsRealAttackState()
    {
        if (currentState.Equals(AIBuildingStates.BAttack)
           || currentState.Equals(AIBuildingStates.BTurret_Attack))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// These go through SetCurrentStateFromInt, which also clears FromSpawnStartFlag so TryLateInit
    /// will not later push a spawn state over them.
    /// </summary>
    public override void SetIdle()
    {
        SetCurrentStateFromInt((int)AIBuildingStates.BIdle);
    }

    public override void SetReplayIdle()
    {
        SetCurrentStateFromInt((int)AIBuildingStates.BSimIdle);
    }

    public override void SetFloatForBuild()
    {
        SetCurrentStateFromInt((int)AIBuildingStates.BFloatForBuild);
    }

    /// <summary>
    /// Transition rules: with no current state, anything is accepted. Once in BSimDead, nothing
    /// changes. While IsDead is true, only BDead, BSimDead, BDespawn and BTrySell are accepted. For
    /// example, SetIdle on a dead building is silently ignored.
    /// </summary>
    protected void ChangeState(AIBuildingStates v)
    {
        if (currentState != null)
        {
            if (currentState.Equals(AIBuildingStates.BSimDead))
            {
                return;
            }
            else
            {
                if (!v.Equals(AIBuildingStates.BDead))
                {
                    if (!v.Equals(AIBuildingStates.BSimDead))
                    {
                        if (!v.Equals(AIBuildingStates.BDespawn))
                        {
                            if (!v.Equals(AIBuildingStates.BTrySell))
                            {
                                if (IsDead() == true)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        currentState = v;
    }

    /// <summary>
    /// Returns -1 when no state is set, otherwise the enum position, which SetCurrentStateFromInt
    /// turns back into a state.
    /// </summary>
    public override int GetCurrentStateToInt()
    {
        if (currentState == null)
        {
            return -1;
        }
        else
        {
            return (int)currentState;
        }
    }

    public override void SetCurrentStateFromInt(int i)
    {
        // The cast accepts any int. For example, 3 becomes BIdle and 2 becomes BSelfBuild. The
        // value then passes through ChangeState's dead-state rules.
        AIBuildingStates aistate = (AIBuildingStates)i;

        ChangeState(aistate);
        FromSpawnStartFlag = false;
    }

    /// <summary>
    /// Called every frame from Update, but it acts only once after a spawn, while AIEnable and
    /// FromSpawnStartFlag are both set. Server items go to BSpawnWaitFromServer, which sends the
    /// build start. Other items go to BSpawn, which moves on to BSelfBuild. Nothing happens after
    /// despawn.
    /// </summary>
    public override void TryLateInit()
    {
        if (m_DespawnedCall)
        {
            return;
        }
        if (AIEnable && FromSpawnStartFlag == true)
        {
            FromSpawnStartFlag = false;
            if (m_IO.IsServerItem())
            {
                ChangeState(AIBuildingStates.BSpawnWaitFromServer);
            }
            else
            {
                ChangeState(AIBuildingStates.BSpawn);
            }
        }
    }

    private void Update()
    {
        TryLateInit();
    }

    /// <summary>
    /// Clears the upgrade guards and the despawn flag so a building spawned again starts clean. The
    /// initial values are set before the FSM boots.
    /// </summary>
    public virtual void OnSpawned()
    {
        m_bNeedRunOnUpgradeEnd = false;
        m_bNeedRunOnUpgradeExit = false;
        m_DespawnedCall = false;

        SetInitValue();
        BootFsm();

        IsoObjectManager.DirtyShowLock = true;
    }

    /// <summary>
    /// Only fences marked m_bNeedReset, as TryCreateUpgradeFence marks them, get their float,
    /// static placement and object removed. Every fence is detached and forgotten.
    /// </summary>
    public void TryDeleteUpgradeFence()
    {
        if (m_UpgradeFence != null)
        {
            if (m_UpgradeFence.m_bNeedReset)
            {
                m_UpgradeFence.MakeFloatEnable(false, m_UpgradeFence.m_CurrentMapLoc);
                m_UpgradeFence.RemoveCurrentStatic();
                m_UpgradeFence.m_AIO.SetDisappear(false);
            }

            m_UpgradeFence.transform.parent = null;
            m_UpgradeFence = null;
        }
    }

    /// <summary>
    /// Runs once per despawn because of m_DespawnedCall. Helpers are removed first.
    /// ChangeState(BDespawn) is accepted even when the building is dead. The FSM is reset only
    /// after that state is set, and the flag is raised before the mark is released.
    /// </summary>
    public virtual void OnDespawned()
    {
        if(m_DespawnedCall)
        {
            return;
        }
        m_bNeedRunOnUpgradeEnd = false;
        m_bNeedRunOnUpgradeExit = false;

        if (MyUIManager.instance != null)
        {
            if (MyUIManager.instance.m_SelectManager != null)
            {
                MyUIManager.instance.m_SelectManager.OnBuildingDespawned(this);
            }
        }

        TryDeleteRemodelEffect();
        TryDeleteUpgradeFence();
        TryDeleteGem();
        m_MaxResouceToBeAcquired = 0;

        ChangeState(AIBuildingStates.BDespawn);

        ResetFsm();
        SetResetValue();

        m_DespawnedCall = true;
        ReleaseBuildingMark();
    }

    /// <summary>
    /// Restores full opacity on every child sprite through the BACK path of SetAlpha.
    /// </summary>
    public override void OnRemoveRenderObject()
    {
        SetAlpha(AlphaEnum.BACK);
    }

    public override void ChangeToSimDeadState()
    {
        ChangeState(AIBuildingStates.BSimDead);
    }

    private void BFloatForBuild_EnterState()
    {

    }
    
    private void BCursor_EnterState()
    {
        
    }

    /// <summary>
    /// Requests for the current state are ignored. A FADE_OUT request while a fade is already
    /// running only matters at FADE_IDLE, where it restarts the one-second hold. BACK sets alpha to
    /// 1 at once. Any other state restarts the fade coroutine, which is started by name so
    /// StopCoroutine with the same string can stop it.
    /// </summary>
    public override void SetAlpha(AlphaEnum alphaenum)
    {
        if (this.m_AlphaState == alphaenum)
        {
            return;
        }
        if (alphaenum == AlphaEnum.FADE_OUT && m_AlphaState != AlphaEnum.BACK)
        {
            if (m_AlphaState == AlphaEnum.FADE_IDLE)
            {
                AlphaTime = Time.time;
            }
            return;
        }
        m_AlphaState = alphaenum;
        if (m_AlphaState == AlphaEnum.BACK)
        {
            SetAlphaReset();
            return;
        }

        StopCoroutine("SetAlphaEnum");

        AlphaTime = Time.time;
        Coroutine coroutine = StartCoroutine("SetAlphaEnum");
    }

    /// <summary>
    /// Includes inactive child sprites because true is passed to GetComponentsInChildren.
    /// </summary>
    private void SetAlphaReset()
    {
        tk2dSprite[] tk2dsprite = this.transform.GetComponentsInChildren<tk2dSprite>(true);
        if (tk2dsprite.Length == 0)
        {
            return;
        }
        for (int i = 0; i < tk2dsprite.Length; i++)
        {
            Color color = tk2dsprite[i].color;
            color.a = 1.0f;
            tk2dsprite[i].color = color;
        }
    }

    /// <summary>
    /// The same value sets the alpha of every child sprite and the animation speed, so a
    /// half-transparent building also animates at half speed.
    /// </summary>
    public override void SetAlphaValue(float fval)
    {
        tk2dSprite[] tk2dsprite = this.transform.GetComponentsInChildren<tk2dSprite>(true); 
        if (tk2dsprite.Length == 0)
        {
            return;
        }
        for (int i = 0; i < tk2dsprite.Length; i++)
        {
            Color color = tk2dsprite[i].color;
            color.a = fval;
            tk2dsprite[i].color = color;
        }
        m_Ani.Set_m_fAniSpeed(fval);
    }

    /// <summary>
    /// The fade aims for 0.5 first and moves linearly at 2 per second from the first sprite's
    /// starting alpha, in whichever direction reaches the target. For example, starting at alpha 1,
    /// the direction is -2, so after 0.25 s the value reaches 0.5 and the state turns to FADE_IDLE.
    /// </summary>
    IEnumerator SetAlphaEnum()
    {
        tk2dSprite[] tk2dsprite = this.transform.GetComponentsInChildren<tk2dSprite>(true);
        if (tk2dsprite.Length == 0)
        {
            yield break;
        }

        float val = 0.5f;
        float currentAlpha = tk2dsprite[0].color.a;
        float dir = 2.0f;
        if (val - currentAlpha < 0)
        {
            dir *= -1;
        }

        float newval;
        float dirval;

        while (true)
        {
            // Holds the faded look until one second has passed since AlphaTime. SetAlpha(FADE_OUT)
            // can push AlphaTime forward to extend the hold. After that, the target becomes 1.0
            // and the timer restarts.
            if (m_AlphaState == AlphaEnum.FADE_IDLE)
            {
                while (Time.time - AlphaTime < 1)
                {
                    yield return null;
                }
                m_AlphaState = AlphaEnum.FADE_IN;
                val = 1.0f;
                AlphaTime = Time.time;
            }

            // The elapsed time since AlphaTime times the direction is added to the starting alpha,
            // then clamped so the target is never overshot.
            dirval = Time.time - AlphaTime;
            dirval *= dir;
            newval = dirval + currentAlpha;
            if (dir > 0)
            {
                if (newval > val)
                {
                    newval = val;
                }
            }
            else
            {
                if (newval < val)
                {
                    newval = val;
                }
            }

            for (int i = 0; i < tk2dsprite.Length; i++)
            {
                Color color = tk2dsprite[i].color;
                color.a = newval;
                tk2dsprite[i].color = color;
            }
            m_Ani.Set_m_fAniSpeed(newval);

            // Reaching the target ends a phase: FADE_OUT moves to the timed FADE_IDLE hold, and
            // FADE_IN ends as BACK and stops the coroutine.
            if (newval == val)
            {
                if (m_AlphaState == AlphaEnum.FADE_OUT)
                {
                    m_AlphaState = AlphaEnum.FADE_IDLE;
                    AlphaTime = Time.time;
                }
                if (m_AlphaState == AlphaEnum.FADE_IN)
                {
                    m_AlphaState = AlphaEnum.BACK;
                    yield break;
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// At most one fence exists. It is created only for non-land buildings wider than 4 setting
    /// tiles, and only in BEnchant, BUpgrade or BSelfBuild.
    /// </summary>
    protected void TryCreateUpgradeFence()
    {
        if (m_UpgradeFence != null)
        {
            return;
        }

        if (m_IO.Def.SettingTileDimension.x <= 4)
        {
            return;
        }

        if (IsoObjectHelper.IsLand(m_AIRecord.m_ObjectClassType))
        {
            return;
        }

        if ((AIBuildingStates)_AIstate.currentState != AIBuildingStates.BEnchant &&
            (AIBuildingStates)_AIstate.currentState != AIBuildingStates.BUpgrade &&
            (AIBuildingStates)_AIstate.currentState != AIBuildingStates.BSelfBuild)
        {
            return;
        }
        // The fence is anchored one tile in from the building's max X and max Y corner.
        Vector2 point = new Vector2(m_IO.m_SetMaxX - 1, m_IO.m_SetMaxY - 1);

        if (point.x == -1f ||
            point.y == -1f)
        {
            throw new Exception();
        }

        IsoDefObjectSet objectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();


        IsoObject upgradeFenceIo;
        // The prefab is chosen by width: 8 uses UPGRADEFENCE4_EFFECT, 10 uses
        // UPGRADEFENCE5_EFFECT, and other widths above 4 (for example 6) use UPGRADEFENCE.
        if (m_IO.Def.SettingTileDimension.x == 8)
        {
            upgradeFenceIo = objectSet.GetPrefab(ObjectTypeEnum.UPGRADEFENCE4_EFFECT).GetComponent<IsoObject>();
        }
        else if (m_IO.Def.SettingTileDimension.x == 10)
        {
            upgradeFenceIo = objectSet.GetPrefab(ObjectTypeEnum.UPGRADEFENCE5_EFFECT).GetComponent<IsoObject>();
        }
        else
        {
            upgradeFenceIo = objectSet.GetPrefab(ObjectTypeEnum.UPGRADEFENCE).GetComponent<IsoObject>();
        }

        IsoObject g;
        bool cached = false;
        bool ret = IsoMapManager.m_ObjectLayer.SpawnObject(upgradeFenceIo.gameObject, point, out g, 0, m_Relation, -1, cached);
        m_UpgradeFence = g;
        // The local Y is set 0.7 above the building's local Y before parenting. m_bNeedReset tells
        // TryDeleteUpgradeFence to remove it fully.
        Vector3 fencepos = m_UpgradeFence.transform.localPosition;
        fencepos.y = this.m_IO.transform.localPosition.y + 0.7f;
        m_UpgradeFence.transform.localPosition = fencepos;
        m_UpgradeFence.transform.parent = this.gameObject.transform;
        g.m_bNeedReset = true;
    }

    /// <summary>
    /// Raises both run-once guards so OnUpgradeTimeEnd and BUpgrade_ExitState do their work exactly
    /// once. The remaining time is read through GetRealRemainedTime, so the overlay starts at the
    /// right fraction.
    /// </summary>
    IEnumerator BUpgrade_EnterState()
    {
        m_bUpgradeStop = false;
        m_bNeedRunOnUpgradeEnd = true;
        m_bNeedRunOnUpgradeExit = true;

        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
        int realremaintime = GetRealRemainedTime();
        int timemax = m_ObjectLevelRecord.m_UpgradeTime;

        // TargetGuid holds the hut chosen in SendUpgradePacket. A worker is sent only for timed
        // upgrades, and TargetGuid is then cleared so later work picks a new hut.
        if (m_AIRecord.m_NeedWorkerHouse)
        {
            if (timemax > 0)
            {
                //hut work
                AIHut aihut = AIHut.GetHut(TargetGuid);
                AIHelper.SetAIObjectToTarget(this, aihut);
                TryCreateUpgradeFence();
            }
            TargetGuid = 0;
        }

        bool bIsUnitItem = false;

        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITTEMPLATE)
        {
            bIsUnitItem = true;
        }

        // Unit templates get no fence and no registered bar. For other buildings the second
        // TryCreateUpgradeFence call returns early if the first one already made a fence.
        if (!bIsUnitItem)
        {
            TryCreateUpgradeFence();
        }

        if (timemax > 0 && !bIsUnitItem)
        {
            MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.UPGRADE, m_IO, timemax);
        }
        if (timemax > 0)
        {
            // Progress is elapsed over total. For example, timemax 60 and 45 s remaining give
            // 0.25. The push message names the level being reached.
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.UPGRADE, m_IO, (float)(timemax - realremaintime) / (float)timemax, realremaintime);
            MyUIManager.instance.m_CPushInfos.RegisterPushMsg(this, PushMsgInfoType.UpGrade, m_AIRecord.m_ObjectTypeEnum, Level + 1);
        }

        UpdateUnUseEnchantItemMark();
        yield return WaitForBuild(timemax);

        if (timemax > 0)
            MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.UPGRADE, m_IO);

        OnUpgradeTimeEnd();
        yield return null;
    }

    /// <summary>
    /// The guard makes this run once per upgrade. The new level is applied only while it does not
    /// pass m_MaxLevel; for example, Level 4 with a maximum of 5 levels up to 5.
    /// </summary>
    private void OnUpgradeTimeEnd()
    {
        if (m_bNeedRunOnUpgradeEnd)
        {
            Debug.Log(" ---- Up Time End ---- ");

            m_bNeedRunOnUpgradeEnd = false;

            if (m_bUpgradeStop == false)
            {
                ushort newlevel = (ushort)(Level + 1);
                if (newlevel <= m_AIRecord.m_MaxLevel)
                {
                    LevelUp(newlevel);
                    MyUIManager.instance.OnBuildingLevelUp(this);
                }

                bool addExpRet = MyGameManager.instance.m_ActivePlayer.m_MyZone.AddExperience(this, ExpEnum.UPGRADEBUILDING);

                CreateUpgradeEndEffect();
                OnBuildingUpgrade(newlevel);
            }

            // The building goes to BUpgradeEnd, which asks the server to confirm, only when it was
            // neither stopped nor ended at once. Otherwise it returns directly to BIdle.
            if (!m_bEndTimeworkImmediately && m_bUpgradeStop == false)
            {
                ChangeState(AIBuildingStates.BUpgradeEnd);
            }
            else
            {
                ChangeState(AIBuildingStates.BIdle);
            }
        }
        m_bEndTimeworkImmediately = false;
    }

    /// <summary>
    /// Lets outside code force the upgrade end and exit steps. The guards make repeated calls do
    /// nothing more, and the result is always true.
    /// </summary>
    public bool RunUpgradeExitWork()
    {
        if (m_bNeedRunOnUpgradeEnd == true)
        {
            OnUpgradeTimeEnd();
        }

        if (m_bNeedRunOnUpgradeExit == true)
        {
            BUpgrade_ExitState();
        }

        return true;
    }

    /// <summary>
    /// The UI cleanup, salute and worker release run only while the exit guard is still set. The
    /// enchant mark is then re-evaluated.
    /// </summary>
    private void BUpgrade_ExitState()
    {
        m_bEndTimeworkImmediately = false;
        m_bUpgradeStop = false;

        if (m_bNeedRunOnUpgradeExit == true)
        {
            TryDeleteUpgradeFence();
            MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.UPGRADE, m_IO);
            MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
            MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);
            MyUIManager.instance.m_CPushInfos.RemovePushMsg(this);

            TrySalute();
            AIHelper.SetAIObjectToTarget(this);
        }
        
        m_bNeedRunOnUpgradeExit = false;
        UpdateUnUseEnchantItemMark();
    }

    /// <summary>
    /// No salute during the two checked tutorials, or for land, decoration or the hut itself.
    /// </summary>
    protected void TrySalute()
    {
        if(MyUIManager.instance.m_NewTutorialMgr)
        {
            if(MyUIManager.instance.m_NewTutorialMgr.isCannonImmediCompleteTutorial() ||
                MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial())
            {
                return;
            }
        }
        
        if( IsoObjectHelper.IsLand(m_AIRecord.m_ObjectClassType) )
        {
            return;
        }

        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.DECO)
        {
            return;
        }

        if (m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.HUT)
        {
            return;
        }

        MyGameManager.instance.m_ActivePlayer.m_MyZone.TrySalute(this);
    }

    /// <summary>
    /// Sends the completion request, then polls every 0.1 s until other code moves the building out
    /// of BUpgradeEnd.
    /// </summary>
    IEnumerator BUpgradeEnd_EnterState()
    {
        GamePacketSend.instance.SendUpgradeCompleteRequest(this);
        yield return WaitEndUpgradeResponse();
        yield return null;
    }

    protected IEnumerator WaitEndUpgradeResponse()
    {
        while (true)
        {
            if ((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BUpgradeEnd)
            {
                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                break;
            }
        }
        yield return null;
    }

    /// <summary>
    /// Replaces the previous level's render object with the one for newlevel. Nothing happens at
    /// level 1 or below, since there is no previous level, or while the building sits in an
    /// edit-mode slot.
    /// </summary>
    public override void UpgradeRenderObject(int newlevel)
    {
        if (newlevel <= 1)
        {
            return;
        }

        if (m_bInSlotInEditMode == true)
        {
            return;
        }
        ResourceManager.instance.Destroy(m_AIRecord.m_ObjectTypeEnum, newlevel - 1, this.m_IO.gameObject, this);
        GameObject levelObject = ResourceManager.instance.Create(m_AIRecord.m_ObjectTypeEnum, newlevel, this.m_IO.gameObject, this);
    }

    IEnumerator BFrozen_EnterState()
    {
        yield break;
    }

    /// <summary>
    /// Spawning leads straight into building.
    /// </summary>
    IEnumerator BSpawn_EnterState()
    {
        ChangeState(AIBuildingStates.BSelfBuild);
        yield break;
    }

    /// <summary>
    /// Yields at each frame end until the server-assigned child id is non-zero.
    /// </summary>
    protected IEnumerator WaitIdFromServerResponse()
    {
        while (true)
        {
            if (m_UniqueChildIdFromServer == 0)
            {
                yield return new WaitForEndOfFrame();
            }
            else
            {
                break;
            }
        }
    }
    
    IEnumerator BUpgradeWaitFromServer_EnterState()
    {
        yield break;
    }

    /// <summary>
    /// Only server items in the BUILDING, ENV or DECO groups send a build start. geminfo packs a
    /// free hut's id, this relation and the hut type only for non-ENV, non-DECO buildings that need
    /// a worker. Otherwise it stays 0. The worker walks over only when there is build time.
    /// </summary>
    IEnumerator BSpawnWaitFromServer_EnterState()
    {
        if (m_IO.IsServerItem())
        {
            if (m_IO.Def.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING ||
                 m_IO.Def.m_ObjectGroupEnum == ObjectGroupEnum.ENV ||
                 m_IO.Def.m_ObjectGroupEnum == ObjectGroupEnum.DECO)
            {
                int geminfo = 0;
                TargetGuid = 0;
                if (m_IO.Def.m_ObjectGroupEnum != ObjectGroupEnum.ENV)
                {
                    if (m_IO.Def.m_ObjectGroupEnum != ObjectGroupEnum.DECO
                        && m_AIRecord.m_NeedWorkerHouse == true)
                    {
                        AIHut aihut = AIHut.GetFreeAIHut();
                        if (aihut != null)
                        {
                            TargetGuid = aihut.m_IO.m_UniqueId;
                            if (m_ObjectLevelRecord.m_BuildTime > 0)
                            {
                                AIHelper.SetAIObjectToTarget(this, aihut);
                            }
                            geminfo = (int)GenerateID.MakeUtilityId(TargetGuid, this.m_Relation, (int)(aihut.m_AIRecord.m_ObjectTypeEnum));
                        }
                    }
                }
                // During the reward tutorial, the request carries no hut and no cash cost.
                if (MyUIManager.instance.m_NewTutorialMgr)
                {
                    if(MyUIManager.instance.m_NewTutorialMgr.IsRewardTutorial())
                    {
                        geminfo = 0;
                        m_iNeedCashForProcess = 0;
                    }
                }

                GamePacketSend.instance.SendBuildStartRequest(m_IO,
                    (int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y,
                    geminfo, m_iNeedCashForProcess, m_iNeedGoldForProcess, m_iNeedWoodForProcess, MyUIManager.instance.GetAllSilos());
            }
        }
        yield break;
    }

    /// <summary>
    /// The type argument is not used; the point is a random free tile inside the building's setting
    /// area.
    /// </summary>
    public override Vector2 GetSpawnPoint(ObjectTypeEnum type)
    {
        return IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimension(m_IO);
    }

    /// <summary>
    /// Follows the same timer pattern as BUpgrade, using build time. For example, buildtime 120
    /// with 90 s remaining shows 0.25. TargetGuid comes from BSpawnWaitFromServer and is cleared
    /// after the worker is sent.
    /// </summary>
    IEnumerator BSelfBuild_EnterState()
    {
        print("building start");
        int buildtime = m_ObjectLevelRecord.m_BuildTime;

        if (m_AIRecord.m_NeedWorkerHouse)
        {
            if (buildtime > 0)
            {
                //hut work
                AIHut aihut = AIHut.GetHut(TargetGuid);
                AIHelper.SetAIObjectToTarget(this, aihut);
                TryCreateUpgradeFence();
            }
            TargetGuid = 0;
        }

        if (buildtime > 0)
        {
            MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.UPGRADE, m_IO, buildtime);
            MyUIManager.instance.m_CPushInfos.RegisterPushMsg(this, PushMsgInfoType.Build, m_AIRecord.m_ObjectTypeEnum, 1);
        }
        if (buildtime > 0)
        {
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.UPGRADE, m_IO, (float)(buildtime - GetRemainedTime()) / (float)buildtime, GetRemainedTime());
        }

        yield return WaitForBuild(buildtime);

        if (buildtime > 0)
        {
            MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.UPGRADE, m_IO);
        }

        // Experience is granted before the state choice, so it is added even when the build ends
        // at once.
        bool addExpRet = MyGameManager.instance.m_ActivePlayer.m_MyZone.AddExperience(this, ExpEnum.BUILDBUILDING);

        if (!m_bEndTimeworkImmediately)
        {
            ChangeState(AIBuildingStates.BBuildEnd);
        }
        else
        {
            ChangeState(AIBuildingStates.BIdle);
        }
        m_bEndTimeworkImmediately = false;
    }

    /// <summary>
    /// This is the shared countdown. A stored remaining time of 0 finishes at once and removes the
    /// overlay. The first estimate subtracts the whole seconds since m_fLastUpdateRealTime: for
    /// example, 30 s remaining and 4.7 s elapsed give 30 - 4 = 26.
    /// </summary>
    protected IEnumerator WaitForBuild(int buildmax, bool bHeroSleep = false)
    {
        OverlayKind overlaykind = OverlayKind.UPGRADE;
        if (bHeroSleep)
        {
            overlaykind = OverlayKind.HEROSLEEP;
        }

        if (GetRemainedTime() == 0)
        {
            if (buildmax > 0)
            {
                MyUIManager.instance.m_OverlayManager.UnRegister(overlaykind, m_IO);
            }
            yield break;
        }

        float elapsed = Time.realtimeSinceStartup - m_fLastUpdateRealTime;
        int realremaintime = GetRemainedTime() - (int)elapsed;
        bool bLocked = false;

        // Rechecks once per second until no time remains or m_bUpgradeStop is set. While a
        // tutorial locks build completion, the stored remaining time is written back on each tick.
        while (realremaintime > 0 && m_bUpgradeStop == false)
        {
            yield return new WaitForSeconds(1f);

            bLocked = MyUIManager.instance.m_NewTutorialMgr && MyUIManager.instance.m_NewTutorialMgr.IsLockedBuildComplete();
            if (bLocked)
            {
                int remaintime = GetRemainedTime();
                SetRemainedTime(remaintime);
            }

            realremaintime = GetRealRemainedTime();
            if (buildmax > 0)
            {
                // The progress fraction is clamped at 0 from below, so a remaining time above the
                // maximum shows an empty bar instead of a negative one.
                MyUIManager.instance.m_OverlayManager.UpdateTime(overlaykind, m_IO, (float)Mathf.Max(0, buildmax - realremaintime) / (float)buildmax, realremaintime);
            }
        }

        // Completion is held back while the select manager is in arrange mode, and is checked
        // again each second.
        if (MyUIManager.instance != null)
        {
            while (MyUIManager.instance.m_SelectManager.m_bArrangeMode)
            {
                yield return new WaitForSeconds(1f);
            }
        }

        yield return null;
    }

    /// <summary>
    /// Removes the build visuals and push message, plays the end effect, salutes and releases the
    /// worker.
    /// </summary>
    private void BSelfBuild_ExitState()
    {
        m_bEndTimeworkImmediately = false;
        TryDeleteUpgradeFence();
        MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.UPGRADE, m_IO);
        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
        MyUIManager.instance.m_CPushInfos.RemovePushMsg(this);
        CreateBuildEndEffect();
        print("build exit");
        TrySalute();
        AIHelper.SetAIObjectToTarget(this);
    }

    /// <summary>
    /// Sends the build-complete request and stays until other code moves the building out of
    /// BBuildEnd.
    /// </summary>
    IEnumerator BBuildEnd_EnterState()
    {
        GamePacketSend.instance.SendBuildCompleteRequest(this);
        yield return WaitEndBuildResponse();
        yield return null;
    }

    protected IEnumerator WaitEndBuildResponse()
    {
        while (true)
        {
            if ((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BBuildEnd)
            {
                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                break;
            }
        }
        yield return null;
    }

    private void BBuildEnd_ExitState()
    {
        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
        print("build end exit");
    }

    /// <summary>
    /// Each Create...Effect method spawns an effect from pool "p" at the building's position, with
    /// Y replaced by GetMaxYPosFromX of the object layer. A missing effect prefab means no effect,
    /// and the spawned instance is not kept.
    /// </summary>
    public virtual void CreateMoveBuildingEndEffect()
    {
        GameObject effect = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.MOVEBUILDINGEND_EFFECT);
        if (effect == null)
        {
            return;
        }

        Vector3 pos = this.m_IO.gameObject.transform.position;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMaxYPosFromX(IsoMapManager.m_ObjectLayer);
        GameObject spawned = PoolManager.dicPool["p"].Spawn(effect, pos, effect.transform.localRotation);
    }

    public void CreateShortenTimeEffect()
    {
        GameObject effect = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.SHORTENTIME_EFFECT);
        if (effect == null)
        {
            return;
        }

        Vector3 pos = this.m_IO.gameObject.transform.position;
        // The shorten-time effect is shifted 40 along Z, and the upgrade-end and transform effects
        // are shifted 40 along X.
        pos.z += 40;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMaxYPosFromX(IsoMapManager.m_ObjectLayer);
        GameObject spawned = PoolManager.dicPool["p"].Spawn(effect, pos, effect.transform.localRotation);
    }

    public void CreateUpgradeEndEffect()
    {
        MyAudioManager.PlaySoundType(ObjectTypeEnum.BUILDING_COMPLETE_SOUND, false);
        GameObject effect = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.UPGRADEEND_EFFECT);
        if (effect == null)
        {
            return;
        }

        Vector3 pos = this.m_IO.gameObject.transform.position;
        pos.x += 40;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMaxYPosFromX(IsoMapManager.m_ObjectLayer);
        GameObject spawned = PoolManager.dicPool["p"].Spawn(effect, pos, effect.transform.localRotation);
    }

    public void CreateTransformEffect()
    {
        MyAudioManager.PlaySoundType(ObjectTypeEnum.BUILDING_COMPLETE_SOUND, false);
        GameObject effect = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.TRANSFORM_EFFECT);
        if (effect == null)
        {
            return;
        }

        Vector3 pos = this.m_IO.gameObject.transform.position;
        pos.x += 40;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMaxYPosFromX(IsoMapManager.m_ObjectLayer);
        GameObject spawned = PoolManager.dicPool["p"].Spawn(effect, pos, effect.transform.localRotation);
    }

    public void CreateBuildEndEffect()
    {
        MyAudioManager.PlaySoundType(ObjectTypeEnum.BUILDING_COMPLETE_SOUND, false);
        GameObject effect = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.BUILDEND_EFFECT);
        if (effect == null)
        {
            return;
        }

        Vector3 pos = this.m_IO.gameObject.transform.position;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMaxYPosFromX(IsoMapManager.m_ObjectLayer);
        GameObject spawned = PoolManager.dicPool["p"].Spawn(effect, pos, effect.transform.localRotation);
    }

    private void BSimIdle_EnterState()
    {
    }

    /// <summary>
    /// Throws in simulation, which is why the idle setters choose BSimIdle there.
    /// </summary>
    private void BIdle_EnterState()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_MyZone.IsSimul())
        {
            throw new Exception();
        }
    }

    /// <summary>
    /// Selling is allowed only from BIdle or BProduceRsc.
    /// </summary>
    private bool CanSell()
    {
        if (currentState.Equals(AIBuildingStates.BIdle)
           || currentState.Equals(AIBuildingStates.BProduceRsc))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only server items send a sell request, but every sellable building moves to BTrySell, a
    /// state ChangeState accepts even when the building is dead.
    /// </summary>
    public override void TrySell(int rsc, RscTypeEnum rsctype)
    {
        if (CanSell())
        {
            if (m_IO.IsServerItem())
            {
                GamePacketSend.instance.SendSellRequest(this, rsc, rsctype);
            }
            ChangeState(AIBuildingStates.BTrySell);
        }
    }

    /// <summary>
    /// After 0.2 s, non-server items remove themselves locally. Server items stay in BTrySell until
    /// other code acts.
    /// </summary>
    IEnumerator BTrySell_EnterState()
    {
        yield return new WaitForSeconds(0.2f);

        if (!m_IO.IsServerItem())
        {
            WantToDespawn = true;
            bool removeground = false;
            IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeground);
        }
    }

    public override bool IsDeadEffectState()
    {
        if (_AIstate.currentState == null)
        {
            return false;
        }

        if ((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BDead ||
            (AIBuildingStates)_AIstate.currentState == AIBuildingStates.BSimDead)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Simulation death removes the ground and the object without the replay record or game-result
    /// check that BDead performs.
    /// </summary>
    IEnumerator BSimDead_EnterState()
    {
        CreateDestructEffect();
        GroundManager.instance.RemoveGround(m_IO);
        WantToDespawn = true;
        bool removeground = false;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeground);
        yield return null;
    }

    /// <summary>
    /// Removing the ground also hides the move widget.
    /// </summary>
    public override void SetDisappear(bool removeground)
    {
        if (removeground)
        {
            MoveWidget.HideMove();
        }
        WantToDespawn = true;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeground);
    }

    private void BJustDead_EnterState()
    {
        WantToDespawn = true;
        bool removeground = false;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeground);
    }

    public override void CreateDestructEffect()
    {
        MyUIManager.instance.m_GestureManager.SetCameraShake();
        base.CreateDestructEffect();
    }

    /// <summary>
    /// Outside replay mode, adds a record carrying the building's unique id to ReplayManager. It
    /// then notifies the result checker, runs death skills, removes the ground and removes the
    /// object.
    /// </summary>
    IEnumerator BDead_EnterState()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_MyZone.IsSimul())
        {
            throw new Exception();
        }

        if (!MyGameManager.instance.m_ActivePlayer.m_MyZone.IsReplay())
        {
            GameProtocol.__n14c85afd45ee6028313acea4 record = new GameProtocol.__n14c85afd45ee6028313acea4();
            record.__ndbc1b4c900ffe48d575b5da5 = 4;
            record.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
            bool added = ReplayManager.Instance.Add(record);
        }

        if (MyGameManager.instance.m_ActivePlayer.m_GameResultChecker != null)
        {
            MyGameManager.instance.m_ActivePlayer.m_GameResultChecker.OnKilledAndCheckGameResult(this);
        }

        CreateDestructEffect();
        TryRunSkillWhenDead(true);
        GroundManager.instance.RemoveGround(m_IO);
        bool removeground = false;
        WantToDespawn = true;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeground);
        yield return null;
    }

    /// <summary>
    /// Keeps the HP bar up until the counter runs out. The counter counts down from 3 once per
    /// second, and each hit or heal resets it to 3. For example, a single hit at 0 s hides the bar
    /// at about 3 s, and a second hit just after 2 s pushes that to about 6 s.
    /// </summary>
    IEnumerator ShowHit()
    {
        ShowHitFlag = true;
        ShowHitTimer = 3;

        while (ShowHitTimer-- > 0)
        {
            yield return new WaitForSeconds(1f);
        }

        MyUIManager.instance.m_tkOverlayManager.UnRegister(OverlayKind.HP, m_IO);
        ShowHitFlag = false;
    }

    private void ResetShowHitTimer()
    {
        ShowHitTimer = 3;
    }

    private void CreateSkillDamagedEffect()
    {
        GameObject effect = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.SKILLDAMAGED_EFFECT);
        if (effect == null)
        {
            return;
        }

        Vector3 pos = IsoObjectHelper.GetEffectPosOnHead(this);
        GameObject spawned = PoolManager.dicPool["p"].Spawn(effect, pos, effect.transform.localRotation);
    }

    /// <summary>
    /// Zero damage, a dead building and invincibility are ignored. Skill adjustment is applied
    /// before buff adjustment, and only then is HP reduced.
    /// </summary>
    public override void TakeDamage(AIObject src, int point)
    {
        if (point == 0)
        {
            return;
        }

        if (IsDead())
        {
            return;
        }

        if (m_Invinsible)
        {
            return;
        }

        int orgpoint = point;
        point = TrySkillAdjust(src, point);
        point = TryBuffAdjust(src, point);
        m_Health.DecreaseDamagedHp(point);

        AIMan man = src as AIMan;
        if (man != null)
        {
            man.TryHitEffect(src.m_IO, m_IO);
        }

        ResetShowHitTimer();

        // Skill hits always show the skill effect, and show the damage number (original plus
        // adjustment) only on non-land objects.
        if (src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL)
        {
            CreateSkillDamagedEffect();
            if (!IsoObjectHelper.IsLand(m_AIRecord.m_ObjectClassType))
            {
                MyUIManager.instance.m_DamageManager.Register(m_IO, orgpoint, point - orgpoint);
            }
        }
        else if (src.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LANCER_1_HERO && src.m_PassiveInfluenceMultiPlier > 1f)
        {
            // Shows the lancer hero's bonus separately. For example, 30 damage with a multiplier
            // of 2 shows 15 base and 15 extra.
            orgpoint = point / (int)src.m_PassiveInfluenceMultiPlier;
            if (orgpoint != 0)
            {
                MyUIManager.instance.m_DamageManager.Register(m_IO, orgpoint, point - orgpoint);
            }
        }

        int maxhp = m_Health.GetMaxHp();
        int curhp = m_Health.GetCurrentHp();

        // The first hit registers the HP bar and starts ShowHit. Later hits only update the fill,
        // for example 250 of 1000 HP gives 0.25.
        if (!ShowHitFlag)
        {
            MyUIManager.instance.m_tkOverlayManager.RegisterOverlayBar(OverlayKind.HP, m_IO, 0);
            MyUIManager.instance.m_tkOverlayManager.UpdateMe(OverlayKind.HP, m_IO, (float)curhp / (float)maxhp);
            Coroutine coroutine = StartCoroutine(ShowHit());
        }
        else
        {
            MyUIManager.instance.m_tkOverlayManager.UpdateMe(OverlayKind.HP, m_IO, (float)curhp / (float)maxhp);
        }

        // HP at or below zero removes the bar. Death and killer tracking happen only in battle
        // zones.
        if (curhp <= 0)
        {
            MyUIManager.instance.m_tkOverlayManager.UnRegister(OverlayKind.HP, m_IO);
            if (MyGameManager.instance.m_ActivePlayer.m_MyZone.IsBattle())
            {
                m_WhoKillMe = src;
                ChangeState(AIBuildingStates.BDead);
            }
        }
    }

    /// <summary>
    /// Heal numbers are shown only for skill or dispel-tower sources with a positive amount. The HP
    /// bar follows the same show-and-timer rules as TakeDamage.
    /// </summary>
    public override void TakeHeal(AIObject src, int point)
    {
        if (IsDead())
        {
            return;
        }

        MemorizeHealer(src);
        m_Health.IncreaseDamagedHp(point);
        TryHealEffect();
        ResetShowHitTimer();

        if (src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL ||
            src.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.DISPELTOWER)
        {
            if (point > 0)
            {
                MyUIManager.instance.m_DamageManager.RegisterHpAddBonus(m_IO, point);
            }
        }

        int maxhp = m_Health.GetMaxHp();
        int curhp = m_Health.GetCurrentHp();

        if (!ShowHitFlag)
        {
            MyUIManager.instance.m_tkOverlayManager.RegisterOverlayBar(OverlayKind.HP, m_IO, 0);
            MyUIManager.instance.m_tkOverlayManager.UpdateMe(OverlayKind.HP, m_IO, (float)curhp / (float)maxhp);
            Coroutine coroutine = StartCoroutine(ShowHit());
        }
        else
        {
            MyUIManager.instance.m_tkOverlayManager.UpdateMe(OverlayKind.HP, m_IO, (float)curhp / (float)maxhp);
        }
    }

    /// <summary>
    /// Requires a level below the maximum and either a comprehensive idle state or a CAMP-class
    /// building that is producing soldiers.
    /// </summary>
    protected bool CanUpgrade()
    {
        if (Level >= m_AIRecord.m_MaxLevel)
        {
            return false;
        }

        if (IsComprehensiveIdleState() == false)
        {
            if (m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.CAMP)
            {
                return false;
            }
            if (currentState == null)
            {
                return false;
            }
            if (!currentState.Equals(AIBuildingStates.BProduceSoldier))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Only in the player's own zone. A HABITAT_DEFENSE camp stops its soldier production first.
    /// The building then waits in BUpgradeWaitFromServer, and SetUpgradeState is what moves it on
    /// to BUpgrade.
    /// </summary>
    public override bool TryUpgrade()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_MyZone.m_ZoneType != ZoneType.MYZONE)
        {
            return false;
        }

        if (CanUpgrade() == false)
        {
            return false;
        }

        if (m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.HABITAT_DEFENSE)
        {
            AIArmyCamp camp = this as AIArmyCamp;
            if (camp != null)
            {
                if (camp.currentState.Equals(AIBuildingStates.BProduceSoldier))
                {
                    bool stopped = camp.StopProducingUnit(false);
                }
            }
        }

        SendUpgradePacket();
        ChangeState(AIBuildingStates.BUpgradeWaitFromServer);
        return true;
    }

    /// <summary>
    /// Only server items in the BUILDING or UNITTEMPLATE groups send the request. A free hut is
    /// reserved in TargetGuid for BUpgrade_EnterState, and the worker walks only when there is
    /// upgrade time.
    /// </summary>
    private void SendUpgradePacket()
    {
        if (m_IO.IsServerItem())
        {
            if (m_IO.Def.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING ||
                m_IO.Def.m_ObjectGroupEnum == ObjectGroupEnum.UNITTEMPLATE)
            {
                RscTypeEnum rsctype;
                int price;
                int needtime = 0;
                MyUIManager.instance.GetUpgradePrice(m_AIRecord.m_ObjectTypeEnum, Level, out rsctype, out price, out needtime);

                int geminfo = 0;
                TargetGuid = 0;
                if (m_AIRecord.m_NeedWorkerHouse)
                {
                    AIHut aihut = AIHut.GetFreeAIHut();
                    if (aihut != null)
                    {
                        TargetGuid = aihut.m_IO.m_UniqueId;
                        if (m_ObjectLevelRecord.m_UpgradeTime > 0)
                        {
                            AIHelper.SetAIObjectToTarget(this, aihut);
                        }
                        geminfo = (int)GenerateID.MakeUtilityId(TargetGuid, this.m_Relation, (int)(aihut.m_AIRecord.m_ObjectTypeEnum));
                    }
                }

                // Cash and resources are deducted locally before the request is sent; the return
                // values are not checked.
                bool cashRet = MyGameManager.instance.m_ActivePlayer.DecreaseCash(m_iNeedCashForProcess);
                bool rscRet = MyUIManager.instance.m_GameMenuManager.DecreaseRsc(m_iNeedGoldForProcess, m_iNeedWoodForProcess, 0);
                GamePacketSend.instance.SendUpgradeRequest(m_IO, rsctype, price, geminfo,
                    m_iNeedCashForProcess, m_iNeedGoldForProcess, m_iNeedWoodForProcess, MyUIManager.instance.GetAllSilos());
            }
        }
    }

    /// <summary>
    /// Withdraw needs the own zone, an idle or producing state, a withdrawable record, a free hut
    /// when a worker is required, and level data for the current level.
    /// </summary>
    protected bool CheckCanWithdraw()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_MyZone.m_ZoneType != ZoneType.MYZONE)
        {
            return false;
        }

        if (!currentState.Equals(AIBuildingStates.BIdle))
        {
            if (!currentState.Equals(AIBuildingStates.BProduceRsc))
            {
                return false;
            }
        }

        if (!m_AIRecord.m_bCanWithdraw)
        {
            return false;
        }

        if (m_AIRecord.m_NeedWorkerHouse)
        {
            AIHut aihut = AIHut.GetFreeAIHut();
            if (aihut == null)
            {
                return false;
            }
        }

        ObjectLevelXml levelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_AIRecord.m_ObjectTypeEnum, Level);
        if (levelxml == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// The base version moves nothing and reports success; subclasses can override it.
    /// </summary>
    protected virtual bool MoveRscToOthers()
    {
        return true;
    }

    /// <summary>
    /// Items attached to this building are first collected and then unregistered, so the scan does
    /// not depend on unregistering leaving m_UsingItems unchanged. The withdraw timer is set,
    /// positive gold and lumber costs are deducted, a hut is reserved, and the request is sent
    /// before entering BWithdraw.
    /// </summary>
    public override void TryWithdraw(GameObject evtReceiver, string sucessMsg)
    {
        if (!CheckCanWithdraw())
        {
            return;
        }

        ObjectLevelXml levelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_AIRecord.m_ObjectTypeEnum, Level);
        if (levelxml == null)
        {
            return;
        }

        ulong objectGUID = m_IO.m_UniqueId;
        ItemManager Db = MyGameManager.instance.m_ActivePlayer.m_Items;
        List<UsingGachaItem> useitems = new List<UsingGachaItem>();
        for (int i = 0; i < Db.m_UsingItems.Count; ++i)
        {
            if (Db.m_UsingItems[i].m_ParentAIO == objectGUID)
            {
                useitems.Add(Db.m_UsingItems[i]);
            }
        }

        for (int i = 0; i < useitems.Count; ++i)
        {
            MyGameManager.instance.m_ActivePlayer.m_Items.UnregistUsingItem(useitems[i]);
        }

        SetRemainedTime(m_ObjectLevelRecord.m_TimeForWithdraw);

        int gold = 0;
        int lumber = 0;
        if (levelxml.m_GoldForWithdraw > 0)
        {
            gold = levelxml.m_GoldForWithdraw;
        }
        if (levelxml.m_LumberForWithdraw > 0)
        {
            lumber = levelxml.m_LumberForWithdraw;
        }
        bool rscRet = MyUIManager.instance.m_GameMenuManager.DecreaseRsc(gold, lumber, 0);
        bool moveRet = MoveRscToOthers();

        int geminfo = 0;
        TargetGuid = 0;
        if (m_AIRecord.m_NeedWorkerHouse)
        {
            AIHut aihut = AIHut.GetFreeAIHut();
            if (aihut != null)
            {
                TargetGuid = aihut.m_IO.m_UniqueId;
                if (m_ObjectLevelRecord.m_TimeForWithdraw > 0)
                {
                    AIHelper.SetAIObjectToTarget(this, aihut);
                }
                geminfo = (int)GenerateID.MakeUtilityId(TargetGuid, this.m_Relation, (int)(aihut.m_AIRecord.m_ObjectTypeEnum));
            }
        }

        GamePacketSend.instance.SendWithdrawRequest(this, geminfo, 0);
        ChangeState(AIBuildingStates.BWithdraw);

        // The success message is sent only when both a receiver and a non-empty message name are
        // given.
        if (null != evtReceiver)
        {
            if (!string.IsNullOrEmpty(sucessMsg))
            {
                evtReceiver.SendMessage(sucessMsg);
            }
        }
    }

    /// <summary>
    /// A worker and fence are sent only while time remains. After the countdown, the building moves
    /// to BWaitWithdrawFromServer.
    /// </summary>
    IEnumerator BWithdraw_EnterState()
    {
        int realremaintime = GetRealRemainedTime();
        int timemax = m_ObjectLevelRecord.m_TimeForWithdraw;

        if (realremaintime > 0)
        {
            if (m_AIRecord.m_NeedWorkerHouse)
            {
                //hut work
                AIHut aihut = AIHut.GetHut(TargetGuid);
                AIHelper.SetAIObjectToTarget(this, aihut);
                TryCreateUpgradeFence();
                TargetGuid = 0;
            }
        }

        if (timemax > 0)
        {
            MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.UPGRADE, m_IO, timemax);
        }
        if (timemax > 0)
        {
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.UPGRADE, m_IO, (float)(timemax - realremaintime) / (float)timemax, realremaintime);
        }

        yield return WaitForBuild(timemax);

        if (timemax > 0)
        {
            MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.UPGRADE, m_IO);
        }
        ChangeState(AIBuildingStates.BWaitWithdrawFromServer);
    }

    /// <summary>
    /// Server items ask the server to finish the withdraw. Other items remove themselves and are
    /// deselected.
    /// </summary>
    IEnumerator BWaitWithdrawFromServer_EnterState()
    {
        if (m_IO.IsServerItem())
        {
            GamePacketSend.instance.SendWithdrawCompleteRequest(this, 0);
        }
        else
        {
            bool removeground = false;
            WantToDespawn = true;
            IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeground);
            MyUIManager.instance.m_SelectManager.ReleaseSelected(this);
        }
        yield break;
    }

    /// <summary>
    /// Sends the item upgrade request with geminfo 0 and the costs the caller supplied. The
    /// building's state is changed by SetUpgradeGachaItem, not here.
    /// </summary>
    public void TryUpgradeGachaItem(int iItemID, bool bIsUsingItem, int usedCash, int igold, int ilumber)
    {
        int geminfo = 0;
        TargetGuid = 0;
        int allocationtime = 0;
        int needcash = 0;

        GachaItem item = MyGameManager.instance.m_ActivePlayer.m_Items.FindGachaItem((ulong)iItemID, bIsUsingItem);
        if (item != null)
        {
            allocationtime = MyUIManager.instance.GetUpgradeTime(item.m_ObjectType, item.m_Level, out needcash);
        }

        GamePacketSend.instance.SendUpgradeGachaItemRequest(this, iItemID, bIsUsingItem, geminfo, usedCash, igold, ilumber, MyUIManager.instance.GetAllSilos());
    }

    public bool SetUpgradeGachaItem(UsingGachaItem item)
    {
        m_bStopWorkingItem = false;
        m_WorkingItem = item;
        ChangeState(AIBuildingStates.BUpgradeGachaItem);

        return true;
    }

    /// <summary>
    /// Works only during BUpgradeGachaItem. It zeroes the timer, raises the stop flag so the
    /// waiting coroutine skips completion, and returns to BIdle.
    /// </summary>
    public bool TryStopUpgradeGachaItem()
    {
        if ((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BUpgradeGachaItem)
        {
            m_bStopWorkingItem = true;
            SetRemainedTime(0);
            ChangeState(AIBuildingStates.BIdle);
            MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
            return true;
        }
        return false;
    }

    /// <summary>
    /// The total time comes from the item table for perk items and from the object level table
    /// otherwise. For example, a total of 300 s with 240 s remaining shows 0.2.
    /// </summary>
    IEnumerator BUpgradeGachaItem_EnterState()
    {
        int timemax = GetRealRemainedTime();
        int allocationtime = 0;

        if (m_WorkingItem != null)
        {
            if (ItemManager.IsPerkItem(m_WorkingItem.m_ObjectType))
            {
                ItemXml itemxml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(m_WorkingItem.m_ObjectType, m_WorkingItem.m_Level);
                if (itemxml != null)
                {
                    allocationtime = itemxml.m_TimeForUpgrade;
                }
            }
            else
            {
                ObjectLevelXml objlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData((ObjectTypeEnum)m_WorkingItem.m_ObjectType, m_WorkingItem.m_Level);
                if (objlevelxml != null)
                {
                    allocationtime = objlevelxml.m_UpgradeTime;
                }
            }
        }

        if (allocationtime > 0)
        {
            MyUIManager.instance.m_OverlayManager.RegisterProduceInfo(m_IO, m_WorkingItem.m_ObjectType, (int)m_WorkingItem.m_Level);
        }
        if (allocationtime > 0)
        {
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.WORK, m_IO, (float)(allocationtime - timemax) / (float)allocationtime, timemax);
        }

        yield return WaitForEndWorkingItem();

        MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.WORK, m_IO);
        // After a normal finish, the UI is told, the finish packet is sent, and the building waits
        // for the harvest response. A stop skips all three.
        if (m_bStopWorkingItem == false)
        {
            if (m_WorkingItem != null)
            {
                MyUIManager.instance.OnUpgradeGachaItemTimeEnd(this, m_WorkingItem);
                GamePacketSend.instance.SendBuildingProduceFinish(this, (int)m_WorkingItem.m_UniqueID);
                ChangeState(AIBuildingStates.BWaitHarvestGachaItemResponse);
            }
        }
    }

    private void BUpgradeGachaItem_ExitState()
    {
        CreateUpgradeEndEffect();
        MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.WORK, m_IO);
        TrySalute();
        MyUIManager.instance.m_CPushInfos.RemovePushMsg(this);
    }

    /// <summary>
    /// First waits for m_WorkingItem to be set. The total time comes from the change table in
    /// BChangeWithGachaItem and from the upgrade table otherwise. The progress bar kind follows the
    /// state: WORK for item upgrade, UPGRADE for everything else.
    /// </summary>
    protected IEnumerator WaitForEndWorkingItem()
    {
        while (m_WorkingItem == null)
        {
            yield return new WaitForSeconds(0.1f);
        }

        int allocationtime = 0;
        if ((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BChangeWithGachaItem)
        {
            allocationtime = MyUIManager.instance.GetChangeTime(m_WorkingItem.m_ObjectType, m_WorkingItem.m_Level);
            if (allocationtime > 0)
            {
                MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.UPGRADE, m_IO, allocationtime);
            }
        }
        else
        {
            int needcash = 0;
            allocationtime = MyUIManager.instance.GetUpgradeTime(m_WorkingItem.m_ObjectType, m_WorkingItem.m_Level, out needcash);
        }

        int realremaintime = GetRealRemainedTime();
        if (realremaintime == 0)
        {
            yield break;
        }

        while (realremaintime > 0 && m_bStopWorkingItem == false)
        {
            yield return new WaitForSeconds(1f);

            realremaintime = GetRealRemainedTime();

            if (allocationtime > 0)
            {
                if ((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BUpgradeGachaItem)
                {
                    MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.WORK, m_IO, (float)(allocationtime - realremaintime) / (float)allocationtime, realremaintime);
                }
                else
                {
                    MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.UPGRADE, m_IO, (float)(allocationtime - realremaintime) / (float)allocationtime, realremaintime);
                }
            }
        }

        yield return null;
    }

    IEnumerator BWaitHarvestGachaItemResponse_EnterState()
    {
        yield return WaitEndGachaItemUpgradeResponse();
        yield return null;
    }

    /// <summary>
    /// Polls every 0.5 s until other code moves the building out of the harvest wait state.
    /// </summary>
    protected IEnumerator WaitEndGachaItemUpgradeResponse()
    {
        while (true)
        {
            if ((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BWaitHarvestGachaItemResponse)
            {
                yield return new WaitForSeconds(0.5f);
            }
            else
            {
                break;
            }
        }
        yield return null;
    }

    /// <summary>
    /// A change needs the own zone, a comprehensive idle state and, where required, a free hut.
    /// </summary>
    public bool CheckCanChangeBuilding()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_MyZone.m_ZoneType != ZoneType.MYZONE)
        {
            return false;
        }

        if (IsComprehensiveIdleState() == false)
        {
            return false;
        }

        if (m_AIRecord.m_NeedWorkerHouse)
        {
            AIHut aihut = AIHut.GetFreeAIHut();
            if (aihut == null)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Only items whose record is a BUILDING can be used. Attached items are unregistered and the
    /// change price is paid. When the class changes away from BANK or LUMBERHOUSE, stored resources
    /// are moved out and the counter is zeroed. The request carries the packed hut id.
    /// </summary>
    public virtual bool TryChangeBuilding(GachaItem item)
    {
        if (CheckCanChangeBuilding())
        {
            ObjectClassTypeEnum oldClass = m_AIRecord.m_ObjectClassType;
            ObjectClassTypeEnum newClass = ObjectClassTypeEnum.NONE;

            AIRecordXml record = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(item.m_ObjectType);
            if (record == null)
            {
                return false;
            }
            if (record.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING)
            {
                return false;
            }
            newClass = record.m_ObjectClassType;

            ulong objectGUID = m_IO.m_UniqueId;
            ItemManager Db = MyGameManager.instance.m_ActivePlayer.m_Items;
            List<UsingGachaItem> useitems = new List<UsingGachaItem>();
            for (int i = 0; i < Db.m_UsingItems.Count; ++i)
            {
                if (Db.m_UsingItems[i].m_ParentAIO == objectGUID)
                {
                    useitems.Add(Db.m_UsingItems[i]);
                }
            }

            for (int i = 0; i < useitems.Count; ++i)
            {
                MyGameManager.instance.m_ActivePlayer.m_Items.UnregistUsingItem(useitems[i]);
            }

            RscTypeEnum rsctype = RscTypeEnum.RSC_NONE;
            int price = 0;
            MyUIManager.instance.GetChangePrice(item.m_ObjectType, item.m_Level, out rsctype, out price);
            MyGameManager.instance.m_ActivePlayer.DecreaseRsc(rsctype, price);

            if (oldClass != newClass)
            {
                if (oldClass == ObjectClassTypeEnum.BANK ||
                    oldClass == ObjectClassTypeEnum.LUMBERHOUSE)
                {
                    bool ret = MoveRscToOthers();
                    m_Counter = 0;
                }
            }

            int geminfo = 0;
            TargetGuid = 0;
            int allocationtime = 0;

            allocationtime = MyUIManager.instance.GetChangeTime(item.m_ObjectType, item.m_Level);

            if (m_AIRecord.m_NeedWorkerHouse)
            {
                AIHut aihut = AIHut.GetFreeAIHut();
                if (aihut != null)
                {
                    TargetGuid = aihut.m_IO.m_UniqueId;
                    if (allocationtime > 0)
                    {
                        AIHelper.SetAIObjectToTarget(this, aihut);
                    }
                    geminfo = (int)GenerateID.MakeUtilityId(TargetGuid, this.m_Relation, (int)(aihut.m_AIRecord.m_ObjectTypeEnum));
                }
            }

            GamePacketSend.instance.SendChangeCompleteRequest(this, (int)item.m_UniqueID, geminfo);

            return true;
        }

        return false;
    }

    public bool SetChangeBuildingItem(UsingGachaItem item)
    {
        m_bStopWorkingItem = false;
        m_WorkingItem = item;
        ChangeState(AIBuildingStates.BChangeWithGachaItem);

        return true;
    }

    /// <summary>
    /// Same stop pattern as TryStopUpgradeGachaItem, without refreshing the target menu.
    /// </summary>
    public bool TryStopChangeBuildingItem()
    {
        if ((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BChangeWithGachaItem)
        {
            m_bStopWorkingItem = true;
            SetRemainedTime(0);
            ChangeState(AIBuildingStates.BIdle);
            return true;
        }
        return false;
    }

    /// <summary>
    /// The worker and fence are used only while time remains. After the wait, a normal finish sends
    /// the completion without hut data and moves to the response wait state.
    /// </summary>
    IEnumerator BChangeWithGachaItem_EnterState()
    {
        int realremaintime = GetRealRemainedTime();

        if (realremaintime > 0)
        {
            if (m_AIRecord.m_NeedWorkerHouse)
            {
                //hut work
                AIHut aihut = AIHut.GetHut(TargetGuid);
                AIHelper.SetAIObjectToTarget(this, aihut);
                TryCreateUpgradeFence();
                TargetGuid = 0;
            }
        }

        int allocationtime = 0;
        if (m_WorkingItem != null)
        {
            allocationtime = MyUIManager.instance.GetChangeTime(m_WorkingItem.m_ObjectType, m_WorkingItem.m_Level);
        }

        if (allocationtime > 0)
        {
            MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.UPGRADE, m_IO, allocationtime);
        }
        if (allocationtime > 0)
        {
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.UPGRADE, m_IO, (float)(allocationtime - realremaintime) / (float)allocationtime, realremaintime);
        }

        yield return WaitForEndWorkingItem();

        MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.UPGRADE, m_IO);
        if (m_bStopWorkingItem == false && m_WorkingItem != null)
        {
            GamePacketSend.instance.SendChangeCompleteRequest(this, (int)m_WorkingItem.m_UniqueID);
            ChangeState(AIBuildingStates.BWaitEndChangeWithGachaItemResponse);
        }
    }

    private void BChangeWithGachaItem_ExitState()
    {
        MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.UPGRADE, m_IO);
    }

    IEnumerator BWaitEndChangeWithGachaItemResponse_EnterState()
    {
        yield return WaitEndChangeResponse();
        yield return null;
    }

    /// <summary>
    /// Also waits while the building is in BWaitHeroWakeupFromServer, polling every 0.5 s.
    /// </summary>
    protected IEnumerator WaitEndChangeResponse()
    {
        while (true)
        {
            if ((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BWaitEndChangeWithGachaItemResponse ||
                (AIBuildingStates)_AIstate.currentState == AIBuildingStates.BWaitHeroWakeupFromServer)
            {
                yield return new WaitForSeconds(0.5f);
            }
            else
            {
                break;
            }
        }
        yield return null;
    }

    public virtual void SetDirectionWallImage(bool bXDir, bool bYDir)
    { 
        
    }

    public override void SetEndWar()
    {
        ChangeState(AIBuildingStates.BEndWar);
    }

    /// <summary>
    /// Never finishes on its own; it yields every frame.
    /// </summary>
    IEnumerator BEndWar_EnterState()
    {
        while (true)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Only worker-house buildings enter BEnchant, yet the result is always true.
    /// </summary>
    public bool StartEnchantBuilding()
    {
        if (m_AIRecord.m_NeedWorkerHouse)
        {
            ChangeState(AIBuildingStates.BEnchant);
        }

        return true;
    }

    /// <summary>
    /// Uses a fixed 10-second maximum for the bar. For example, 4 s remaining shows 0.6. The
    /// remodel effect stays up for the whole countdown.
    /// </summary>
    IEnumerator BEnchant_EnterState()
    {
        int realremaintime = GetRealRemainedTime();

        if (m_AIRecord.m_NeedWorkerHouse)
        {
            TargetGuid = 0;
        }
        TryCreateRemodelEffect();

        int timemax = 10;
        if (timemax > 0)
        {
            MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.UPGRADE, m_IO, timemax);
        }
        if (timemax > 0)
        {
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.UPGRADE, m_IO, (float)(timemax - realremaintime) / (float)timemax, realremaintime);
        }

        yield return WaitForBuild(timemax);

        MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.UPGRADE, m_IO);
        TryDeleteRemodelEffect();
        ChangeState(AIBuildingStates.BIdle);
    }

    /// <summary>
    /// Leaving BEnchant salutes, removes the fence and overlay, plays the transform effect and
    /// tells the UI that the enchant has ended.
    /// </summary>
    private void BEnchant_ExitState()
    {
        TrySalute();
        TryDeleteUpgradeFence();
        MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.UPGRADE, m_IO);
        CreateTransformEffect();

        MyUIManager.instance.OnEnchantBuildingTimeEnd(this);
        print("build BEnchant exit");
    }

    public virtual Vector2 GetTrainPoint()
    {
        return IsoMapManager.m_ObjectLayer.GetMaxSettingDimensionPoint(m_IO, -1, -1);
    }

    public virtual Vector2 GetShelterPoint(IsoObject mover)
    {
        return IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimensionWithViewingGood(this.m_IO, mover);
    }

    public virtual void SetWorkerNull()
    {
    }

    /// <summary>
    /// With no active player, nothing counts as dead. In simulation, BSimDead counts as dead.
    /// Otherwise the base class decides.
    /// </summary>
    public override bool IsDead() //AIBuilding
    {
        if (MyGameManager.instance.m_ActivePlayer == null)
        {
            return false;
        }

        if (MyGameManager.instance.m_ActivePlayer.m_MyZone.IsSimul() == true)
        {
            if (currentState != null)
            {
                if (currentState.Equals(AIBuildingStates.BSimDead))
                {
                    return true;
                }
            }
        }

        return base.IsDead();
    }

    /// <summary>
    /// At most one remodel effect exists; it is taken from pool "p" and parented to the building.
    /// </summary>
    public void TryCreateRemodelEffect()
    {
        if (m_RemodelEffect != null)
        {
            return;
        }

        GameObject effect = null;

        effect = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.REMODEL_EFFECT);
        if (effect == null)
        {
            return;
        }

        Vector3 pos = this.m_IO.gameObject.transform.position;
        pos.z += 40;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMaxYPosFromX(IsoMapManager.m_ObjectLayer);

        m_RemodelEffect = PoolManager.dicPool["p"].Spawn(effect, pos, effect.transform.localRotation);
        m_RemodelEffect.transform.parent = this.gameObject.transform;
    }

    /// <summary>
    /// The effect is detached first and returned to the pool only if it is still active. It is
    /// always forgotten.
    /// </summary>
    public void TryDeleteRemodelEffect()
    {
        if (m_RemodelEffect == null)
        {
            return;
        }

        m_RemodelEffect.transform.parent = null;

        if (m_RemodelEffect.activeSelf)
        {
            PoolManager.dicPool["p"].Despawn(m_RemodelEffect);
        }

        m_RemodelEffect = null;
    }

    public override void OnEquipBuildingEnchantItem(UsingGachaItem item)
    {
        UpdateUnUseEnchantItemMark();
    }

    /// <summary>
    /// The mark is shown only in a MyZone-type zone and not during BUpgrade. The first equipped
    /// building-enchant item on this building decides. The mark appears when the item's level is
    /// below the building's level, for example a level 3 item on a level 5 building, or when the
    /// enchant data names another building type.
    /// </summary>
    public void UpdateUnUseEnchantItemMark()
    {
        if ((MyGameManager.instance.m_ActivePlayer.m_MyZone is MyZone) == false)
        {
            ReleaseBuildingMark();
            return;
        }

        if (currentState.Equals(AIBuildingStates.BUpgrade))
        {
            ReleaseBuildingMark();
            return;
        }

        ItemManager Db = MyGameManager.instance.m_ActivePlayer.m_Items;
        int usingitemcnt = Db.m_UsingItems.Count;
        bool bnotset = true;

        for (int i = 0; i < usingitemcnt; ++i)
        {
            UsingGachaItem useitem = Db.m_UsingItems[i];
            if (ItemManager.IsBuildingEnchantType(useitem.m_ObjectType) == false)
            {
                continue;
            }
            if (useitem.m_ParentAIO == m_IO.m_UniqueId && useitem.m_bEquipped == true)
            {
                BuildingEnchantXml bilding = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetData(useitem.m_ObjectType, useitem.m_Level);
                if (useitem.m_Level < Level ||
                    bilding.m_ObjectType != m_AIRecord.m_ObjectTypeEnum)
                {
                    SetBuildingMark(useitem);
                    AdjustBuildingMarkPos();
                    bnotset = false;
                }
                break;
            }
        }

        if (bnotset)
        {
            ReleaseBuildingMark();
        }
    }

    /// <summary>
    /// The mark is created once from the no-use template, copying the parent, scale and position of
    /// the hero altar mark. Later calls only redraw the item shown.
    /// </summary>
    protected virtual void SetBuildingMark(UsingGachaItem item)
    {
        if (null == m_BuildingMarkGO)
        {
            m_BuildingMarkGO = (GameObject)UnityEngine.Object.Instantiate(MyUIManager.instance.m_NoUseItemMark);
            m_BuildingMarkGO.transform.parent = MyUIManager.instance.m_HeroAltarMark.transform.parent;
            m_BuildingMarkGO.transform.localScale = MyUIManager.instance.m_HeroAltarMark.transform.localScale;
            m_BuildingMarkGO.transform.position = MyUIManager.instance.m_HeroAltarMark.transform.position;
            NGUITools.SetActive(m_BuildingMarkGO, true);
            m_BuildingMarkOffset = MyUIManager.instance.m_NoUseItemMarkPos;
        }

        UIHeroDraw hero = m_BuildingMarkGO.GetComponent<UIHeroDraw>();
        if (null != hero)
        {
            hero.SetInfo(item.m_ObjectType, item.m_Level, false);
        }
    }

    protected void ReleaseBuildingMark()
    {
        if (m_BuildingMarkGO)
        {
            DestroyImmediate(m_BuildingMarkGO);
            m_BuildingMarkGO = null;
        }
    }

    /// <summary>
    /// The mark follows the building in NGUI space and scales inversely with zoom, 360 divided by
    /// the camera's orthographic size. For example, size 180 gives scale 2 and size 360 gives scale
    /// 1.
    /// </summary>
    public void AdjustBuildingMarkPos()
    {
        if (m_BuildingMarkGO)
        {
            Vector3 position = transform.position;
            position += m_BuildingMarkOffset;
            m_BuildingMarkGO.transform.position = MyUtil.CameraToNGuiCameraPos(position);

            float size = Camera.main.orthographicSize;
            Vector3 provScale = m_BuildingMarkGO.transform.localScale;
            provScale.Set(360f / size, 360f / size, 1f);
            m_BuildingMarkGO.transform.localScale = provScale;
        }
    }
}
