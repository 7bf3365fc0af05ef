/*
 * Runs a civilian's wander-and-salute behaviour as coroutines named after AIMan states. Idle plays
 * the idle animation for a random number of rounds and then switches to IdleMove, which runs to a
 * random nearby tile or falls back to Idle. SetMoveToSalute stores a target's unique id;
 * MoveToSalute runs to a free tile near that target. Salute plays a facing animation with an
 * effect and then returns to IdleMove. The id is cleared on each abort and after saluting.
 */
using ObraRo;
using System;
using System.Collections;
using UnityEngine;

public class AICivilian : AIMan
{
    private IEnumerator Idle_EnterState()
    {
        this.CheckUnderBlockCell();
        this.GetAgent().SetJump(false);
        this.m_Ani.ResetAnimation();
        // Each pass plays idle once and waits 1.7 to 2.5 seconds; the loop ends on the first draw
        // that is not 1, possibly before any pass.
        while (DRandom.Instance.Range(0, 4) == 1)
        {
            this.m_Ani.Play("idle");
            yield return new WaitForSeconds(DRandom.Instance.Range(1.7f, 2.5f));
        }
        this.ChangeState(AIMan.AIManStates.IdleMove);
        yield return null;
    }

    private IEnumerator IdleMove_EnterState()
    {
        this.GetAgent().speed = this.GetMoveSpeed();
        if (MyGameManager.instance.m_ActivePlayer.m_State.IsInvalid())
        {
            throw new Exception();
        }
        Vector2 currentIndex = this.Agent.m_Layer.GetTileIndexFromWorldPos(this.Agent.GetFeetPosition());
        Vector3 wanderPos = AttackHelper.GetRandomWanderPos(currentIndex);
        Vector2 goalIndex = this.Agent.m_Layer.GetTileIndexFromWorldPos(wanderPos);
        // A wander goal on the civilian's own tile would be an empty trip, so it drops back to
        // Idle and rolls again.
        if (goalIndex == currentIndex)
        {
            this.ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }
        if (!this.Agent.SetGoalPosIndex((int)goalIndex.x, (int)goalIndex.y, AttackHelper.GetWanderWalkMask(), null))
        {
            this.ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }
        // Running before the path calculation reports success would start without a path, so this
        // waits one frame at a time.
        while (!this.Agent.m_PathCalSuccess)
        {
            yield return new WaitForEndOfFrame();
        }
        this.m_Ani.ResetAnimation();
        this.m_Ani.Play("run");
        // Yielding the run keeps this coroutine alive until the agent's run finishes.
        yield return this.Agent.Run();
    }

    public void SetMoveToSalute(AIObject target)
    {
        // Only the id is stored; each later state looks the target up again, so a removed target
        // shows up as null.
        this.TargetGuid = target.m_IO.m_UniqueId;
        this.ChangeState(AIMan.AIManStates.MoveToSalute);
    }

    private IEnumerator MoveToSalute_EnterState()
    {
        Vector2 currentIndex = this.Agent.m_Layer.GetTileIndexFromWorldPos(this.Agent.GetFeetPosition());
        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(this.TargetGuid);
        // A dead or vanished target cancels the salute; the id is reset to 0 so no stale target is
        // kept.
        if (target == null || target.m_AIO.IsDead())
        {
            this.TargetGuid = 0UL;
            this.ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }
        // The goal is a random free tile around the target's setting area, chosen with a view of
        // the target.
        Vector2 goalIndex = IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimensionWithViewingGood(target, this.m_IO);
        if (goalIndex == currentIndex)
        {
            this.TargetGuid = 0UL;
            this.ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }
        if (!this.Agent.SetGoalPosIndex((int)goalIndex.x, (int)goalIndex.y, AttackHelper.GetSaluteWalkMask(), null))
        {
            this.TargetGuid = 0UL;
            this.ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }
        while (!this.Agent.m_PathCalSuccess)
        {
            yield return new WaitForEndOfFrame();
        }
        this.m_Ani.ResetAnimation();
        this.m_Ani.Play("run");
        yield return this.Agent.Run();
    }

    private IEnumerator Salute_EnterState()
    {
        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(this.TargetGuid);
        if (target == null || target.m_AIO.IsDead())
        {
            this.TargetGuid = 0UL;
            this.ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }
        this.CreateSaluteEffect(target.m_AIO);
        // The social animation is aimed along the horizontal direction from GetSaluteDir.
        this.m_Ani.Play("social", this.GetSaluteDir(target));
        yield return new WaitForSeconds(DRandom.Instance.Range(1.7f, 2.5f));
        this.ChangeState(AIMan.AIManStates.IdleMove);
        this.TargetGuid = 0UL;
    }

    private Vector3 GetSaluteDir(IsoObject target)
    {
        // The target's setting center is in tile coordinates and is turned into an isometric world
        // position before subtracting.
        Vector2 settingCenter = target.GetSettingCenter();
        Vector3 pixelIsoCenter = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(settingCenter.x, settingCenter.y);
        Vector3 vector3 = pixelIsoCenter - this.m_IO.m_CurrentMapLoc;
        // Zeroing y keeps the facing direction level, so height differences do not tilt it.
        vector3.y = 0.0f;
        return vector3;
    }

    public void CreateSaluteEffect(AIObject target)
    {
        GameObject gameObject = (GameObject) null;
        gameObject = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.SALUTE_EFFECT);
        // With no salute effect prefab, nothing is spawned.
        if ((UnityEngine.Object) gameObject == (UnityEngine.Object) null)
        {
        }
        else
        {
            Vector3 effectPosOnHead = IsoObjectHelper.GetEffectPosOnHead(target);
            // The effect comes from the "p" pool at the target's head position, using the prefab's
            // own local rotation.
            GameObject go = PoolManager.pools["p"].Spawn(gameObject, effectPosOnHead, gameObject.transform.localRotation);
        }
    }
}
