/*
 * Runs a unit that stands and walks on an outer wall, using handlers named after AIManStates
 * values: "<State>_EnterState" runs on entering a state and "<State>_ExitState" on leaving it. The
 * host loops between Idle and IdleMoveOnWall, while other players loop between SimIdle and
 * SimIdleMoveOnWall or follow commanded SimMoveOnWall moves. Each walk finds the wall under the
 * unit, asks it for a target tile, sets the agent's goal and waits on Agent.MoveOnWall.
 * m_BaseFenceId ties the unit to one fence, whose m_ArcherOnWallId is zeroed on despawn. When no
 * wall is found, or zone edit mode starts, the unit enters Disappear, which removes its map object
 * and, on the host, adds a replay record.
 */
using ObraRo;
using GameProtocol;
using UnityEngine;
using System.Collections;
using System;

// 점령..성벽..

public class AIUnitOnWall : AIMan
{
	/// <summary>
	/// Fence this unit belongs to. If the id no longer resolves to a fence, the walking states
	/// replace it with the wall found under the unit.
	/// </summary>
	[NonSerialized]
	public ulong m_BaseFenceId;
    /// <summary>
    /// Only cleared in OnDespawned within this file.
    /// </summary>
    [NonSerialized]
    public bool m_XMove;

	void Update()
	{
		TryLateInit ();
	}

    /// <summary>
    /// Unlinks the fence from this unit, then clears the unit's own link fields before base
    /// teardown, so no stale fence id is left behind.
    /// </summary>
    public override void OnDespawned()
	{
		// Two lookups can fail here: no object with this id, or an object whose AI is not an
		// AIOuterFence. Either way the fence reset is skipped.
		IsoObject iso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (m_BaseFenceId);
		AIOuterFence fence = null;
		if (iso != null)
			fence = iso.m_AIO as AIOuterFence;
		if (fence != null)
            fence.m_ArcherOnWallId = 0;
        m_XMove = false;
        m_BaseFenceId = 0;
		base.OnDespawned ();
	}


    /// <summary>
    /// On the host this plays idle for a random 0.6 to 1.2 s and then switches to IdleMoveOnWall,
    /// so the unit alternates between pausing and walking.
    /// </summary>
    IEnumerator Idle_EnterState()
    {
        m_Ani.StopAll();
        if (MyGameManager.instance.m_ActivePlayer.isHost)
        {
            m_Ani.Play("idle");
            yield return new WaitForSeconds(DRandom.Instance.Range(0.6f, 1.2f));

            ChangeState(AIManStates.IdleMoveOnWall);
            yield return null;
            yield break;
        }

        if (!MyGameManager.instance.m_ActivePlayer.isHost)
            throw new System.Exception();

        while (true)
        {
            if (DRandom.Instance.Range(0, 1) == 1)
            {
                m_Ani.Play("idle");
                yield return new WaitForSeconds(DRandom.Instance.Range(1.7f, 2.5f));
                continue;
            }
            ChangeState(AIManStates.IdleMoveOnWall);
        }
    }


    /// <summary>
    /// Counterpart for other players: stops all animations and moves straight to SimIdleMoveOnWall
    /// with no pause.
    /// </summary>
    IEnumerator SimIdle_EnterState()
    {
        m_Ani.StopAll();

        ChangeState(AIManStates.SimIdleMoveOnWall);

        yield return null;
    }

    /// <summary>
    /// Throws on the host. Otherwise it picks a point on the wall under the unit and walks there,
    /// and returns to SimIdle if the unit is already on that tile or the goal cannot be set.
    /// </summary>
    IEnumerator SimIdleMoveOnWall_EnterState()
    {
        if (MyGameManager.instance.m_ActivePlayer.isHost)
            throw new System.Exception();

        // Built from the feet position and compared with the wall's chosen tile. The wall lookup
        // below uses m_IO.m_CurrentMapLocIndex instead.
        Vector2 MyMapLocIndex = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
        IsoObject baseFenceIso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_BaseFenceId);
        AIOuterFence baseFence = null;
        if (baseFenceIso != null)
            baseFence = baseFenceIso.m_AIO as AIOuterFence;

        // No outer wall under the current tile means the unit has nothing to stand on, so it
        // disappears.
        var outerWall = GetOuterWallUnder(m_IO.m_CurrentMapLocIndex);

        if (outerWall == null)
        {
            SetDisappear(false);
            yield break;
        }
        else
        {
            // The stored fence is gone, so the wall underneath becomes the new base fence.
            if (baseFence == null)
            {
                if (outerWall && outerWall.m_IO.m_UniqueId != m_BaseFenceId)
                {
                    m_BaseFenceId = outerWall.m_IO.m_UniqueId;
                    baseFence = outerWall;
                }
            }
        }
        bool Empty = false;
        // The fence sets Empty. When the target equals the unit's own tile and Empty is false, the
        // checks below decide whether the unit is stranded.
        Vector2 TargetPosIndex = outerWall.GetIdleRandomMoveOnWallPoint(out Empty);
        if (TargetPosIndex == MyMapLocIndex)
        {
            if (!Empty)
            {
				if (!MyGameManager.instance.m_ActivePlayer.isHost)
				{
					// With no wall tile on either side along the fence's axis, the unit disappears
					// if it is more than 5 units from the fence's spawn point, measured on the
					// ground plane. For example, an offset of (3, 0, 4) gives 25, which is not
					// above 25, so the unit stays; (4, 0, 4) gives 32, so it disappears.
					if (!HaveOuterWallExceptMe(outerWall, MyMapLocIndex))
					{
						Vector3 dv = outerWall.GetUnitOnWallSpawnPoint3D() - m_IO.m_CurrentMapLoc;
						dv.y = 0;
						if (dv.sqrMagnitude > 5 * 5)
						{
							SetDisappear(false);
							yield break;
						}
					}
				}
            }

            ChangeState(AIManStates.SimIdle);
        }
        else
        {
            // 2 is passed as the third argument. If the goal is refused, the unit falls back to
            // SimIdle instead of moving.
            if (Agent.SetGoalPosIndex((int)TargetPosIndex.x, (int)TargetPosIndex.y, 2) == false)
            {
                ChangeState(AIManStates.SimIdle);
                yield break;
            }
            m_Ani.StopAll();
            Agent.MoveDir = Agent.GetMoveOnWallDir();
            // When run is already playing, StopCallAni is called instead of restarting the
            // animation.
            if (m_Ani.IsAnimName("run") == false)
                m_Ani.Play("run");
            else
                m_Ani.StopCallAni("run");
            // The state lasts until the agent's MoveOnWall coroutine finishes.
            yield return Agent.MoveOnWall();
        }
    }

    /// <summary>
    /// Host version of the walk. It returns to Idle rather than SimIdle. While movement is disabled
    /// it stands for 0.3 s and goes back to Idle.
    /// </summary>
    IEnumerator IdleMoveOnWall_EnterState()
    {
        if (!MyGameManager.instance.m_ActivePlayer.isHost)
            throw new System.Exception();

        if (m_MoveEnableFlag == false)
        {
            m_Ani.Play("stand");
            yield return new WaitForSeconds(0.3f);
            ChangeState(AIManStates.Idle);
            yield break;
        }

        Vector2 MyMapLocIndex = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
        IsoObject baseFenceIso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_BaseFenceId);
        AIOuterFence baseFence = null;
        if (baseFenceIso != null)
            baseFence = baseFenceIso.m_AIO as AIOuterFence;

        var outerWall = GetOuterWallUnder(m_IO.m_CurrentMapLocIndex);

        if (outerWall == null)
        {
            SetDisappear(false);
            yield break;
        }
        else
        {
            if (baseFence == null)
            {
                if (outerWall && outerWall.m_IO.m_UniqueId != m_BaseFenceId)
                {
                    m_BaseFenceId = outerWall.m_IO.m_UniqueId;
                    baseFence = outerWall;
                }
            }
        }
        bool Empty = false;
        Vector2 TargetPosIndex = outerWall.GetIdleRandomMoveOnWallPoint(out Empty);
        if (TargetPosIndex == MyMapLocIndex)
        {
            if (!Empty)
            {
				if (MyGameManager.instance.m_ActivePlayer.isHost)
				{
					if (!HaveOuterWallExceptMe(outerWall, MyMapLocIndex))
					{
						Vector3 dv = outerWall.GetUnitOnWallSpawnPoint3D() - m_IO.m_CurrentMapLoc;
						dv.y = 0;
						if (dv.sqrMagnitude > 5 * 5)
						{
							SetDisappear(false);
							yield break;
						}
					}
				}
            }

            ChangeState(AIManStates.Idle);
            yield break;
        }

        if (Agent.SetGoalPosIndex((int)TargetPosIndex.x, (int)TargetPosIndex.y, 2) == false)
        {
            ChangeState(AIManStates.Idle);
            yield break;
        }
        Agent.MoveDir = Agent.GetMoveOnWallDir();
        if (m_Ani.IsAnimName("run") == false)
            m_Ani.Play("run");
        else
            m_Ani.StopCallAni("run");
        yield return Agent.MoveOnWall();
    }

    /// <summary>
    /// Runs when a walk ends, so a wall destroyed while the unit was walking is caught here.
    /// </summary>
    void IdleMoveOnWall_ExitState()
    {
        if (!HaveOuterWallUnder(m_IO.m_CurrentMapLocIndex))
        {
            // 성벽이 파괴되면 삭제
            SetDisappear(false);
        }
    }

    /// <summary>
    /// Replays a commanded move. Param1 is a cell index turned into tile coordinates, and Param0
    /// becomes the third argument to SetGoalPosIndex. If the goal is refused, the coroutine just
    /// ends without changing state.
    /// </summary>
    IEnumerator SimMoveOnWall_EnterState()
    {
        if (m_TempStateCommand.m_Param0 == ulong.MaxValue)
            throw new System.Exception();

        var TargetPosIndex = IsoMapManager.m_ObjectLayer.GetVector2FromCellIndex(m_TempStateCommand.m_Param1);
        if (Agent.SetGoalPosIndex((int)TargetPosIndex.x, (int)TargetPosIndex.y, (int)m_TempStateCommand.m_Param0) == false)
        {
            yield break;
        }
        m_Ani.StopAll();
        Agent.MoveDir = Agent.GetMoveOnWallDir();
        if (m_Ani.IsAnimName("run") == false)
            m_Ani.Play("run");
        else
            m_Ani.StopCallAni("run");
        yield return Agent.MoveOnWall();
    }

    /// <summary>
    /// Host walk toward TargetLoc. It requires m_PosIndex to be set (not -1). If the goal is
    /// refused, control goes to ChangeToProperAttackState.
    /// </summary>
    IEnumerator MoveOnWall_EnterState()
    {
        if (m_MoveEnableFlag == false)
        {
            m_Ani.Play("stand");
            yield return new WaitForSeconds(0.3f);
            ChangeState(AIManStates.Idle);
            yield break;
        }

        if (!MyGameManager.instance.m_ActivePlayer.isHost)
            throw new System.Exception();

        if (m_PosIndex == -1)
            throw new System.Exception();

        if (Agent.SetGoalPosIndex((int)TargetLoc.x, (int)TargetLoc.y, 2) == false)
        {
            ChangeToProperAttackState();
            yield break;
        }
        m_Ani.StopAll();
        Agent.MoveDir = Agent.GetMoveOnWallDir();
        if (m_Ani.IsAnimName("run") == false)
            m_Ani.Play("run");
        else
            m_Ani.StopCallAni("run");
        yield return Agent.MoveOnWall();
    }

    void MoveOnWall_ExitState()
    {
        if (!HaveOuterWallUnder(m_IO.m_CurrentMapLocIndex))
        {
            // 성벽이 파괴되면 삭제
            SetDisappear(false);
        }
    }

    /// <summary>
    /// Zero offset, so only the given tile itself is checked.
    /// </summary>
    public bool HaveOuterWallUnder(Vector2 index)
    {
		return HaveOuterWallUnderinner (index, 0, 0);
    }

	/// <summary>
	/// Returns null when the tile has no outer wall group or its class type is not OUTERWALL. The
	/// as cast also yields null if the AI is not an AIOuterFence.
	/// </summary>
	public AIOuterFence GetOuterWallUnder(Vector2 index)
	{
		var mi = index;
		IsoObject tmp = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(mi.x, mi.y);
		if (tmp == null)
			return null;
		if (tmp.m_AIO.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.OUTERWALL)
			return null;
		AIOuterFence tFence = tmp.m_AIO as AIOuterFence;
		return tFence;
	}

	/// <summary>
	/// HaveOuterWallUnder에서 나 자신을 포함한 성벽이 있에 이 함수를 호출한다
	/// </summary>
	public bool HaveOuterWallExceptMe(AIOuterFence fence, Vector2 index)
	{
		// Checks the two neighbours along the fence's axis. For a fence where IsLRFence is true
		// and index (10, 4), it checks (11, 4) and (9, 4). Otherwise it checks y plus and minus
		// one.
		if (fence.IsLRFence())
		{
			if (HaveOuterWallUnderinner(index, 1, 0))
				return true;
			if (HaveOuterWallUnderinner(index, -1, 0))
				return true;
		}
		else
		{
			if (HaveOuterWallUnderinner(index, 0, 1))
				return true;
			if (HaveOuterWallUnderinner(index, 0, -1))
				return true;
		}
		return false;
	}


    /// <summary>
    /// Same test as GetOuterWallUnder at an offset tile, but it returns only a bool. The class type
    /// alone decides the result, whatever the as cast yields.
    /// </summary>
    public bool HaveOuterWallUnderinner(Vector2 index, int x, int y)
    {
        var mi = index;
        // 이상하게 mi.x++ 를 하면 int로 형변환 되버린다...
        mi.x += 0 + x;
        mi.y += 0 + y;
        IsoObject tmp = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(mi.x, mi.y);
        if (tmp == null)
            return false;
        if (tmp.m_AIO.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.OUTERWALL)
            return false;
        AIOuterFence tFence = tmp.m_AIO as AIOuterFence;
        return true;
    }

    /// <summary>
    /// Moves one tile along a single axis, with the sign of x checked before y. A direction of (1,
    /// 1) therefore only steps in x, and (0, 0) checks the tile itself.
    /// </summary>
    public bool HaveOuterWallUnderDirection(Vector2 index, Vector2 direction)
    {
        var mi = index;
        if (direction.x > 0)
            mi.x++;
        else if (direction.x < 0)
            mi.x--;
        else if (direction.y > 0)
            mi.y++;
        else if (direction.y < 0)
            mi.y--;
        IsoObject tmp = IsoMapManager.m_ObjectLayer.GetOuterWallGroup(mi.x, mi.y);
        if (tmp == null)
            return false;
        if (tmp.m_AIO.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.OUTERWALL)
            return false;
        AIOuterFence tFence = tmp.m_AIO as AIOuterFence;
        return true;
    }
	/// <summary>
	/// The removeground argument is ignored. Every call goes to the Disappear state.
	/// </summary>
	public override void SetDisappear(bool removeground)
	{
		ChangeState(AIManStates.Disappear);
	}

	/// <summary>
	/// Sets WantToDespawn and removes the map object without removing ground. On the host it adds a
	/// replay request with values 4, the unique id cast to uint (high 32 bits dropped) and 0.
	/// </summary>
	IEnumerator Disappear_EnterState()
	{
		m_Ani.StopAll();
		m_Ani.Play("stand");

		WantToDespawn = true;
		bool removeground = false;
		IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, removeground);

		if(MyGameManager.instance.m_ActivePlayer.isHost)
		{
			GameProtocol.__n14c85afd45ee6028313acea4 _req = new GameProtocol.__n14c85afd45ee6028313acea4();

			_req.__ndbc1b4c900ffe48d575b5da5 = 4;
			_req.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
			_req.__n084fed08b978af4d7d196a74 = 0;

			bool bin = ReplayManager.Instance.Add(_req);
		}

		yield break;
	}

	/// <summary>
	/// Entering edit mode removes the unit before base handling. Leaving edit mode adds nothing
	/// here.
	/// </summary>
	public override void OnZoneEditMode (bool bEditMode)
	{
		if (bEditMode)
			SetDisappear (false);
		else{}
		base.OnZoneEditMode (bEditMode);
	}
}
