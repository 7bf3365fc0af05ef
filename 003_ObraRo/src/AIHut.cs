/*
 * Hut building that owns one worker unit: it spawns the worker near itself, hands it target ids to
 * work on, and removes it when the hut dies or enters zone edit mode. Static helpers scan the
 * active player's alliance HUT objects for an idle hut or a hut by id. SetToOrderWorker stores
 * TargetGuid and enters BLetWorkerDo, which passes the target to the worker and polls until the
 * work is over, then returns to BIdle. A pooled chimney effect is spawned when the render object
 * is added and returned when it is removed.
 */
using UnityEngine;
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;

public class AIHut : AIBuilding
{
    /// <summary>
    /// The worker spawned by CreateWorker, which links back through m_HutId; clearing this field
    /// does not remove the worker unit.
    /// </summary>
    [NonSerialized]
    public AIWorker m_Worker = null;

    /// <summary>
    /// The flag tells ReleaseSubEffect whether there is an effect to return, so repeated release
    /// calls are harmless.
    /// </summary>
    GameObject m_ChimneyEffect;
    bool m_bHaveChimneyEffect = false;


    /// <summary>
    /// Returns the first idle hut in iteration order, or null. The direct cast assumes each HUT
    /// entry's m_AIO is an AIHut.
    /// </summary>
    public static AIHut GetFreeAIHut()
    {
        var obj = MyGameManager.instance.m_ActivePlayer.isoObjects.FindAllIsoObjects (Relation.cAlliance, ObjectClassTypeEnum.HUT);

        if (null == obj)
            return null;

        foreach (var iter in obj)
        {
            AIHut hut = (AIHut)iter.Value.m_AIO;

            if (hut.IsIdleState ())
                return hut;
        }

        return null;
    }

    /// <summary>
    /// Same scan as GetFreeAIHut, but tested with IsComprehensiveIdleState.
    /// </summary>
    public static AIHut GetComprehensiveIdleHut ()
    {
        var obj = MyGameManager.instance.m_ActivePlayer.isoObjects.FindAllIsoObjects (Relation.cAlliance, ObjectClassTypeEnum.HUT);

        if (null == obj)
            return null;

        foreach (var iter in obj)
        {
            AIHut hut = (AIHut)iter.Value.m_AIO;

            if (hut.IsComprehensiveIdleState ())
                return hut;
        }

        return null;
    }

    /// <summary>
    /// Compares each key with hutid; returns null for an unknown id or when m_AIO is not an AIHut.
    /// </summary>
    public static AIHut GetHut(ulong hutid)
    {
        var obj = MyGameManager.instance.m_ActivePlayer.isoObjects.FindAllIsoObjects (Relation.cAlliance, ObjectClassTypeEnum.HUT);
        if (null == obj)
            return null;

        foreach (var iter in obj)
        {
            if(iter.Key ==hutid)
                return iter.Value.m_AIO as AIHut;
        }

        return null;
    }

    void Update()
    {
        TryLateInit();
    }

    public override void OnAddRenderObject(GameObject rendergameobject)
    {
        rendergameobject.SetActive(true);

        GameObject eff = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.CHIMNEY_EFFECT);

        if (eff == null)
        {
            return;
        }

        // The offsets are applied to the hut's world position; y is replaced by the object layer's
        // tile depth, not offset.
        Vector3 pos = m_IO.gameObject.transform.position;
        pos.x -= 5;
        pos.z += 35;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetTileDepth (IsoMapManager.m_ObjectLayer);

        m_ChimneyEffect = PoolManager.Pools["p"].Spawn(eff, pos, eff.transform.localRotation);
        // Parenting makes the effect follow the hut.
        m_ChimneyEffect.transform.parent = gameObject.transform;
        m_bHaveChimneyEffect = true;

        base.OnAddRenderObject(rendergameobject);
    }

    public override void OnRemoveRenderObject()
    {
        ReleaseSubEffect();
        base.OnRemoveRenderObject();
    }


    /// <summary>
    /// Unparents the effect and despawns it only if it is still active; the flag and reference are
    /// cleared either way.
    /// </summary>
    void ReleaseSubEffect()
    {
        if (m_bHaveChimneyEffect)
        {
            m_bHaveChimneyEffect = false;
            m_ChimneyEffect.transform.parent = null;
            if (m_ChimneyEffect.activeSelf)
                PoolManager.Pools["p"].Despawn(m_ChimneyEffect);

            m_ChimneyEffect = null;
        }
    }

    public override void OnPostMove(Vector2 tileindex, bool recaldepth)
    {
        // Only a worker with no target (TargetGuid 0) is reset to state 10 after the hut moves; a
        // worker heading to a job keeps its state.
        if (m_Worker)
        {
            if (m_Worker.TargetGuid == 0)
            {
                int b = 10;
                m_Worker.SetCurrentStateFromInt(b);
            }
        }

        base.OnPostMove(tileindex, recaldepth);
    }

    public override void SetWorkerNull()
    {
        m_Worker = null;
    }

    public override void OnDespawned()
    {
        m_Worker = null;
        base.OnDespawned();
    }

    /// <summary>
    /// BLetWorkerDo's enter routine passes this stored id on to the worker.
    /// </summary>
    public override void SetToOrderWorker(AIObject target)
    {
        TargetGuid = target.m_IO.m_UniqueId;
        ChangeState(AIBuildingStates.BLetWorkerDo);
    }

    public override void OnSelected()
    {
        base.OnSelected();
        // Only an idle hut with a worker prompts TrySocial.
        if (currentState.Equals(AIBuildingStates.BIdle))
        {
            if (m_Worker != null)
                m_Worker.TrySocial();
        }
    }

    protected IEnumerator BIdle_EnterState()
    {
        // Huts get no worker while the active player has an enemy relation.
        if (MyGameManager.instance.m_ActivePlayer.IsRelation(Relation.cEnemy) == false)
        {
            if (m_Worker == null)
                CreateWorker();
        }
        yield break;
    }

    /// <summary>
    /// Unlike SetWorkerNull, this also makes the worker unit disappear.
    /// </summary>
    public void DeleteWorker()
    {
        if (m_Worker != null)
        {
            m_Worker.SetDisappear(false);
            m_Worker = null;
        }
    }

    /// <summary>
    /// Spawns a WORKER prefab as an alliance object at a random free point in the hut's area.
    /// Throws when no point is free (either coordinate -1) or the spawn yields no object, so no
    /// null worker is stored.
    /// </summary>
    void CreateWorker()
    {
        var pos = IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimensionWithViewingGood(m_IO, null);
        if (pos.x == -1 || pos.y == -1)
        {
           throw new Exception();
        }

        IsoDefObjectSet set = IsoMapManager.m_ObjectLayer.GetObjectSet();
        var O = set.GetPrefab(ObjectTypeEnum.WORKER).GetComponent<IsoObject>();

        IsoObject ReturnIso = null;
        bool spawned = IsoMapManager.m_ObjectLayer.SpawnObject(O.gameObject, pos, out ReturnIso, 0, Relation.cAlliance, 1, false);
        if (ReturnIso == null)
        {
            throw new Exception();
        }

        AIWorker worker = ReturnIso.m_AIO as AIWorker;

        m_Worker = worker;
        m_Worker.m_HutId = m_IO.m_UniqueId;
        m_Worker.SetIdle();
    }

    /// <summary>
    /// Sends the worker straight to the target without changing the hut's state.
    /// </summary>
    public void SetWorkerTofWork(UInt64 target)
    {
        if (m_Worker == null)
            CreateWorker();

        TargetGuid = target;
        m_Worker.TargetGuid = target;

        m_Worker.SetMoveToWork();
      
    }

    protected IEnumerator BLetWorkerDo_EnterState()
    {
        if (m_Worker == null)
            CreateWorker();

        m_Worker.TargetGuid = TargetGuid;
        m_Worker.SetMoveToWork();

        // Polls once a second. The hut returns to BIdle when the worker is gone, idle or in
        // work-end state, or when TargetGuid has been cleared to 0; a worker still idle right
        // after SetMoveToWork ends the loop at once.
        while (true)
        {
            if (m_Worker != null && m_Worker.IsIdleState() == false && m_Worker.IsWorkEndState() == false)
            {
                if (TargetGuid != 0)
                {
                    yield return new WaitForSeconds(1f);
                    continue;
                }
            }

            ChangeState(AIBuildingStates.BIdle);
            break;
        }
    }

    /// <summary>
    /// Like BDead but with no wait, replay entry or ground removal.
    /// </summary>
    protected IEnumerator BSimDead_EnterState()
    {
        CreateDestructEffect();

        if(m_Worker != null)
            m_Worker.SetDisappear(false);

        WantToDespawn = true;
        bool bRemoveModel = false;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(this.m_IO, bRemoveModel);

        yield return null;
    }

    /// <summary>
    /// Removes the hut at once, with no destruct effect.
    /// </summary>
    void BJustDead_EnterState()
    {
        if (m_Worker != null)
        {
            m_Worker.SetDisappear(false);
        }

        WantToDespawn = true;
        bool bRemoveModel = false;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, bRemoveModel);
    }

   /// <summary>
   /// For a non-enemy active player, records a replay entry holding the hut id, then reports the
   /// kill for a game-result check. It waits 0.5 seconds after the destruct effect before clearing
   /// ground, worker and hut.
   /// </summary>
   protected IEnumerator BDead_EnterState()
    {
        if (MyGameManager.instance.m_ActivePlayer.IsRelation(Relation.cEnemy) == false)
        {

            var a = new GameProtocol.__n14c85afd45ee6028313acea4();
            a.__ndbc1b4c900ffe48d575b5da5 = 4;
            a.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
            bool added = ReplayManager.Instance.Add(a);
        }

        if(MyGameManager.instance.m_ActivePlayer.playset !=null)
            MyGameManager.instance.m_ActivePlayer.playset.OnKilledAndCheckGameResult(this);

        //death
        CreateDestructEffect();
        yield return new WaitForSeconds(0.5f);

        GroundManager.instance.RemoveGround(m_IO);

        if (m_Worker != null)
        {
            m_Worker.SetDisappear(false);
        }

        WantToDespawn = true;
        bool bRemoveModel = false;
        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, bRemoveModel);
    }

    public override void OnZoneEditMode( bool bEditMode)
    {
        if (bEditMode)
        {
            if(m_Worker !=null)
               m_Worker.SetDisappear(false);
            m_Worker = null;
        }
        else
        {
            CreateWorker();
            // Passing through BIdle re-enters the saved state with the new worker; BIdle's enter
            // step adds no second worker because m_Worker is already set.
            if ((int)_AIstate.currentState != (int)AIBuildingStates.BSpawn)
            {
                AIBuildingStates saveState = (AIBuildingStates)(int)_AIstate.currentState;
                ChangeState (AIBuildingStates.BIdle);
                ChangeState(saveState);
            }
        }

        base.OnZoneEditMode( bEditMode);
    }

    #region override ai function
    public override Vector2 GetShelterPoint(IsoObject mover)
    {
        // A hut at map index (10, 20) gives shelter tile (13, 21).
        return new Vector2(m_IO.m_CurrentMapLocIndex.x + 3, m_IO.m_CurrentMapLocIndex.y + 1);
    }
    #endregion
}
