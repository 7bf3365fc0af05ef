/*
 * Manages the attack spot a unit claims and its per-step movement checks. SetAttackTarget stores
 * the target id and tile and reserves a position index in that tile's object cell. The reset
 * methods release the reservation and clear the target fields. ResetAttackTarget also resets the
 * agent, dissolves a boss group and checks the cell under the unit. TryIdleMoveOnWallAttackCheck
 * lets wall-walking units in sim mode look for a building to attack at timed intervals.
 */
using UnityEngine;
using System;
using ObraRo;


public partial class AIMan : AIObject
{
	/// <summary>
	/// The cell reservation is released only when MustAttackWall is false and an index is held.
	/// Wall-group objects return with their fields untouched.
	/// </summary>
	protected void ResetAttackTargetWithPathSave ()
	{
		if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.WALL)
		{
			return;
		}
		if (MustAttackWall == false)
		{
			if (m_PosIndex != -1)
			{
				// Cells are stored row by row, so the index is x + y * TILE_COUNT.x; tile (3, 2)
				// on a 40-wide layer gives 83. This has to run before TargetLoc becomes (-1, -1)
				// below.
				IsoObjectCell objcell = Agent.m_Layer.m_ObjectCell [(int)TargetLoc.x + (int)(TargetLoc.y * Agent.m_Layer.TILE_COUNT.x)];
				bool result = objcell.RemoveTarget (m_PosIndex);
			}
		}
		FinalWallTry = false;

		MustAttackWall = false;
		CutPathTry = false;
		TargetGuid = 0;
		TargetLoc = new Vector2 (-1, -1);
		m_PosIndex = -1;
	}
	/// <summary>
	/// Does the same reset without checking the block cell under the unit. The group is dissolved
	/// only if this unit is a boss.
	/// </summary>
	public void ResetAttackTargetExceptCheckBlockCell ()
	{
		ResetAttackTargetWithPathSave ();
		if (Agent) {
			Agent.Reset ();
		}
		
		if (m_CommanderRelation == CommanderRelation.BOSS) {
			this.ResetBossRelation ();
		}
		
	}
	public void ResetAttackTarget ()
	{
		ResetAttackTargetExceptCheckBlockCell ();
		CheckUnderBlockCell ();
	}
	
	public void SetAttackTarget (IsoObject target, Vector3 targetpos)
	{
		if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.WALL)
		{
			return;
		}
		Vector2 index = Agent.m_Layer.GetTileIndexFromWorldPos (targetpos);
		// The old reservation is found through the old TargetLoc, so this step runs before
		// TargetLoc is overwritten below.
		if (MustAttackWall)
		{
			if ( m_PosIndex != -1)
			{
				IsoObjectCell objcell = Agent.m_Layer.m_ObjectCell [(int)TargetLoc.x + (int)(TargetLoc.y * Agent.m_Layer.TILE_COUNT.x)];
				bool removeresult = objcell.RemoveTarget (m_PosIndex);
				m_PosIndex = -1;
			}
		}
		
		if (target != null)
		{
			// NotWallTarget keeps the last target that is not of a wall class, even after a wall
			// is targeted later.
			TargetGuid = target.m_UniqueId;
			if (IsoObjectHelper.IsWallClass (target.m_AIO.m_AIRecord.m_ObjectClassType) == false) {
				NotWallTarget = TargetGuid;
			}
		}
		else {
			TargetGuid = 0;
		}
		TargetLoc = index;
		IsoObjectCell objectcell = Agent.m_Layer.m_ObjectCell [(int)index.x + (int)(index.y * Agent.m_Layer.TILE_COUNT.x)];
		// When the unit must attack a wall, or the new cell refuses a slot, the position index
		// comes from AttackHelper.GetPosIndex instead.
		if (MustAttackWall)
		{
			m_PosIndex = AttackHelper.GetPosIndex ();
		}
		else if (false == objectcell.AddTargetForAttackWithCheckRange (out m_PosIndex))
		{
			m_PosIndex = AttackHelper.GetPosIndex ();
		}
	}
	
	
	

	/// <summary>
	/// Sets the jump flag when the next tile or the current tile holds a wall group. Every path
	/// returns true.
	/// </summary>
	// At a waypoint a living unit goes on, with the same wall/jump check as each frame.
	public bool CheckContinueToGo (Vector2 nextpointindex)
	{
		return !IsDead () && CheckFrameToGo (nextpointindex);
	}

	public bool CheckFrameToGo (Vector2 nextpointindex)
	{
		// An index of (-1, -1) means there is no next waypoint. Then only the unit's own tile
		// decides the jump flag.
		if ((int)nextpointindex.x != -1 && (int)nextpointindex.y != -1) {
			if (IsoMapManager.m_ObjectLayer.GetWallGroupNotMoving (nextpointindex.x, nextpointindex.y)
				|| IsoMapManager.m_ObjectLayer.GetWallGroupNotMoving (m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y)) {
				GetAgent ().SetJump (true);
			} else {
				GetAgent ().SetJump (false);
			}
		} else {
			if (IsoMapManager.m_ObjectLayer.GetWallGroupNotMoving (m_IO.m_CurrentMapLocIndex.x, m_IO.m_CurrentMapLocIndex.y)) {
				GetAgent ().SetJump (true);
			} else {
				GetAgent ().SetJump (false);
			}
		}

		int index = (int)m_IO.m_CurrentMapLocIndex.x + (int)(m_IO.m_CurrentMapLocIndex.y * IsoMapManager.m_ObjectLayer.TILE_COUNT.x);
		bool result = (IsoMapManager.m_ObjectLayer.m_ObjectCell [index].NoCollisionPush () == false);

		if (result) {
			return true;
		}
		if (GetAgent ().m_JumpState != JumpState.Normal) {
			return true;
		}
		
		return true;
	}

	/// <summary>
	/// A failed simulation keeps the target. Otherwise the target and its reservation are dropped
	/// and the unit searches again.
	/// </summary>
	public override void ResetAttack ()
	{
		if (MyGameManager.instance.m_ActivePlayer.IsSimFail ()) {
			return;
		}
		ResetAttackTarget ();
		ChangeState (AIManStates.SearchEnemy);
	}

	//for UnitOnWall
	public bool TryIdleMoveOnWallAttackCheck ()
	{
		if (currentState.Equals (AIManStates.IdleMoveOnWall) == false) {
			return false;
		}
		if (MyGameManager.instance.m_ActivePlayer.IsSimMode() == false) {
			return false;
		}
		// A zero moveoneltime means no timer has started. The first call sets a random wait of 1.5
		// to 2 seconds.
		if (moveoneltime == 0) {
			moveoneltime = Time.time;
			moveonattackduration = DRandom.instance.Range (1.5f, 2f);
		}
		// After the wait, and while the shared AttackHelper counter is below 10, the unit looks
		// for a building within its valid attack range. It attacks from its own position if the
		// building is in reach, otherwise it searches. If the wait is still running or no building
		// is found, the method returns false.
		if ((Time.time - moveoneltime) > moveonattackduration && AttackHelper.m_MoveOnAttackCounter < 10)
		{
			AttackHelper.m_MoveOnAttackCounter++;
			moveoneltime = Time.time;
			AIObject buildingobject = AttackHelper.FindTankBuildingObject (m_IO, IsoMapManager.m_ObjectLayer, m_AIRecord.m_AttackRangeValidTile);
			
			if (buildingobject != null) {
				if (this.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT) {
					if (AttackHelper.IsInShortAttackDoorArea (this, buildingobject)) {
						this.SetAttackTarget (buildingobject.m_IO, m_IO.m_CurrentMapLoc);
						ChangeState (AIManStates.ShortAttack);
						return true;
					}
				} else if (this.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.LONG) {
					if (AttackHelper.IsInLongAttackDoorArea (this.m_IO.m_CurrentMapLocIndex, this, buildingobject)) {
						this.SetAttackTarget (buildingobject.m_IO, m_IO.m_CurrentMapLoc);
						ChangeState (AIManStates.LongAttack);
						return true;
					}
				}
				ChangeState (AIManStates.SearchEnemy);
				return true;
			}
		}
		
		return false;
	}
	
}
