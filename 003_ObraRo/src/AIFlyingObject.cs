/*
 * Runs the movement states of a flying unit: return to its camp's spawn point, fly to the camp's
 * train point, replay a recorded flight, or fly to an attack target. Each state resolves a goal
 * tile on Agent, starts the run animation and yields to Agent.Fly. When the goal cannot be set, it
 * falls back to another state. The camp reference is resolved lazily from m_ParentCampId and then
 * reused.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class AIFlyingObject : AISkillMan
{
	void Update()
	{
		TryLateInit();
	}

	IEnumerator IdleFly_EnterState()
	{
        if (MyGameManager.instance.m_ActivePlayer.m_PlayerInfo.IsFieldAlertMode() == true)
        {
            throw new Exception();
        }
		Vector2 curindex = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());

		// m_BaseCamp is looked up from the parent camp id on first use, and the cast leaves it
		// null when that object is not an AIBuilding.
		if (m_BaseCamp==null)
		{
			IsoObject parentcampiso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
			m_BaseCamp = parentcampiso.m_AIO as AIBuilding;
		}
		if (m_BaseCamp==null)
		{
			throw new Exception();
		}
		Vector2 destindex = m_BaseCamp.GetSpawnPoint(m_AIRecord.m_ObjectTypeEnum);

		// Already at the spawn tile, so the unit goes straight to Idle without flying.
		if (destindex == curindex)
		{
			ChangeState(AIManStates.Idle);
		}
		else
		{
			if (Agent.SetGoalPosIndex((int)destindex.x, (int)destindex.y, AttackHelper.AttackFilter_Empty()) == false)
			{
				ChangeState(AIManStates.Idle);
			}
			else
			{
				m_Ani.ResetBlends();
				Agent.MoveDir = Agent.GetFlyDir();
				if (m_Ani.IsClipExist("run") == false)
				{
					m_Ani.Play("run");
				}
				else
				{
					m_Ani.ResetCrossFade("run");
				}
				// The state lasts as long as the flight coroutine.
				yield return Agent.Fly();
			}
		}
	}

	IEnumerator FlyToTrain_EnterState()
	{
        if (MyGameManager.instance.m_ActivePlayer.m_PlayerInfo.IsFieldAlertMode() == true)
        {
            throw new Exception();
        }
		Vector2 curindex = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());

		if (m_BaseCamp==null)
		{
			IsoObject parentcampiso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
			m_BaseCamp = parentcampiso.m_AIO as AIBuilding;
		}
		if (m_BaseCamp==null)
		{
			throw new Exception();
		}
		Vector2 destindex = m_BaseCamp.GetTrainPoint();
		
		// Already at the train point, so the unit goes straight to Train.
		if (destindex == curindex)
		{
			ChangeState(AIManStates.Train);
		}
		else
		{
			// An unreachable train point sends the unit to Idle instead of Train.
			if (Agent.SetGoalPosIndex((int)destindex.x, (int)destindex.y, AttackHelper.AttackFilter_Empty()) == false)
			{
				ChangeState(AIManStates.Idle);
			}
			else
			{
				m_Ani.ResetBlends();
				Agent.MoveDir = Agent.GetFlyDir();
				if (m_Ani.IsClipExist("run") == false)
				{
					m_Ani.Play("run");
				}
				else
				{
					m_Ani.ResetCrossFade("run");
				}
				yield return Agent.Fly();
			}
		}
	}

	IEnumerator SimFly_EnterState()
	{
		// ulong.MaxValue marks a command with no position index, so it cannot be replayed.
		if (m_TempStateCommand.PosIndex == ulong.MaxValue)
		{
			throw new Exception();
		}
		Vector2 tileindex = IsoMapManager.m_ObjectLayer.GetVector2FromCellIndex(m_TempStateCommand.Cell);
		// When the goal cannot be set, the coroutine ends without changing state.
		if (Agent.SetGoalPosIndex((int)tileindex.x, (int)tileindex.y, (int)m_TempStateCommand.PosIndex, null)==true)
		{
			m_Ani.ResetBlends();
			Agent.MoveDir = Agent.GetFlyDir();
			if (m_Ani.IsClipExist("run") == false)
			{
				m_Ani.Play("run");
			}
			else
			{
				m_Ani.ResetCrossFade("run");
			}
			yield return Agent.Fly();
		}
	}

	IEnumerator Fly_EnterState()
	{
        if (MyGameManager.instance.m_ActivePlayer.m_PlayerInfo.IsFieldAlertMode() == true)
        {
            throw new Exception();
        }
		if (m_PosIndex==-1)
		{
			throw new Exception();
		}
		// A target that cannot be reached hands control back to the attack-state selection.
		if (Agent.SetGoalPosIndex((int)TargetLoc.x, (int)TargetLoc.y, m_PosIndex, null)==false)
		{
			ChangeToProperAttackState();
		}
		else
		{
			// The fly command queue is started before the animation and flight begin.
			StartFlyCommandQueue();
			m_Ani.ResetBlends();
			Agent.MoveDir = Agent.GetFlyDir();
			if (m_Ani.IsClipExist("run") == false)
			{
				m_Ani.Play("run");
			}
			else
			{
				m_Ani.ResetCrossFade("run");
			}
			yield return Agent.Fly();
		}
	}
}
