/*
 * Steers a unit's state machine from its move agent's callbacks and logs the unit's moves for
 * replay. PathCalculated, TargetFlyReached and TargetMoveOnWallReached each branch on the current
 * state to pick the next one: an attack state when the target is in range, a new search after a
 * failure, or an idle or Sim state. SetSearchEnemy, and SetFrozen through it, sends the unit to
 * SimIdle when the active player's no-attack flag is set. Each Start…CommandQueue method adds a
 * replay command holding the planned destination and keeps it in a field. The matching Finalize…
 * method rewrites that destination to the tile actually reached and clears the field, so Start
 * must come before Finalize for the same kind, and none of the six records while a replay is
 * running. The render object dissolves in when added and out when removed.
 */
using UnityEngine;
using System;
using GameProtocol;
using System.Collections.Generic;

public partial class AIMan : AIObject
{
    // Replay commands of the move, move-on-wall and fly in progress, closed when each ends.
    __n14c85afd45ee6028313acea4 m_MoveStateCommand;
    __n14c85afd45ee6028313acea4 m_MoveOnWallStateCommand;
    __n14c85afd45ee6028313acea4 m_FlyStateCommand;

    /// <summary>
    /// Agent is left out of Unity serialization, so it starts null on each instance and must be
    /// assigned at runtime before any path or goal callback here runs.
    /// </summary>
    [System.NonSerialized]
    public AIMoveAgent Agent;

    /// <summary>
    /// Created empty at construction, so code reading the list never sees null.
    /// </summary>
    private List<ulong> m_FollowerList = new List<ulong>();

    private GameObject m_JumpEffect;

    Vector3 m_AttackFencePos;

    /// <summary>
    /// Filled lazily by SetIdleMoveImm from m_ParentCampId when still null; once set it is reused
    /// without a new lookup.
    /// </summary>
    public AIBuilding m_BaseCamp;

    public Vector2 m_MyMoveStartPos;
    public Vector2 m_BornLoc;
    [System.NonSerialized]
    public int SearchNullCounter;

    [System.NonSerialized]
    public bool CutPathTry = false;
    /// <summary>
    /// When set, a failed path in the Move state skips the long-range partial-goal check and goes
    /// straight to TryMoveToWall as the final wall try.
    /// </summary>
    [System.NonSerialized]
    public bool MustAttackWall;

    /// <summary>
    /// Records which branch PathCalculated last took for a failed Move path, true under
    /// MustAttackWall and false otherwise, and is passed on to TryMoveToWall.
    /// </summary>
    bool FinalWallTry;
  
    public AIMan()
        : base()
    {
    }


    public override void CreateStateCaching()
    {
        // Each of the nine states listed gets AIFsm.DoNothing cached as its "Enter" delegate.
        ConfigureDelegateCaching<Action>(AIManStates.SpawnWaitFromServer, "Enter", AIFsm.DoNothing);
        ConfigureDelegateCaching<Action>(AIManStates.Spawn, "Enter", AIFsm.DoNothing);
        ConfigureDelegateCaching<Action>(AIManStates.Idle, "Enter", AIFsm.DoNothing);
        ConfigureDelegateCaching<Action>(AIManStates.Move, "Enter", AIFsm.DoNothing);
        ConfigureDelegateCaching<Action>(AIManStates.SearchEnemy, "Enter", AIFsm.DoNothing);
        ConfigureDelegateCaching<Action>(AIManStates.ShortAttack, "Enter", AIFsm.DoNothing);
        ConfigureDelegateCaching<Action>(AIManStates.LongAttack, "Enter", AIFsm.DoNothing);
        ConfigureDelegateCaching<Action>(AIManStates.Dead, "Enter", AIFsm.DoNothing);
        ConfigureDelegateCaching<Action>(AIManStates.Despawn, "Enter", AIFsm.DoNothing);
    }
    public override void SetSearchEnemy()
    {
        // Both branches clear the attack target first; the no-attack flag only decides whether the
        // unit parks in SimIdle or starts searching.
        if (MyGameManager.instance.m_ActivePlayer.m_NoAttack)
        {
            ResetAttackTarget();
            ChangeState(AIManStates.SimIdle);
        }
        else
        {
            ResetAttackTarget();
            ChangeState(AIManStates.SearchEnemy);
        }
    }

    public override void SetSpawnWaitFromServer()
    {
        ChangeState(AIManStates.SpawnWaitFromServer);
    }

    public override void SetSpawn()
    {
        ChangeState(AIManStates.Spawn);
    }

    public override void SetCursorState()
    {
        ChangeState(AIManStates.Cursor);
    }

    public override void SetIdleMoveImm()
    {
        // The camp is resolved from m_ParentCampId; if no iso object has that id the method
        // returns without setting a goal, and the lookup is tried again on the next call.
        if (m_BaseCamp == null)
        {
            IsoObject camp = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);

            if (camp == null)
                return;

            m_BaseCamp = camp.m_AIO as AIBuilding;
        }
       
        // A random free cell inside the camp's footprint is picked and its coordinates are
        // truncated to ints for the goal, so (4.0, 7.0) becomes tile (4, 7).
        Vector2 campPos = IsoMapManager.m_ObjectLayer.GetSimRandomFreePointInsideSettingDimensionWithoutBlocking(m_BaseCamp.m_IO);
		bool succ = GetAgent().SetGoalPosIndexCheck((int)campPos.x, (int)campPos.y, AttackHelper.GetSearchRadiusData(), null, true);
    }

    public override void SetFrozen(bool frozen)
    {
        if (frozen)
            ChangeState(AIManStates.Frozen);
        else {
            // The up/down animation is stopped only when an animator exists; the no-attack flag
            // then still decides between SearchEnemy and SimIdle.
            if (m_Ani != null)
              m_Ani.StopProceedUpDown();
            SetSearchEnemy();
        }
    }

    public override void OnAddRenderObject(GameObject rendergameobject)
    {
        rendergameobject.SetActive(true);
        m_Ani.SetTextureParam(this);
		// The coroutine is started by name, so the string must match the DeployAlpha method
		// exactly or the fade-in never runs.
		StartCoroutine("DeployAlpha");
    }

    // A unit put down dissolves in: the dissolve goes from 1 (away) to 0 (whole) in half a second.
    System.Collections.IEnumerator DeployAlpha()
    {
        float beginT = Time.time;
        float amount = 1f;
        while (amount > 0f)
        {
            // Two units of dissolve per second: after 0.25 s the amount is 1 - 0.5 = 0.5, and from
            // 0.5 s on it clamps to 0.
            amount = Mathf.Max(0f, 1f - (Time.time - beginT) * 2f);
            m_Ani.SetTextureDissolveNoise(amount);
            // The condition is tested after the value is set, so the frame that reaches 0 still
            // applies it before the coroutine ends.
            yield return null;
        }
    }

    public override void OnRemoveRenderObject()
    {
        m_Ani.StopProceedUpDown();
        // Dissolve is forced to 1 at once, the fully dissolved end of the range DeployAlpha uses,
        // before the death animation plays.
        m_Ani.SetTextureDissolveNoise(1);
        m_Ani.PlayDieAnimation();
    }

    public override void ResetAttackFence(AIObject realtarget, Vector3 targetpos)
    {
        // Both parameters are ignored; under the no-attack flag the call does nothing and the
        // current target is kept.
        if (MyGameManager.instance.m_ActivePlayer.m_NoAttack)
        {
        }
        else
        {
            ResetAttackTarget();
            const bool hitwalltry = false;
            // A fresh search replaces the target, with the wall-try flag passed as false.
            FuncSearchEnemy(hitwalltry);
        }
    }

    public override bool IsRealAttackState()
    {
        // Only the two attack states count, so a unit still flying, moving or wall-moving toward
        // its target gets false.
        if (currentState.Equals(AIManStates.ShortAttack) || currentState.Equals(AIManStates.LongAttack))
            return true;
        return false;
    }

    public override AIMoveAgent GetAgent()
    {
        return Agent;
    }

    protected void StartMoveCommandQueue(ulong bossid)
    {
		// Any open move command is dropped without being finalized; this happens even during a
		// replay, before the early return.
		if (m_MoveStateCommand != null)
		{
			m_MoveStateCommand = null;
		}
	
		if (MyGameManager.instance.m_ActivePlayer.m_IsReplayRunning)
			return;
	
		// If this unit's last queued entry is a move, a SET_COMPLETE command is queued ahead of
		// the new move.
		if (ReplayManager.Instance.IsLastQueueMove(m_IO.m_UniqueId))
		{
			__n14c85afd45ee6028313acea4 complete = new __n14c85afd45ee6028313acea4();
            complete.CmdType = (int)GameCmd.SET_COMPLETE;
			complete.ObjectId = (uint)m_IO.m_UniqueId;
			ReplayManager.Instance.Add(complete);
		}
	
		m_MoveStateCommand = new __n14c85afd45ee6028313acea4();
		m_MoveStateCommand.CmdType = (int)GameCmd.MOVE_TILE;
		m_MoveStateCommand.ETime = ReplayManager.Instance.GetCurETime();
		m_MoveStateCommand.ObjectId = (uint)m_IO.m_UniqueId;
		// TargetGuid is shifted left 16 bits and the boss id fills the low 16 bits, as the replay
		// reads them back; the cast to uint drops any bits above bit 31. For example, a TargetGuid
		// of 3 with a boss id of 0 is stored as 196608.
		m_MoveStateCommand.TargetId = (uint)(((ulong)TargetGuid << 16) | bossid);
		// MapIndex packs the start tile (current location) and the planned end (TargetLoc) into
		// one value; FinalizeMoveCommandQueue later unpacks it and replaces only the end.
		m_MoveStateCommand.MapIndex = IsoMapManager.m_ObjectLayer.GetCombinedIndexFromTwoVector2(m_IO.m_CurrentMapLocIndex, TargetLoc);
		m_MoveStateCommand.PosIndex = (uint)m_PosIndex;
		// The reference stays in the field after Add so the finalize step can still reach and
		// change the command.
		ReplayManager.Instance.Add(m_MoveStateCommand);
    }
    private void FinalizeMoveCommandQueue()
    {
		if (MyGameManager.instance.m_ActivePlayer.m_IsReplayRunning)
			return;
	
		if (m_MoveStateCommand == null)
			return;
	
		// A despawning unit's command is discarded without touching its end tile.
		if (currentState.Equals(AIManStates.Despawn))
		{
			m_MoveStateCommand = null;
			return;
		}
	
		Vector2 startpos = new Vector2();
		Vector2 endpos = new Vector2();
		IsoMapManager.m_ObjectLayer.GetTwoVector2FromCombinedIndex(m_MoveStateCommand.MapIndex, out startpos, out endpos);
		// If the unit never left its start tile, the zero-length move is removed from the replay
		// queue.
		if (startpos == m_IO.m_CurrentMapLocIndex)
		{
			ReplayManager.Instance.Remove(m_MoveStateCommand);
		}
	
		// The end half becomes the tile the unit actually stopped on: planned (2,3) to (10,3) but
		// stopped at (7,3) is stored as (2,3) to (7,3); clearing the field makes a second finalize
		// return early.
		m_MoveStateCommand.MapIndex = IsoMapManager.m_ObjectLayer.GetCombinedIndexFromTwoVector2(startpos, m_IO.m_CurrentMapLocIndex);
		m_MoveStateCommand = null;
    }


    protected void StartMoveOnWallCommandQueue()
    {
		if (MyGameManager.instance.m_ActivePlayer.m_IsReplayRunning)
			return;
	
		// The SET_COMPLETE check here uses the last-queued-fly query, the same one
		// StartFlyCommandQueue uses.
		if (ReplayManager.Instance.IsLastQueueFly(m_IO.m_UniqueId))
		{
			__n14c85afd45ee6028313acea4 complete = new __n14c85afd45ee6028313acea4();
            complete.CmdType = (int)GameCmd.SET_COMPLETE;
			complete.ObjectId = (uint)m_IO.m_UniqueId;
			ReplayManager.Instance.Add(complete);
		}
	
		m_MoveOnWallStateCommand = new __n14c85afd45ee6028313acea4();
		m_MoveOnWallStateCommand.CmdType = (int)GameCmd.MOVE_ON_WALL;
		m_MoveOnWallStateCommand.ETime = ReplayManager.Instance.GetCurETime();
		m_MoveOnWallStateCommand.ObjectId = (uint)m_IO.m_UniqueId;
		// Unlike the move command, MapIndex holds only the destination cell, not a start/end pair.
		m_MoveOnWallStateCommand.MapIndex = IsoMapManager.m_ObjectLayer.GetCellIndexFromVector2(TargetLoc);
		m_MoveOnWallStateCommand.PosIndex = (uint)m_PosIndex;
		ReplayManager.Instance.Add(m_MoveOnWallStateCommand);
    }
    protected void FinalizeMoveOnWallCommandQueue()
    {
		if (MyGameManager.instance.m_ActivePlayer.m_IsReplayRunning)
			return;
	
		if (m_MoveOnWallStateCommand == null)
			return;
	
		// The destination becomes the cell the unit is on when the wall move ends; the field is
		// then cleared so further calls return early.
		m_MoveOnWallStateCommand.MapIndex = IsoMapManager.m_ObjectLayer.GetCellIndexFromVector2(m_IO.m_CurrentMapLocIndex);
		m_MoveOnWallStateCommand = null;
    }

    protected void StartFlyCommandQueue()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_IsReplayRunning)
            return;

        // A SET_COMPLETE is queued ahead of the new fly when the unit's last queued entry is a
        // fly.
        if (ReplayManager.Instance.IsLastQueueFly(m_IO.m_UniqueId))
        {
			__n14c85afd45ee6028313acea4 complete = new __n14c85afd45ee6028313acea4();
            complete.CmdType = (int)GameCmd.SET_COMPLETE;
			complete.ObjectId = (uint)m_IO.m_UniqueId;
			ReplayManager.Instance.Add(complete);
        }
		
        m_FlyStateCommand = new __n14c85afd45ee6028313acea4();
		m_FlyStateCommand.CmdType = (int)GameCmd.MOVE_FLY;
		m_FlyStateCommand.ETime = ReplayManager.Instance.GetCurETime();
		m_FlyStateCommand.ObjectId = (uint)m_IO.m_UniqueId;
		m_FlyStateCommand.MapIndex = IsoMapManager.m_ObjectLayer.GetCellIndexFromVector2(TargetLoc);
		m_FlyStateCommand.PosIndex = (uint)m_PosIndex;
		ReplayManager.Instance.Add(m_FlyStateCommand);
    }
    protected void FinalizeFlyCommandQueue()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_IsReplayRunning)
            return;

        if (m_FlyStateCommand == null)
            return;

		// As with the wall move, the recorded cell becomes the one actually reached.
		m_FlyStateCommand.MapIndex = IsoMapManager.m_ObjectLayer.GetCellIndexFromVector2(m_IO.m_CurrentMapLocIndex);
		m_FlyStateCommand = null;
    }


    public void ChangeToProperAttackState()
    {
		// Idle is entered first, so a missing target (TargetGuid 0) or a range that is neither
		// NORMAL nor LONG leaves the unit idle.
		ChangeState(AIManStates.Idle);

        if (TargetGuid == 0)
            return;

        IsoObject obj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
        if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.NORMAL) {
            if (obj != null) {
                if (!obj.m_AIO.IsDead()) {
                    if (m_Confused == false) {
                        // A NORMAL-range unit hits at once only when the target is alive, the unit
                        // is not confused and the two-argument range test passes; the strike aims
                        // at the centre of the TargetLoc tile.
                        if (AttackHelper.IsInAttackRange(this, obj.m_AIO)) {
                            AttackHelper.DirectAttack(m_IO, m_IO.m_CurrentMapLocIndex, obj, Agent.m_Layer.GetTilePixelIsoCenter(TargetLoc.x, TargetLoc.y));
                        }
                    }
                }
            }
            // ShortAttack is entered whether or not the immediate hit happened, even when no
            // target object was found.
            ChangeState(AIManStates.ShortAttack);		
		} else if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.LONG) {
			if (obj != null) {
                if (!obj.m_AIO.IsDead()) {
                    if (m_Confused == false) {
                        // LONG range tests from the unit's current tile; LongAttack then follows
                        // under the same rule as ShortAttack.
                        if (AttackHelper.IsInAttackRange(m_IO.m_CurrentMapLocIndex, this, obj.m_AIO)) {
							AttackHelper.DirectAttack(m_IO, m_IO.m_CurrentMapLocIndex, obj, Agent.m_Layer.GetTilePixelIsoCenter(TargetLoc.x, TargetLoc.y));
						}
					}
				}
			}
			ChangeState(AIManStates.LongAttack);	
        }
    }
    public void TargetFlyReached(bool success)
    {
        // Only the Fly branch closes its replay command, and it does so before the state change.
        if (currentState.Equals(AIManStates.Fly))
        {
			FinalizeFlyCommandQueue();
            if (success)
            {
                ChangeToProperAttackState();		
            }
            else
            {
                ChangeState(AIManStates.SearchEnemy);
            }
        }
        else if (currentState.Equals(AIManStates.IdleFly))
        {
            Vector2 tempindex = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
            if (IsoMapManager.m_ObjectLayer.m_ObjectCell[(int)tempindex.x + (int)(tempindex.y * IsoMapManager.m_ObjectLayer.TILE_COUNT.x)].IsCollision())
            {
                Vector3 Center = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(tempindex.x, tempindex.y);
            }
            ChangeState(AIManStates.Idle);

        }
        else if (currentState.Equals(AIManStates.FlyToTrain))
        {
            ChangeState(AIManStates.Train);
        }
        else if (currentState.Equals(AIManStates.SimFly))
        {
            ChangeState(AIManStates.SimIdle);
        }
        else if (currentState.Equals(AIManStates.SimReturnToBase))
        {
            ChangeState(AIManStates.SimIdle);
        }
        else
        {
            // Any other state throws while the no-attack flag is set, so in that mode only the
            // states handled above may receive this callback; otherwise the unit goes Idle.
            if (MyGameManager.instance.m_ActivePlayer.m_NoAttack)
                throw new System.Exception();
            ChangeState(AIManStates.Idle);
        }
    }
    public void TargetMoveOnWallReached(bool success)
    {
        // Only MoveOnWall closes its replay command; success leads to the matching attack state,
        // failure to a new search.
        if (currentState.Equals(AIManStates.MoveOnWall))
        {
			FinalizeMoveOnWallCommandQueue();
            if (success)
            {
                ChangeToProperAttackState();	
            }
            else
            {
                ChangeState(AIManStates.SearchEnemy);
            }
        }
        else if (currentState.Equals(AIManStates.IdleMoveOnWall))
        {
            ChangeState(AIManStates.Idle);
        }
        else if (currentState.Equals(AIManStates.SimIdleMoveOnWall))
        {
            ChangeState(AIManStates.SimIdle);
        }
        else if (currentState.Equals(AIManStates.SimMoveOnWall))
        {
            ChangeState(AIManStates.SimIdle);
        }
        else if (currentState.Equals(AIManStates.SimReturnToBase))
        {
            ChangeState(AIManStates.SimIdle);
        }
        else if (currentState.Equals(AIManStates.SearchEnemy))
        {
        }
        else
        {
            // A unit already in SearchEnemy is left as it is; any other unlisted state throws
            // under the no-attack flag and otherwise goes Idle.
            if (MyGameManager.instance.m_ActivePlayer.m_NoAttack)
                throw new System.Exception();
            ChangeState(AIManStates.Idle);
        }
    }

    protected GameObject _Projectile = null;
    public void TryCreateAttackCursor()
    {
        // The cursor is one-shot: the flag is cleared before any check, so a FAREAST unit or a
        // missing or dead target uses it up without a cursor.
        if (m_FirstTargetForAttackMove)
        {
            m_FirstTargetForAttackMove = false;
            if (m_Relation == Relation.FAREAST)
                return;
            IsoObject obj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
            if (obj)
            {
                if (!obj.m_AIO.IsDead())
                {
                    IsoAttackCursor.CreateAttackCursor(IsoMapManager.m_ObjectLayer, obj.m_CurrentMapLocIndex);
                }
            }
        }
    }
    public void PathCalculated(bool success, Vector3 tempgoal)
    {
        // Dispatch is on the state that asked for the path; states not listed ignore the result.
        if (currentState.Equals(AIManStates.SearchEnemy))
        {
            // A path finishing during a search always drops the target and idles, whatever its
            // result.
            ResetAttackTarget();
            ChangeState(AIManStates.Idle);
        }
        else if (currentState.Equals(AIManStates.SimMove))
        {
            if (success)
            {
                TryCreateAttackCursor();
            }
        }
        else if (currentState.Equals(AIManStates.MoveToWork))
        {
            if (!success)
            {
                // Passing through IdleMove makes the return to MoveToWork a change from another
                // state, not a change to the state already held.
                ChangeState(AIManStates.IdleMove);
				ChangeState(AIManStates.MoveToWork);
            }
        }
        else if (currentState.Equals(AIManStates.Move))
        {
            if (success)
            {
                // With no target the unit simply keeps moving.
                if (TargetGuid == 0)
                    return;

                IsoObject obj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
                if (obj == null || obj.m_AIO.IsDead())
                {
                    ResetAttackTarget();
                    ChangeState(AIManStates.SearchEnemy);
                    return;
                }
                // As in ChangeToProperAttackState, a target already in range is hit at once when
                // the unit is not confused.
                if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.NORMAL) {
                    if (m_Confused == false) {
                        if (AttackHelper.IsInAttackRange(this, obj.m_AIO)) {
							AttackHelper.DirectAttack(m_IO, m_IO.m_CurrentMapLocIndex, obj, Agent.m_Layer.GetTilePixelIsoCenter(TargetLoc.x, TargetLoc.y));
						}
					}
                } else if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.LONG) {
                    if (m_Confused == false) {
                        if (AttackHelper.IsInAttackRange(m_IO.m_CurrentMapLocIndex, this, obj.m_AIO)) {
							AttackHelper.DirectAttack(m_IO, m_IO.m_CurrentMapLocIndex, obj, Agent.m_Layer.GetTilePixelIsoCenter(TargetLoc.x, TargetLoc.y));
						}
					}
				}
                TryCreateAttackCursor();
                // Only a unit whose commander relation is TARGET issues a follow order.
                if (m_CommanderRelation == CommanderRelation.TARGET) {
                    TryCommandFollow();
				}
                // Range is tested again for the state switch, this time without the confusion
                // test; out of range the unit stays in Move on the found path.
                if (obj && m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.LONG){
                    if (AttackHelper.IsInAttackRange(m_IO.m_CurrentMapLocIndex,this, obj.m_AIO)){
						ChangeState(AIManStates.LongAttack);
						return;
					}
				} else if (obj) {
					if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.NORMAL) {
						if (AttackHelper.IsInAttackRange(this, obj.m_AIO)) {
							ChangeState(AIManStates.ShortAttack);
							return;
						}
					}
				}
            }
            else
            {
                // When CheckAdjacency reports false the attack is abandoned; otherwise the unit
                // falls back to moving toward a wall.
                if (AttackHelper.CheckAdjacency(this) == false)
                {
                    ResetAttackTarget();
                    ChangeState(AIManStates.Idle);
                    return;
                }

                if (MustAttackWall)
                {
                    FinalWallTry = true;
                    TryMoveToWall(tempgoal, FinalWallTry);
                }
                else
                {
                    FinalWallTry = false;
                    // Vector3.zero marks a failure with no partial goal; only a nonzero goal is
                    // tested for LONG range.
                    if (tempgoal != Vector3.zero)
                    {
                        IsoObject obj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
                        if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.LONG) {
                            Vector2 testindex = Agent.m_Layer.GetTileIndexFromWorldPos(tempgoal);
                            if (obj) {
                                // If a LONG-range unit can hit the target from the partial goal's
                                // tile, the path counts as found and the open move command's end
                                // moves there: planned (2,3) to (12,8) with a partial goal at
                                // (9,8) is stored as (2,3) to (9,8).
                                if (AttackHelper.IsInAttackRange(testindex, this, obj.m_AIO)) {
                                    Agent.m_PathCalSuccess = true;
                                    if (MyGameManager.instance.m_ActivePlayer.m_IsReplayRunning == false && m_MoveStateCommand != null) {
										Vector2 startpos = new Vector2();
										Vector2 endpos = new Vector2();
										IsoMapManager.m_ObjectLayer.GetTwoVector2FromCombinedIndex(m_MoveStateCommand.MapIndex, out startpos, out endpos);
										m_MoveStateCommand.MapIndex = IsoMapManager.m_ObjectLayer.GetCombinedIndexFromTwoVector2(startpos, testindex);
                                    }
                                    TryCreateAttackCursor();
                                    return;
                                }
                            } 
                        }
                        // Out of range from the partial goal, or at NORMAL range, the wall move is
                        // tried with FinalWallTry false.
                        TryMoveToWall(tempgoal, FinalWallTry);
                    }
                    else
                    {
                        TryMoveToWall(tempgoal, FinalWallTry);
                    }
                }
            }
        }
        else if (currentState.Equals(AIManStates.IdleMove))
        {
            if (!success)
            {
                ChangeState(AIManStates.Idle);
            }
        }
        else if (currentState.Equals(AIManStates.ReturnToBase))
        {
            if (!success)
            {
                // A failed return to base sends the unit back to searching for enemies.
                ChangeState(AIManStates.SearchEnemy);
            }
        }
        else if (currentState.Equals(AIManStates.GotoShelter))
        {
            if (!success)
            {
                // A unit that cannot reach shelter is made to disappear instead.
                SetForceDisappear();
            }
        }
        else if (currentState.Equals(AIManStates.MoveToSalute))
        {
            if (!success)
            {
                ChangeState(AIManStates.Idle);
            }
        }
    }

    protected int m_DemoRotate = 0;

    ulong m_SkipTempId = 0;
    Vector2 tempwallattackpos;

    ulong tempwallid;

    /// <summary>
    /// Public fields marked NonSerialized are left out of Unity serialization, so each instance
    /// starts with their declared or default values.
    /// </summary>
    [System.NonSerialized]
    public float moveoneltime = 0;
    [System.NonSerialized]
    public float moveonattackduration;

    float WallAttackStartTime;
    float CheckWallAttackDuration;
    float HalfTime;

    [System.NonSerialized]
    public bool m_ManualOrder = false;

    private GameObject m_ZZEffect;
}
