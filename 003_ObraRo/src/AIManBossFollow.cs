/*
 * Lets units travel in groups behind a leader. TryFollowHero and TryFollow run from the search
 * before a unit looks for its own target. Each returns true only after setting a direction and
 * then either a target copied from the leader or the WaitBoss state. A boss keeps its followers'
 * ids in m_FollowerList. TryCommandFollow hands the boss's target to followers waiting in WaitBoss
 * and then dissolves the group, while ResetBossRelation dissolves it without orders.
 */
using System;
using UnityEngine;
using ObraRo;
using GameProtocol;

public partial class AIMan : AIObject
{
	/// <summary>
	/// Copies the target of a nearby hero found by AttackHelper. Only walking, unconfused units
	/// that are not wall breakers and whose action is attacking or moving to the exit may follow.
	/// The hero must be in Move, with a computed path toward a living target. The follower heads
	/// for the hero's target tile, not for the hero itself.
	/// </summary>
	bool TryFollowHero() {
		if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
		{
			return false;
		}

		if (m_BossFollowEnable == false)
			return false;
		if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
			return false;
		if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.FLY)
			return false;
		if (m_Confused)
			return false;

		if (MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial ())
			return false;
		
		if (this.m_AIRecord.m_ProperActionAI != ProperActionAI.AttackTarget 
		    && this.m_AIRecord.m_ProperActionAI != ProperActionAI.MoveToExit) {
			return false;
		}
		
		
		AIObject bossobject = AttackHelper.FindHeroObjectForDetectInAI (this);
		if (bossobject == null)
			return false;
		
		if (bossobject.m_AIRecord.m_ProperActionAI == ProperActionAI.HealTarget)
			return false;
		
		if (bossobject.TargetGuid == 0) {
			return false;
		}
		// The cast result is used without a null check, so the hero found here has to be an AIMan.
		AIMan bossman = (bossobject as AIMan);
		if (bossman.currentState.Equals (AIManStates.Move) == false) {
			return false;
		}
		if (bossman.GetAgent ().m_PathCalSuccess == false) {
			return false;
		}
		IsoObject boss_boss = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (bossman.TargetGuid);
		
		if (boss_boss == null) {
			return false;
		}
		if (boss_boss.m_AIO.IsDead ()) {
			return false;
		}
		// The tile centre of the hero's TargetLoc becomes this unit's goal, and the direction is
		// flattened to the ground plane.
		Vector3 bossfollower_new_pos = Agent.m_Layer.GetTilePixelIsoCenter (bossman.TargetLoc.x, bossman.TargetLoc.y);
		
		this.Agent.MoveDir = bossfollower_new_pos - this.m_IO.m_CurrentMapLoc;
		this.Agent.MoveDir.y = 0.0f;
		if (!m_Ani.IsAnimName ("run")) {
			m_Ani.Play ("run");
		}

		SetAttackTargetFromBoss (boss_boss, bossfollower_new_pos);
		return true;
	}

	public bool IsJustBoss ()
	{
		if (m_CommanderRelation == CommanderRelation.BOSS) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Unlike TryFollowHero, this also needs the unit to have no commander relation yet and to be a
	/// walker.
	/// </summary>
	public bool TryFollow ()
	{
		if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
			return false;
		if (m_BossFollowEnable == false)
			return false;
		if (m_Confused)
			return false;
		if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
			return false;
		if (m_CommanderRelation != CommanderRelation.NONE)
			return false;
		if (m_AIRecord.m_MoveTypeEnum != MOVETYPE.MOVE)
			return false;
		
		if (this.m_AIRecord.m_ProperActionAI != ProperActionAI.AttackTarget 
		    && this.m_AIRecord.m_ProperActionAI != ProperActionAI.MoveToExit) {
			return false;
		}
		
		if (MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial ())
			return false;
		
		// Leaders are searched for within range 2 of the unit, and formation members are refused
		// as leaders.
		AIObject leaderobject = AttackHelper.FindFollowableObject (Agent.m_IO, Agent.m_Layer, 2);
		if (leaderobject == null)
			return false;
		
		if (FormManager.instance.IsFormationMember (leaderobject.m_IO.m_UniqueId))
			return false;
		
		// When joining a boss, the unit becomes a follower, puts its id in the boss's list and
		// waits in WaitBoss. It faces the boss's target tile until TryCommandFollow gives it a
		// target.
		if (leaderobject.m_CommanderRelation == CommanderRelation.BOSS) {
			AIMan bossman = (leaderobject as AIMan);
			m_CommanderRelation = CommanderRelation.FOLLOWER;
			m_BossId = leaderobject.m_IO.m_UniqueId;
			bossman.m_FollowerList.Add (m_IO.m_UniqueId);
			Vector3 bosstarget_pos = Agent.m_Layer.GetTilePixelIsoCenter (bossman.TargetLoc.x, bossman.TargetLoc.y);
			
			this.Agent.MoveDir = bosstarget_pos - this.m_IO.m_CurrentMapLoc;
			this.Agent.MoveDir.y = 0.0f;
			if (!m_Ani.IsAnimName ("run")) {
				m_Ani.Play ("run");
			}
			ChangeState (AIManStates.WaitBoss);
			return true;
		}
		
		// A leader that is not a boss is followed directly. Like a hero, it must be moving on a
		// computed path toward a living target. The unit copies that target without joining any
		// list.
		AIMan leaderman = (leaderobject as AIMan);
		if (leaderman.currentState.Equals (AIManStates.Move) == false) {
			return false;
		}
		if (leaderman.GetAgent ().m_PathCalSuccess == false) {
			return false;
		}
		IsoObject leader_target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (leaderman.TargetGuid);
		if (leader_target == null || leader_target.m_AIO.IsDead ()) {
			return false;
		}
		Vector3 follower_new_pos = Agent.m_Layer.GetTilePixelIsoCenter (leaderman.TargetLoc.x, leaderman.TargetLoc.y);
		m_CommanderRelation = CommanderRelation.FOLLOWER;
		m_BossId = leaderman.m_IO.m_UniqueId;
		
		this.Agent.MoveDir = follower_new_pos - this.m_IO.m_CurrentMapLoc;
		this.Agent.MoveDir.y = 0.0f;
		if (!m_Ani.IsAnimName ("run")) {
			m_Ani.Play ("run");
		}
		
		SetAttackTargetFromBoss (leader_target, follower_new_pos);
		TrySettingInfoForSimSpawn ();
		return true;
	}

	/// <summary>
	/// Clears the relation on this unit and on each registered follower still present, skipping ids
	/// that have no object. Followers are cast to AIMan without a check.
	/// </summary>
	public void ResetBossRelation ()
	{
		m_CommanderRelation = CommanderRelation.NONE;
		m_BossId = 0;
		foreach (ulong followerid in m_FollowerList) {
			IsoObject follower = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (followerid);
			if (follower == null)
				continue;
			
			AIMan followerman = (follower.m_AIO as AIMan);
			followerman.m_CommanderRelation = CommanderRelation.NONE;
			followerman.m_BossId = 0;
		}
		m_FollowerList.Clear ();
	}

	/// <summary>
	/// Gives the boss's order once. Each follower that is still in WaitBoss and alive gets its
	/// agent's m_TargetDiff zeroed and then filled by a free tile around the boss's TargetLoc.
	/// After that, the list and the relation are cleared. If the unit is confused or its target is
	/// missing or dead, the group is dissolved instead.
	/// </summary>
	public void TryCommandFollow ()
	{
		if (m_Confused) {
			ResetBossRelation ();
			return;
		}
		IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (TargetGuid);
		if (target == null || target.m_AIO.IsDead ()) {
			ResetBossRelation ();
			return;
		}
		foreach (ulong followerid in m_FollowerList) {
			IsoObject follower = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (followerid);
			if (follower == null)
				continue;
			
			AIMan followerman = (follower.m_AIO as AIMan);
			if (followerman.currentState.Equals (AIManStates.WaitBoss) == false || followerman.IsDead ())
				continue;
			
			followerman.Agent.m_TargetDiff = Vector2.zero;
			Vector3 follower_new_pos = Agent.m_Layer.GetPosAround (TargetLoc, 1, ref followerman.Agent.m_TargetDiff);
			followerman.SetAttackTargetFromBoss (target, follower_new_pos);
		}
		m_FollowerList.Clear ();
		m_CommanderRelation = CommanderRelation.NONE;
		m_BossId = 0;
	}

	/// <summary>
	/// CheckFrameToGo called with (-1, -1) checks only the current tile and returns true on every
	/// path. So this always switches to Move for walkers and to Fly otherwise.
	/// </summary>
	public void SetAttackTargetFromBoss (IsoObject enemy, Vector3 worldpos)
	{
		m_FirstTargetForAttackMove = false;
		SetAttackTarget (enemy, worldpos);
		TrySettingInfoForSimSpawn ();
		Vector2 nextpointindex = new Vector2 (-1, -1);
		if (CheckFrameToGo (nextpointindex)) {
			if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE) {
				ChangeState (AIManStates.Move);
			} else {
				ChangeState (AIManStates.Fly);
			}
		}
	}
}
