/*
 * Drives a worker unit through a coroutine state machine whose states are entered through the
 * *_EnterState methods by ChangeState, all tied to the object found by m_ParentCampId. MoveToWork
 * records where that object stands, walks to a free tile beside it, and WorkerDo then plays the
 * work animation for three one-second ticks before returning to MoveToWork. WorkerDo sends the
 * worker back to MoveToWork when the object has moved, and to Disappear when it is missing or
 * dead. Disappear clears the mine's worker link and removes the worker from the map. Idle and
 * IdleMove let the worker rest and wander inside the object's area, and m_ReserveToIdle lets
 * outside code pull it out of work at the next tick.
 */
using UnityEngine;
using System.Collections;
using GameProtocol;
using ObraRo;
using System;

public class AIRscWorker : AIWorkerBase
{
	/// <summary>
	/// Set through ReserveToIdle and read only at the start of each WorkerDo tick; it is cleared
	/// once the switch to Idle has been made.
	/// </summary>
	private bool m_ReserveToIdle = false;
	/// <summary>
	/// Tile index the resource had when MoveToWork last chose a target; WorkerDo compares it with
	/// the current index to tell whether the resource was moved.
	/// </summary>
	public Vector2 m_TempRscLocIndex;

	void Update()
	{
		TryLateInit();
	}

	public override void OnDespawned()
	{
		base.OnDespawned();
	}
	
	public void SetMoveToWork()
	{
		SetCurrentStateFromInt(22);
	}

	public override void SetDisappear(bool removeground)
	{
		ChangeState(AIMan.AIManStates.Disappear);
	}

	// only available for worker
	public override void TrySocial()
	{
		// Only Idle and WorkerDo may switch to Social; calls made in any other state are ignored.
		if (currentState.Equals(AIManStates.Idle) ||
			currentState.Equals(AIManStates.WorkerDo) )
		{
			ChangeState(AIManStates.Social);
		}
	}

	IEnumerator Idle_EnterState()
	{
		TryDeleteEmotionEffect();
		TryDeleteWorkEffect();
		TryCreateZZEffect();
		// A random roll picks between facing the agent's forward direction and a plain stand pose.
		if(DRandom.Instance.Range(0,4) == 1)
			{m_Ani.FaceAgentForward();}
		else
			{m_Ani.Stand();}
		// Rests for a random 1.7 to 2.5 seconds before wandering.
		yield return new WaitForSeconds(DRandom.Instance.Range(1.7f, 2.5f));
		ChangeState(AIManStates.IdleMove);
	}

	IEnumerator IdleMove_EnterState()
	{
		GetAgent().speed = GetMoveSpeed();
		// Compared with the chosen point below, so the worker does not start a move onto the tile
		// it already stands on.
		Vector2 currentz = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
		IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
		if (io == null)
		{
			ChangeState(AIManStates.Idle);
			yield break;
		}
		Vector2 v2 = IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimensionWithViewingGood(io, m_IO);

		if (v2 == currentz)
		{
			ChangeState(AIManStates.Idle);
			yield break;
		}
		if(!Agent.SetGoalPosIndex( (int)v2.x, (int)v2.y, AttackHelper.GetMaxHitWeight(), null)){
			ChangeState(AIManStates.Idle);
			yield break;
		}
		// Polls once per frame until the path calculation reports success, then plays the run
		// animation and waits for Agent.Run to finish.
		while (true){
			if (Agent.m_PathCalSuccess)
			{
				m_Ani.ResetMoveDir();
				m_Ani.Play("run", Vector3.forward);
				yield return (StartCoroutine(Agent.Run()));
				break;
			}
			else
			{
				yield return new WaitForEndOfFrame();
			}
		}

		yield break;
	}

	Vector3 GetWorkDir()
	{
		IsoObject IO = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);

		// Falls back to the current move direction when the resource is gone.
		if (IO == null) { return Agent.MoveDir; }

		Vector2 centerIndex = IO.GetSettingCenter();
		Vector3 gobjectCenter = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(centerIndex.x, centerIndex.y);
		Vector3 deltaV3 = gobjectCenter - m_IO.m_CurrentMapLoc;
		// Flattened to the ground plane, so a resource centre at (5,0,3) and a worker at (2,1,1)
		// give (3,0,2).
		deltaV3.y = 0;
		return deltaV3;
	}

	IEnumerator WorkerDo_EnterState()
	{
		m_Ani.ResetMoveDir();
		m_Ani.Play("work", GetWorkDir());
		int workTimes = 4;
		bool isTargetRsc = false;
		// Pre-decrement makes the body run three times (workTimes 3, 2, 1), so work lasts about
		// three seconds.
		while (--workTimes > 0)
		{
			// change to idle if reserved
			if (m_ReserveToIdle){
				ChangeState(AIManStates.Idle);
				m_ReserveToIdle = false;
				yield break;
			}

			// check if target destroyed or count = 0
			IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
			// fail of creation of dropped item
			if (io == null || io.m_AIO.IsDead())
			{
				// clear rsc failed
				TryDeleteEmotionEffect();
				// A missing or dead resource ends the worker's life through Disappear instead of a
				// retry.
				TryDeleteWorkEffect();
				ChangeState(AIManStates.Disappear);
				yield break;
			}
			// check if rescource is moved
			if (m_TempRscLocIndex != io.m_CurrentMapLocIndex)
			{// reseach path
				TryDeleteEmotionEffect();
				TryDeleteWorkEffect();
				ChangeState(AIManStates.MoveToWork);
				yield break;
			}
			else{
				TryCreateWorkEffect();
				TryCreateEmotionEffect();
				yield return new WaitForSeconds(1f);
			}
		}
		TryDeleteEmotionEffect();
		TryDeleteWorkEffect();
		// After three ticks MoveToWork picks a fresh random point around the resource, so the
		// worker shifts position between bouts.
		ChangeState(AIManStates.MoveToWork);
	}

	public void ReserveToIdle(bool b)
	{
		m_ReserveToIdle = b;
	}

	IEnumerator MoveToWork_EnterState()
	{
		TryDeleteWorkEffect();
		TryDeleteZZEffect();
		GetAgent().speed = GetMoveSpeed();
		
		Vector2 currentz = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
		IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);

		if (io == null)
		{
			// With no resource WorkerDo is entered anyway; it then finds the object missing and
			// moves on to Disappear.
			ChangeState(AIManStates.WorkerDo);
			yield break;
		}
		m_TempRscLocIndex = io.m_CurrentMapLocIndex;
		Vector2 v2 = IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimensionWithViewingGood(io, m_IO);

		if (v2 == currentz)
		{
			// Already on the chosen tile, so work starts at once without pathing.
			ChangeState(AIManStates.WorkerDo);
			yield break;
		}

		if ( !Agent.SetGoalPosIndex( (int)v2.x, (int)v2.y, AttackHelper.GetMaxHitWeight(), null ) )
		{
			ChangeState(AIManStates.WorkerDo);
			yield break;
		}

		while (true){
			if (Agent.m_PathCalSuccess)
			{
				m_Ani.ResetMoveDir();
				m_Ani.Play("run", Vector3.forward);
				yield return (StartCoroutine(Agent.Run()));
				break;
			}
			else
			{
				yield return new WaitForEndOfFrame();
			}
		}

		yield break;
	}

	IEnumerator Disappear_EnterState()
	{
		IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
		if(io){
			RscMine rscMine = io.m_AIO as RscMine;
			if(rscMine){
				// Only a RscMine has its worker reference cleared.
				rscMine.SetWorkerNull();
			}
		}
		
		m_Ani.ResetMoveDir();
		m_Ani.Play("stand");
		WantToDespawn = true;
		bool removeground = false;
		IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeground);
		yield break;
	}

	public override void SetIdleMoveImm()
	{
		IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);

		if(io == null)
		{
			return;
		}

		// Chooses a free point inside the resource's area and sets it as the goal with the move
		// flag; nothing happens if the resource is gone.
		Vector2 v2 = IsoMapManager.m_ObjectLayer.GetSimRandomFreePointInsideSettingDimensionWithoutBlocking(io);
		bool isMove = true;
		bool obSuccess = GetAgent().SetGoalPosIndexCheck( (int)v2.x, (int)v2.y, AttackHelper.GetMaxHitWeight(), null , isMove);
	}

	public override void AfterMoveForce()
	{
		IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
		if(io != null)
		{
			// Resumes wandering when the resource still exists, otherwise rests in Idle.
			ChangeState(AIManStates.IdleMove);
			return;
		}
		else{
			ChangeState(AIManStates.Idle);
		}
	}
}
