/*
 * Helpers for an attacking unit's timing and targets. IsHealEnough is true only for a healer whose
 * target is at full health. SetRandomImmWallAttackTime and WallAttackCheckStart set a random check
 * period starting at WallAttackStartTime. IsWallAttackResetTime reports, in real mode against a
 * wall, when that period has passed. WallAttackCheckStart also remembers a wall the unit reached,
 * in tempwallid and tempwallattackpos.
 */
using UnityEngine;
using System;
using ObraRo;


public partial class AIMan : AIObject
{
	public bool IsHealEnough (AIRecordXml airecord, IsoObject target) {
		if (airecord.m_ProperActionAI != ProperActionAI.HealTarget) {
			return false;
		}
		if (target.m_AIO.m_Health.IsFullHealth ()) {
			return true;
		}
		return false;
	}
	
	public void SetRandomImmWallAttackTime () {
		CheckWallAttackDuration = DRandom.instance.Range (0.0f, 2.0f);
		WallAttackStartTime = Time.time;
	}
	protected void WallAttackCheckStart ()
	{
		int fence_archer_count = MyGameManager.instance.m_ActivePlayer.GetEnemyCountByType (ObjectTypeEnum.FENCER_SOLDIER);
		fence_archer_count += MyGameManager.instance.m_ActivePlayer.GetEnemyCountByType (ObjectTypeEnum.BASIC_ARCHER);
		// The period grows with the count of enemy fencer soldiers plus basic archers. Under 15
		// gives 2 to 3 seconds; 15 or more gives 3 to 6.
		if (fence_archer_count < 15) {
			CheckWallAttackDuration = DRandom.instance.Range (2.0f, 3.0f);
		} else {
			CheckWallAttackDuration = DRandom.instance.Range (3.0f, 6.0f);
		}
		WallAttackStartTime = Time.time;
		// With no wall remembered, a living wall target already in reach is stored with the
		// current tile. With one remembered, if it and the current target are both living walls, a
		// unit still on the stored tile targets the remembered wall again. A unit on another tile
		// remembers its current target and tile instead.
		if (tempwallid == 0) {
			IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (TargetGuid);
			if (target) {
				if (target.m_AIO.IsDead () == false) {
					if (IsoObjectHelper.IsWallClass (target.m_AIO.m_AIRecord.m_ObjectClassType)) {
						if (m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT) {
							if (AttackHelper.IsInShortAttackDoorArea (this, target.m_AIO)) {
								tempwallid = TargetGuid;
								tempwallattackpos = m_IO.m_CurrentMapLocIndex;
							}
						} else {
							if (AttackHelper.IsInLongAttackDoorArea (m_IO.m_CurrentMapLocIndex, this, target.m_AIO)) {
								tempwallid = TargetGuid;
								tempwallattackpos = m_IO.m_CurrentMapLocIndex;
							}
						}
					}
				}
			}
		} else {
			IsoObject tempwall = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (tempwallid);
			IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (TargetGuid);
			if (target) {
				if (target.m_AIO.IsDead () == false) {
					if (tempwall) {
						if (tempwall.m_AIO.IsDead () == false) {
							if (IsoObjectHelper.IsWallClass (tempwall.m_AIO.m_AIRecord.m_ObjectClassType)) {
								if (IsoObjectHelper.IsWallClass (target.m_AIO.m_AIRecord.m_ObjectClassType)) {
									if (tempwallattackpos == m_IO.m_CurrentMapLocIndex) {
										TargetGuid = tempwallid;
									} else {
										tempwallid = TargetGuid;
										tempwallattackpos = m_IO.m_CurrentMapLocIndex;
									}
								}
							}
						}
					}
				}
			}
		}
	}
	protected bool IsWallAttackResetTime (bool real, IsoObject target) 
	{
		if (real == false) {
			return false;
		}
		if (IsoObjectHelper.IsWallClass (target.m_AIO.m_AIRecord.m_ObjectClassType) == false) {
			return false;
		}
		float remainedtime = Time.time - WallAttackStartTime;
		if (remainedtime > CheckWallAttackDuration) {
			return true;
		}
		return false;
	}
}
