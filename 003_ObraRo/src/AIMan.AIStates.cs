/*
 * Coroutine states for AIMan: each method is one behaviour that runs until it hands control to
 * another state through ChangeState, usually after an animation, a timed wait or a path walk. Most
 * movement states follow one pattern: pick a tile, request a path with Agent.SetGoalPosIndex, fall
 * back to a state if the request is refused, wait frame by frame for m_PathCalSuccess, then play
 * "run" and yield Agent.Run. SimBehavior and Idle share SearchNullCounter, and SimBehavior also
 * sets and reads m_SkipTempId, so a failed search changes the next cycle's choices. ReturnToBase
 * and Train resolve the parent camp building once and keep it in m_BaseCamp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using GameProtocol;
using ObraRo;

public partial class AIMan : AIObject
{
	#region AIStates
	public IEnumerator Idle()
	{
		CheckUnderBlockCell();
		GetAgent().SetJump(false);
		m_Ani.ResetState();

		// Quick sim move takes a short path: optional return home, an optional flavour animation,
		// then always SearchEnemy.
		if (MyGameManager.instance.m_ActivePlayer.CampHeroState.IsQuickSimMove())
		{
			m_Ani.Play("stand");

			if (m_Relation == Relation.NEUTRAL)
			{
				// Distance is in map tile indices, so a neutral unit more than one tile from where
				// it was born walks back first.
				Vector2 subDistance = m_BornLoc - m_IO.m_CurrentMapLocIndex;
				if (subDistance.magnitude > 1f)
				{
					ChangeState(AIManStates.ReturnToBase);
					yield break;
				}
			}

			TargetGuid = 0L;
			// Only the first Idle after m_FirstIdle was set skips the half-second pause; every
			// later entry waits.
			if (!m_FirstIdle)
				yield return new WaitForSeconds(0.5f);
			m_FirstIdle = false;

			// SearchNullCounter is raised by SimBehavior each time a search finds no target, so a
			// COOK unit only plays "social" after more than five empty searches in a row.
			if (m_AIRecord.m_ProperActionAI == ProperActionAI.COOK && SearchNullCounter > 5)
			{
				if (DRandom.Instance.Range(0, 10) == 1)
				{
					if (!m_Ani.IsAnimName("social"))
						m_Ani.Play("social");
					yield return new WaitForSeconds(DRandom.Instance.Range(0.6f, 1.2f));
				}
			}
			else if (m_Relation == Relation.NEUTRAL)
			{
				if (DRandom.Instance.Range(0, 15) == 1)
				{
					if (!m_Ani.IsAnimName("atk"))
						m_Ani.Play("atk");
					yield return new WaitForSeconds(DRandom.Instance.Range(0.6f, 1.2f));
				}
			}

			ChangeState(AIManStates.SearchEnemy);
			yield return null;
			yield break;
		}

		// Outside quick sim move, a camp-inside-hero state is treated as impossible here and
		// throws.
		if (MyGameManager.instance.m_ActivePlayer.CampHeroState.IsCampInsideHero())
		{
			throw new Exception();
		}

		if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
		{
			m_Ani.Play("stand");
			yield return new WaitForSeconds(DRandom.Instance.Range(1.7f, 2.5f));
		}

		// Outside the base camp only ground and fly units get a new state; any other move type
		// ends this coroutine without changing state.
		if (!IsInBaseCamp())
		{
			if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE_GROUND)
			{
				ChangeState(AIManStates.IdleMove);
			}
			else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE_FLY)
			{
				ChangeState(AIManStates.IdleFly);
			}
			yield break;
		}

		m_Ani.Play("stand");
		yield return new WaitForSeconds(DRandom.Instance.Range(1.7f, 2.5f));

		// Inside the camp the unit loops forever, checking each pass whether it has left the camp,
		// then making two separate random draws: the first chooses "idle", the second chooses to
		// start wandering, and otherwise it stands.
		while (true)
		{
			if (!IsInBaseCamp())
			{
				if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE_GROUND)
				{
					ChangeState(AIManStates.IdleMove);
				}
				else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE_FLY)
				{
					ChangeState(AIManStates.IdleFly);
				}
				yield break;
			}

			if (DRandom.Instance.Range(0, 4) == 1)
			{
				m_Ani.Play("idle");
				yield return new WaitForSeconds(DRandom.Instance.Range(1.7f, 2.5f));
			}
			else if (DRandom.Instance.Range(0, 4) == 1)
			{
				if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE_GROUND)
				{
					ChangeState(AIManStates.IdleMove);
				}
				else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE_FLY)
				{
					ChangeState(AIManStates.IdleFly);
				}
				yield break;
			}
			else
			{
				m_Ani.Play("stand");
				yield return new WaitForSeconds(DRandom.Instance.Range(1.7f, 2.5f));
			}
		}
	}

	public IEnumerator Walk()
	{
		// No goal is set here, so the path must already have been requested before entering Walk;
		// the wait polls each frame with no timeout.
		while (!Agent.m_PathCalSuccess)
		{
			yield return new WaitForEndOfFrame();
		}

		m_Ani.ResetState();
		m_Ani.Play("run");
		yield return Agent.Run();
	}

	public IEnumerator ReturnToBase()
	{
		if (MyGameManager.instance.m_ActivePlayer.CampHeroState.IsCampInsideHero())
		{
			throw new Exception();
		}

		// The unit's current tile, compared below with the spawn tile so a unit already home goes
		// straight to Idle.
		Vector2 posInQuestion = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
		// The camp building is looked up once by m_ParentCampId and cached; a missing object or
		// one whose m_AIO is not an AIBuilding throws.
		if (m_BaseCamp == null)
		{
			IsoObject basecampIso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
			if (basecampIso == null)
				throw new System.Exception();
			m_BaseCamp = basecampIso.m_AIO as AIBuilding;
		}
		if (m_BaseCamp == null)
			throw new System.Exception();
		Vector2 spawnPoint = m_BaseCamp.GetSpawnPoint(m_AIRecord.m_ObjectTypeEnum);
		if (spawnPoint == posInQuestion)
		{
			ChangeState(AIManStates.Idle);
			yield break;
		}
		// A refused path request falls back to Idle rather than waiting on a path that was never
		// asked for.
		if (! Agent.SetGoalPosIndex((int) spawnPoint.x, (int) spawnPoint.y, AttackHelper.GetMaxCalSearch(), null))
		{
			ChangeState(AIManStates.Idle);
			yield break;
		}

		while (!Agent.m_PathCalSuccess)
		{
			yield return new WaitForEndOfFrame();
		}

		m_Ani.ResetState();
		m_Ani.Play("run");
		yield return Agent.Run();
	}

	public IEnumerator Train()
	{
		if (MyGameManager.instance.m_ActivePlayer.CampHeroState.IsCampInsideHero())
		{
			throw new Exception();
		}

		// Same lookup and fallbacks as ReturnToBase, but the destination is the camp's train
		// point.
		Vector2 posInQuestion = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
		if (m_BaseCamp == null)
		{
			IsoObject basecampIso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
			if (basecampIso == null)
				throw new System.Exception();
			m_BaseCamp = basecampIso.m_AIO as AIBuilding;
		}
		if (m_BaseCamp == null)
			throw new System.Exception();
		Vector2 trainPoint = m_BaseCamp.GetTrainPoint();
		// Already on the train tile, so the unit idles instead of asking for a path.
		if (trainPoint == posInQuestion)
		{
			ChangeState(AIManStates.Idle);
			yield break;
		}
		if (! Agent.SetGoalPosIndex((int) trainPoint.x, (int) trainPoint.y, AttackHelper.GetMaxCalSearch(), null))
		{
			ChangeState(AIManStates.Idle);
			yield break;
		}

		while (!Agent.m_PathCalSuccess)
		{
			yield return new WaitForEndOfFrame();
		}

		m_Ani.ResetState();
		m_Ani.Play("run");
		yield return Agent.Run();
	}
	
	public IEnumerator ChangeCampOwner ()
	{
		#region ASCC
		m_Ani.ResetState();
		m_Ani.Play("stand");
		yield return new WaitForSeconds(0.3f);

		// Dropping the commander relation, boss id and follow flag detaches the unit before it
		// starts searching for enemies on its own.
		this.m_CommanderRelation = CommanderRelation.NULL;
		this.m_BossId = 0;
		this.m_BossFollowEnable = false;

		ChangeState(AIManStates.SearchEnemy);
		#endregion
	}

	public IEnumerator ProtectSim()
	{
		yield return ReturnToBaseInner(false, AIManStates.SimIdle);
	}

	public IEnumerator ProtectTrue ()
	{
		// A unit that may not move cannot walk home, so it stands briefly and goes back to
		// searching.
		if (! m_MoveEnableFlag)
		{
			m_Ani.Play("stand");
			yield return new WaitForSeconds(0.3f);
			ChangeState(AIManStates.SearchEnemy);
			yield break;
		}
        
		// Outside the free-roam boss map, a replay entry carrying this unit's unique id is added
		// before it walks back.
		if (! MyGameManager.instance.m_ActivePlayer.CampHeroState.IsInFreeRoamBossMap())
		{
			GameProtocol.__n14c85afd45ee6028313acea4 replay_TrueEnemyBack = new GameProtocol.__n14c85afd45ee6028313acea4 { __ndbc1b4c900ffe48d575b5da5 = 11, __n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId };
			bool Add = ReplayManager.Instance.Add(replay_TrueEnemyBack);
		}
		
		yield return ReturnToBaseInner(true, AIManStates.SearchEnemy);
	}

	/// <summary>
	/// nextState is only used when a path request is refused; on success the coroutine ends after
	/// Agent.Run.
	/// </summary>
	IEnumerator ReturnToBaseInner(bool isTrueEnemy, AIManStates nextState)
	{
		// Fly units first fly toward m_BornLoc; when Fly finishes, control continues into the
		// ground path request below for the same tile.
		if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE_FLY)
		{
			if (!Agent.SetGoalPosIndex((int) m_BornLoc.x, (int) m_BornLoc.y, AttackHelper.GetMaxCalSearch(), null))
			{
				ChangeState(nextState);
				yield break;
			}

			m_Ani.ResetState();
			Agent.MoveDir = Agent.GetFlyDir();
			// If "run" is already playing, its state is reset instead of starting the clip again.
			if (!m_Ani.IsAnimName("run"))
			{
				m_Ani.Play("run");
			}
			else
			{
				m_Ani.ResetState("run");
			}
			yield return Agent.Fly();
		}

		if (!Agent.SetGoalPosIndex((int) m_BornLoc.x, (int) m_BornLoc.y, AttackHelper.GetMaxCalSearch(), null))
		{
			ChangeState(nextState);
			yield break;
		}

		while (!Agent.m_PathCalSuccess)
		{
			yield return new WaitForEndOfFrame();
		}

		m_Ani.ResetState();
		m_Ani.Play("run");
		yield return Agent.Run();
	}

	public IEnumerator SimBehavior()
	{
		CheckUnderBlockCell();

		if (MyGameManager.instance.m_ActivePlayer.CampHeroState.IsCampInsideHero())
		{
			// After switching to SimIdle and yielding one frame, execution carries on into the
			// search below.
			ChangeState(AIManStates.SimIdle);
			yield return null;
		}
		
		IsoObject target = null;
		
		if (TargetGuid == 0L)
		{
			// Following a hero or another unit takes priority over choosing an attack target.
			if (TryFollowHero())
				yield break;
			if (TryFollow())
				yield break;

			// Waits until AttackHelper reports calculation budget left for this unit, spreading
			// target searches across frames.
			while (!AttackHelper.IsMaxCalTickLeft(this))
			{
				yield return null;
			}

			Vector3 attackPos;
			if (m_AIRecord.m_ProperActionAI == ProperActionAI.COOK)
				attackPos = AttackHelper.MakeSureheisNotFrontAreaSim(Agent.m_IO, ref target, Agent.m_Layer, Agent.GetFeetPosition(), MustAttackWall, TargetGuid, m_SkipTempId);
			else
				attackPos = AttackHelper.CanSkipAttackingBlockObjectCell(Agent.m_IO, ref target, Agent.m_Layer, Agent.GetFeetPosition(), MustAttackWall, TargetGuid, m_SkipTempId);
			// m_SkipTempId excludes a target for just one search, then is cleared.
			m_SkipTempId = 0L;
			
			if (target == null)
			{
				ResetAttackTarget();
				// An enemy wallbreaker with nothing left to attack kills itself instead of idling.
				if (m_Relation == Relation.ENEMY && m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
				{
					m_Health.SetZeroHp();
					ChangeState(AIManStates.Dead);
					yield break;
				}
				ChangeState(AIManStates.Idle);
				// Counted for Idle's COOK branch; reset to zero below as soon as a target is
				// found.
				SearchNullCounter++;
				yield break;
			}

			SearchNullCounter = 0;
			Vector2 enemyIndex = Agent.m_Layer.GetTileIndexFromWorldPos(attackPos);
			Vector2 tempIndex = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
			// Attack position falls on the unit's own tile.
			if (enemyIndex == tempIndex)
			{
				// make sure, this is not fighting
				if (!AttackHelper.findAllyInCurrentCell(this, target.m_AIO))
				{
					// Tries another blocking object around the target; only a different one
					// replaces the current target.
					AIObject anotherTarget = AttackHelper.GetUniqueBlockerCandidate(m_IO, Agent.m_Layer, 1, target);

					// try another target instead 
					if (anotherTarget)
					{
						if (anotherTarget != target)
						{
							SetAttackTarget(anotherTarget.m_IO, attackPos);
							TrySettingInfoForSimSpawn();
							ChangeToProperAttackState();
							yield break;
						}
					}

					// try another loc
					Vector2 dummyDiff = new Vector2();
					Vector3 _defaultPosition = Agent.m_Layer.GetPosAroundExceptMe(
						(Vector2)attackPos,  1, 
						ref dummyDiff);
					// A zero offset means no other free tile was found around the attack position.
					if (dummyDiff.x != 0 || dummyDiff.y != 0)
					{
						SetAttackTarget(target, _defaultPosition);
						TrySettingInfoForSimSpawn();
						ChangeToProperAttackState();
						yield break;
					}
					
					ResetAttackTarget();
					ChangeState(AIManStates.Idle);
					// Makes the next search skip this target, so the unit does not pick the same
					// unreachable spot again.
					m_SkipTempId = target.m_UniqueId;
					yield break;
				}

				SetAttackTarget(target, attackPos);
				TrySettingInfoForSimSpawn();
				// An ally already shares the cell, so the unit waits one attack tempo before
				// attacking.
				yield return new WaitForSeconds(m_AIRecord.AttackTempo);
				ChangeToProperAttackState();
				yield break;
			}

			SetAttackTarget(target, attackPos);
			TrySettingInfoForSimSpawn();
		}

		// Target stays null when TargetGuid was already set, so range checks and facing are
		// skipped and only the move state is chosen.
		if (target && m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.ATTACK_LONG)
		{
			// Long range checks from the unit's current tile index; short range uses the object
			// overload.
			if(AttackHelper.IsInAttackRange(m_IO.m_CurrentMapLocIndex, this, target.m_AIO))
			{
				ChangeState(AIManStates.LongAttack);
				yield break;
			}
		}
		else if (target && m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.ATTACK_SHORT)
		{
			if (AttackHelper.IsInAttackRange(this, target.m_AIO))
			{
				ChangeState(AIManStates.ShortAttack);
				yield break;
			}
		}
		
		if (target)
		{
			Agent.MoveDir = target.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
			// Flattening y keeps the facing direction on the ground plane.
			Agent.MoveDir.y = 0;
			
			if (! m_Ani.IsAnimName("run"))
			{
				m_Ani.Play("run");
			}
		}
		
		// Wall units take priority over the move type when choosing the movement state.
		if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
		{
			ChangeState(AIManStates.MoveOnWall);
		}
		else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE_GROUND)
		{
			TryMakeFollower();
			ChangeState(AIManStates.Move);
		}
		else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE_FLY)
		{
			ChangeState(AIManStates.Fly);
		}
	}
	
	public IEnumerator TerminateKungfu()
	{
		ResetAttackTarget();

		Vector2 v1;
		Vector2 v2;
		// CombinedLocIndex packs two tiles: v1 is where the unit is snapped, v2 is the path goal.
		IsoMapManager.m_ObjectLayer.GetTwoVector2FromCombinedIndex(m_TempStateCommand.CombinedLocIndex, out v1, out v2);
		Vector3 _defaultPosition
			=IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(v1.x,v1.y);
		Vector3 _diffPosition = _defaultPosition 
			- m_IO.m_CurrentMapLoc;
		_diffPosition.y = 0;
		Agent.SetFPosForced(_defaultPosition);
		// Low 16 bits give the sibling id and the rest gives TargetGuid; for 0x00050003 the
		// sibling is 3 and TargetGuid is 5.
		UInt32 _combinedMinSetting = m_TempStateCommand.CombinedTargetId & 0xffff;
		UInt64 _siblingId = _combinedMinSetting;
		TargetGuid = m_TempStateCommand.CombinedTargetId >> 16;
		IsoObject _sibObjectFind = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(_siblingId);
		AIMoveAgent _siblingAgent = null;
		// The sibling agent is passed to the path request only when that sibling is in Move and
		// already has a computed path.
		if (_sibObjectFind)
		{	
			if(_sibObjectFind.m_AIO.currentState.Equals(AIManStates.Move))
			{
				if (_sibObjectFind.m_AIO.GetAgent().m_PathCalSuccess)
					_siblingAgent = _sibObjectFind.m_AIO.GetAgent();
			}
		}
		// SearchLimit must have been set by the command; uint.MaxValue throws before any path
		// request.
		if(m_TempStateCommand.SearchLimit == uint.MaxValue)
			throw new System.Exception();
		// On refusal this coroutine ends without choosing another state.
		if (! Agent.SetGoalPosIndex((int) v2.x, (int) v2.y, (int) m_TempStateCommand.SearchLimit, _siblingAgent))
		{
			yield break;
		}

		while (!Agent.m_PathCalSuccess)
		{
			yield return new WaitForEndOfFrame();
		}

		m_Ani.ResetState();
		yield return Agent.Run();
	}
	#endregion
}
