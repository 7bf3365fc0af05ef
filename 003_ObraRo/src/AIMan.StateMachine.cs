using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class AIMan : AIObject
{
    /// <summary>
    /// Decides how to deal with a wall blocking the path to tempgoal. Order of preference: a wall
    /// group already adjacent in the travel direction, an empty cell further along that direction,
    /// a reachable attack slot on the wall (or the nearest wall-group enemy), and only then a
    /// fallback that idles the unit or, for a wall breaker, attacks anyway. Every exit either
    /// changes state or resets the target, so the unit never stays in Move with a stale goal.
    /// </summary>
    public void TryMoveToWall(Vector3 tempgoal, bool finalwalltry)
    {
        ulong targetguid = TargetGuid;
        IsoObject targetinst = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
        // A target that has vanished or died leaves nothing to break through, so drop it and idle
        // before any wall search runs.
        if (targetinst == null)
        {            
            ResetAttackTarget();
            ChangeState(AIManStates.Idle);
            
            return;
        }

        if (targetinst.m_AIO.IsDead())
        {
            ResetAttackTarget();
            ChangeState(AIManStates.Idle);
            return;
        }


        // This looks up the same id as targetinst; it is kept as a separate variable because it is
        // compared against target further down.
        IsoObject orgwall = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

        // CutPathTry is set by an earlier call that sent the unit toward a cell near a far wall.
        // It is cleared here, so that shortcut is attempted only once per arrival.
        if (CutPathTry == true)
        {
            if (orgwall != null)
            {
                bool ret = false;
                
                Vector2 v = TargetLoc;
                // dist points from the unit toward the previous goal. The "positive direction"
                // lookups search only the cells lying in that direction.
                Vector2 dist = v - m_IO.m_CurrentMapLocIndex;
                CutPathTry = false;


                IsoObject wall = IsoMapManager.m_ObjectLayer.GetWallGroupAroundWithPositiveDirectionLive(m_IO, (int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y, dist);
                if (wall != null)
                {
                    SetAttackTarget(wall, m_IO.m_CurrentMapLocIndex);

                    ChangeToProperAttackState();
                    return;
                }

                // A long-range unit never takes the detour toward an empty cell; it falls through
                // to the attack-position search instead.
                if (m_AIRecord.m_AttackRangeEnum != ATTACKRANGE.LONG)
                {
                    Vector2 tempcell = IsoMapManager.m_ObjectLayer.GetEmptyCellWithPositiveDirection(m_IO, (int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y, dist, out ret);
                    if (ret == true)
                    {
                        ResetAttackTargetWithPathSave();
                        TargetLoc = tempcell;
                        // 4 is the slot index these moves use when no slot has been assigned. The
                        // same value is used by GoOrAttack and further down in this method.
                        m_PosIndex = 4;

                        // SearchEnemy is entered immediately before Move so that Move starts from
                        // a freshly entered search state. Both calls are kept together in every
                        // branch below.
                        ChangeState(AIManStates.SearchEnemy);
                        ChangeState(AIManStates.Move);

                        return;
                    }
                }
            }
        }

        ResetAttackTargetWithPathSave();

        MustAttackWall = true;
        m_AttackFencePos = tempgoal;




        // target is always null at this point, so the block below always runs. It is kept as a
        // null-guarded stage so later stages can share the same shape.
        IsoObject target = null;
        Vector3 finalattackposition = Vector3.zero;

        if (target == null)
        {
            if (orgwall)
            {
                if (orgwall.m_AIO.IsDead() == false)
                {
                    // finalwalltry swaps the two endpoints of the search. On the final try the
                    // search starts from the wall and runs toward the unit; otherwise it starts
                    // from the unit and runs toward the wall.
                    if (finalwalltry == true)
                    {
                        target = IsoMapManager.m_ObjectLayer.GetNearestEnemyObjectFromIndexStartFromFarWithWallGroup(
                            this,
                            orgwall.m_CurrentMapLocIndex.x,
                            orgwall.m_CurrentMapLocIndex.y,
                            m_IO.m_CurrentMapLocIndex.x,
                            m_IO.m_CurrentMapLocIndex.y
                        );
                    }
                    else
                    {
                        target = IsoMapManager.m_ObjectLayer.GetNearestEnemyObjectFromIndexStartFromFarWithWallGroup(
                            this,
                            m_IO.m_CurrentMapLocIndex.x,
                            m_IO.m_CurrentMapLocIndex.y,
                            orgwall.m_CurrentMapLocIndex.x,
                            orgwall.m_CurrentMapLocIndex.y
                        );
                    }

                    bool ret = false;
                    if (target)
                    {
                        Vector2 v = AttackHelper.GetBestPositionFromAttackRange(target, m_IO.m_CurrentMapLocIndex);
                        Vector3 pos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(v.x, v.y);
                        // If the best attack cell is the cell the unit already stands on, its
                        // centre is used directly and counts as found. Otherwise FormManager is
                        // asked for a slot, and ret reports whether one was found.
                        if (v == m_IO.m_CurrentMapLocIndex)
                        {
                            finalattackposition = pos;
                            ret = true;
                        }
                        else
                        {
                            bool bfinalwall = finalwalltry;

                            finalattackposition = FormManager.instance.Add(m_IO, target.m_UniqueId, pos, ref ret, bfinalwall);
                        }
                    }

                    // When no slot is granted, target is dropped even though an object was found.
                    // This sends the unit down the fallback path below.
                    if (ret == false)
                        target = null;
                }
            }
                
        }
        


        if (target == null)
        {
            if (orgwall != null)
            {
                Vector2 v = orgwall.m_CurrentMapLocIndex;
                Vector2 dist = v - m_IO.m_CurrentMapLocIndex;

                bool bstandingstilltorwallbreakerprobable = false;
                // A gap of more than 14 cells between unit and wall counts as too far to be a
                // plain blocking wall. Only in that case does the unit walk to an interim cell
                // first and come back here with CutPathTry set.
                if (dist.magnitude > 14)
                {
                    bstandingstilltorwallbreakerprobable = true;
                }



                Vector3 orgwallpos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter((int)v.x, (int)v.y);
                Vector3 MeToWall = orgwallpos - m_IO.m_CurrentMapLoc;
                // The height component is zeroed before normalizing, so the probe distance is
                // measured on the ground plane only.
                MeToWall.y = 0.0f;
                MeToWall.Normalize();

                bool ret = false;
                // Aims at a point 12 tile-heights along the straight line toward the wall, then
                // asks for a free cell within attack range near that point. For example, with
                // TILE_SIZE.y = 32 the probe lies 384 units from the unit.
                Vector3 posalongwall = m_IO.m_CurrentMapLoc + MeToWall * 12.0f * IsoMapManager.m_ObjectLayer.TILE_SIZE.y;
                orgwallpos = IsoMapManager.m_ObjectLayer.GetEmptyCellInAttackRange(m_IO, m_IO.m_CurrentMapLoc, posalongwall, out ret);

                if (ret == true && bstandingstilltorwallbreakerprobable == true)
                {
                    SetAttackTarget(orgwall, orgwallpos);

                    ChangeState(AIManStates.SearchEnemy);
                    ChangeState(AIManStates.Move);
                    CutPathTry = true;
                    return;
                }


                IsoObject wall = IsoMapManager.m_ObjectLayer.GetWallGroupAroundWithPositiveDirectionLive(m_IO, (int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y, dist);
                if (wall != null)
                {
                    SetAttackTarget(wall, m_IO.m_CurrentMapLocIndex);

                    ChangeToProperAttackState();
                    return;
                }






                Vector2 tempcell = IsoMapManager.m_ObjectLayer.GetEmptyCellWithPositiveDirection(m_IO, (int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y, dist,out ret);

                // 성벽 치기 하지 않는 평범한 성벽을 향하는 최종목표로 움직여라.
                if (ret == true)
                {
                    TargetLoc = tempcell;

                    // An existing slot index is kept. Only an unassigned index of -1 is replaced
                    // with 4.
                    if (m_PosIndex == -1)
                        m_PosIndex = 4;

                    ChangeState(AIManStates.SearchEnemy);
                    ChangeState(AIManStates.Move);

                    return;

                }
                else
                {
                    // When no cell is reachable, a wall breaker still attacks the original wall,
                    // because breaking walls is its purpose. Any other unit gives up and idles.
                    if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
                    {
                        if (orgwall)
                            TargetGuid = orgwall.m_UniqueId;
                        ChangeToProperAttackState();
                    }
                    else
                    {
                        ResetAttackTarget();
                        ChangeState(AIManStates.Idle);
                    }
                }

            }
            else
            {
                if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
                {
                    if (orgwall)
                        TargetGuid = orgwall.m_UniqueId;
                    ChangeToProperAttackState();
                }
                else
                {
                    ResetAttackTarget();
                    ChangeState(AIManStates.Idle);
                }
            }


            // Every branch of the no-target fallback has already changed state, so nothing below
            // may run.
            return;
        }




        if (AttackHelper.IsInAttackRange(this, target.m_AIO))
        {
            MustAttackWall = true;
            SetAttackTarget(target, finalattackposition);
            ChangeToProperAttackState();
            return;
        }


        // On the final try, an attack slot on the original wall more than 14 cells away is first
        // approached through an interim cell, using the same 12-tile probe as above.
        if ( target == orgwall && finalwalltry == true )
        {
            if (IsoObjectHelper.IsWallClass(target.m_AIO.m_AIRecord.m_ObjectClassType) == true)
            {
                Vector2 idx = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(finalattackposition);
                Vector2 dist = m_IO.m_CurrentMapLocIndex - idx;
                if (dist.magnitude > 14)
                {
                    Vector3 orgwallpos = finalattackposition;
                    Vector3 MeToWall = orgwallpos - m_IO.m_CurrentMapLoc;
                    MeToWall.y = 0.0f;
                    MeToWall.Normalize();

                    bool ret = false;
                    Vector3 posalongwall = m_IO.m_CurrentMapLoc + MeToWall * 12.0f * IsoMapManager.m_ObjectLayer.TILE_SIZE.y;
                    orgwallpos = IsoMapManager.m_ObjectLayer.GetEmptyCellInAttackRange(m_IO, m_IO.m_CurrentMapLoc, posalongwall, out ret);

                    if (orgwall != null && ret == true)
                    {
                        SetAttackTarget(orgwall, orgwallpos);

                        ChangeState(AIManStates.SearchEnemy);
                        ChangeState(AIManStates.Move);
                        CutPathTry = true;
                        return;
                    }
                }
            }            
        }

        Vector2 index = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(finalattackposition);

        // The chosen slot is not within one cell of the target. Anything blocking within two cells
        // of the slot is attacked instead, provided DoubleAttack grants a slot on it.
        if (AttackHelper.IsIndexInRange(index, 1.0f, target.m_AIO) == false)
        {
            AIObject pati = AttackHelper.FindObstacleAround(m_IO, index, IsoMapManager.m_ObjectLayer, 2);
            if (pati != null)
            {
                bool ret = false;
                target = pati.m_IO;

                Vector2 v = AttackHelper.GetBestPositionFromAttackRange(target, m_IO.m_CurrentMapLocIndex);
                Vector3 pos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(v.x, v.y);

                bool btestfinalwall = finalwalltry;

                finalattackposition = FormManager.instance.Add(m_IO, target.m_UniqueId, pos, ref ret, btestfinalwall);
                if (ret == false)
                {
                    if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
                    {
                        TargetGuid = pati.m_IO.m_UniqueId;
                        ChangeToProperAttackState();
                        return;
                    }
                    else
                    {
                        // target was just set to null, so the following test always holds and the
                        // unit always idles here.
                        target = null;
                        if ( target == null )
                        {
                            ResetAttackTarget();
                            ChangeState(AIManStates.Idle);
                            return;
                        }
                    }
                }
            } 

            ResetAttackTarget();


            if (finalwalltry == true)
            {
                CutPathTry = true;
            }

            MustAttackWall = true;


            SetAttackTarget(target, finalattackposition);

            // Optimize : 길을 찾지 못하는 상황이라서, 성벽 주변으로 간것을 의미한다.
            if (m_IO.m_CurrentMapLocIndex == TargetLoc)
            {
                // orgwall is dereferenced here without a null check. This line is reachable only
                // if orgwall existed when the wall search started.
                Vector2 v = orgwall.m_CurrentMapLocIndex;
                Vector2 dist = v - m_IO.m_CurrentMapLocIndex;

                bool ret = false;
                IsoObject wall = IsoMapManager.m_ObjectLayer.GetWallGroupAroundWithPositiveDirectionLive(m_IO, (int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y, dist);
                if (wall != null)
                {
                    SetAttackTarget(wall, m_IO.m_CurrentMapLocIndex);

                    ChangeToProperAttackState();
                    return;
                }

                Vector2 tempcell = IsoMapManager.m_ObjectLayer.GetEmptyCellWithPositiveDirection(m_IO, (int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y, dist, out ret);

                // 성벽 치기 하지 않는 평범한 성벽을 향하는 최종목표로 움직여라.
                if (ret == true)
                {
                    TargetLoc = tempcell;
                    m_PosIndex = 4;

                    ChangeState(AIManStates.SearchEnemy);
                    ChangeState(AIManStates.Move);
                    return;
                }

            }





            GoOrAttack(target);

            return;
        }

        ResetAttackTarget();
        MustAttackWall = true;

        SetAttackTarget(target, finalattackposition);

        if ( AttackHelper.IsInAttackRange(this, target.m_AIO) == true )
        {
            ChangeToProperAttackState();
            return;
        }
        else
        {
            if (finalwalltry == true)
            {
                CutPathTry = true;
            }
        }


        GoOrAttack(target);
    }

    /// <summary>
    /// Attacks at once if the target is within the unit's own range type. Otherwise it starts
    /// moving according to how the unit travels. Units on walls, walking units and flying (SPHERE)
    /// units each use their own movement state. Any other move type leaves the state unchanged.
    /// </summary>
    public void GoOrAttack(IsoObject target)
    {
        if (target)
        {
            if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.LONG)
            {
                if (AttackHelper.IsInAttackRange(m_IO.m_CurrentMapLocIndex, this, target.m_AIO) == true)
                {
                    ChangeState(AIManStates.LongAttack);
                    return;
                }
            }
        }

        // 단거리 공격밖에 없는 경우.. 문제 지점에 도달하지 못하고 길이 막혀 있는 상황이라서.. 가까운 곳을 향해 더 검색하고 공격을 시작한다.
        if (target)
        {
            if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT)
            {
                if (AttackHelper.IsShortRangeTargetable(this, target.m_AIO) == true)
                {
                    ChangeState(AIManStates.ShortAttack);
                    return;
                }
            }
        }

        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
        {
            ChangeState(AIManStates.MoveOnWall);
        }
        else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.WALK)
        {
            if (m_PosIndex == -1)
                m_PosIndex = 4;

            ChangeState(AIManStates.SearchEnemy);
            ChangeState(AIManStates.Move);
        }
        else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.SPHERE)
        {
            ChangeState(AIManStates.SearchEnemy);
            ChangeState(AIManStates.Fly);
        }
    }


    /// <summary>
    /// Called when a move ends. Only the Move state inspects success and the target; every other
    /// movement state just advances to its follow-up state. Any unlisted state is unexpected: in
    /// agent mode it throws, otherwise the unit falls back to Idle.
    /// </summary>
    public void TargetReached(bool success, Vector3 tempgoal)
    {

        if (currentState.Equals(AIManStates.Move))
        {
            // TargetGuid 0 means the move was toward a bare cell chosen by TryMoveToWall, not
            // toward an object. On arrival, try a live wall group in the travel direction first,
            // then fall back to a fresh enemy search with no path cutting.
            if (TargetGuid == 0)
            {
                Vector2 v = TargetLoc;
                Vector2 dist = v - m_IO.m_CurrentMapLocIndex;
                CutPathTry = false;


                IsoObject wall = IsoMapManager.m_ObjectLayer.GetWallGroupAroundWithPositiveDirectionLive(m_IO, (int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y, dist);
                if (wall != null)
                {
                    SetAttackTarget(wall, m_IO.m_CurrentMapLocIndex);

                    ChangeToProperAttackState();
                    return;
                }

                ResetAttackTarget();
                bool bCut = false;
                FuncSearchEnemy(bCut);

                return;
            }


            if (success == true)
            {
                ChangeToProperAttackState();
            }
            else
            {
                ResetAttackTarget();
                ChangeState(AIManStates.Idle);
            }
        }
        else if (currentState.Equals(AIManStates.IdleMove))
        {
            ChangeState(AIManStates.Idle);
        }
        else if (currentState.Equals(AIManStates.SimMove))
        {
            ChangeState(AIManStates.SimIdle);
        }
        else if (currentState.Equals(AIManStates.MoveToWork))
        {
            ChangeState(AIManStates.WorkerDo);
        }
        else if (currentState.Equals(AIManStates.WorkEnd))
        {
            ChangeState(AIManStates.Idle);
        }
        else if (currentState.Equals(AIManStates.ReturnToBase))
        {
            ChangeState(AIManStates.SearchEnemy);
        }
        else if (currentState.Equals(AIManStates.SimReturnToBase))
        {
            ChangeState(AIManStates.SimIdle);
        }
        else if (currentState.Equals(AIManStates.MoveForceAfterCalPath))
        {
            AfterMoveForce();
        }

        // Item Shelter
        else if (currentState.Equals(AIManStates.GotoShelter))
        {
            SetForceDisappear();
        }
        // Single Defense
        else if (currentState.Equals(AIManStates.MoveToSalute))
        {
            ChangeState(AIManStates.Salute);
        }
        // 비행 유닛에 대해서
        else if (currentState.Equals(AIManStates.FlyToTrain))
        {
            ChangeState(AIManStates.Train);
        }

        // 이동 중 훈련에서 이동 마침.
        else if (currentState.Equals(AIManStates.MoveToTrain))
        {
            ChangeState(AIManStates.Train);
        }
        else
        {

            if (MyGameManager.instance.m_ActivePlayer.Mode.IsAgent() == true)
            {
                throw new Exception();
            }
            ChangeState(AIManStates.Idle);
        }
    }

    public override void AfterMoveForce()
    {
        ChangeState(AIManStates.Idle);
    }

    public void Start()
    {
    }

    /// <summary>
    /// Polled every frame from Update. It fires only once after spawning, because
    /// FromSpawnStartFlag is cleared on the first pass. A despawned unit is skipped so a pooled
    /// instance cannot restart its AI.
    /// </summary>
    public override void TryLateInit()
    {
        if (m_DespawnedCall == true)
        {
            return;
        }


        if (AIEnable == true && FromSpawnStartFlag == true)
        {
            FromSpawnStartFlag = false;


            // Server-placed units wait for the server before acting; locally spawned ones start
            // searching straight away.
            if (m_IO.IsServerItem() == true)
            {
                ChangeState(AIManStates.SpawnWaitFromServer);
            }
            else
            {
                ChangeState(AIManStates.SearchEnemy);
            }


        }

    }

    /// <summary>
    /// Pool spawn hook. It resets the flags that OnDespawned leaves behind and boots the FSM before
    /// the agent is wired up. The state must still be null afterwards; any state already set at
    /// this point is treated as an error.
    /// </summary>
    public virtual void OnSpawned()
    {
        m_DespawnedCall = false;
        CutPathTry = false;
        m_WhoKillMe = null;

        SetInitValue();


        BootFsm(); // AIMan is ready

        Agent = GetComponent<AIMoveAgent>();

        Agent.OnSpawned();


        Agent.Man = this;
        // Speed is copied once at spawn, so later changes to the move speed do not reach the agent
        // unless they are set again.
        Agent.speed = GetMoveSpeed();



        if (currentState != null)
        {
            throw new Exception();
        }
    }




    /// <summary>
    /// Keeps the shadow under the unit. Airborne units get their shadow dropped toward the plain.
    /// length is the drop distance, and any non-positive length uses 50 so the shadow stays
    /// visible. For example, length 30 moves the shadow 30 units in z.
    /// </summary>
    public override void TryUpdateShadow(float length)
    {
        if (m_Shadow == null)
            return;


        Vector3 pos = m_IO.GetCurrentPosFromTransform();

        if (m_FlyingExtinguish == true || m_AIRecord.m_MoveTypeEnum == MOVETYPE.SPHERE)
        {
            if (length > 0)
            {
                pos.z -= length;
            }
            else
                pos.z -= 50.0f; // air unit의 경우에는 무조건 표시되도록

            // The 0.2 offset below the plain depth puts the shadow just beneath the ground layer
            // it is drawn against.
            pos.y = IsoMapManager.instance.m_IsoObjectManager.GetShadowDepthOnPlain(IsoMapManager.m_ObjectLayer) - 0.2f;

            m_Shadow.gameObject.transform.localPosition = pos;

            return;
        }


        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
        {
            pos.y = IsoMapManager.instance.m_IsoObjectManager.GetShadowDepthOnWall();
        }
        else
        {
            if (GetAgent().m_Jump == true)
            {
                pos.y = IsoMapManager.instance.m_IsoObjectManager.GetShadowDepthOnPlain(IsoMapManager.m_ObjectLayer) - 0.2f; // jump 를 할 수 있는 것은 지상 유닛의 경우밖에 없기 때문
            }
            else
            {
                pos.y = IsoMapManager.instance.m_IsoObjectManager.GetShadowDepthOnTop(IsoMapManager.m_ObjectLayer);
            }
        }


        


        m_Shadow.gameObject.transform.localPosition = pos;
    }

    private void TryCreateShadow()
    {
        if (m_Shadow != null)
        {
            return;
        }

        // Only these groups ever get a shadow; all other groups return without one.
        if (m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.UNITONWALL &&
            m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO &&
            m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.MOVEUNIT &&
            m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.eIDEL
            )
        {
            return;
        }


        GameObject temp = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.DSHADOW_EFFECT);
        if (temp == null)
        {
            return;
        }

        Vector3 tempvec = m_IO.m_CurrentMapLoc;
        if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.SPHERE)
        {
            tempvec.z -= 50.0f;
        }


        tempvec.y = IsoMapManager.instance.m_IsoObjectManager.GetShadowDepthOnTop(IsoMapManager.m_ObjectLayer);



        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
        {
            tempvec.y = IsoMapManager.instance.m_IsoObjectManager.GetShadowDepthOnWall();
        }


        // The shadow comes from the "shadow" pool and must go back there. TryDeleteShadow is the
        // only place it is released.
        GameObject temp2 = PoolManager.pools["shadow"].Spawn(temp, tempvec, temp.transform.localRotation);

        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
        {
            // Heroes get a shadow 1.4 times the normal size.
            temp2.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        }

        m_Shadow = temp2.GetComponent<IsoObject>();
    }

    private void TryDeleteShadow()
    {
        if (m_Shadow == null)
        {
            return;
        }

        PoolManager.pools["shadow"].Despawn(m_Shadow.gameObject);
        m_Shadow = null;
    }

    /// <summary>
    /// Pool despawn hook; m_DespawnedCall makes it run at most once per spawn. The order matters.
    /// Tweens are stopped before the scale is reset so they cannot overwrite it. The agent is
    /// detached before the Despawn state is entered. The FSM is reset last, after that final state
    /// change.
    /// </summary>
    public virtual void OnDespawned()
    {
        if (m_DespawnedCall == true)
            return;

        // Also reached from the AI Editor, where m_IO may not be set.
        if (m_IO == null) // AI Editor 에서 까지 이 호출은 들어온다.
            return;

        m_DespawnedCall = true;

        AttackHelper.RemoveAttacker(this);

        iTween.Stop(this.m_IO.gameObject);
        LeanTween.cancel(m_IO.gameObject);

        m_IO.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);


        TryDeleteShadow();

        m_Ani.Play("stand");

        m_Ani.ResumeAni();


        MustAttackWall = false;
        m_ManualOrder = false;

        m_FollowerList.Clear();

        m_SkipTempId = 0;
        m_BaseCamp = null;



        ResetAttackTargetExceptCheckBlockCell();

        if (Agent != null)
        {
            Agent.Reset();

            Agent.Man = null;
        }

        Agent = null;

        ChangeState(AIManStates.Despawn);


        ResetFsm();

        SetResetValue();


        m_MoveStateCommand = null;
        m_FlyStateCommand = null;

        FinalWallTry = false;


        m_ParentCampId = 0;
        moveoneltime = 0.0f;

        TryDeleteZZEffect();

        m_FlyingExtinguish = false;

        tempwallid = 0;
        SearchNullCounter = 0;
    }



    /// <summary>
    /// SimDead is terminal: once in it, no further change is accepted. A dead unit accepts only
    /// Dead, SimDead or Despawn. In agent mode, re-entering the current state is routed through
    /// SimIdle first. That presumably makes the state machine register the re-entry as a change.
    /// </summary>
    public void ChangeState(AIManStates v)
    {
        if (currentState != null)
        {
            if (currentState.Equals(AIManStates.SimDead) == true)
                return;



            if (v.Equals(AIManStates.Dead) == false)
            {
                if (v.Equals(AIManStates.SimDead) == false)
                {
                    if (v.Equals(AIManStates.Despawn) == false)
                    {
                        if (IsDead() == true)
                        {
                            return;
                        }
                    }
                }
            }

            if (MyGameManager.instance.m_ActivePlayer != null)
            {
                if (MyGameManager.instance.m_ActivePlayer.Mode.IsAgent() == true)
                {
                    if (currentState.Equals(v) == true)
                    {
                        currentState = AIManStates.SimIdle;
                    }
                }
            }
        }


        currentState = v;
    }



    // Update is called once per frame
    void Update()
    {
        TryLateInit();
    }

    public override int GetCurrentStateToInt()
    {
        if (currentState == null)
            return -1;

        // This cast assumes currentState holds an AIManStates value. SetCurrentStateFromInt
        // performs the reverse mapping.
        int i = (int)((AIManStates)currentState);
        return i;
    }

    public override void SetCurrentStateFromInt(int i)
    {
        // A state restored from a number takes precedence, so the automatic spawn transition in
        // TryLateInit is suppressed.
        FromSpawnStartFlag = false;


        AIManStates finalstate = (AIManStates)i;
        ChangeState(finalstate);
    }

    public override void SetIdle()
    {
        // 3 and 12 are numeric AIManStates values passed through the integer path, not through the
        // enum names.
        SetCurrentStateFromInt(3);
    }

    public override void SetReplayIdle()
    {
        SetCurrentStateFromInt(12);
    }

    public override void ChangeToSimDeadState()
    {
        ChangeState(AIManStates.SimDead);
    }

    public override void ChangeToSimMoveState()
    {
        ChangeState(AIManStates.SimMove);
    }

    public override void ChangeToSimShortAttackState()
    {
        ChangeState(AIManStates.SimShortAttack);
    }


    public override void ChangeToSimLongAttackState()
    {
        ChangeState(AIManStates.SimLongAttack);
    }

    public override void ChangeToSimFlyState()
    {
        ChangeState(AIManStates.SimFly);
    }

    public override void ChangeToSimMoveOnWallState()
    {
        ChangeState(AIManStates.SimMoveOnWall);
    }

    public override void ChangeToManualOrderedState()
    {
        ChangeState(AIManStates.ManualOrdered);
    }




    public override void OnSelected()
    {
        if (MyGameManager.instance.m_ActivePlayer.Mode.IsGuest() == true)
            return;
        TrySocial();
    }



    public override void TrySocial()
    {
        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
        {
            if(currentState != null)
            {
                // Heroes may socialise while idle or idle-moving; other units only while idle.
                if (currentState.Equals(AIManStates.Idle) || currentState.Equals(AIManStates.IdleMove))
                {
                    ChangeState(AIManStates.Social);
                }
            }
        }
        else
        {
            if (currentState != null)
            {
                if (currentState.Equals(AIManStates.Idle))
                {
                    ChangeState(AIManStates.Social);
                }
            }
        }
    }

    void Cursor_EnterState()
    {
        m_Ani.Play("stand");
    }

    IEnumerator Caught_EnterState()
    {
        if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WORKERHAND)
        {
            m_Ani.PlaySound(Sound_Index.SI_VOICE_TOUCH, 0.9f);
            m_Ani.Play("worker_caught");
            m_Ani.DelayCounter = 0;
            // Waits DelayMax fixed steps, with DelayCounter counting them on the animator.
            while (m_Ani.DelayCounter < m_Ani.DelayMax)
            {
                yield return new WaitForFixedUpdate();
                m_Ani.DelayCounter++;
            }
        } else
        {
            Vector3 copy = m_Ani.transform.localScale;
            m_Ani.PlaySound(Sound_Index.SI_VOICE_TOUCH, 0.9f);
            m_Ani.Play("FlyingJump");
            {

                iTween.punch(gameObject, iTween.Hash(
                    "amount", copy,
                    "points", 10,
                    "delay", 0.01f,
                    "time", 1.0f,
                    "easetype", iTween.EaseType.easeInOutSine,
                    "oncomplete", "SocialShouldBeEnd",
                    "oncompletetarget", gameObject
                ));
            }

            m_Ani.DelayCounter = 0;
            while (m_Ani.DelayCounter < m_Ani.DelayMax)
            {
                yield return new WaitForFixedUpdate();
                m_Ani.DelayCounter++;
            }
        }
    }

    public override void ReturnToIdle()
    {
        ChangeState(AIManStates.Idle);
    }

    void Caught_ExitState()
    {
        m_Ani.StopAni(true);
    }


    IEnumerator ManualOrdered_EnterState()
    {
        yield break;
    }

    IEnumerator Spawn_EnterState()
    {
        if (m_IO.m_AIO.m_AIRecord.m_SpawnDelay != 0)
        {
            m_Ani.DelayCounter = 0;
            while (m_Ani.DelayCounter < m_Ani.DelayMax)
            {
                yield return DelayOnlyForGraphic();
                m_Ani.DelayCounter++;
            }
        }

        m_ParentCampId = 0;

        // 자신과 친화적인 캠프를 설정한다.
        SetBaseCampV2();

        if (m_BaseCamp == null)
        {
            // The exception message is in Korean and means "the character's base is null". Every
            // unit must have a friendly base camp after SetBaseCampV2; Social and ReturnToBase use
            // it without further checks.
            throw new Exception("캐릭터의 기지가 null 입니다!");
        }

        ChangeState(AIManStates.Social);
        yield break;
    }



    IEnumerator SimIdle_EnterState()
    {
        m_Ani.Play("stand");

        yield break;
    }



    IEnumerator Frozen_EnterState()
    {
        m_Ani.FreezeAni("stand");

        yield break;
    }



    void Frozen_ExitState()
    {
        m_Ani.ReleaseAni();
    }

    IEnumerator Social_EnterState()
    {
        if (m_IO.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
        {
            m_Ani.Play("stand");

            yield break;
        }

        if (m_IO.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
        {
            // Units that live on walls are snapped to the wall cell nearest their camp before
            // socialising.
            Vector2 idx = IsoMapManager.m_ObjectLayer.GetClosestWallFromMapIndex(m_BaseCamp.m_IO.m_CurrentMapLoc, m_BaseCamp.m_IO.m_CurrentMapLocIndex, m_BaseCamp.m_IO.m_AIO.m_AIRecord.m_Radius);
            Vector3 pos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(idx.x, idx.y);
            Vector2 mapindex = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(pos);
            Agent.SetFPosForced(pos);

            m_IO.SetCurrentMapTileIndex(mapindex.x, mapindex.y);
            SetSearchEnemy();
        }



        if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.WALK)
        {
            yield break;
        }

        if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.SPHERE)
        {
            Agent.SetJump(true);
            m_Ani.SetDepthBias = false;

            Agent.MoveGroundToAir(m_IO.m_CurrentMapLocIndex, () => { });

            TryCreateShadow();

            // 1500 sets the flyer's height above the map; the shadow created just before stays on
            // the ground.
            Agent.SetFPosForced(new Vector3(m_IO.m_CurrentMapLoc.x, 1500.0f, m_IO.m_CurrentMapLoc.z));


            while (true)
            {
                yield return DelayOnlyForGraphic();
                break;
            }

            yield break;
        }
    }




    protected void CheckUnderBlockCell()
    {
        if (m_IO == null)
            return;
        if (m_AIRecord == null)
            return;

        // wall type 의 unit 인 경우에는 이조건문을 체크해서는 안된다.
        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
            return;

        if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.SPHERE)
            return;

        // -1 marks a unit not yet placed on the map.
        if (m_IO.m_CurrentMapLocIndex.x == -1) return;



        // A ground unit standing on a blocked cell is forced onto the nearest free cell, with
        // jumping cancelled.
        if (IsoMapManager.m_ObjectLayer.GetCell((int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y).IsCollision() == true)
        {
            Vector2 index = Agent.m_Layer.GetFreeCellAround((int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y);
            Vector3 fpos = Agent.m_Layer.GetTilePixelIsoCenter(index.x, index.y);

            GetAgent().SetJump(false);
            GetAgent().SetFPosForced(fpos);
        }


    }

    public void UpdateBornLocWithCurLoc()
    {
        m_BornLoc = m_IO.m_CurrentMapLocIndex;
    }

    public void SetTrain()
    {
        if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.WALK)
        {
            ChangeState(AIManStates.MoveToTrain);
        }
        else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.SPHERE)
        {
            ChangeState(AIManStates.FlyToTrain);
        }
    }

    IEnumerator Train_EnterState()
    {
        if (m_Ani.HaveIdleAni == false)
        {
            m_Ani.Play("stand");

            // Without an idle animation the unit only stands, and this coroutine never ends. It is
            // stopped only by the state changing.
            while (true)
            {
                yield return new WaitForFixedUpdate();
            }
        }


        m_Ani.Play("idle_battle");


        while (true)
        {
            for (int i = 0; i < 5; ++i)
            {
                yield return DelayOnlyForGraphic();
            }

            m_Ani.PlaySound(Sound_Index.SI_OBJECT_BATTLE, 0.9f);
            m_Ani.Play("idle_battle");

            for (int i = 0; i < 5; ++i)
            {
                yield return DelayOnlyForGraphic();
            }

            m_Ani.PlaySound(Sound_Index.SI_OBJECT_BATTLE, 0.9f);
            m_Ani.Play("idle_battle");
        }
    }


    IEnumerator Idle_EnterState()
    {
        if (m_Ani.HaveIdleAni == false)
        {
            m_Ani.Play("stand");

            while (true)
            {
                yield return new WaitForFixedUpdate();
            }
        }




        Sound_Index sdir = m_AIRecord.m_BasicIdleSound;
        float sfx = 0.9f;

        // The basic idle sound at 0.9 volume follows only a short attack; any other previous state
        // uses the interstitial sound at 0.7.
        if (!AIManStates.ShortAttack.Equals(lastState))
        {
            sdir = m_AIRecord.m_InterstitialIdleSound;
            sfx = 0.7f;
        }


        // A random pause of 0.2 to 2.1 seconds keeps a group of units from playing their idle
        // sounds in unison.
        yield return new WaitForSeconds(0.1f + UnityEngine.Random.Range(0.1f, 2.0f));

        m_Ani.PlaySound(sdir, sfx);


        // Tries the variant for this unit's camp index and direction first, then falls back to
        // plain idle_battle.
        bool ret = m_Ani.Play("idle_battle_" + m_IO.m_AIO.m_AIRecord.m_IndexInCampAndDirection.ToString());
        if (ret == false)
        {
            m_Ani.Play("idle_battle");
        }




        yield break;
    }

    public override void ChangeToSimReturnToBase()
    {
        ChangeState(AIManStates.SimReturnToBase);
    }

    IEnumerator SimReturnToBase_EnterState()
    {
        yield break;
    }



    IEnumerator ReturnToBase_EnterState()
    {
        yield break;
    }

#if false // repeat of ReturnToBaseInner in AIMan.AIStates.cs, whose callers (ProtectSim/ProtectTrue) fit that one
    IEnumerator ReturnToBaseInner(bool real, AIManStates returnstate)
    {
        Vector3 worldpos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter((int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y);
        Vector3 dir = worldpos - m_IO.m_CurrentMapLoc;
        dir.y = 0.0f;
        dir.Normalize();

        double angle = AIHelper.AngleBetween(dir, new Vector3(1.0f, 0.0f, 0.0f), new Vector3(0.0f, 1.0f, 0.0f));
        // Maps the heading angle to one of 8 walk directions. For example, 100 degrees gives (100
        // + 22.5) / 45 = 2.72, which truncates to part 2. Values at 337.5 or above wrap to 0.
        int anipart = (int)((angle + 22.5f) / 45.0f) % 8;

        m_Ani.PlayAni("walk_" + anipart);

        float speed = GetMoveSpeed();
        while (true)
        {
            // The loop ends as soon as the state machine has moved on, so a stale return cannot
            // keep moving the unit.
            if (state.Equals(returnstate) == false)
                yield break;

            if (IsInBaseCamp() == false)
            {
                if (real == true)
                {
                    m_IO.TranslateUsingAgent(dir, speed);
                }
                else
                {
                    m_IO.TranslateUsingAgentConst(dir, speed);
                }
                m_Ani.ResumeAni();
            }
            else
            {

                if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING_DEFENSE)
                {
                    m_Ani.PlayAni("attack_long_" + anipart);

                    if (real == true)
                    {
                        m_IO.transform.localRotation = Quaternion.AngleAxis((float)angle + 90.0f, new Vector3(0, 1, 0));
                    }
                }
                else
                {
                    m_Ani.PlayAni("stand");
                }

                m_Ani.ReleaseAni();
                yield break;
            }

            yield return new WaitForFixedUpdate();
        }
    }
#endif


    protected bool IsInBaseCamp()
    {
        Vector2 v = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());

        if (m_BaseCamp == null)
        {
            IsoObject iso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
            if (iso == null)
            {
                // With no camp object left, the unit counts as already home, so the return stops.
                return true;
            }
            else
            {
                m_BaseCamp = iso.m_AIO as AIBuilding;
            }
        }

        if (m_BaseCamp == null)
        {
            throw new Exception();
        }

        return IsoMapManager.m_ObjectLayer.IsUnderSettingDimensionPlus(m_BaseCamp.m_IO, m_BaseCamp.m_IO.m_CurrentMapLocIndex, (int)m_IO.m_CurrentMapLocIndex.x, (int)m_IO.m_CurrentMapLocIndex.y, 0);
    }





    // One animation step: waits that only pace the graphics, never the game logic.
    object DelayOnlyForGraphic()
    {
        return new WaitForFixedUpdate();
    }

    /// <summary>
    /// The unit's base is the nearest army camp of its own side; m_ParentCampId follows it.
    /// </summary>
    void SetBaseCampV2()
    {
        m_BaseCamp = null;
        float best = float.MaxValue;
        foreach (IsoObject camp in MyGameManager.instance.m_ActivePlayer.m_Zone.GetClassTypeList(m_Relation, ObjectClassTypeEnum.CAMP).Values)
        {
            float dist = (camp.m_CurrentMapLocIndex - m_IO.m_CurrentMapLocIndex).magnitude;
            if (camp.m_AIO is AIBuilding && dist < best)
            {
                best = dist;
                m_BaseCamp = camp.m_AIO as AIBuilding;
                m_ParentCampId = camp.m_UniqueId;
            }
        }
    }

    /// <summary>
    /// Before moving, a unit follows an own unit already moving to the same target (its boss);
    /// the Move state then copies the boss's path.
    /// </summary>
    public void TryMakeFollower()
    {
        foreach (IsoObject io in MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectList(m_Relation))
        {
            AIMan boss = io.m_AIO as AIMan;
            if (boss != null && boss != this && boss.TargetGuid == TargetGuid && boss.currentState.Equals(AIManStates.Move))
            {
                m_CommanderRelation = CommanderRelation.CR_FOLLOWER;
                m_BossId = io.m_UniqueId;
                return;
            }
        }
    }

    IEnumerator IdleMove_EnterState()
    {
        float nowspeed = GetMoveSpeed();
        float procTime = 0.08f;
        Vector3 dira = new Vector3();
        dira.y = 0;

        int counter = 0;
        while (true)
        {
            counter++;

            if (m_IO.IsDead() == true)
            {
                yield break;
            }

            if (currentState.Equals(AIManStates.IdleMove) == false)
                yield break;



            {
                this.transform.LookAt(Camera.main.transform);
                this.transform.localRotation = new Quaternion(0.0f, this.transform.localRotation.y, 0.0f, this.transform.localRotation.w);
            }

            yield return new WaitForSeconds(procTime);






            // These are tile indices, not pixel positions.
            Vector2 fpos = Agent.GetFeetPositionAsIndex(); // pixel pos 가 아님을 주의하자.
            Vector2 dist = Agent.targetcell - fpos;


            // A new step is issued only once the feet are within 0.4 cell of the agent's current
            // target cell.
            if (dist.magnitude < 0.4f)
            {
                m_IO.TranslateUsingAgent(dira, nowspeed, m_IO.FollowerOn);
            }


            Vector2 latestmapcheck = m_IO.GetCurrentMapTileIndex();
            yield return new WaitForSeconds(procTime);


            if (latestmapcheck == m_IO.m_CurrentMapLocIndex)
            {
                m_IO.Iteration++;
            }

            // A unit that has not left its tile is counted as stuck once every check pair. It is
            // removed after avgReleaseSec / 0.08 stuck counts. For example, 2 seconds gives 25
            // counts.
            if (m_IO.Iteration >= FormManager.instance.avgReleaseSec / procTime)
            {
                m_IO.SetDead();
                yield break;
            }

            Agent.SetFormationSystem(m_IO.FollowerOn, m_IO.FormationVictim);

        }
    }

    IEnumerator MoveToTrain_EnterState()
    {
        m_Ani.Play("stand");
        m_Ani.ResumeAni();



        while (true)
        {
            // Keeps searching every 0.7 seconds until SearchThroughPath returns false, then
            // switches to Train.
            if (m_IO.SearchThroughPath(new List<int>() { 6 }, 0, AIManStates.Idle) == false)
                break;
            yield return new WaitForSeconds(0.7f);
        }


        ChangeState(AIManStates.Train);


        yield break;
    }

    IEnumerator MoveForceAfterCalPath_EnterState()
    {
        m_Ani.Play("stand");

        m_IO.AlreadySetFormation = true;
        // The previous moving-control flag is saved here and restored after the path loop, so
        // nested callers keep their own setting.
        bool wasTrue = IsoMapManager.m_MovingControlByOthers;
        IsoMapManager.instance.SetMovingControlByOthers(true);


        while (true)
        {
            if (m_IO.SearchThroughPath(new List<int>() { 5 }, 0, AIManStates.Idle) == false)
                break;
            yield return new WaitForSeconds(0.7f);
        }


        CanvasHpBar cb = m_IO.GetComponentInChildren<CanvasHpBar>();
        if (cb != null)
            cb.MeBecomeUphazzardHpBar(false);

        IsoMapManager.instance.SetMovingControlByOthers(wasTrue);

        ChangeState(AIManStates.MoveForceAfterCalPath);

        yield break;
    }




}
