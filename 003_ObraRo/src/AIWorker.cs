/*
 * Drives a worker unit that idles and wanders around its hut, walks to a target building, works on
 * it in one-second checks and walks back when the work is over. The *_EnterState coroutines each
 * handle one AIMan state and mostly finish by calling ChangeState or by running the agent along a
 * newly set path. Two ids are shared across the states: m_HutId names the home hut and TargetGuid
 * names the building being worked on. Both ids are looked up again through the iso object manager
 * each time they are used, so each state sees the object's current position or absence. The usual
 * cycle is MoveToWork, then WorkerDo, then MoveToWork again while the building still needs work,
 * or WorkEnd once it does not; Idle and IdleMove loop around the hut.
 */
using System.Collections;
using UnityEngine;

public class AIWorker : AIWorkerBase
{
    /// <summary>
    /// Not serialized by Unity, so it holds a value only at runtime; the idle, wander and work-end
    /// states use it to find the home hut.
    /// </summary>
    [System.NonSerialized]
    public ulong m_HutId;

    /// <summary>
    /// Hut map location sampled when Idle starts, so the idle loop can tell that the hut was moved
    /// and send the worker to wander near its new place.
    /// </summary>
    public Vector2 m_TempRscLocIndex;

    public override void OnDespawned()
    {
        // Clears the hut link before the base despawn logic runs.
        m_HutId = 0uL;
        base.OnDespawned();
    }

    private void Update()
    {
        TryLateInit();
    }

    public void SetMoveToWork()
    {
        // Picks the state by its raw integer value instead of by an AIManStates member.
        int state = 22;
        SetCurrentStateFromInt(state);
    }

    /// <summary>
    /// Decides whether the worker's target building no longer needs work: self-build, upgrade and
    /// the listed enchant, withdraw, gacha and environment-removal states keep the work going
    /// (false), and a target without an AI state ends it (true).
    /// </summary>
    private bool IsWorkEndState(AIObject target)
    {
        if (target.currentState.Equals(AIBuilding.AIBuildingStates.BSelfBuild) || target.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade))
        {
            return false;
        }
        if ((Object)target == (Object)null || target._AIstate == null)
        {
            return true;
        }
        // The AI state is stored as an int and is cast to the building enum here. For example, a
        // building in BEnchant returns false and the worker keeps working, while any state not
        // listed returns true.
        switch ((AIBuilding.AIBuildingStates)(int)target._AIstate.currentState)
        {
            case default(AIBuilding.AIBuildingStates):
            case AIBuilding.AIBuildingStates.BUpgradeWaitFromServer:
                return false;
            case AIBuilding.AIBuildingStates.BEnchant:
            case AIBuilding.AIBuildingStates.BWithdraw:
            case AIBuilding.AIBuildingStates.BWaitWithdrawFromServer:
            case AIBuilding.AIBuildingStates.BUpgradeGachaItem:
            case AIBuilding.AIBuildingStates.BWaitHarvestGachaItemResponse:
            case AIBuilding.AIBuildingStates.BChangeWithGachaItem:
            case AIBuilding.AIBuildingStates.BWaitEndChangeWithGachaItemResponse:
            case AIBuilding.AIBuildingStates.BEnvRemove:
                return false;
            default:
                return true;
        }
    }

    /// <summary>
    /// Only an idle worker can start socialising; in any other state the call does nothing.
    /// </summary>
    public override void TrySocial()
    {
        if (currentState.Equals(AIMan.AIManStates.Idle))
        {
            ChangeState(AIMan.AIManStates.Social);
        }
    }

    private IEnumerator Idle_EnterState()
    {
        TryDeleteEmotionEffect();
        TryCreateZZEffect();
        if ((Object)MyUIManager.instance != (Object)null)
        {
            MyUIManager.instance.m_GameMenuManager.UpdateWorkerLabel();
        }
        TargetGuid = 0uL;
        m_Ani.Play("stand");
        // The first pause lasts a random 1.7 to 2.5 seconds before the hut position is sampled.
        yield return (object)Waiting(ObraRo.DRandom.Instance.Range(1.7f, 2.5f));
        IsoObject hut = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_HutId);
        // Unity's object truth test is false for a missing or destroyed hut, and the earlier
        // snapshot is then kept.
        if ((bool)(Object)hut)
        {
            m_TempRscLocIndex = hut.m_CurrentMapLocIndex;
        }
        // The loop leaves for IdleMove when the hut has moved, or when the second random roll hits
        // 1 after the first one missed. Otherwise it plays idle or stand and waits again.
        while (true)
        {
            hut = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_HutId);
            if ((bool)(Object)hut && hut.m_CurrentMapLocIndex != m_TempRscLocIndex)
            {
                ChangeState(AIMan.AIManStates.IdleMove);
                yield break;
            }
            else if (ObraRo.DRandom.Instance.Range(0, 4) == 1)
            {
                m_Ani.Play("idle");
                yield return (object)Waiting(ObraRo.DRandom.Instance.Range(1.7f, 2.5f));
            }
            else if (ObraRo.DRandom.Instance.Range(0, 4) == 1)
            {
                ChangeState(AIMan.AIManStates.IdleMove);
                yield break;
            }
            else
            {
                m_Ani.Play("stand");
                yield return (object)Waiting(ObraRo.DRandom.Instance.Range(1.7f, 2.5f));
            }
        }
    }

    private IEnumerator IdleMove_EnterState()
    {
        GetAgent().speed = GetMoveSpeed();
        // Stops the coroutine with an exception when the active player's security check reports
        // tampering.
        if (MyGameManager.instance.m_ActivePlayer.m_SecurityCheck.IsTampered())
        {
            throw new System.Exception();
        }
        // The current tile is compared with the chosen goal, so a point the worker already stands
        // on does not start a run.
        Vector2 curIndex = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
        IsoObject hut = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_HutId);
        if ((Object)hut == (Object)null)
        {
            ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }
        Vector2 goalIndex = IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimensionWithViewingGood(hut, null);
        if (goalIndex == curIndex)
        {
            ChangeState(AIMan.AIManStates.Idle);
        }
        else if (!Agent.SetGoalPosIndex((int)goalIndex.x, (int)goalIndex.y, AttackHelper.IsoObjectDefaultBodyType(), null))
        {
            ChangeState(AIMan.AIManStates.Idle);
        }
        else
        {
            // The goal is accepted before the path is ready. This waits frame by frame until
            // m_PathCalSuccess is set, then starts the run animation and follows the path.
            while (!Agent.m_PathCalSuccess)
            {
                yield return (object)new WaitForEndOfFrame();
            }
            m_Ani.StopMove();
            m_Ani.Play("run");
            yield return Agent.Run();
        }
    }

    /// <summary>
    /// Faces the worker toward the tile centre of the target's setting center, flattened to the
    /// ground plane by zeroing y. With no target it keeps the agent's current move direction.
    /// </summary>
    private Vector3 GetWorkDir()
    {
        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
        if ((Object)target == (Object)null)
        {
            return base.Agent.MoveDir;
        }
        Vector2 settingCenter = target.GetSettingCenter();
        Vector3 targetPos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(settingCenter.x, settingCenter.y);
        Vector3 dir = targetPos - m_IO.m_CurrentMapLoc;
        dir.y = 0f;
        return dir;
    }

    private IEnumerator WorkerDo_EnterState()
    {
        if ((Object)MyUIManager.instance != (Object)null)
        {
            MyUIManager.instance.m_GameMenuManager.UpdateWorkerLabel();
        }
        m_Ani.StopMove();
        m_Ani.Play("work", GetWorkDir());
        bool isWorkEnd = false;
        // There are at most four checks, one second apart, so one work round lasts about four
        // seconds. It ends earlier if the target disappears, dies or reaches an end state.
        for (int i = 4; i > 0; i--)
        {
            IsoObject iso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
            if ((Object)iso == (Object)null)
            {
                isWorkEnd = true;
                break;
            }
            if (iso.m_AIO.IsDead())
            {
                // A dead target ends the work normally.
                isWorkEnd = true;
                break;
            }
            if (IsWorkEndState(iso.m_AIO))
            {
                isWorkEnd = true;
                break;
            }
            TryCreateEmotionEffect();
            yield return (object)new WaitForSeconds(1f);
        }
        // Removed on every exit from the loop, including an early break.
        TryDeleteEmotionEffect();
        // A full round with no end condition goes through MoveToWork to pick a new spot and work
        // again. For example, a building still self-building after four checks loops back.
        if (!isWorkEnd)
        {
            ChangeState(AIMan.AIManStates.MoveToWork);
        }
        else
        {
            ChangeState(AIMan.AIManStates.WorkEnd);
        }
    }

    private IEnumerator MoveToWork_EnterState()
    {
        TryDeleteZZEffect();
        if ((Object)MyUIManager.instance != (Object)null)
        {
            MyUIManager.instance.m_GameMenuManager.UpdateWorkerLabel();
        }
        Vector2 curIndex = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
        // Despite its name, this holds the work target and not the home hut. Without a target the
        // worker goes straight to WorkerDo, whose first check then ends the work.
        IsoObject hut = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
        if ((Object)hut == (Object)null)
        {
            ChangeState(AIMan.AIManStates.WorkerDo);
            yield break;
        }
        Vector2 goalIndex = IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimensionWithViewingGood(hut, m_IO);
        // If the worker already stands on the chosen point, or no goal is accepted, work starts
        // where it is.
        if (goalIndex == curIndex)
        {
            ChangeState(AIMan.AIManStates.WorkerDo);
        }
        else if (!Agent.SetGoalPosIndex((int)goalIndex.x, (int)goalIndex.y, AttackHelper.IsoObjectDefaultBodyType(), null))
        {
            ChangeState(AIMan.AIManStates.WorkerDo);
        }
        else
        {
            while (!Agent.m_PathCalSuccess)
            {
                yield return (object)new WaitForEndOfFrame();
            }
            m_Ani.StopMove();
            m_Ani.Play("run");
            yield return Agent.Run();
        }
    }

    /// <summary>
    /// Reports the worker's own state, unlike the private overload, which checks a building's
    /// state.
    /// </summary>
    public override bool IsWorkEndState()
    {
        if (currentState.Equals(AIMan.AIManStates.WorkEnd))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sets a new goal near the target, or near the hut when there is no target; if neither exists,
    /// nothing happens.
    /// </summary>
    public override void SetIdleMoveImm()
    {
        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
        if ((Object)target == (Object)null)
        {
            target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_HutId);
        }
        if (!((Object)target == (Object)null))
        {
            Vector2 goalIndex = IsoMapManager.m_ObjectLayer.GetSimRandomFreePointInsideSettingDimensionWithoutBlocking(target);
            bool OthercheckExclude = true;
            bool flag = GetAgent().SetGoalPosIndexCheck((int)goalIndex.x, (int)goalIndex.y, AttackHelper.IsoObjectDefaultBodyType(), null, OthercheckExclude);
        }
    }

    /// <summary>
    /// Picks the state to resume after a forced move: back to work if the target still exists,
    /// wander near the hut if only the hut exists, and idle otherwise.
    /// </summary>
    public override void AfterMoveForce()
    {
        IsoObject hut = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
        if ((Object)hut != (Object)null)
        {
            ChangeState(AIMan.AIManStates.MoveToWork);
            return;
        }
        hut = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_HutId);
        if ((Object)hut != (Object)null)
        {
            ChangeState(AIMan.AIManStates.IdleMove);
        }
        else
        {
            ChangeState(AIMan.AIManStates.Idle);
        }
    }

    public override bool IsComprehensiveIdleState()
    {
        AIState state = _AIstate;
        // A worker with no AI state yet does not count as idle.
        if ((object)state == null)
        {
            return false;
        }
        // Fear, running away and gacha revolve count as idle for this worker; the base class
        // decides for every other state.
        switch ((AIMan.AIManStates)(int)state.currentState)
        {
            case AIMan.AIManStates.Fear:
            case AIMan.AIManStates.EventOccuredRunAway:
            case AIMan.AIManStates.NaturalCalamityOccuredRunAway:
            case AIMan.AIManStates.GachaMachineRevolve:
                return true;
            default:
                return base.IsComprehensiveIdleState();
        }
    }

    private IEnumerator WorkEnd_EnterState()
    {
        TargetGuid = 0uL;
        IsoObject currHut = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_HutId);
        // Walks back to a free point around the home hut; if no goal is accepted, the worker goes
        // idle where it stands.
        Vector2 goalIndex = IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimensionWithViewingGood(currHut, null);
        if (!Agent.SetGoalPosIndex((int)goalIndex.x, (int)goalIndex.y, AttackHelper.IsoObjectDefaultBodyType(), null))
        {
            ChangeState(AIMan.AIManStates.Idle);
        }
        else
        {
            while (!Agent.m_PathCalSuccess)
            {
                yield return (object)new WaitForEndOfFrame();
            }
            m_Ani.StopMove();
            m_Ani.Play("run");
            yield return Agent.Run();
        }
    }

    /// <summary>
    /// The removeground argument is not passed on; Disappear_EnterState calls RemoveObject with
    /// removeGround set to false.
    /// </summary>
    public override void SetDisappear(bool removeground)
    {
        ChangeState(AIMan.AIManStates.Disappear);
    }

    private IEnumerator Disappear_EnterState()
    {
        m_Ani.StopMove();
        m_Ani.Play("stand");
        // Marks the worker for despawn and removes its map object in the same pass; the coroutine
        // ends without waiting.
        WantToDespawn = true;
        bool removeGround = false;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeGround);
        yield break;
    }
}
