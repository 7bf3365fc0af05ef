/*
 * Drives one outer wall segment on the isometric grid. It chooses which of three child visuals to
 * show from the wall cells around it, finds wall gates along its line, and spawns or removes an
 * archer unit that stands on it. Every neighbour lookup and line scan steps through the outer-wall
 * group layer two indices at a time, along x or y, and stops at an empty or misaligned cell.
 * GetProperModule sets m_Counter through SetWall, and IsLRFence, IsJointWall and GetGateInSeries
 * all read m_Counter, so the shape must be recomputed before any gate lookup or archer spawn. The
 * state-entry coroutines and SetCurrentStateFromInt therefore call GetProperModule first.
 * m_ArcherOnWallId links the fence to its archer; it is cleared when the archer disappears or the
 * fence despawns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Linq;
using ObraRo;

public class AIOuterFence : AIBuilding
{
    public const int UNITONWALLDIFFX = 0;
    public const int UNITONWALLDIFFY = 0;
    /// <summary>
    /// Index distance between neighbouring outer wall cells. Every neighbour lookup and every scan
    /// below moves by this step, so adjacent fences are two indices apart on either axis.
    /// </summary>
    private const int OUTERCELLSIZEINSYSTEM = 2;

    /// <summary>
    /// Last index applied by SetWall. SetWall returns early when asked for the same index again, so
    /// -1 means "nothing applied yet" and forces the next SetWall to run. OnDespawned and a
    /// successful level-up reset it for that reason.
    /// </summary>
    public int m_BackCounter = -1;

    [NonSerialized]
    public UInt64 m_ArcherOnWallId;

    /// <summary>
    /// Child visuals found by the names "joint", "tb" and "lr". Outside render setup, SetWall keeps
    /// exactly one of them active. They stay null until OnAddRenderObject or SetWall looks them up,
    /// and are cleared again on render removal or despawn.
    /// </summary>
    GameObject m_Joint;
    GameObject m_TB;
    GameObject m_LR;

    /// <summary>
    /// Re-entry guard for GetProperModule. Refreshing the neighbours calls their GetProperModule,
    /// and that path could lead back into this instance.
    /// </summary>
    public bool m_Recursive = false;


    public AIOuterFence()
    {
    }

    void Update()
    {
        TryLateInit();
    }

    /// <summary>
    /// Turns all three children back on before dropping the references, so a pooled object returns
    /// with its default visuals. The next OnAddRenderObject then looks them up and hides them
    /// again.
    /// </summary>
    public override void OnDespawned()
    {
        if (m_Joint != null)
        {
            m_Joint.SetActive(true);
            m_TB.SetActive(true);
            m_LR.SetActive(true);
        }

        m_Joint = null;
        m_TB = null;
        m_LR = null;

        // Reset so that the first SetWall after respawn is not skipped by the same-index check.
        m_BackCounter = -1;

        m_MovingSelection = false;

        m_ArcherOnWallId = 0;

        base.OnDespawned();
    }

    /// <summary>
    /// Returns a world point offset from this fence's archer, toward the side of the wall where
    /// targetindex lies. It compares x indices for a left-right fence and y indices otherwise. The
    /// offset runs along a normalised grid diagonal, and its length is the archer's attack sensor
    /// range in tiles times TILE_SIZE.x. For example, a 3-tile range gives an offset of length 3 *
    /// TILE_SIZE.x, negated when the target index is smaller than the archer's. If the indices are
    /// equal, the offset stays zero and the archer's own position is returned. If there is no
    /// archer, the result is Vector3.zero.
    /// </summary>
    public Vector3 GetNearVector3Point(Vector2 targetindex)
    {
        IsoObject oo = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ArcherOnWallId);
        if (oo == null)
        {
            return Vector3.zero;
        }

        Vector3 targetpos = Vector3.zero;
        if (IsLRFence() == true)
        {
            // Left-right fences run along x, so only the x difference picks the side.
            float diffy = targetindex.x - oo.m_CurrentMapLocIndex.x;
            if (diffy > 0)
            {
                targetpos = new Vector3(IsoMapManager.m_ObjectLayer.GRID_SIZEX, 0, -IsoMapManager.m_ObjectLayer.GRID_SIZEY);
                targetpos.Normalize();
                targetpos *= oo.m_AIO.m_AIRecord.m_AttackRangeSensorTile * IsoMapManager.m_ObjectLayer.TILE_SIZE.x;
            }
            else if (diffy < 0)
            {
                targetpos = new Vector3(IsoMapManager.m_ObjectLayer.GRID_SIZEX, 0, -IsoMapManager.m_ObjectLayer.GRID_SIZEY);
                targetpos.Normalize();
                targetpos *= -oo.m_AIO.m_AIRecord.m_AttackRangeSensorTile * IsoMapManager.m_ObjectLayer.TILE_SIZE.x;
            }
            else
            {

            }

            return oo.m_CurrentMapLoc + targetpos;
        }
        else
        {
            // All other fences run along y and use the opposite diagonal (-GRID_SIZEX).
            float diffy = targetindex.y - oo.m_CurrentMapLocIndex.y;
            if (diffy > 0)
            {
                targetpos = new Vector3(-IsoMapManager.m_ObjectLayer.GRID_SIZEX, 0, -IsoMapManager.m_ObjectLayer.GRID_SIZEY);
                targetpos.Normalize();
                targetpos *= oo.m_AIO.m_AIRecord.m_AttackRangeSensorTile * IsoMapManager.m_ObjectLayer.TILE_SIZE.x;
            }
            else if (diffy < 0)
            {
                targetpos = new Vector3(-IsoMapManager.m_ObjectLayer.GRID_SIZEX, 0, -IsoMapManager.m_ObjectLayer.GRID_SIZEY);
                targetpos.Normalize();
                targetpos *= -oo.m_AIO.m_AIRecord.m_AttackRangeSensorTile * IsoMapManager.m_ObjectLayer.TILE_SIZE.x;
            }
            else
            {

            }

            return oo.m_CurrentMapLoc + targetpos;
        }
    }

    /// <summary>
    /// Picks one direction along the wall from a random draw and scans from this fence's own cell
    /// for the farthest contiguous fence that way. It returns that fence's spawn corner, or this
    /// fence's own corner if none is found. Unlike the random variant, it never tries the other
    /// direction.
    /// </summary>
    public Vector2 GetIdleMoveOnWallPoint()
    {
        AIOuterFence newAIOuterFence = null;
        if (IsLRFence() == true)
        {
            if (ObraRo.DRandom.dpf.Next(0, 1) == 1)
                newAIOuterFence = FindFarOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, OUTERCELLSIZEINSYSTEM, 0);
            else
                newAIOuterFence = FindFarOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, -OUTERCELLSIZEINSYSTEM, 0);
        }
        else
        {
            if (ObraRo.DRandom.dpf.Next(0, 1) == 1)
                newAIOuterFence = FindFarOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, 0, OUTERCELLSIZEINSYSTEM);
            else
                newAIOuterFence = FindFarOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, 0, -OUTERCELLSIZEINSYSTEM);
        }

        if (newAIOuterFence != null)
            return newAIOuterFence.GetUnitOnWallSpawnPoint();
        else
            return GetUnitOnWallSpawnPoint();
    }

    /// <summary>
    /// End pieces (counter 0 or 4) are left-right. Joint pieces take their direction from the gate
    /// found in series: a gate offset along x means left-right. Top-bottom pieces (2 or 6), and
    /// joints with no gate, return false.
    /// </summary>
    public Boolean IsLRFence()
    {
        if (IsLRInner(m_Counter)) //벽의 끝부분
        {
            return true;
        }
        else if (IsJointWall()) //벽의 조인트 부분
        {
            AIWallGate aiWallGate = GetGateInSeries();
            if (aiWallGate)
            {
                if ((aiWallGate.m_IO.m_CurrentMapLocIndex - m_IO.m_CurrentMapLocIndex).x != 0)
                    return true;
                else
                    return false;
            }
        }

        return false;
    }

    

    /// <summary>
    /// Tries the randomly chosen direction first and the opposite one if that finds nothing.
    /// success is true only when another fence was found; otherwise the fence's own spawn corner is
    /// returned. For a left-right fence, a scan toward +x that returns null falls back to a scan
    /// toward -x.
    /// </summary>
    public Vector2 GetIdleRandomMoveOnWallPoint(out Boolean success)
    {
        success = false;

        AIOuterFence newAIOuterFence = null;
        if (IsLRFence())
        {
            if (ObraRo.DRandom.dpf.Next(0, 1) == 1)
            {
                newAIOuterFence = FindRandomOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, OUTERCELLSIZEINSYSTEM, 0);
                if (newAIOuterFence == null)
                    newAIOuterFence = FindRandomOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, -OUTERCELLSIZEINSYSTEM, 0);
            }
            else
            {
                newAIOuterFence = FindRandomOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, -OUTERCELLSIZEINSYSTEM, 0);
                if (newAIOuterFence == null)
                    newAIOuterFence = FindRandomOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, OUTERCELLSIZEINSYSTEM, 0);
            }
        }
        else
        {
            if (ObraRo.DRandom.dpf.Next(0, 1) == 1)
            {
                newAIOuterFence = FindRandomOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, 0, OUTERCELLSIZEINSYSTEM);
                if (newAIOuterFence == null)
                    newAIOuterFence = FindRandomOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, 0, -OUTERCELLSIZEINSYSTEM);
            }
            else
            {
                newAIOuterFence = FindRandomOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, 0, -OUTERCELLSIZEINSYSTEM);
                if (newAIOuterFence == null)
                    newAIOuterFence = FindRandomOuterFenceExceptMe(m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, 0, OUTERCELLSIZEINSYSTEM);
            }
        }

        if (newAIOuterFence != null)
        {
            success = true;
            return newAIOuterFence.GetUnitOnWallSpawnPoint();
        }
        else
            return GetUnitOnWallSpawnPoint();
    }

    /// <summary>
    /// Converts the spawn corner index to the tile's isometric pixel centre from the object layer.
    /// </summary>
    public Vector3 GetUnitOnWallSpawnPoint3D()
    {
        Vector2 pos = GetUnitOnWallSpawnPoint();
        return IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(pos.x, pos.y);
    }

    /// <summary>
    /// The spawn point is the minimum x/y corner of the object's placed footprint.
    /// TryCreateArcherOnWall treats -1 in either coordinate as an invalid placement.
    /// </summary>
    public Vector2 GetUnitOnWallSpawnPoint()
    {
        Vector2 bottompoint = new Vector2(m_IO.m_SetMinX, m_IO.m_SetMinY);

        return bottompoint;
    }

    /// <summary>
    /// Reconciles the archer with the current wall layout. An existing archer stays only while a
    /// gate is in series; otherwise it is removed. With no archer, creation is attempted, and
    /// TryCreateArcherOnWall repeats the gate and capacity checks. Removal throws unless the player
    /// is in the DEFENSE_GAME_LOGIC state.
    /// </summary>
    public void TryCheckArcherOnWall()
    {
        IsoObject existArcherOnWallIsoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ArcherOnWallId);
        if (existArcherOnWallIsoObject != null) //m_ArcherOnWallId가 0이면 null 값이 리턴된다.
        {
            //아처가 벽 위에 존재하는 상황
            if (GetGateInSeries() == null)
            {
                //아처가 벽위에 존재하지만, 연계된 게이트가 없는 상황이므로
                //아처 벽 위에서 사라진다
                TryArcherOnWallDisappear();
            }
            else
            {
                //아처가 벽 위에 있고, 연계된 게이트가 있는 상황이여서
                //가만히 존재하도록 한다
            }
        }
        else
        {
            //아처가 벽 위에 존재하지 않는 상황이므로
            TryCreateArcherOnWall();
        }
    }

    /// <summary>
    /// The checks run in this order: existing archer, gate in series, gate capacity, then id
    /// collision. Each failed check returns without spawning.
    /// </summary>
    public void TryCreateArcherOnWall()
    {
        IsoObject existArcherOnWallIsoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ArcherOnWallId);
        if (existArcherOnWallIsoObject != null) //m_ArcherOnWallId가 0이면 null 값이 리턴된다.
        {
            return;
        }

        AIWallGate gate = GetGateInSeries();
        if (gate == null)
        {
            //연계된 게이트가 없기 때문에 상주하는 아처가 없다.
            return;
        }

        //방어병사 최대 주둔병사수 넘어서면 방어병사 생산 스탑
        if (FindOuterFenceCountHavingUnitOnWall(gate) >= gate.m_ObjectLevelRecord.m_ArmyCampCapacity)
        {
            return;
        }

        Vector2 bottompoint = GetUnitOnWallSpawnPoint();
        if (bottompoint.x == -1 || bottompoint.y == -1)
            throw new Exception();

        IsoDefObjectSet isodefobjectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();
        IsoObject originalarcheronwallIso = isodefobjectSet.GetPrefab(ObjectTypeEnum.ARCHERONWALL).GetComponent<IsoObject>();
        IsoObject newarcheronwallIso = null;

        // The id is derived from this fence's unique id and relation, so a given fence always maps
        // to the same archer id. If an object already uses that id, the method returns without
        // storing the id in m_ArcherOnWallId.
        UInt64 newarcheronwallid = GenerateID.GetUnitOnWallIDFromOuterWallUniqueId(m_IO.m_UniqueId, m_Relation);
        existArcherOnWallIsoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(newarcheronwallid);
        if (existArcherOnWallIsoObject != null)
        {
            // 같은 아이디의 아처가 이미 있으면 재생성하지 않고 생산을 중지한다.
            return;
        }

        bool bfirstcreationanimationeffect = false;
        // The archer spawns at the gate's level, not the fence's. Failure is detected by the null
        // output; bresult is not read.
        bool bresult = IsoMapManager.m_ObjectLayer.SpawnObject(originalarcheronwallIso.gameObject, bottompoint, out newarcheronwallIso, newarcheronwallid, m_Relation, gate.Level, bfirstcreationanimationeffect);
        if (newarcheronwallIso == null)
            throw new Exception();

        m_ArcherOnWallId = newarcheronwallid;
        AIArcherOnWall newAIArcherOnWall = newarcheronwallIso.m_AIO as AIArcherOnWall;
        // Gives the archer a back-reference to its fence. m_XMove records whether the fence runs
        // along x, which is the axis the archer is set to move along.
        newAIArcherOnWall.m_BaseFenceId = m_IO.m_UniqueId;

        if (IsLRFence() == true)
        {
            newAIArcherOnWall.m_XMove = true;
        }
        else
        {
            newAIArcherOnWall.m_XMove = false;
        }

        // In replay mode the archer enters its replay idle state instead of the live one.
        if (MyGameManager.instance.m_ActivePlayer.IsReplayMode() == false)
        {
            newAIArcherOnWall.SetIdle();
        }
        else
        {
            newAIArcherOnWall.SetReplayIdle();
        }
    }

    /// <summary>
    /// Only valid during the defense game logic state; in any other state it throws. The id is
    /// cleared even when no archer object is found, so a stale id cannot block a later spawn.
    /// </summary>
    public void TryArcherOnWallDisappear()
    {
        if (MyGameManager.instance.m_ActivePlayer.CurrentState != GameStateEnum.DEFENSE_GAME_LOGIC)
        {
            throw new Exception();
        }

        IsoObject existArcherOnWallIsoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ArcherOnWallId);
        if (existArcherOnWallIsoObject != null)
        {
            existArcherOnWallIsoObject.m_AIO.SetDisappear(false);
        }
        m_ArcherOnWallId = 0;
    }

    /// <summary>
    /// Recomputes the wall shape before changing state, because entering BIdle or BSimIdle spawns
    /// an archer, and that spawn depends on m_Counter. FromSpawnStartFlag is cleared first.
    /// </summary>
    public override void SetCurrentStateFromInt(int i)
    {
        FromSpawnStartFlag = false;
        AIBuilding.AIBuildingStates newcurrentstate = (AIBuilding.AIBuildingStates)i;
        GetProperModule(m_IO.m_CurrentMapLocIndex, true);
        ChangeState(newcurrentstate);
    }

    /// <summary>
    /// Refreshes the shape at the starting cell and resets the units on the wall through AIWallGate
    /// before the base class begins the move.
    /// </summary>
    public override void OnStartMove(Vector2 tileindex, bool canset)
    {
        m_MovingSelection = true;

        Vector2 curpos = m_IO.m_CurrentMapLocIndex;
        CheckApart(curpos);

        AIWallGate.ResetUnitOnWall(this);

        base.OnStartMove(tileindex, canset);
    }

    public void CheckApart(Vector2 curindex)
    {
        GetProperModule(curindex, true);
    }

    /// <summary>
    /// Only when the new cell is a valid placement, updates the old cell's surroundings and then
    /// the new cell's. Both calls pass main=true, so neighbours at both places are refreshed too.
    /// </summary>
    public override void OnMove(Vector2 beforetileindex, Vector2 tileindex, bool canset)
    {
        if (canset)
        {
            CheckApart(beforetileindex);
            GetProperModule(tileindex, true);
        }

        base.OnMove(beforetileindex, tileindex, canset);
    }

    public override void OnPostMove(Vector2 tileindex, bool recaldepth)
    {
        // Cleared before GetProperModule so the shape is computed for a settled fence.
        m_MovingSelection = false;

        iTween.Stop();

        GetProperModule(tileindex, true);
        
        // Archers on walls are rechecked only in the running game. The UI manager is absent when
        // run by the tool, and arrange mode skips the check.
        if (MyUIManager.instance != null) //툴 동작시에는 null
        {
            if (MyUIManager.instance.m_SelectManager.m_bArrangeMode == false) //툴 동작시에는 false
            {
                AIWallGate.CheckUnitOnWall();
            }
        }

        base.OnPostMove(tileindex, recaldepth);
    }

    /// <summary>
    /// Progress is the elapsed share of the build time. For example, a total of 100 with 40
    /// remaining gives 0.6. The overlay calls are guarded by totaltime &gt; 0, which also avoids
    /// dividing by zero. After the wait, the fence gains creation experience, the UI is notified,
    /// and the state becomes BIdle, which spawns the archer.
    /// </summary>
    IEnumerator BSelfBuild_EnterState()
    {
        int realremainedtime = GetRealRemainedTime();
        print("building start");

        GetProperModule(m_IO.m_CurrentMapLocIndex, true);

        int totaltime = m_AIRecord.m_BuildTime;
        if (totaltime > 0)
        {
            MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.SELFBUILD, m_IO, totaltime);
        }
        if (totaltime > 0)
        {
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.SELFBUILD, m_IO, (float)((float)(totaltime - realremainedtime) / (float)totaltime), realremainedtime);
        }
        yield return WaitForBuild(totaltime, false); //m_AIRecord.m_BuildTime
        if (totaltime > 0)
        {
            MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.SELFBUILD, m_IO);
        }
        bool changed = MyGameManager.instance.m_ActivePlayer.m_Zone.AddExperience(this, ExpEnum.Create_Building);
        MyUIManager.instance.OnBuildCompletion(m_IO, false);
        ChangeState(AIBuildingStates.BIdle);
        CreateBuildEndEffect();
    }

    /// <summary>
    /// m_bUpgradeStop is cleared on entry. If it becomes true during the wait, the level-up,
    /// experience and end effect are all skipped, but the state still returns to BIdle.
    /// </summary>
    IEnumerator BUpgrade_EnterState()
    {
        m_bUpgradeStop = false;

        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);

        int totaltime = m_ObjectLevelRecord.m_UpgradeTime;
        if (totaltime > 0)
        {
            MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.UPGRADE, m_IO, totaltime);
        }
        if (totaltime > 0)
        {
            int realremainedtime = GetRealRemainedTime();
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.UPGRADE, m_IO, (float)((float)(totaltime - realremainedtime) / (float)totaltime), realremainedtime);
        }
        yield return WaitForBuild(totaltime, false); //m_AIRecord.m_BuildTime
        if (totaltime > 0)
        {
            MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.UPGRADE, m_IO);
        }
        if (m_bUpgradeStop == false)
        {
            // The level rises only below m_MaxLevel. At max level 3 with level 3, no level-up
            // happens, but experience and the end effect are still granted.
            ushort newlevel = (ushort)(Level + 1);
            if (Level < m_AIRecord.m_MaxLevel)
            {
                LevelUp(newlevel);
                // After a level-up, the cached index is reset so SetWall reapplies child
                // visibility even though the index is unchanged.
                if (m_BackCounter != -1)
                {
                    m_BackCounter = -1;
                    GetProperModule(m_IO.m_CurrentMapLocIndex, true);
                }
            }

            bool changed = MyGameManager.instance.m_ActivePlayer.m_Zone.AddExperience(this, ExpEnum.Upgrade_Building);

            CreateUpgradeEndEffect();
        }

        ChangeState(AIBuildingStates.BIdle);
        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
        yield return null;
    }

    /// <summary>
    /// Spawns the wall-move end effect from the "p" pool at the fence position, with its height
    /// taken from the object layer. Does nothing if the database has no such effect.
    /// </summary>
    public override void CreateMoveBuildingEndEffect()
    {
        GameObject effectobject = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.MOVEWALLEND_EFFECT);
        if (effectobject == null)
        {
            return;
        }

        Vector3 pos = m_IO.gameObject.transform.position;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetHeightValue(IsoMapManager.m_ObjectLayer);
        GameObject newobj = PoolManager.Pools["p"].Spawn(effectobject, pos, effectobject.transform.localRotation);
    }

    /// <summary>
    /// Selling is allowed only while the building is idle or producing resources, and never before
    /// a state exists.
    /// </summary>
    bool CanSell()
    {
        if (this.currentState == null)
            return false;

        if (this.currentState.Equals(AIBuildingStates.BIdle) || this.currentState.Equals(AIBuildingStates.BProduceRsc))
            return true;

        return false;
    }

    /// <summary>
    /// The sell packet is sent only for server items, but the state moves to BTrySell whenever
    /// selling is allowed.
    /// </summary>
    public override void TrySell(int rsc, RscTypeEnum rsctype)
    {
        if (CanSell())
        {
            if (m_IO.IsServerItem())
                GamePacketSend.SendPacket_GUISellCommand_Outer(this, rsc, rsctype);

            ChangeState(AIBuildingStates.BTrySell);
        }
    }

    /// <summary>
    /// Replay and simulation counterpart of BIdle: it recomputes the shape and then tries to spawn
    /// the archer.
    /// </summary>
    IEnumerator BSimIdle_EnterState()
    {
        GetProperModule(m_IO.m_CurrentMapLocIndex, true);
        TryCreateArcherOnWall();
        yield break;
    }

    /// <summary>
    /// Throws in replay mode, where BSimIdle is expected instead.
    /// </summary>
    IEnumerator BIdle_EnterState()
    {
        if (MyGameManager.instance.m_ActivePlayer.IsReplayMode())
            throw new System.Exception();
        GetProperModule(m_IO.m_CurrentMapLocIndex, true);
        TryCreateArcherOnWall();
        yield break;
    }

    /// <summary>
    /// On the first render after a lookup reset, caches the children, hides joint and tb, and
    /// applies the left-right shape. SetWall(0) changes nothing if 0 is already the cached index.
    /// This path does not null-check the children, unlike SetWall.
    /// </summary>
    public override void OnAddRenderObject(GameObject rendergameobject)
    {
        rendergameobject.SetActive(true);

        if (m_Joint == null)
        {
            m_Joint = MyUtil.FindObjectRecursive(gameObject, "joint");
            m_TB = MyUtil.FindObjectRecursive(gameObject, "tb");
            m_LR = MyUtil.FindObjectRecursive(gameObject, "lr");
            m_Joint.SetActive(false);
            m_TB.SetActive(false);
            SetWall(0);
        }

        m_IO.SetColorNormal();
    }

    /// <summary>
    /// Restores all three children to active and drops the references, so the next
    /// OnAddRenderObject looks them up again.
    /// </summary>
    public override void OnRemoveRenderObject()
    {
        if (m_Joint != null)
        {
            m_Joint.SetActive(true);
            m_TB.SetActive(true);
            m_LR.SetActive(true);
        }
        m_Joint = null;
        m_TB = null;
        m_LR = null;
    }

    /// <summary>
    /// Maps a shape index to a visible child: 0 or 4 shows lr, 2 or 6 shows tb, and any other value
    /// shows joint. m_Counter is updated before the child check, so the logical shape changes even
    /// when the children are missing and nothing is shown.
    /// </summary>
    public override void SetWall(int index)
    {
        if (index == m_BackCounter)
        {
            return;
        }

        m_BackCounter = index;
        m_Counter = index;

        if (m_Joint == null)
        {
            m_Joint = MyUtil.FindObjectRecursive(gameObject, "joint");
            m_TB = MyUtil.FindObjectRecursive(gameObject, "tb");
            m_LR = MyUtil.FindObjectRecursive(gameObject, "lr");
        }
        if (m_Joint == null || m_TB == null || m_LR == null)
        {
            return;
        }

        switch (index)
        {
            case 0:
            case 4:
                m_Joint.SetActive(false);
                m_TB.SetActive(false);
                m_LR.SetActive(true);
                break;

            case 2:
            case 6:
                m_Joint.SetActive(false);
                m_TB.SetActive(true);
                m_LR.SetActive(false);
                break;

            default:
                m_Joint.SetActive(true);
                m_TB.SetActive(false);
                m_LR.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Any counter other than 0, 2, 4 or 6 counts as a joint, including the 1 that GetProperModule
    /// sets for corners and crossings.
    /// </summary>
    public Boolean IsJointWall()
    {
        if (m_Counter == 0 || m_Counter == 4 || m_Counter == 2 || m_Counter == 6)
            return false;
        
        return true;
    }

    public Boolean IsLRInner(int index)
    {
        if (index == 0 || index == 4)
            return true;

        return false;
    }

    /// <summary>
    /// Scans along the fence's own axis for a wall gate and accepts only a gate with a matching
    /// orientation. End pieces search x, top-bottom pieces search y, and joints try x and then y.
    /// Each axis tries the positive direction first and the negative one only if the positive scan
    /// finds no gate. A wrongly oriented gate in the positive direction therefore ends that axis
    /// without a negative scan. Find stops at the first misaligned cell, so only a gate in a
    /// continuous straight run is found.
    /// </summary>
    public AIWallGate GetGateInSeries()
    {
        AIWallGate aiWallGate = null;
        if (IsLRInner(m_Counter)) //사면서 연결된 벽이 없는 경우
        {
            aiWallGate = (AIWallGate)Find(ObjectClassTypeEnum.WALLGATE, m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, OUTERCELLSIZEINSYSTEM, 0);
            if (aiWallGate == null)
                aiWallGate = (AIWallGate)Find(ObjectClassTypeEnum.WALLGATE, m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, -OUTERCELLSIZEINSYSTEM, 0);
            if (aiWallGate != null)
            {
                if(aiWallGate.IsLR())
                    return aiWallGate;
            }
        }
        else if(IsJointWall()) //사면서 연결된 벽이 두방향(양 끝부분이 아니고, 양변에)에 있을수 있는 경우
        {
            aiWallGate = (AIWallGate)Find(ObjectClassTypeEnum.WALLGATE, m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, OUTERCELLSIZEINSYSTEM, 0); //LR 게이트
            if (aiWallGate == null)
                aiWallGate = (AIWallGate)Find(ObjectClassTypeEnum.WALLGATE, m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, -OUTERCELLSIZEINSYSTEM, 0);
            if (aiWallGate != null)
            {
                if (aiWallGate.IsLR())
                    return aiWallGate;
            }

            aiWallGate = (AIWallGate)Find(ObjectClassTypeEnum.WALLGATE, m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, 0, OUTERCELLSIZEINSYSTEM); //TB 게이트
            if (aiWallGate == null)
                aiWallGate = (AIWallGate)Find(ObjectClassTypeEnum.WALLGATE, m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, 0, -OUTERCELLSIZEINSYSTEM);
            if (aiWallGate != null)
            {
                if (!aiWallGate.IsLR())
                    return aiWallGate;
            }
        }
        else
        {
            aiWallGate = (AIWallGate)Find(ObjectClassTypeEnum.WALLGATE, m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, 0, OUTERCELLSIZEINSYSTEM); //TB 게이트
            if (aiWallGate == null)
                aiWallGate = (AIWallGate)Find(ObjectClassTypeEnum.WALLGATE, m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y, 0, -OUTERCELLSIZEINSYSTEM);
            if (aiWallGate != null)
            {
                if (!aiWallGate.IsLR())
                    return aiWallGate;
            }
        }

        return null;
    }

    /// <summary>
    /// Scans from the gate toward this fence. If the gate's x is smaller than this fence's, the
    /// scan steps +x. For example, a gate at x 4 and a fence at x 10 are scanned at 4, 6, 8, 10 and
    /// onward until an empty cell. Fences beyond the gate on the other side are not counted.
    /// </summary>
    public int FindOuterFenceCountHavingUnitOnWall(AIWallGate gate)
    {
        int nCount = 0;

        if (IsLRFence())
        {
            if (gate.m_IO.m_CurrentMapLocIndex.x - this.m_IO.m_CurrentMapLocIndex.x < 0)
            {
                nCount = FindOuterFenceCountHavingUnitOnWallInner(gate.m_IO.m_CurrentMapLocIndex.x, gate.m_IO.m_CurrentMapLocIndex.y, OUTERCELLSIZEINSYSTEM, 0);
            }
            else
            {
                nCount = FindOuterFenceCountHavingUnitOnWallInner(gate.m_IO.m_CurrentMapLocIndex.x, gate.m_IO.m_CurrentMapLocIndex.y, -OUTERCELLSIZEINSYSTEM, 0);
            }
        }
        else
        {
            if (gate.m_IO.m_CurrentMapLocIndex.y - this.m_IO.m_CurrentMapLocIndex.y < 0)
            {
                nCount = FindOuterFenceCountHavingUnitOnWallInner(gate.m_IO.m_CurrentMapLocIndex.x, gate.m_IO.m_CurrentMapLocIndex.y, 0, OUTERCELLSIZEINSYSTEM);
            }
            else
            {
                nCount = FindOuterFenceCountHavingUnitOnWallInner(gate.m_IO.m_CurrentMapLocIndex.x, gate.m_IO.m_CurrentMapLocIndex.y, 0, -OUTERCELLSIZEINSYSTEM);
            }
        }

        return nCount;
    }
    
    /// <summary>
    /// Walks cells from the start until the layer returns null. It collects distinct fences with a
    /// nonzero archer id; the list check keeps one fence from being counted twice. Gates and other
    /// non-fence objects are skipped without ending the walk.
    /// </summary>
    public int FindOuterFenceCountHavingUnitOnWallInner(float startx, float starty, int incx, int incy)
    {
        int nCount = 0;

        IsoObject oo = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx, starty);

        if (oo == null)
        {

        }
        else
        {
            List<AIOuterFence> outerfenceList = new List<AIOuterFence>();

            //oo안에 있는 각각의 IsoObject들에 대해서 루프
            int diffx = 0;
            int diffy = 0;
            while (oo != null)
            {
                AIOuterFence ofence = oo.m_AIO as AIOuterFence;
                if (ofence != null && ofence.m_ArcherOnWallId != 0)
                {
                    if (outerfenceList.Contains(ofence) == false)
                    {
                        outerfenceList.Add(ofence);
                    }
                }

                diffx += incx;
                diffy += incy;

                oo = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx + diffx, starty + diffy);
            }

            nCount = outerfenceList.Count;
        }

        return nCount;
    }

    /// <summary>
    /// Walks from the start cell and remembers the last fence other than this one. The walk stops
    /// at an empty cell, at an object that is not an outer wall, or at an object that does not span
    /// this fence's min/max range across the scan axis. For example, scanning +x from self at 10
    /// with fences at 12 and 14 and a gate at 16 returns the fence at 14. It returns null if no
    /// other fence lies on the run.
    /// </summary>
    public AIOuterFence FindFarOuterFenceExceptMe(float startx, float starty, int incx, int incy)
    {
        IsoObject oo = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx, starty);

        if (oo == null)
        {

        }
        else
        {
            AIOuterFence firstouterfenceexceptme = null;

            int diffx = 0;
            int diffy = 0;
            while (oo != null)
            {
                if (incx != 0)
                {
                    if (m_IO.m_SetMinY < oo.m_SetMinY || m_IO.m_SetMaxY > oo.m_SetMaxY)
                    {
                        return firstouterfenceexceptme;
                    }
                }
                else
                {
                    if (m_IO.m_SetMinX < oo.m_SetMinX || m_IO.m_SetMaxX > oo.m_SetMaxX)
                    {
                        return firstouterfenceexceptme;
                    }
                }

                if (oo.m_AIO.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.OUTERWALL)
                    return firstouterfenceexceptme;

                AIOuterFence currouterfence = oo.m_AIO as AIOuterFence;
                if (oo.m_AIO != this) //나를 빼고 찾아준다.
                {
                    firstouterfenceexceptme = oo.m_AIO as AIOuterFence;
                }
                
                diffx += incx;
                diffy += incy;

                oo = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx + diffx, starty + diffy);
            }

            return firstouterfenceexceptme;
        }

        return null;
    }

    /// <summary>
    /// Follows the same walk and stop rules as FindFarOuterFenceExceptMe. After each step, a random
    /// draw may end the walk early, and the result then depends on the look-ahead below. If the
    /// draw never hits, the last fence other than this one is returned.
    /// </summary>
    public AIOuterFence FindRandomOuterFenceExceptMe(float startx, float starty, int incx, int incy)
    {
        IsoObject oo = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx, starty);

        if (oo == null)
        {

        }
        else
        {
            AIOuterFence choicenouterfenceexceptme = null;

            int diffx = 0;
            int diffy = 0;
            while (oo != null)
            {
                if (incx != 0)
                {
                    if (m_IO.m_SetMinY < oo.m_SetMinY || m_IO.m_SetMaxY > oo.m_SetMaxY)
                    {
                        return choicenouterfenceexceptme;
                    }
                }
                else
                {
                    if (m_IO.m_SetMinX < oo.m_SetMinX || m_IO.m_SetMaxX > oo.m_SetMaxX)
                    {
                        return choicenouterfenceexceptme;
                    }
                }

                if (oo.m_AIO.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.OUTERWALL)
                    return choicenouterfenceexceptme;

                AIOuterFence currouterfence = oo.m_AIO as AIOuterFence;
                if (oo.m_AIO != this) //나를 빼고 찾아준다.
                {
                    choicenouterfenceexceptme = oo.m_AIO as AIOuterFence;
                }
                
                diffx += incx;
                diffy += incy;

                // When the draw hits, the cell two steps past the current one is checked. If that
                // cell is empty, the method returns null, so GetIdleRandomMoveOnWallPoint tries
                // the other direction or falls back to the fence's own corner.
                if (ObraRo.DRandom.dpf.Next(0, 5) == 1) //이 벽 타일을 선택한다면
                {
                    IsoObject ooforcheck = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx + diffx + incx, starty + diffy + incy);
                    if (ooforcheck == null || oo.m_AIO.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.OUTERWALL)
                    {
                        //이 벽 타일 처음부터 선택
                        return null;
                    }
                    else
                    {
                        //choicenouterfenceexceptme 선택
                        return choicenouterfenceexceptme;
                    }
                }

                oo = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx + diffx, starty + diffy);
            }

            return choicenouterfenceexceptme;
        }

        return null;
    }

    /// <summary>
    /// Walks like the other scans, but includes this fence. It keeps the fence whose map index has
    /// the smallest Euclidean distance to target, and on ties the earlier one wins. For example,
    /// with target (10,5), a fence at (8,4) (about 2.24) is replaced by one at (10,4) (distance 1).
    /// </summary>
    public AIOuterFence FindNearOuterFence(float startx, float starty, int incx, int incy, Vector2 target)
    {
        IsoObject oo = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx, starty);

        if (oo == null)
        {

        }
        else
        {
            AIOuterFence firstouterfenceexceptme = null;
            float distance = 0;

            int diffx = 0;
            int diffy = 0;
            while (oo != null)
            {
                if (incx != 0)
                {
                    if (m_IO.m_SetMinY < oo.m_SetMinY || m_IO.m_SetMaxY > oo.m_SetMaxY)
                    {
                        return firstouterfenceexceptme;
                    }
                }
                else
                {
                    if (m_IO.m_SetMinX < oo.m_SetMinX || m_IO.m_SetMaxX > oo.m_SetMaxX)
                    {
                        return firstouterfenceexceptme;
                    }
                }

                if (oo.m_AIO.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.OUTERWALL)
                    return firstouterfenceexceptme;

                AIOuterFence currouterfence = oo.m_AIO as AIOuterFence;
                if (firstouterfenceexceptme == null)
                {
                    firstouterfenceexceptme = oo.m_AIO as AIOuterFence;
                    distance = (firstouterfenceexceptme.m_IO.m_CurrentMapLocIndex - target).magnitude;
                }
                else
                {
                    Vector2 dir = currouterfence.m_IO.m_CurrentMapLocIndex - target;
                    if (dir.magnitude < distance)
                    {
                        firstouterfenceexceptme = oo.m_AIO as AIOuterFence;
                        distance = (firstouterfenceexceptme.m_IO.m_CurrentMapLocIndex - target).magnitude;
                    }
                }

                diffx += incx;
                diffy += incy;

                oo = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx + diffx, starty + diffy);
            }

            return firstouterfenceexceptme;
        }

        return null;
    }

    /// <summary>
    /// Returns the first object of the given class type on a straight run from the start. Alignment
    /// here is strict: any cell whose min coordinate across the scan axis differs from this fence's
    /// ends the search with null. Objects of other types are passed over.
    /// </summary>
    public AIObject Find(ObjectClassTypeEnum type, float startx, float starty, int incx, int incy)
    {
        IsoObject oo = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx, starty);

        if (oo == null)
        {

        }
        else
        {
            int diffx = 0;
            int diffy = 0;
            while (oo != null)
            {
                if (incx != 0)
                {
                    if (m_IO.m_SetMinY != oo.m_SetMinY)
                    {
                        return null;
                    }
                }
                else
                {
                    if (m_IO.m_SetMinX != oo.m_SetMinX)
                    {
                        return null;
                    }
                }

                if (oo.m_AIO.m_AIRecord.m_ObjectClassType == type)
                {
                    return oo.m_AIO;
                }

                diffx += incx;
                diffy += incy;

                oo = IsoMapManager.m_ObjectLayer.GetOuterWallGroupWithoutSelection(startx + diffx, starty + diffy);
            }
        }

        return null;
    }

    /// <summary>
    /// Builds neighbour flags from the eight surrounding cells two indices away, plus the fence's
    /// own cell, and picks a shape from them. AutoTile bit 1 is +x, 2 is -x, 3 is +y, 4 is -y, and
    /// 5 to 8 are diagonals. A horizontal neighbour without a vertical one gives 0, a vertical
    /// neighbour without a horizontal one gives 2, and anything else gives 1, a joint.
    /// </summary>
    public override void GetProperModule(Vector2 curindex, bool main)
    {
        if (m_Recursive)
        {
            return;
        }

        m_Recursive = true;

        IsoObject thisoo = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x, curindex.y);
        IsoObject left = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x - OUTERCELLSIZEINSYSTEM, curindex.y);
        IsoObject right = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x + OUTERCELLSIZEINSYSTEM, curindex.y);
        IsoObject down = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x, curindex.y - OUTERCELLSIZEINSYSTEM);
        IsoObject up = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x, curindex.y + OUTERCELLSIZEINSYSTEM);
        IsoObject downleft = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x - OUTERCELLSIZEINSYSTEM, curindex.y + OUTERCELLSIZEINSYSTEM);
        IsoObject downright = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x + OUTERCELLSIZEINSYSTEM, curindex.y + OUTERCELLSIZEINSYSTEM);
        IsoObject upleft = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x - OUTERCELLSIZEINSYSTEM, curindex.y - OUTERCELLSIZEINSYSTEM);
        IsoObject upright = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(curindex.x + OUTERCELLSIZEINSYSTEM, curindex.y - OUTERCELLSIZEINSYSTEM);

        AutoTile autoTile = new AutoTile();
        if (thisoo != null)
            autoTile.Set(0);
        if (left != null)
            autoTile.Set(2);
        if (right != null)
            autoTile.Set(1);
        if (down != null)
            autoTile.Set(4);
        if (up != null)
            autoTile.Set(3);
        if (downleft != null)
            autoTile.Set(7);
        if (downright != null)
            autoTile.Set(5);
        if (upleft != null)
            autoTile.Set(8);
        if (upright != null)
            autoTile.Set(6);

        if ((autoTile.CheckFlag(1) || autoTile.CheckFlag(2)) && !autoTile.CheckFlag(3) && !autoTile.Test(4))
        {
            SetWall(0);
        }
        else if ((autoTile.CheckFlag(3) || autoTile.CheckFlag(4)) && !autoTile.CheckFlag(1) && !autoTile.Test(2))
        {
            SetWall(2);
        }
        else
        {
            SetWall(1);
        }

        // Only the top-level call, with main=true, refreshes the neighbours, and it passes
        // main=false so the refresh spreads one ring and no further. m_Recursive also blocks
        // re-entry into this instance while the neighbours update.
        if (main)
        {
            if (left != null)
            {
                AIObject aio1 = left.m_AIO;
                aio1.GetProperModule(aio1.m_IO.m_CurrentMapLocIndex, false);
            }
            if (right != null)
            {
                AIObject aio1 = right.m_AIO;
                aio1.GetProperModule(aio1.m_IO.m_CurrentMapLocIndex, false);
            }
            if (down != null)
            {
                AIObject aio1 = down.m_AIO;
                aio1.GetProperModule(aio1.m_IO.m_CurrentMapLocIndex, false);
            }
            if (up != null)
            {
                AIObject aio1 = up.m_AIO;
                aio1.GetProperModule(aio1.m_IO.m_CurrentMapLocIndex, false);
            }
            if (downleft != null)
            {
                AIObject aio1 = downleft.m_AIO;
                aio1.GetProperModule(aio1.m_IO.m_CurrentMapLocIndex, false);
            }
            if (downright != null)
            {
                AIObject aio1 = downright.m_AIO;
                aio1.GetProperModule(aio1.m_IO.m_CurrentMapLocIndex, false);
            }
            if (upleft != null)
            {
                AIObject aio1 = upleft.m_AIO;
                aio1.GetProperModule(aio1.m_IO.m_CurrentMapLocIndex, false);
            }
            if (upright != null)
            {
                AIObject aio1 = upright.m_AIO;
                aio1.GetProperModule(aio1.m_IO.m_CurrentMapLocIndex, false);
            }
        }

        m_Recursive = false;
    }

    /// <summary>
    /// Simulation death: it plays the destruct effect, resets the ground, and hands the object to
    /// OnDeath immediately. Any archer is left in place, and there is no delay.
    /// </summary>
    IEnumerator BSimDead_EnterState()
    {
        CreateDestructEffect();

        GroundManager.instance.SetGroundAsDefault(m_IO);

        WantToDespawn = true;
        bool needrestorebackonmaterials = false;
        IsoMapManager.instance.m_IsoObjectManager.OnDeath(m_IO, needrestorebackonmaterials);
        yield return null;
    }

    IEnumerator BDead_EnterState()
    {
        // Outside replay mode, adds a record carrying this object's unique id to ReplayManager so
        // the destruction can be replayed.
        if (!MyGameManager.instance.m_ActivePlayer.IsReplayMode())
        {
            // 리플레이가 아니라면 활성화된 기록 시도
            // 리플레이 매니저로 기록기능 추가
            GameProtocol.__n14c85afd45ee6028313acea4 m_RData = new GameProtocol.__n14c85afd45ee6028313acea4();
            m_RData.__ndbc1b4c900ffe48d575b5da5 = 4;
            m_RData.__n051e035252be9931151b6eb5 = (uint)this.m_IO.m_UniqueId;

            bool isActive = ReplayManager.Instance.Add(m_RData);
        }
        // Removes the archer before the effects. This throws unless the player is in the defense
        // game logic state.
        TryArcherOnWallDisappear(); //성벽이 무너지면 성벽위의 아처가 소멸하도록 한다.

        CreateDestructEffect();

        // The half-second wait lets the destruct effect play before the ground is reset and the
        // object is despawned.
        yield return new WaitForSeconds(0.5f);

        GroundManager.instance.SetGroundAsDefault(m_IO);

        WantToDespawn = true;
        bool needrestorebackonmaterials = false;
        IsoMapManager.instance.m_IsoObjectManager.OnDeath(m_IO, needrestorebackonmaterials);
    }

    /// <summary>
    /// X takes priority when both flags are set. Neither flag gives the joint shape.
    /// </summary>
    public override void SetDirectionWallImage(bool bXDir, bool bYDir)
    {
        if (bXDir)
        {
            SetWall(0);
        }
        else if (bYDir)
        {
            SetWall(2);
        }
        else
        {
            SetWall(1);
        }
    }
}
