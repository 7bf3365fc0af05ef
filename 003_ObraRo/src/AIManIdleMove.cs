/*
 * Decides whether a wall-walking unit keeps going toward its next waypoint. The unit stops when no
 * outer wall lies under the step, and outside real mode that check alone decides. In real mode a
 * unit in MoveOnWall also drops a missing or dead target and searches again. It switches to short
 * or long attack once its target is in reach, and each such switch returns false.
 */
using UnityEngine;
using System;
using ObraRo;


public partial class AIMan : AIObject
{
	public bool CheckContinueMoveOnWall (Vector2 nextpointindex)
	{
		AIUnitOnWall aiman = (this as AIUnitOnWall);
		Vector2 changedirection = (nextpointindex - m_IO.m_CurrentMapLocIndex);
		if (aiman.HaveOuterWallUnderDirection (nextpointindex, changedirection) == false) {
			return false;
		}
		if (!MyGameManager.instance.m_ActivePlayer.IsRealMode()) {
			return true;
		}

		if (currentState.Equals (AIManStates.MoveOnWall)) {
			if (TargetGuid > 0) {
				IsoObject target_boss = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (TargetGuid);
				if (target_boss == null) {
					this.ResetAttackTarget ();
					ChangeState (AIManStates.SearchEnemy);
					return false;
				}
				if (target_boss.m_AIO.IsDead()) {
					this.ResetAttackTarget ();
					ChangeState (AIManStates.SearchEnemy);
					return false;
				}
				if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT) {
					if (AttackHelper.IsInShortAttackDoorArea (this, target_boss.m_AIO)) {
						ChangeState (AIManStates.ShortAttack);
						return false;
					}
				} else if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.LONG) {
					if (AttackHelper.IsInLongAttackDoorArea (this.m_IO.m_CurrentMapLocIndex, this, target_boss.m_AIO)) {
						ChangeState (AIManStates.LongAttack);
						return false;
					}
				}
			}
		}
		return true;
	}
}
