/*
 * Moves one AI unit across an isometric tile map in three modes: walking a path from a Seeker,
 * flying straight at a goal, and moving along a wall. A goal set through SetGoalPosIndex is
 * written to position. While it differs from lastPosition, MustRePath makes the mode's route
 * finder commit it to lastPosition and clear targetReached. Walking routes come back through
 * OnAgentPathComplete, which stores _path and reports to Man. The Run, Fly and MoveOnWall
 * coroutines then move the unit each frame through SetFPos. OnSpawned and SetLayer must run before
 * any of this, since m_IO, _seeker and m_Layer are used throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Vectrosity;
using Pathfinding;
using ObraRo;

public partial class AIMoveAgent : MonoBehaviour
{
	/// <summary>
	/// Shared by every agent: FindRoute increments it and OnAgentPathComplete decrements it once
	/// its first check passes.
	/// </summary>
	private static int findpathreq = 0;
	[NonSerialized]
	public AIMan Man;
	/// <summary>
	/// A partial path is kept only when it has more than one and fewer than this many points.
	/// </summary>
	const int PATHPARTIALVALID = 14;

	[NonSerialized]
	private float pickNextWaypointDist = 2;

	[NonSerialized]
	private float endReachedDistance = 0.2f;

	/// <summary>
	/// True while there is nothing to move toward; route finders clear it and the movement loops
	/// set it again when they stop.
	/// </summary>
	[NonSerialized]
	protected bool targetReached = true;

	[NonSerialized]
	protected float minMoveScale = 0.05f;

	VectorLine m_DebugLine;

	[System.NonSerialized]
	public IsoObjectLayer m_Layer;
	[System.NonSerialized]
	public IsoObject m_IO;
	/// <summary>
	/// The goal in world space; lastPosition is the goal already routed, and a difference between
	/// the two is what MustRePath reports.
	/// </summary>
	[System.NonSerialized]
	private Vector3 position;
	[System.NonSerialized]
	public Vector3 lastPosition;
	[System.NonSerialized]
	public bool m_PathCalSuccess;
	[System.NonSerialized]
	public Vector3 MoveDir;
	[System.NonSerialized]
	public Vector2 m_TargetDiff;
	[System.NonSerialized]
	public bool m_Jump;
	/// <summary>
	/// Picks this unit's offset from a tile centre (GetTilePixelIsoCenterDiffRelative2), so units
	/// sent to one tile spread out; while it is -1, OnAgentPathComplete keeps no result.
	/// </summary>
	[System.NonSerialized]
	public int m_PosDiffIndex = -1;
	/// <summary>
	/// Together with m_DiffCheckPos, caches the offset point AdjustDiffPathPoint made for one
	/// waypoint index; -1 means empty, and it is cleared whenever the path changes.
	/// </summary>
	int m_DiffCheckIndex = -1;

	[System.NonSerialized]
	private float FlySpeed = 150;
	[System.NonSerialized]
	public float speed = 200;

	Seeker _seeker;
	int currentWaypointIndex;
	Path _path;
	[System.NonSerialized]
	public Vector3 m_DiffCheckPos;
	[System.NonSerialized]
	public float m_JumpScale;
	[System.NonSerialized]
	public JumpState m_JumpState;
	[System.NonSerialized]
	public Vector3 m_JumpOffPos;
	/// <summary>
	/// Set while the current path is the direct two-point path FindRoute builds;
	/// AdjustDiffPathPoint then returns points without an offset.
	/// </summary>
	[System.NonSerialized]
	public bool m_CalPathImm;
	Path _ImmPath;

	/// <summary>
	/// Timer state for the fly animation cycle in SetFPos; a flytime of 0 means the cycle has not
	/// started.
	/// </summary>
	bool flyrun = false;
	float flytime = 0.0f;
	bool m_TempMoveFlag;
	void Start()
	{
	}
	public void OnSpawned()
	{
		_seeker = GetComponent<Seeker>();
		m_IO = gameObject.GetComponent<IsoObject>();
	}
	/// <summary>
	/// Returns the agent to idle: with no path, and position equal to lastPosition, MustRePath
	/// stays false until a new goal is set.
	/// </summary>
	public void Reset()
	{
		m_CalPathImm = false;
		_ImmPath = null;
		flyrun = false;
		flytime = 0.0f;
		SetJump(false);
		m_DiffCheckIndex = -1;
		m_Jump = false;
		m_JumpScale = 0.0f;
		m_JumpState = JumpState.Normal;
		m_PathCalSuccess = false;
		m_PosDiffIndex = -1;
		targetReached = true;
		m_DebugLine = null;
		_path = null;
		position = new Vector3(0, 0, 0);
		lastPosition = new Vector3(0, 0, 0);
		MoveDir = new Vector3(0, 0, 0);
		m_TargetDiff = Vector2.zero;

	}
	public void SetLayer(IsoObjectLayer io)
	{
		m_Layer = io;
	}
	/// <summary>
	/// Compares the tile of the routed goal with the current tile, e.g. goal (10,4) and current
	/// (5,1) give a distance of about 5.83, so the result is false.
	/// </summary>
	public bool IsFarDistanceSearch()
	{
		Vector2 tileindex = m_Layer.GetTileIndexFromWorldPos(lastPosition);
		if ((tileindex - m_IO.m_CurrentMapLocIndex).magnitude >= 6.0f)
		{
			return true;
		}
		return false;
	}
	public void SetLastPos(int index, Vector3 targetpos)
	{
		m_PosDiffIndex = index;
		position = targetpos;
		lastPosition = targetpos;
	}
	/// <summary>
	/// Decides whether to skip pathfinding. Either a crawling unit in the MainVill zone stands on a
	/// cell whose FIsoSkipRender is true (archers on walls excepted), or the goal is under 2 tiles
	/// away and its cell's FIsoSkipRender is false. Example: an offset of (1,1) gives 2 &lt; 4 and
	/// counts as near; (2,0) gives 4 and does not.
	/// </summary>
	public bool SetGoalPosIndex(int x, int y, int index, AIMoveAgent copy = null)
	{
		bool immediatelycal = false;
		if (MyGameManager.instance.m_ActivePlayer.m_PlayState.m_ZoneType == ZoneType.MainVill)
		{
			if (Man.IsCrawl())
			{
				if (IsoMapManager.m_ObjectLayer.GetCell((int)Man.m_IO.m_CurrentMapLocIndex.x,
				    (int)Man.m_IO.m_CurrentMapLocIndex.y).FIsoSkipRender() == true
				    && Man.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.ARCHERONWALL)
				{
					immediatelycal = true;
				}
			}
		}
		if (immediatelycal == false)
		{
			Vector2 ts = new Vector2();
			ts.x = Man.m_IO.m_CurrentMapLocIndex.x - x;
			ts.y = Man.m_IO.m_CurrentMapLocIndex.y - y;
			if (ts.sqrMagnitude < 4.0f)
			{
				if (IsoMapManager.m_ObjectLayer.GetCell(x, y).FIsoSkipRender() == false)
				{
					immediatelycal = true;
				}
			}
		}
		return SetGoalPosIndexCheck(x, y, index, copy, immediatelycal);
	}
	/// <summary>
	/// Returns true only when movement was started, either by copying a path or by a route finder.
	/// </summary>
	public bool SetGoalPosIndexCheck(int x, int y, int index, AIMoveAgent copy, bool immediatelycal)
	{
		{
			SetJump(false);
			if (index == -1)
			{
				// -1 asks AttackHelper for a fresh offset index.
				m_PosDiffIndex = AttackHelper.GeneratePosDiffIndex();
			}
			else
			{
				m_PosDiffIndex = index;
			}
			if (m_Layer)
			{
				Vector2 currentindex = m_Layer.GetTileIndexFromWorldPos(lastPosition);
				// A goal on the tile of the already routed goal changes nothing and returns false.
				if (currentindex.x != x || currentindex.y != y)
				{
					position = m_Layer.GetTilePixelIsoCenter(x, y);
					if (copy != null)
					{
						// Taking over a neighbour's path saves a search; setting lastPosition to
						// the goal keeps MustRePath false so no search follows.
						if (CopyPath(copy) == true)
						{
							lastPosition = position;
							targetReached = false;
							m_PathCalSuccess = true;
							return true;
						}
					}
					if (MustRePath() == true)
					{
						// The goal is the unit's own tile: goal and routed goal are set to the
						// feet, so nothing moves.
						if (x == Man.m_IO.m_CurrentMapLocIndex.x && y == Man.m_IO.m_CurrentMapLocIndex.y)
						{
							position = GetFeetPosition();
							lastPosition = position;
							return false;
						}

						// Units on walls use the wall route, units with a Seeker are pathed, and
						// the rest fly.
						if (Man.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
						{
							FindMoveOnWallRoute();
						}
						else if (_seeker != null)
						{
							FindRoute(immediatelycal);
						}
						else
						{
							FindFlyRoute();
						}

						return true;
					}
					return false;
				}
				return false;
			}
			return false;
		}
	}
	/// <summary>
	/// False without a Man or with its AI off, even when the goal changed.
	/// </summary>
	bool MustRePath()
	{
		if (Man == null)
			return false;

		if (Man.AIEnable == false)
			return false;

		if (position != lastPosition)
			return true;
		return false;
	}


	public Vector3 GetFPos() { return GetFeetPosition(); }
	public Vector3 TryGetFPos() { return GetFeetPosition(); }
	public Vector2 GetFeetPositionAsIndex() { return m_Layer.GetTileIndexFromWorldPos(GetFeetPosition()); }

	/// <summary>
	/// All path distances are measured in the XZ plane, so the height is dropped.
	/// </summary>
	public Vector3 GetFeetPosition()
	{
		Vector3 vector = m_IO.m_CurrentMapLoc;
		vector.y = 0.0f;
		return vector;
	}
	public bool HavePathToGo()
	{
		if (_path != null && _path.vectorPath != null && targetReached == false)
			return true;
		return false;
	}
	public bool IsTargetReached()
	{
		return targetReached;
	}
	/** Returns the squared magnitude of the difference of the arguments in the XZ plane. */
	protected float XZSqrMagnitude(Vector3 a, Vector3 b)
	{
		float dx = b.x - a.x;
		float dz = b.z - a.z;
		return dx * dx + dz * dz;
	}
	private void OnTargetFlyReached(bool success)
	{
		if (Man == null)
		{
			return;
		}
		Man.TargetFlyReached(success);
	}
	/// <summary>
	/// Zeroing lastPosition makes the next SetGoalPosIndexCheck route again even for the same goal
	/// tile.
	/// </summary>
	private void OnTargetMoveOnWallReached(bool success)
	{
		if (Man == null)
		{
			return;
		}
		lastPosition = new Vector3(0, 0, 0);
		Man.TargetMoveOnWallReached(success);
	}
	private void OnPathCalculated(bool success, Vector3 tempgoal)
	{
		if (Man == null)
		{
			return;
		}
		Man.PathCalculated(success, tempgoal);
	}
	private void OnTargetReached(bool success, Vector3 tempgoal)
	{
		if (Man == null)
		{
			return;
		}
		SetJump(false);
		Man.TargetReached(success, tempgoal);
	}

	/// <summary>
	/// False when the play state turns fence blocking off for this unit this frame.
	/// </summary>
	public bool IsFenceBlockEnable()
	{
		if (MyGameManager.instance.m_ActivePlayer.m_PlayState.FFrameFenceBlockDisable(Man) == true)
			return false;

		return true;
	}

	/// <summary>
	/// Moves path point o by the unit's offset, but falls back to o when the shifted point lands
	/// off the map or on a blocking tile. For a waypoint index other than -1, the result is cached,
	/// so each waypoint is shifted once.
	/// </summary>
	private Vector3 AdjustDiffPathPoint(Vector3 o, Vector3 currentpos, int currentindex)
	{
		if (m_CalPathImm == true)
			return o;

		if (m_DiffCheckIndex == currentindex && currentindex != -1)
		{
			return m_DiffCheckPos;
		}

		bool FenceFeambleEnable = IsFenceBlockEnable();
		{
			Vector3 tempo = o;

			tempo = o;
			tempo += m_Layer.GetTilePixelIsoCenterDiffRelative2(m_PosDiffIndex);
			var ayindex = m_Layer.GetTileIndexFromWorldPos(tempo);
			// Row-major tile number, e.g. with 40 tiles per row tile (3,2) gives 83; tile 0 falls
			// into the fallback too.
			int integertile = (int)(ayindex.x + ayindex.y * m_Layer.TILE_COUNT.x);
			if (integertile > 0 && integertile < (int)(m_Layer.TILE_COUNT.x * m_Layer.TILE_COUNT.y))
			{
				if (Pathfinding.IsoGridGraph.instance.IsBlocking((int)ayindex.x, (int)ayindex.y, FenceFeambleEnable) == true)
				{
					tempo = o;
				}
			}
			else
			{
				tempo = o;
			}
			// The fly and wall direction getters pass -1, so their results are not cached.
			if (currentindex != -1)
			{
				m_DiffCheckPos = tempo;
				m_DiffCheckIndex = currentindex;
			}
			return tempo;
		}
	}
	private bool CheckFrameToGo(Vector2 nextindexpoint)
	{
		if (MyGameManager.instance.m_ActivePlayer == null)
		{
			return false;
		}
		if (Man == null)
			return false;
		if (Man.CheckFrameToGo(nextindexpoint) == false)
			return false;
		return true;
	}
	/// <summary>
	/// One step toward the current waypoint: returns the move and lowers delta by the time it
	/// takes. Reaching a waypoint takes the next one and sets searlch (the caller then checks the
	/// tile entered with CheckContinueToGo, else with CheckFrameToGo); tempCenter is that tile.
	/// </summary>
	private Vector3 CalculateVelocity(Vector3 feet, ref float delta, ref bool searlch, ref Vector2 tempCenter)
	{
		List<Vector3> vPath = _path.vectorPath;
		// A finished path or a speed of zero or less ends the frame's movement by zeroing delta.
		if (currentWaypointIndex >= vPath.Count || speed <= 0)
		{
			delta = 0;
			return Vector3.zero;
		}
		Vector3 dir = vPath[currentWaypointIndex] - feet;
		dir.y = 0;
		float dist = dir.magnitude;
		float step = speed * delta;
		Vector3 move;
		// Example: speed 200 and delta 0.016 give a step of 3.2; a waypoint 2 away is reached, and
		// 0.006 s is left for the next waypoint.
		if (dist <= step)
		{
			move = dir;
			delta -= dist / speed;
			currentWaypointIndex++;
			searlch = true;
		}
		else
		{
			move = dir / dist * step;
			delta = 0;
		}
		// The tile the unit will stand on after this move, which the caller passes to Man's
		// checks.
		tempCenter = m_Layer.GetTileIndexFromWorldPos(feet + move);
		return move;
	}
	// One frame of walking the current path; true once there is nothing left to walk.
	public bool UpdateMove()
	{
		if (MustRePath() == true)
			FindRoute(false);
		if (HavePathToGo() == false)
			return true;
		float delta = Time.deltaTime;
		bool searlch = false;
		Vector2 tempCenter = new Vector2(-1, -1);
		Vector3 velocity = CalculateVelocity(GetFeetPosition(), ref delta, ref searlch, ref tempCenter);
		if (velocity != Vector3.zero)
			MoveDir = velocity;
		SetFPos(m_IO.m_CurrentMapLoc + velocity);
		// Takes a single step per frame, and unlike Run it neither asks Man whether to continue
		// nor fires OnTargetReached.
		return HavePathToGo() == false;
	}

	// A ground unit takes off: it is put at the centre of its tile, marked airborne, then done runs.
	public void MoveGroundToAir(Vector2 loc, Action done)
	{
		SetFPos(m_Layer.GetTilePixelIsoCenter(loc.x, loc.y));
		m_JumpState = JumpState.Top;
		if (done != null)
			done();
	}

	// The tile of the waypoint the agent walks to now (its feet tile once the path is done).
	public Vector2 targetcell
	{
		get
		{
			if (_path == null || _path.vectorPath == null || currentWaypointIndex >= _path.vectorPath.Count)
				return GetFeetPositionAsIndex();
			return m_Layer.GetTileIndexFromWorldPos(_path.vectorPath[currentWaypointIndex]);
		}
	}

	// A follower in a formation heads for the formation's target.
	public void SetFormationSystem(bool follow, ulong victim)
	{
		// A victim of 0 means no target.
		if (!follow || victim == 0)
			return;
		IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(victim);
		// Only an idle follower is sent, so a path being walked is not replaced.
		if (target != null && !HavePathToGo())
			SetGoalPosIndex((int)target.m_CurrentMapLocIndex.x, (int)target.m_CurrentMapLocIndex.y, -1);
	}
	private bool CheckContinueToGo(Vector2 nextpointindex)
	{
		if (Man == null)
			return false;
		if (MyGameManager.instance.m_ActivePlayer == null)
		{
			return false;
		}
		if (Man.CheckContinueToGo(nextpointindex) == false)
			return false;
		return true;
	}
	/// <summary>
	/// Snaps the unit onto its current waypoint, with its offset applied, without advancing the
	/// waypoint index.
	/// </summary>
	public void SetFPosSafeZone()
	{
		if (_path == null)
		{
			//We have no path to move after yet
			return;
		}
		if (_path.vectorPath == null)
		{
			return;
		}
		if (_path.vectorPath.Count == 0)
		{
			return;
		}

		List<Vector3> vPath = _path.vectorPath;

		if (currentWaypointIndex >= vPath.Count)
		{
			return;
		}
		SetFPos(AdjustDiffPathPoint(vPath[currentWaypointIndex], GetFeetPosition(), currentWaypointIndex));
	}
	/// <summary>
	/// Teleports and drops the path; the goal is set equal to the new spot so MustRePath stays
	/// false.
	/// </summary>
	public void SetFPosForced(Vector3 pos)
	{

		SetFPos(pos);
		position = pos;
		lastPosition = pos;
		targetReached = true;
		_path = null;
		m_DiffCheckIndex = -1;
	}
	/// <summary>
	/// Updates the map location and then the transform. While jumping, it adds m_JumpOffPos and
	/// scales z by m_JumpScale.
	/// </summary>
	public void SetFPos(Vector3 pos)
	{
		m_IO.SetCurrentObjectLoc(pos, m_Layer, this);
		transform.localPosition = m_IO.GetAddOffWorldPos();
		if (m_JumpState != JumpState.Normal)
		{
			Vector3 jumpy = Vector3.zero;
			// Fly cycle: 0.5 s after start it plays run and enters the flyrun phase. During that
			// phase, past 0.2 s it grows, e.g. w = 0.3 gives scale 1.15 and a lift of 0.6. Past
			// 0.5 s it resets the scale to 1 and starts over.
			if (m_JumpState == JumpState.Fly)
			{
				if (flytime == 0)
					flytime = Time.time;

				AIMan man = Man;
				float w = Time.time - flytime;
				if (w > 0.5f && flyrun == false)
				{
					if (man != null)
					{
						man.m_Ani.RestoreAni();
						man.m_Ani.Play("run");
						flyrun = true;
						flytime = Time.time;
					}
				}
				else if (w > 0.5f && flyrun == true)
				{
					if (man != null)
					{
						m_JumpScale = 1.0f;
						man.m_Ani.RestoreAni2();
						flytime = Time.time;
						flyrun = false;

					}
				}
				else if (w > 0.2f && flyrun == true)
				{
					if (man != null)
					{
						m_JumpScale = 1.0f + (float)w * 0.5f;
						jumpy.z = w * 2.0f;
					}
				}
			}

			Vector3 scale = new Vector3(1, 1, m_JumpScale);
			Vector3 oi = m_JumpOffPos;
			Vector3 ly = transform.localPosition;
			ly += oi;
			ly += jumpy;
			transform.localPosition = ly;
			transform.localScale = scale;

			if (Man != null)
			{
				Man.TryUpdateShadow(0);
			}
		}
	}
	/// <summary>
	/// Changes state only when fence blocking is off for this unit and the flag differs; both
	/// directions set speed to 0, so CalculateVelocity yields no movement afterward.
	/// </summary>
	public void SetJump(bool flag)
	{
		if (IsFenceBlockEnable())
			return;

		if (m_Jump == flag)
			return;

		m_Jump = flag;
		if (m_Jump == true)
		{
			speed = 0;
			Man.m_Ani.PlayOneFrame("run", 0);
			Man.m_IO.SetJumpEffect(true);
		}
		else
		{
			flyrun = false;
			flytime = 0.0f;
			speed = 0;
			Man.m_Ani.RestoreAni();
			Man.m_IO.SetJumpEffect(false);
		}
	}
	public void SetJumpLoc()
	{
		Vector3 loc = transform.localPosition;
		// Height comes from the object manager's FSetLocNothingCheck for the object layer.
		loc.y = IsoMapManager.instance.m_IsoObjectManager.FSetLocNothingCheck(IsoMapManager.m_ObjectLayer);
		transform.localPosition = loc;
	}
	void Update()
	{
	}
	private bool HavePathToFly()
	{
		if (targetReached == false)
			return true;
		return false;
	}
	private bool HavePathToMoveOnWall()
	{
		if (targetReached == false)
			return true;
		return false;
	}
	/// <summary>
	/// Vector from the feet to the goal plus the offset, uncached.
	/// </summary>
	public Vector3 GetMoveOnWallDir()
	{
		return AdjustDiffPathPoint(position, GetFeetPosition(), -1) - GetFeetPosition();
	}
	public Vector3 GetFlyDir()
	{
		return AdjustDiffPathPoint(position, GetFeetPosition(), -1) - GetFeetPosition();
	}
	/// <summary>
	/// Runs each frame until the goal is reached: it re-routes when the goal changes, flies
	/// straight at FlySpeed toward the goal plus the offset, and snaps onto it when within one
	/// step. With targetReached already true, it just waits.
	/// </summary>
	public IEnumerator Fly()
	{
		while (true)
		{
			if (MustRePath() == true)
				FindFlyRoute();
			if (HavePathToFly() == true)
			{
				float deltafloat = Time.deltaTime;

				Vector3 TargetPosy = position + m_Layer.GetTilePixelIsoCenterDiffRelative2(m_PosDiffIndex);

				Vector3 dir = TargetPosy - GetFeetPosition();
				dir.y = 0;
				// Despite its name, this is a plain distance; e.g. FlySpeed 150 and delta 0.02
				// give 3 units per frame.
				float sqrMagnitude = dir.magnitude;
				float fly = this.FlySpeed;
				dir.Normalize();
				var velo = dir * (deltafloat * fly);
				velo.y = 0;
				float veloggth = velo.magnitude;
				if (sqrMagnitude < veloggth)
				{
					SetFPos(TargetPosy);
				}
				else
				{
					var AAmagn = m_IO.m_CurrentMapLoc + velo;
					SetFPos(AAmagn);
				}

				float minMoveScaleSq = 0.5f;

				// In the Fly state, the flight also ends once the target is gone or dead or the
				// current tile is within attack range.
				if (Man.currentState.Equals(AIMan.AIManStates.Fly) == true)
				{
					var io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(Man.TargetGuid);
					if (io == null || io.m_AIO.IsDead() == true
					    || AttackHelper.FFrameIsAttackable(m_IO.m_CurrentMapLocIndex,
					     Man.m_AIRecord.m_AttackRangeValidTile, io.m_AIO) == true
					    || sqrMagnitude < minMoveScaleSq)
					{
						targetReached = true;
						OnTargetFlyReached(true);
						break;
					}
				}
				else if (Man.currentState.Equals(AIMan.AIManStates.SimFly))
				{
					if (sqrMagnitude < minMoveScaleSq)
					{
						targetReached = true;
						OnTargetFlyReached(true);
						break;
					}
				}
				else
				{
					if (sqrMagnitude < minMoveScaleSq)
					{
						targetReached = true;
						OnTargetFlyReached(true);
						break;
					}
				}
			}
			yield return null;
		}
	}

	/// <summary>
	/// Like Fly but at speed. Before entering a new tile it asks Man whether to continue. It ends
	/// when there is no outer wall under the unit, or when the goal is close enough.
	/// </summary>
	public IEnumerator MoveOnWall()
	{
		while (true)
		{
			if (MustRePath() == true)
				FindMoveOnWallRoute();
			if (HavePathToMoveOnWall() == true)
			{
				float deltafloat = Time.deltaTime;

				Vector3 TargetPosy = position + m_Layer.GetTilePixelIsoCenterDiffRelative2(m_PosDiffIndex);

				Vector3 dir = TargetPosy - GetFeetPosition();
				dir.y = 0;
				float sqrMagnitude = dir.magnitude;
				dir.Normalize();
				var velo = dir * (deltafloat * this.speed);
				velo.y = 0;
				float veloggth = velo.magnitude;
				// An attack check that fires ends the move without any callback.
				if (Man.TryIdleMoveOnWallAttackCheck() == true)
				{
					targetReached = true;
					lastPosition = new Vector3(0, 0, 0);
					break;
				}
				else if (sqrMagnitude < veloggth)
				{
					Vector2 tileindex2 = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(TargetPosy);
					if (tileindex2 != Man.m_IO.m_CurrentMapLocIndex)
					{
						if (CheckContinueToGo(tileindex2) == false)
						{
							targetReached = true;
							OnTargetMoveOnWallReached(true);
							break;
						}
					}
					SetFPos(TargetPosy);
				}
				else
				{
					var AMagnitude = m_IO.m_CurrentMapLoc + velo;

					Vector2 tileindex3 = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(AMagnitude);
					if (tileindex3 != Man.m_IO.m_CurrentMapLocIndex)
					{
						if (CheckContinueToGo(tileindex3) == false)
						{
							targetReached = true;
							OnTargetMoveOnWallReached(true);
							break;
						}
					}

					SetFPos(AMagnitude);
				}
				AIUnitOnWall man = Man as AIUnitOnWall;
				if (man.HaveOuterWallUnder(man.m_IO.m_CurrentMapLocIndex) == false)
				{
					targetReached = true;
					OnTargetMoveOnWallReached(true);
					break;
				}
				float minMoveScaleSq = 0.5f;

				// In the MoveOnWall state, closeness is measured in tiles against attack range
				// minus 1, e.g. range 4 stops the unit under 3 tiles from the goal.
				if (Man.currentState.Equals(AIMan.AIManStates.MoveOnWall))
				{
					minMoveScaleSq = Man.m_AIRecord.m_AttackRangeValidTile - 1;
					var MoveOnWallDestination = m_Layer.GetTileIndexFromWorldPos(position) - m_IO.m_CurrentMapLocIndex;
					sqrMagnitude = MoveOnWallDestination.magnitude;
				}
				if (sqrMagnitude < minMoveScaleSq)
				{
					targetReached = true;
					OnTargetMoveOnWallReached(true);
					break;
				}
			}
			yield return null;
		}
	}

	/// <summary>
	/// The walking loop. In one frame it may pass several waypoints, since CalculateVelocity hands
	/// back the time left. After each step it asks Man whether to go on, and a refusal stops it
	/// with no callback.
	/// </summary>
	public IEnumerator Run()
	{
		while (true)
		{
			if (MustRePath() == true)
				FindRoute(false);
			if (HavePathToGo() == true)
			{
				float delta = Time.deltaTime;

				// Ends because CalculateVelocity zeroes delta on a partial step, a finished path
				// or no speed.
				while (delta > 0)
				{
					bool searlch = false;

					Vector2 tempCenter = new Vector2(-1, -1);
					Vector3 velocity = CalculateVelocity(GetFeetPosition(), ref delta, ref searlch, ref tempCenter);

					if (velocity != Vector3.zero)
					{
						MoveDir = velocity;
						// The run animation is left alone during a jump.
						if (m_Jump == false)
						{
							if (!Man.m_Ani.IsAnimName("run"))
							{
								Man.m_Ani.Play("run");
							}
							else
							{
								Man.m_Ani.RestoreAni2("run");
							}
						}
					}

					Vector3 sum = m_IO.m_CurrentMapLoc + velocity;
					SetFPos(sum);

					// On a waypoint arrival Man judges the tile with CheckContinueToGo; for steps
					// in between it uses CheckFrameToGo.
					if (searlch == true)
					{
						if (CheckContinueToGo(tempCenter) == false)
						{
							targetReached = true;
							break;
						}
					}
					else
					{
						if (CheckFrameToGo(tempCenter) == false)
						{
							targetReached = true;
							break;
						}
					}
				}
				// The last waypoint walked: the move has reached its goal.
				if (targetReached == false && currentWaypointIndex >= _path.vectorPath.Count)
				{
					targetReached = true;
					OnTargetReached(true, GetFeetPosition());
				}
			}
			else if (_path != null && _path.vectorPath == null && targetReached == false)
			{
				targetReached = true;
				OnTargetReached(false, new Vector3(0, 0, 0));
			}

			yield return null;
		}
	}
	//
	// copy some target src's path
	//
	public bool CopyPath(AIMoveAgent src)
	{
		if (src._path == null || src._path.vectorPath.Count <= 1)
			return false;
		if (src.currentWaypointIndex >= src._path.vectorPath.Count - 1)
			return false;

		_path = src._path;
		m_DiffCheckIndex = -1;
		currentWaypointIndex = src.currentWaypointIndex;

		int i = currentWaypointIndex;
		int resulti = i;
		float sqrLength = -1.0f;
		int search = 6;
		if (search > _path.vectorPath.Count)
			search = _path.vectorPath.Count;

		bool FenceFeambleEnable = IsFenceBlockEnable();
		var endpath = _path.vectorPath[_path.vectorPath.Count - 1];
		var worldpos = GetFeetPosition() - endpath ;
		worldpos.y = 0;
		float wsqrLength = worldpos.magnitude;
		// Example: the unit is 10 from the end; A (12 from the end) is skipped; B (8 from the end,
		// 3 from the unit) and C (5 from the end, 6 from the unit) remain, and C wins.
		while (i < search)
		{
			var moveDir = GetFeetPosition() - _path.vectorPath[i];
			moveDir.y = 0;
			var pathsrc = endpath - _path.vectorPath[i];
			pathsrc.y = 0;
			if (pathsrc.magnitude > wsqrLength)
			{
				i++;
			}
			else if (m_Layer.HaveBlockingPathBetween(GetFeetPosition(), _path.vectorPath[i], FenceFeambleEnable) == true)
			{
				i++;
			}
			else
			{
				if (sqrLength == -1.0f)
				{
					sqrLength = moveDir.sqrMagnitude;
					resulti = i;
				}
				else if (sqrLength < moveDir.sqrMagnitude)
				{
					sqrLength = moveDir.sqrMagnitude;
					resulti = i;
				}
				i++;
			}
		}
		if (sqrLength != -1.0f)
		{
			currentWaypointIndex = resulti;
			return true;
		}
		return false;
	}
	/// <summary>
	/// Called by the Seeker and, for direct paths, by FindRoute itself. An empty or errored path is
	/// reported as failure and cleared. A partial path with 2 to 13 points is kept and reported as
	/// failure, with its end as a temporary goal. In the PlayerShamboRaid zone, an over-long
	/// complete path is rejected. Man is told of success before _path is stored.
	/// </summary>
	public void OnAgentPathComplete(Path p)
	{
		if (MyGameManager.instance == null || MyGameManager.instance.m_ActivePlayer == null)
			return;
		m_TempMoveFlag = false;
		targetReached = false;
		findpathreq--;
		m_DiffCheckIndex = -1;
		if (m_PosDiffIndex == -1)
			return;
		if (Man == null)
		{
			return;
		}
		if (p.vectorPath.Count == 0)
		{
			OnPathCalculated(false, Vector3.zero);
			_path = null;
			return;
		}
		if (p.CompleteState == PathCompleteState.Error)
		{
			OnPathCalculated(false, Vector3.zero);
			_path = null;
			return;
		}
		if (p.CompleteState == PathCompleteState.Partial)
		{
			if (p.vectorPath.Count > 1)
			{
				if (p.vectorPath.Count < PATHPARTIALVALID)
				{
					_path = p;
					currentWaypointIndex = 0;
					Vector3 goal;
					goal = p.vectorPath[p.vectorPath.Count - 1];
					OnPathCalculated(false, goal);
					return;
				}
			}
			OnPathCalculated(false, Vector3.zero);
			return;
		}
		else
		{
			if (MyGameManager.instance.m_ActivePlayer.m_PlayState.m_ZoneType == ZoneType.PlayerShamboRaid)
			{
				if (CheckPathTooLong(p))
				{
					OnPathCalculated(false, Vector3.zero);
					return;
				}
			}
		}

		{
			m_PathCalSuccess = true;
			OnPathCalculated(true, Vector3.zero);
			_path = p;
			currentWaypointIndex = 0;
			DisplayDebugPathLine(p);
		}
	}
	/// <summary>
	/// Over 1200 in total is too long. Unless the unit must attack a wall, the path is also too
	/// long when it exceeds twice the straight distance to the goal, e.g. straight 300 rejects 650
	/// and accepts 550.
	/// </summary>
	private bool CheckPathTooLong(Path p)
	{
		float pathlength = p.totalLength;
		if (pathlength > 1200)
		{
			return true;
		}
		if (Man.MustAttackWall == true)
			return false;
		//
		Vector3 realdiff = Man.m_IO.m_CurrentMapLoc - lastPosition;
		realdiff.y = 0;
		float realdest = realdiff.magnitude;
		//
		if (realdest * 2.0f < pathlength)
			return true;
		return false;
	}
	/// <summary>
	/// Direction of the last path segment, or straight toward the goal without a path of two
	/// points; flat and normalized, so it is a zero vector when the two points coincide.
	/// </summary>
	Vector3 GetFinalDir()
	{
		Vector3 dir = new Vector3(1, 0, 0);
		if (_path == null)
		{
			Vector3 distance = lastPosition - GetFeetPosition();
			distance.y = 0;
			distance.Normalize();
			return distance;
		}
		var count = _path.vectorPath.Count;
		if (count < 2)
		{
			Vector3 distance = lastPosition - GetFeetPosition();
			distance.y = 0;
			distance.Normalize();
			return distance;
		}
		dir = _path.vectorPath[count - 1] - _path.vectorPath[count - 2];
		dir.y = 0;
		dir.Normalize();
		return dir;
	}
	/// <summary>
	/// Flying needs no search: the path is dropped and the flattened goal is committed for Fly to
	/// head straight at. In NoviceVillage, a state other than SimFly or SimReturnToBase is logged
	/// and throws.
	/// </summary>
	private void FindFlyRoute()
	{
		if (MyGameManager.instance.m_ActivePlayer.m_PlayState.m_ZoneType == ZoneType.NoviceVillage)
		{
			if (Man.currentState.Equals(AIMan.AIManStates.SimFly) == false
			    && Man.currentState.Equals(AIMan.AIManStates.SimReturnToBase) == false)
			{
				Debug.LogError("finaroute err:" + Man.m_IO.m_UniqueId);
				int eee = Man.GetCurrentStateToInt();
				Debug.LogError(eee);
				throw new Exception();
			}
		}
		_path = null;
		position.y = 0;
		lastPosition = position;
		targetReached = false;
	}
	/// <summary>
	/// Same as FindFlyRoute for wall movement, allowing the SimIdleMoveOnWall, SimMoveOnWall and
	/// SimReturnToBase states.
	/// </summary>
	private void FindMoveOnWallRoute()
	{
		if (MyGameManager.instance.m_ActivePlayer.m_PlayState.m_ZoneType == ZoneType.NoviceVillage)
		{
			if (Man.currentState.Equals(AIMan.AIManStates.SimIdleMoveOnWall) == false
			    && Man.currentState.Equals(AIMan.AIManStates.SimMoveOnWall) == false
			    && Man.currentState.Equals(AIMan.AIManStates.SimReturnToBase) == false)
			{

				Debug.LogError("find moveonwall route err:" + Man.m_IO.m_UniqueId);
				int eee = Man.GetCurrentStateToInt();
				Debug.LogError(eee);
				throw new Exception();
			}
		}
		_path = null;
		position.y = 0;
		lastPosition = position;
		targetReached = false;
	}
	/// <summary>
	/// Commits the goal, then either builds a direct two-point path from the current location to
	/// the goal and completes it at once, or asks the Seeker for a path with the fence setting and
	/// the dontuseAB choice.
	/// </summary>
	private void FindRoute(bool immediatelycal)
	{
		if (MyGameManager.instance.m_ActivePlayer.m_PlayState.m_ZoneType == ZoneType.NoviceVillage)
		{
			if (Man.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.NONE)
			{
				if (Man.currentState.Equals(AIMan.AIManStates.SimMove) == false
				    && Man.currentState.Equals(AIMan.AIManStates.SimReturnToBase) == false)
				{
					Debug.LogError("finaroute err:" + Man.m_IO.m_UniqueId);
					int eee = Man.GetCurrentStateToInt();
					Debug.LogError(eee);
					throw new Exception();
				}
			}
		}
		m_PathCalSuccess = false;
		_path = null;
		position.y = 0;
		lastPosition = position;
		targetReached = false;
		// Counted for direct paths too, since OnAgentPathComplete decrements it for both.
		findpathreq++;
		//
		bool swowpos = TryTempPos();
		bool FenceFeambleEnable = false;
		if (IsFenceBlockEnable())
		{
			FenceFeambleEnable = true;
		}
		{
			if (immediatelycal == true)
			{
				m_CalPathImm = true;
				{
					Path immPath = PathPool<ABPath>.GetPath();
					immPath.vectorPath = new List<Vector3>();
					immPath.vectorPath.Add(Man.m_IO.m_CurrentMapLoc);
					immPath.vectorPath.Add(lastPosition);
					immPath.CompleteState = PathCompleteState.Complete;
					OnAgentPathComplete(immPath);
				}
				return;
			}
		}
		// dontuseAB is set for DeffendHero units, for WALLBREAKERs, when FLobbyWellCome is false,
		// or when FENCER_SOLDIER and BASIC_ARCHER together number fewer than 15.
		bool dontuseAB = false;
		if (Man.m_AIRecord.m_ProperActionAI == ProperActionAI.DeffendHero
		    || Man.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER
		    || MyGameManager.instance.m_ActivePlayer.m_PlayState.FLobbyWellCome() == false)
		{
			dontuseAB = true;
		}
		else
		{
			int fencer = MyGameManager.instance.m_ActivePlayer.m_PlayState.GetObjectNumber(ObjectTypeEnum.FENCER_SOLDIER);
			fencer += MyGameManager.instance.m_ActivePlayer.m_PlayState.GetObjectNumber(ObjectTypeEnum.BASIC_ARCHER);
			if (fencer < 15)
			{
				dontuseAB = true;
			}
		}
		Path wp = _seeker.StartPathF(GetFeetPosition(), position,
		                             OnAgentPathComplete, FenceFeambleEnable, dontuseAB);

		m_CalPathImm = false;
		_ImmPath = null;
	}
	private bool TryTempPos()
	{
		return false;
	}

	public void DisplaySrcTarget(Vector3 src, Vector3 target)
	{
	}
	private void DisplayDebugPathLine(Path p)
	{
	}
}
