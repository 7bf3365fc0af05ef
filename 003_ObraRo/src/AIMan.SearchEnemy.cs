/*
 * Picks a target for a unit in the search state and hands the unit on to its next state.
 * FuncSearchEnemy first lets the unit follow a hero or a nearby leader. Otherwise it asks
 * AttackHelper for a target position, stores it through SetAttackTarget, and enters an attack
 * state if the target is already in reach. If not, it enters a move, fly or wall-walk state. In
 * sim mode each new target also goes through TrySettingInfoForSimSpawn, which records a unit
 * created from a deploy in the replay once.
 */
using UnityEngine;
using ObraRo;
using GameProtocol;

public partial class AIMan : AIObject
{
	/// <summary>
	/// This runs once per deploy. The flag is cleared before the message is built, so later target
	/// changes add nothing. Wall-group units are cleared but never recorded.
	/// </summary>
	private void TrySettingInfoForSimSpawn ()
	{
		if (!MyGameManager.instance.m_ActivePlayer.IsSimMode ())
			return;
		
		if (m_CreateFromDeploy == false)
			return;
		
		m_CreateFromDeploy = false;
		
		if (m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.WALL)
		{
			GameProtocol.__n14c85afd45ee6028313acea4 msg = new GameProtocol.__n14c85afd45ee6028313acea4 ();
			msg.__ndbc1b4c900ffe48d575b5da5 = 0;
			msg.__n051e035252be9931151b6eb5 = (uint)this.m_IO.m_UniqueId;
			msg.__n084fed08b978af4d7d196a74 = 0;
			// The object layer packs the type enum and the level into one int. The cell index
			// comes from the unit's current map location.
			msg.__ne52d9c508c502347344d8c07 = IsoMapManager.m_ObjectLayer.MakeShiftIntFrom2Int((int)m_AIRecord.m_ObjectTypeEnum, Level);
			msg.__ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.GetCellIndexFromVector2(m_IO.m_CurrentMapLocIndex);
			
			bool result = ReplayManager.Instance.Add(msg);
		}
	}

	public override void FuncSearchEnemy (bool moveani)
	{
		ChangeState (AIManStates.SearchEnemy);
		FromSpawnStartFlag = false;
		CheckUnderBlockCell ();

		// A failed simulation moves the unit to SimIdle right after it entered the search state,
		// so no target is picked.
		if (MyGameManager.instance.m_ActivePlayer.IsSimFail()) {
			ChangeState (AIManStates.SimIdle);
			return;
		}
		IsoObject obj = null;
		// A TargetGuid of zero means the unit has no target. A kept target skips the search and is
		// only checked for being in reach.
		if (TargetGuid == 0) {
			if (TryFollowHero ()){
				return;	
			}
			
			if (TryFollow ())
				return;

			Vector3 targetpos;
			if (m_AIRecord.m_ProperActionAI == ProperActionAI.HealTarget) {
				targetpos = AttackHelper.ConvertPositionHealTarget (Agent.m_IO, ref obj, Agent.m_Layer, Agent.GetFeetPosition (), this.MustAttackWall, TargetGuid, m_SkipTempId);
			} else {
				targetpos = AttackHelper.ConvertPosition (Agent.m_IO, ref obj, Agent.m_Layer, Agent.GetFeetPosition (), this.MustAttackWall, TargetGuid, m_SkipTempId);
			}
			// m_SkipTempId excludes one object from a single search only. It is cleared as soon as
			// that search has used it.
			m_SkipTempId = 0;

			// With no target found, a friendly wall breaker kills itself. Any other unit idles and
			// counts the empty search in SearchNullCounter, which drops back to zero on the next
			// successful search.
			if (obj == null) {
				this.ResetAttackTarget ();

				if (m_Relation == Relation.FRIEND && m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER) {
					m_Health.SetZeroHp ();
					ChangeState (AIManStates.Dead);
					return;
				} else {
					ChangeState (AIManStates.Idle);
					this.SearchNullCounter++;
				}
				return;
			}
			this.SearchNullCounter = 0;
			Vector2 index = Agent.m_Layer.GetTileIndexFromWorldPos (targetpos);
			Vector2 currentindex = Agent.m_Layer.GetTileIndexFromWorldPos (Agent.GetFeetPosition ());

			// The target position falls on the unit's own tile. If the unit can't hit from here,
			// it first tries a different second target within range 1. Next it tries a free
			// neighbouring tile. With neither, it idles and skips this object in its next search.
			if (index == currentindex) {
				if (!AttackHelper.IsInAttackDoorArea (this, obj.m_AIO)) {
					AIObject nextobj = AttackHelper.SecondTargetSearch (this.m_IO, Agent.m_Layer, 1, obj);
					if (nextobj) {
						if (nextobj != obj) {
							SetAttackTarget (nextobj.m_IO, targetpos);
							TrySettingInfoForSimSpawn ();
							ChangeToProperAttackState ();
							return;
						}
					}
					Vector2 targetdiff = new Vector2 ();
					Vector3 newdir = Agent.m_Layer.GetPosAroundExceptMe (targetpos, 1, ref targetdiff);
					 
					// A zero tile offset means no free tile was found around the target position.
					if (targetdiff.x != 0 || targetdiff.y != 0) {
						SetAttackTarget (obj, newdir);
						TrySettingInfoForSimSpawn ();
						ChangeToProperAttackState ();
						return;
					}
					ResetAttackTarget ();
					ChangeState (AIManStates.Idle);
					m_SkipTempId = obj.m_UniqueId;
					return;
				}
				SetAttackTarget (obj, targetpos);
				TrySettingInfoForSimSpawn ();
				ChangeToProperAttackState ();
				return;
			}
			SetAttackTarget (obj, targetpos);
			TrySettingInfoForSimSpawn ();
			// For a target on another tile, the unit attacks at once when already in long or short
			// reach. Otherwise it falls through to movement.
			if (obj && m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.LONG) {
				if (AttackHelper.IsInLongAttackDoorArea (m_IO.m_CurrentMapLocIndex, this, obj.m_AIO)) {
					ChangeState (AIManStates.LongAttack);
					return;
				}
			} else if (obj && m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT) {
				if (AttackHelper.IsInShortAttackDoorArea (this, obj.m_AIO)) {
					ChangeState (AIManStates.ShortAttack);
					return;
				}
			}
		} else {
			obj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject (TargetGuid);
			if (obj && m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.LONG) {
				if (AttackHelper.IsInLongAttackDoorArea (m_IO.m_CurrentMapLocIndex, this, obj.m_AIO)) {
					ChangeState (AIManStates.LongAttack);
					return;
				}
			} else if (obj && m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT) {
				if (AttackHelper.IsInShortAttackDoorArea (this, obj.m_AIO)) {
					ChangeState (AIManStates.ShortAttack);
					return;
				}
			}
		}
		// With moveani set, the unit faces the target on the ground plane (y zeroed) and starts
		// the run animation unless it is already playing.
		if (obj && moveani) {
			Agent.MoveDir = obj.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
			Agent.MoveDir.y = 0.0f;
			if (!m_Ani.IsAnimName ("run")) {
				m_Ani.Play ("run");
			}
		}
		// Wall-walking units win over move type, and a walker first tries to gather followers. Any
		// other move type leaves the state at SearchEnemy.
		if (this.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL) {
			ChangeState (AIManStates.MoveOnWall);
		} else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVE) {
			this.TryMakeFollower ();
			ChangeState (AIManStates.Move);
		} else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.FLY) {
			ChangeState (AIManStates.Fly);
		}
	}
	void SearchEnemy_ExitState ()
	{
		AttackHelper.SetFocusArrowToZero (this);
	}
}
