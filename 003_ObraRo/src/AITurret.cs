/*
 * Drives a 16-direction defensive turret: it picks a facing, steps the "idle" animation one frame
 * at a time toward it, and fires projectiles or attack skills at a chosen enemy. The private
 * coroutines are named after AIBuildingStates values, and the code moves between them with
 * ChangeState: idle scans for targets, attack rotates and fires until the target is lost, and
 * skill execute runs one skill before returning. m_CurrentRotateIndex is the shared facing
 * (0..15); the rotation helpers, GetShotPoint and every frame update read or change it. A "rot"
 * child object is pushed and scaled around each shot, and the removal and demo-stop paths restore
 * it.
 */
using u=UnityEngine;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using ObraRo;
using ProtoBuf;

public class AITurret : AIDefenseTower
{
	/// <summary>
	/// Child object named "rot", found in OnAddRenderObject; each shot tweens it, and null means no
	/// render object is attached, which skips the push animation.
	/// </summary>
	private UnityEngine.GameObject m_Rot;

	// 测试模拟器中用到
	[System.NonSerialized()]
	public int m_DemoRotate = 0;

	/// <summary>
	/// When true, the next demo loop pass skips rotating and fires from the current index; the pass
	/// then sets it false, and SetDemoAttackDirectionStopInner sets it true again.
	/// </summary>
	private bool demoinit = true;
	/// <summary>
	/// Local position of "rot" when it was attached; (0,0,0) is treated as "nothing recorded", so a
	/// zero position is never restored.
	/// </summary>
	private u.Vector3 m_originrotpos = new u.Vector3(0f, 0f, 0f);

	private void Update()
	{
		// Called on every frame, so any deferred setup in the base class runs as soon as it can.
		TryLateInit();
	}

	public override void OnAddRenderObject( u.GameObject rendergameobject )
	{
		rendergameobject.SetActive( true );
		m_Ani.get_mm_Ani( this );
		// m_Rot must be set before m_originrotpos is read below, or the property access fails.
		m_Rot = MyUtil.FindChildGameObject( gameObject, "rot" );
		m_Ani.StopAll();

		// Frames are 1-based, so facing index 0 shows frame 1 and index 15 shows frame 16.
		m_Ani.PlayOneFrame( "idle", m_CurrentRotateIndex+1 ); //可能是idle

		m_originrotpos = this.m_Rot.transform.localPosition;
	}

	public override void OnRemoveRenderObject()
	{
		if ( m_Rot )
		{
			// Stopping the tweens first keeps a running MoveBy or ScaleTo from moving "rot" again
			// after it is reset.
			iTween.Stop( m_Rot );
			// 恢复位置
			if ( m_originrotpos.x != 0f
			  || m_originrotpos.y != 0f
			  || m_originrotpos.z != 0f )
			{
				m_Rot.transform.localPosition = m_originrotpos;
			}
			// 恢复大小
			m_Rot.transform.localScale = new u.Vector3( 1.0f, 1.0f, 1.0f );
			// 清空
			m_Rot = null;
			// 恢复为0
			m_originrotpos = new u.Vector3(0f, 0f, 0f);
		}
	}
	//////////////////////////////////////////

	public override int m_RotateCount
	{
		get
		{
			// Number of facings; the rotation code wraps indices modulo this and takes half of it
			// (8) as the cut-over for turning the other way.
			return 16;
		}
	}

	public virtual int m_StartFrame
	{
		get
		{
			// Facing index used as the demo start position and passed to MyUtil.GetDirectionIndex
			// when a map offset is turned into a facing.
			return 9;
		}
	}

	public override void SetDemoAttackDirectionStopInner()
	{
		if ( m_Rot )
		{
			iTween.Stop( m_Rot );
			// 恢复位置
			if ( m_originrotpos.x != 0f
		      || m_originrotpos.y != 0f
		      || m_originrotpos.z != 0f )
			{
				m_Rot.transform.localPosition = m_originrotpos;
			}
			// 恢复大小
			m_Rot.transform.localScale = new u.Vector3( 1.0f, 1.0f, 1.0f );
			// 清空
			m_originrotpos = new u.Vector3(0f, 0f, 0f);

			// Unlike OnRemoveRenderObject, this keeps m_Rot, so the demo can be restarted on the
			// same object.
			demoinit = true;
		}
	}

	public override void SetDemoAttackDirectionInner( int direction )
	{
		m_DemoRotate = direction;
		// Starts from a facing other than the requested one, so the turret visibly turns:
		// direction 3 starts at 9, and direction 9 starts at 0.
		if ( m_DemoRotate != m_StartFrame )
		{
			m_CurrentRotateIndex = m_StartFrame;
		}
		else
		{
			m_CurrentRotateIndex = 0;
		}
		ChangeState( AIBuilding.AIBuildingStates.BDemoRotate );
	}

	// 坦克测试模拟器 攻射击方向
	private IEnumerator BDemoRotate_EnterState()
	{
		while ( true )
		{
			if ( !demoinit )
			{
				// Skipped on the first pass after demoinit was set, so that shot comes from the
				// start index; later passes turn to m_DemoRotate, which is a no-op once it is
				// reached.
				yield return WaitForRotating( m_DemoRotate );
			}

			if ( m_Rot )
			{
				u.Vector2 TempShotPoint = m_IO.GetShotPoint( m_ObjectLevelRecord.m_ImageLevel, m_CurrentRotateIndex+1 );
				u.Vector3 TempShotPointVec = u.Vector3.zero;

				TempShotPointVec.x = TempShotPoint.x;
				TempShotPointVec.z = TempShotPoint.y;

				yield return new WaitForSeconds( 0.1f );

				// Together with the 0.1 s above, the effect appears m_EffectStartDelay after the
				// pass starts; a delay of 0.1 or less adds no extra wait.
				float starttime = m_IO.Def.m_EffectStartDelay;
				starttime = starttime - 0.1f;
				if (starttime > 0)
				{
					yield return new WaitForSeconds( starttime );
				}
				IsoObjectCursor.TryCreateShotPointEffect( );

				TryCreateTestHit();
				// Each demo shot repeats about every 1.6 s plus any turning time, until the state
				// changes.
				yield return new WaitForSeconds( 1.5f );
			}

			demoinit = false;
		}
	}

	public override void ChangeToSimRotateTurretState()
	{
		ChangeState( AIBuilding.AIBuildingStates.BSimRTurret );
	}

	// 转炮台(模拟中使用)
	private IEnumerator BSimRTurret_EnterState()
	{
		// The facing comes from the command, not from the animation, so a simulation can place the
		// turret at a recorded index.
		m_CurrentRotateIndex = (int)m_TempStateCommand.iCurrentRotateIndex;
		while ( true )
		{
			// Read again on every pass, so a new target id in m_TempStateCommand is followed
			// without re-entering the state.
			this.TargetGuid = m_TempStateCommand.iTargetID;
			/////////////////////////////////////////////////
			yield return WaitForRotateTurret();
			/////////////////////////////////////////////////
		}
	}

	// 空闲
	private IEnumerator BIdle_EnterState()
	{
		// In Main or GuildMain zones, or whenever the general is not in a war state, the turret
		// turns at random; a town-attack tutorial cancels this.
		bool isattacktown = false;
		if ( MyGameManager.instance.m_ActivePlayer.m_VisitorData.m_ZoneType == ZoneType.Main
		  || MyGameManager.instance.m_ActivePlayer.m_VisitorData.m_ZoneType == ZoneType.GuildMain )
		{
			isattacktown = true;
		}

		// 老手引导进攻之主城
		if ( MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial() )
		{
			isattacktown = false;
		}

		AIObject targetmember = null;
		if ( isattacktown || !IsGeneralInWarState() )
		{
			// One random turn before the loop; the same DRandom bounds (0 and 15) are used for
			// turns inside the loop.
			int rotateindex = DRandom.Instance.Range( 0, m_RotateCount-1 );
			yield return WaitForRotating( rotateindex );
		}
		// 处于战斗状态
		else
		{
			// In the war state the first scan runs at once, so a target already in range is
			// attacked without an idle delay.
			targetmember = AttackHelper.GetEnemyContainALL( m_IO, IsoMapManager.m_ObjectLayer, m_AIRecord.m_AttackRangeValidTile, true );
			if ( targetmember )
			{
				TargetGuid = targetmember.m_IO.m_UniqueId;
				ChangeState( AIBuilding.AIBuildingStates.BAttack );
				yield break;
			}
		}

		while ( true )
		{
			if ( isattacktown || !IsGeneralInWarState() )
			{
				int rand = DRandom.Instance.Range( 0, 100);
				// Values up to 30 from the 0..100 range start a random turn; any other value waits
				// one second instead.
				if ( rand <= 30)
				{
					int rotateindex = DRandom.Instance.Range( 0, m_RotateCount-1 );
					yield return WaitForRotating( rotateindex );
				}
				else
				{
					yield return new WaitForSeconds( 1.0f );
				}
			}
			// 处于战斗状态
			else
			{
				float delaytime = DRandom.Instance.Range(0.8f,1.4f);
				yield return new WaitForSeconds( delaytime );
			}

			// Both branches scan for an enemy after each wait, so a turret that is only turning at
			// random still switches to BAttack when a target comes into range.
			targetmember = AttackHelper.GetEnemyContainALL( m_IO, IsoMapManager.m_ObjectLayer, m_AIRecord.m_AttackRangeValidTile, true );
			if ( targetmember )
			{
				TargetGuid = targetmember.m_IO.m_UniqueId;
				ChangeState( AIBuilding.AIBuildingStates.BAttack );
				yield break;
			}
			yield return null;
		}
	}

	////////////////////////////////////////
	// 自由状态旋转炮台到目标指定方向
	protected IEnumerator WaitForRotateTurret()
	{
		// Moves one step per 0.05 s toward the target's current direction, which is computed again
		// on each pass, so a moving target is followed; it ends when the facing matches, the
		// target id is 0, or the target is gone or dead.
		while ( true )
		{
			if ( TargetGuid == 0 )
			{
				yield break;
			}

			// 取出目标
			IsoObject member = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject( TargetGuid );
			if ( member == null || member.m_AIO.IsDead() )
			{
				yield break;
			}
			u.Vector3 difvalue = member.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
			// Only the map-plane offset matters for facing; height is dropped before the direction
			// index is computed.
			difvalue.y = 0;

			int direindex = MyUtil.GetDirectionIndex( difvalue, m_RotateCount, m_StartFrame);
			//////////////////////////////////////////////
			if ( m_CurrentRotateIndex != direindex )
			{
				int difdirectemp = direindex-m_CurrentRotateIndex;
				int difdirectempabs = ( difdirectemp<0 ? -difdirectemp : difdirectemp );

				// Same shortest-turn rule as in WaitForRotating: a gap of half a circle or more
				// goes the other way round the wrap.
				if ( difdirectempabs >= m_RotateCount/2 )
				{
				    // 从负角度那边走
					if ( difdirectemp > 0 )
					{
						m_CurrentRotateIndex--;
					}
				    // 从正角度那边走
					else
					{
						m_CurrentRotateIndex++;
					}
				}
				else
				{
				    // 从正角度那边走
					if ( difdirectemp > 0 )
					{
						m_CurrentRotateIndex++;
					}
				    // 从负角度那边走
					else
					{
						m_CurrentRotateIndex--;
					}
				}

				////////////////////
				// 看看是否超过0-15度循环
				if ( m_CurrentRotateIndex < 0 )
				{
					m_CurrentRotateIndex += m_RotateCount;
				}
				m_CurrentRotateIndex = m_CurrentRotateIndex%m_RotateCount;

				m_Ani.StopAll();
				m_Ani.PlayOneFrame( "idle", m_CurrentRotateIndex+1 );

				yield return new WaitForSeconds( 0.05f );
			}
			else
			{
				yield break;
			}
			/////////////////////////////////////////////
		}
	}

	// 执行转动
	protected IEnumerator WaitForRotating( int direction )
	{
		// Turns along the shorter way. For example, from 2 to 14 the difference is 12, which is at
		// least 8, so the index goes 2, 1, 0, then -1 wraps to 15, then 14: four frames, 0.2 s. A
		// difference of exactly 8 also goes downward.
		int direindex = direction;

		while ( m_CurrentRotateIndex != direindex )
		{
			int difdirectemp = direindex-m_CurrentRotateIndex;
			int difdirectempabs = ( difdirectemp<0 ? -difdirectemp : difdirectemp );

			if ( difdirectempabs >= m_RotateCount/2 )
			{
			    // 从负角度那边走
				if ( difdirectemp > 0 )
				{
					m_CurrentRotateIndex--;
				}
			    // 从正角度那边走
				else
				{
					m_CurrentRotateIndex++;
				}
			}
			else
			{
			    // 从正角度那边走
				if ( difdirectemp > 0 )
				{
					m_CurrentRotateIndex++;
				}
			    // 从负角度那边走
				else
				{
					m_CurrentRotateIndex--;
				}
			}

			////////////////////
			// 看看是否超过0-15度循环
			if ( m_CurrentRotateIndex < 0 )
			{
				m_CurrentRotateIndex += m_RotateCount;
			}
			m_CurrentRotateIndex = m_CurrentRotateIndex%m_RotateCount;

			m_Ani.StopAll();
			m_Ani.PlayOneFrame( "idle", m_CurrentRotateIndex+1 );

			yield return new WaitForSeconds( 0.05f );
		}
	}

	// 攻击
	private IEnumerator BSimAttack_EnterState()
	{
		/////////////////////////////////////////////////
		bool real = false;
		// Simulated attack: range checks and skill triggers are skipped, and the state goes to
		// BSimIdle when the attack ends.
		yield return Turret_BAttackInner( real, m_TempStateCommand.iTargetID, AIBuilding.AIBuildingStates.BSimIdle );
		/////////////////////////////////////////////////
	}

	// 攻击
	// 在函数中改变过状态，这里不要在yield return 后使用变量进行处理
	private IEnumerator BAttack_EnterState()
	{
		// A building with attacks disabled goes back to idle at once, before any replay entry is
		// recorded.
		if ( !m_BuildingAttackEnableFlag )
		{
			ChangeState( AIBuilding.AIBuildingStates.BIdle );
			yield break;
		}

		/////////////////////////////////////////////////
		bool real = true;

		// 触发被动技能
		TryRunBuildingPassiveSkill( AISkillConditionType.Time, real, m_IO.m_UniqueId );


		/////////////////////////////////////////////////
		{ // ADDITION REPLAY
			// Records a TowerAttack entry with this tower's id and the target id before the first
			// shot, so a replay can start the same attack.
			var addcmd = new GameProtocol.__n14c85afd45ee6028313acea4();
			addcmd.__ndbc1b4c900ffe48d575b5da5 = (uint)StateCommandEnum.TowerAttack;
			addcmd.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
			addcmd.__n084fed08b978af4d7d196a74 = (uint)TargetGuid;
			ReplayManager.Instance.Add( addcmd );
		}
		/////////////////////////////////////////////
		yield return Turret_BAttackInner( real, TargetGuid, AIBuilding.AIBuildingStates.BIdle );
		/////////////////////////////////////////////////
	}

	public void turretscale(u.Vector3 diff)
	{
		diff.y = 0;
		// Negated, so "rot" is pushed away from the target while it grows to 1.2 scale over 0.1 s.
		u.Vector3 tempdiff = -diff.normalized;

		// The push is 0.8 of one grid width. For an offset of (3,0,4) the direction (0.6,0,0.8)
		// becomes (-0.48, -0.64) times GRID_SIZEX, with the map z mapped onto the tween's y.
		u.Vector3 diffvalue = (IsoMapManager.m_ObjectLayer.GRID_SIZEX*tempdiff)*0.8f;
		diffvalue.y = 0;
		Hashtable ht_scale = iTween.Hash( "x",1.2f,"y",1.2f, "z",1.2f, "time",0.1f );
		iTween.ScaleTo (m_Rot, ht_scale);
		Hashtable ht_move = iTween.Hash( "x",diffvalue.x, "y",diffvalue.z, "z",0, "time",0.1f );
		iTween.MoveBy (m_Rot, ht_move);
	}

	public void turretscaledown(u.Vector3 diff)
	{
		diff.y = 0;
		// Not negated, so this MoveBy cancels the push from turretscale and brings the scale back
		// to 1.0.
		u.Vector3 tempdiff = diff.normalized;

		u.Vector3 diffvalue = (IsoMapManager.m_ObjectLayer.GRID_SIZEX*tempdiff)*0.8f;
		diffvalue.y = 0;
		Hashtable ht_scale = iTween.Hash( "x",1.0f,"y",1.0f, "z",1.0f, "time",0.1f );
		iTween.ScaleTo (m_Rot, ht_scale);
		Hashtable ht_move = iTween.Hash( "x",diffvalue.x, "y",diffvalue.z, "z",0, "time",0.1f );
		iTween.MoveBy (m_Rot, ht_move);
	}

	public void turretmoveb()
	{
		// Unlike the two methods above, this tweens to an absolute position (0,0,0) rather than by
		// an offset.
		Hashtable ht_move = iTween.Hash( "x",0, "y",0, "z",0, "time",0.1f );
		iTween.MoveTo (m_Rot, ht_move);
	}

	// 发射机枪技能
	// 这部分代码和AIGeneral里的DoActionSkill是一样的
	// 不同地方是 攻击开始前旋转炮台
	public override IEnumerator SkillBuilding_SkillExecuteInner( bool real, ulong targetguid, AIBuilding.AIBuildingStates returnstate )
	{
		// -1 means no skill is selected; in that case the coroutine ends without changing the
		// state.
		if ( TempSkillIndex == -1 )
		{
			yield break;
		}
		IsoObject targetMember = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject( targetguid );
		// 目标消失或者死亡
		if ( targetMember == null || targetMember.m_AIO.IsDead() )
		{
			ChangeState( returnstate );
			TempSkillIndex = -1;
			yield break;
		}

		// Captured before the delays below, so the skill is created at the position the target had
		// when execution began.
		u.Vector3 memberTilePosition = targetMember.m_CurrentMapLoc;

		ObjectLevelXml tempLevelXml = GetSkillLevelXml( TempSkillIndex );
		AIRecordXml tempDef = GetSkillXml( TempSkillIndex );
		if ( tempDef.m_SkillActionType != AISkillActionType.Attack )
		{
			int objecttype = (int)m_AIRecord.m_ObjectTypeEnum;
			throw new Exception();
		}
		/////////////////////////////////////////
		float starttime = 0.1f;

		if ( real )
		{
			// 记录战报
			if ( !MyGameManager.instance.m_ActivePlayer.m_VisitorData.IsAutoAttackTemp() )
			{
				{ // ADDITION REPLAY
					var addcmd = new GameProtocol.__n14c85afd45ee6028313acea4();
					// 10 is the tower skill command (StateCommandEnum.TowerSkillExecute).
					addcmd.__ndbc1b4c900ffe48d575b5da5 = 10;
					addcmd.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
					addcmd.__n084fed08b978af4d7d196a74 = (uint)targetguid;
					addcmd.__ne52d9c508c502347344d8c07 = (uint)TempSkillIndex;
					ReplayManager.Instance.Add( addcmd );
				}
			}
		}

		// 转动炮台面朝目标
		u.Vector3 difvalue = targetMember.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;

		if ( m_Rot ) 
		{
			turretscale(difvalue);
			yield return new WaitForSeconds( 0.1f );
		}

		if ( m_Rot ) 
		{
			turretscaledown(difvalue);
		}

		float delaytime = m_IO.Def.m_EffectStartDelay;
		delaytime = delaytime - 0.1f;
		if (delaytime > 0)
		{
			yield return new WaitForSeconds( delaytime );
		}

		IsoObject skillobject = null;
		skillobject = CreateSkill( TempSkillIndex, GetSkillType( TempSkillIndex ), targetguid, tempDef, memberTilePosition );

		if ( skillobject == null )
		{
			throw new Exception();
		}

		AISkill ais = skillobject.m_AIO as AISkill;
		ais.m_SkillParentId = m_IO.m_UniqueId;
		ais.m_SkillTargetId = targetguid;
		ais.SetSkillToRun();

		// Unlike the projectile path, the speed multiplier is not applied here. With AttackTempo
		// 1.0 and m_EffectStartDelay 0.3, delaytime is 0.2, so the wait is 1.0 - 0.1 - 0.2 = 0.7
		// s, with a floor of 0.1 s.
		float tempa = m_AIRecord.AttackTempo - starttime - delaytime;

		if ( tempa < 0.1f )
		{
			tempa = 0.1f;
		}

		if ( tempa > 0.0f )
		{
			yield return new WaitForSeconds( tempa );
		}

		ChangeState( returnstate );
		// Cleared after the state change, so the next skill selection starts from none.
		TempSkillIndex = -1;
	}

	// 发射机枪
	public virtual IEnumerator Turret_BAttackInner( bool real, ulong targetguid, AIBuilding.AIBuildingStates returnstate )
	{
		// Each loop turns, checks the target, may hand off to a skill, pushes "rot", waits for the
		// effect delay, then fires one projectile and waits out the rest of the attack tempo.
		TargetGuid = targetguid;
		float fPreHitTime = 0.1f;
		float delaytime = 0.0f;

		/////////////////////////////////////////////////
		while ( true )
		{
			// 不再攻击的情况
			if ( !m_BuildingAttackEnableFlag )
			{
				break;
			}

			yield return WaitForRotateTurret();
			// 对象死亡 不继续进行攻击表现
			IsoObject member = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject( targetguid );
			if ( member == null || member.m_AIO.IsDead() )
			{
				break;
			}

			// Range is checked only for real attacks; simulated ones keep firing until the target
			// is gone.
			if ( real && !AttackHelper.IsInAttackRange( m_IO.m_CurrentMapLocIndex, this, member.m_AIO ) )
			{
				break;
			}

			if ( real )
			{
				/////////////////////////////////////////////////
				for ( int i = 0; i < m_SkillMax; ++i )
				{
					ObjectTypeEnum tempType = GetSkillType(i);
					if ( tempType == ObjectTypeEnum.NONE )
					{
						continue;
					}

					ObjectLevelXml tempLevelXml = GetSkillLevelXml(i);
					AIRecordXml tempDef = GetSkillXml(i);
					if ( tempType != ObjectTypeEnum.NONE )
					{
						// The first skill slot whose auto-trigger condition holds wins; the method
						// leaves without ChangeState(returnstate), because BSkillExecute returns
						// to a state itself.
						if ( CanAutoTriggerSkill(i, GetAttackSkillCondition( member.m_AIO ), tempLevelXml, tempDef, real, member, AISkillActionType.Attack) )
						{
							TempSkillIndex = i;
							ChangeState(AIBuilding.AIBuildingStates.BSkillExecute);
							yield break;
						}
					}
				}
				///////////////////////////////////////////////
			}
			//////////////////////////////////////////////////////////
			// 转动炮台面朝目标
			u.Vector3 difvalue = member.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;

			if ( m_Rot ) 
			{
				turretscale(difvalue);

				fPreHitTime = 0.1f;
				yield return new WaitForSeconds( fPreHitTime );
			}

			if ( m_Rot ) 
			{
				turretscaledown(difvalue);
			}

			delaytime = m_IO.Def.m_EffectStartDelay;

			delaytime = delaytime - 0.1f;
			if (delaytime > 0)
			{
				yield return new WaitForSeconds( delaytime );
			}

			// Taken after turning, so the muzzle offset matches the facing the projectile leaves
			// from.
			u.Vector3 shotpoint = GetShotPoint();


			MyAudioManager.PlaySoundType( m_AIRecord.m_Sound1, false );

			// Fetched again because the target may have died during the push and delay waits.
			member = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject( targetguid );
			if ( member == null || member.m_AIO.IsDead() == true)
			{	
				break;
			}

			MyProjectile mp = ProjectileManager.instance.CreateProjectile(m_ObjectLevelRecord.m_PrjEffect, 
                                           shotpoint,
                                           ((UnityEngine.Component)m_IO).gameObject.transform.rotation,
                                           this,
                                           member.m_AIO,
                                           null,
                                           true,
                                           u.Vector3.zero);

			// The cycle length is AttackTempo times the speed multiplier. For 1.0 and 1.0 with a
			// 0.3 effect delay, this is 1.0 - 0.2 - 0.1 = 0.7 s, so pre-hit, delay and wait add up
			// to one second plus any turning time.
			float tempa = m_AIRecord.AttackTempo*m_SpeedMultiPlier - delaytime - fPreHitTime;
			if ( tempa < 0.1f )
			{
				tempa = 0.1f;
			}

			if ( tempa > 0.0f )
			{
				yield return new WaitForSeconds( tempa );
			}
		}
		/////////////////////////////////////////////////

		ChangeState( returnstate );

	}
	///////////////////////////////////////////////////////
	/////////////////////////////////////////////////////////////

	public override void FireDemoProjectileInner( ObjectTypeEnum type )
	{
		u.Vector3 shotpoint = GetShotPoint();

		// Fixed destination tile (55, 35); the projectile is given no target object, so it flies
		// to this point.
		u.Vector3 dest = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter( 55, 35);


		MyProjectile mp = ProjectileManager.instance.CreateProjectile( type, 
                                    shotpoint,
                                    ((UnityEngine.Component)m_IO).gameObject.transform.rotation,
                                    this,
                                    null,
                                    null,
                                    true,
                                    dest);
	}

	public override u.Vector3 GetShotPoint()
	{
		u.Vector3 pos = ((UnityEngine.Component)m_IO).gameObject.transform.position;

		// The per-frame offset is 2D: its x adds to world x, its y adds to world z, and height is
		// replaced by the object layer's altitude rather than taken from the transform.
		u.Vector2 point = m_IO.GetShotPoint( m_ObjectLevelRecord.m_ImageLevel, m_CurrentRotateIndex+1 );
		pos.x += point.x;
		pos.z += point.y;
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetObjectLayerAltitude( IsoMapManager.m_ObjectLayer );

		return pos;
	}
}
