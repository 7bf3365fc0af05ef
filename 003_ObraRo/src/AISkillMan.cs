using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

public class AISkillMan : AIMan
{
	GameObject m_BuffItemEffect = null;

	[System.NonSerialized]
	public GameObject m_SkillEnableEffect = null;

	public void TryCreateBuffItemEffect()
	{
		if (m_BuffItemEffect != null)
			return;

		GameObject pprefab = null;

		pprefab = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.ATTACK_BUFFITEM_EFFECT);
		if (pprefab == null)
			return;

		Vector3 pos = m_IO.gameObject.transform.position;
		pos.z -= 20;
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetMapHeightInPos(IsoMapManager.m_ObjectLayer) + 1;

		m_BuffItemEffect = PoolManager.Pools["p"].Spawn(pprefab, pos, pprefab.transform.localRotation);
		m_BuffItemEffect.transform.parent = this.gameObject.transform;
	}
	public void TryDeleteBuffItemEffect()
	{
		if (m_BuffItemEffect == null)
			return;

		m_BuffItemEffect.transform.parent = null;
		if (m_BuffItemEffect.activeSelf) {
			PoolManager.Pools["p"].Despawn(m_BuffItemEffect);
		}
		m_BuffItemEffect = null;
	}

    public override void OnSpawned()
    {
        base.OnSpawned();
        // coolTimerMain에서 StartCoroutine을 재시작해준다.
        if (MyGameManager.instance.m_ActivePlayer != null && MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfCanPlayerAlgorithm())
        {
            for (int j = 0; j < m_SkillMax; j++)
            {
                if (GetSkillType(j) != ObjectTypeEnum.NONE)
                {
                    ObjectLevelXml skillxml = GetSkillLevelXml(j);
                    if (skillxml == null)
                    {
#if UNITY_EDITOR
                        Debug.LogError("");
#endif
                        throw new System.Exception();
                    }

                    CoolFlag[j] = true;
                    CoolTimer[j] = 2;
                    if (m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
                        CoolTimer[j] = 0;
                    Coroutine ll = StartCoroutine("CoolTime", j);
                }
            }
        }
    }

    public override void OnDespawned()
	{
		if (m_SkillEnableEffect)
		{
			if (m_SkillEnableEffect.activeSelf) {
				PoolManager.Pools["p"].Despawn(m_SkillEnableEffect);
			}
			m_SkillEnableEffect = null;
		}

        base.OnDespawned();
	}
    void Update()
    {
		TryLateInit();
	}
	/// =========================================================================================================================
	/// =========================================================================================================================
	public override void TryLateInit()
	{
		base.TryLateInit();  // already run through hero
	}

	/// =========================================================================================================================
	/// =========================================================================================================================
	public override void SetSkillToExecute()
	{
		SetCurrentStateFromInt((int)AIManStates.SkillExecute);
	}
	/// =========================================================================================================================
	/// =========================================================================================================================
	public override void ChangeToSimSkillExecuteState()
	{
		SetCurrentStateFromInt((int)AIManStates.SimSkillExecute);
	}

	IEnumerator SimSkillExecute_EnterState()
	{
		Vector3 pos = IsoMapManager.m_ObjectLayer.MakeVector3FromShiftInt(m_TempStateCommand.m_LargeParm);
		Agent.SetFPosForced(pos);

		TempSkillIndex = (int)m_TempStateCommand.m_MediumParm;
		bool real = false;

		AIRecordXml skillaixml = GetSkillXml(TempSkillIndex);

		if (skillaixml.m_SkillActionType == AISkillActionType.PASSIVE)  // run passive skill inner
		{
			ObjectLevelXml skillxml = GetSkillLevelXml(TempSkillIndex);
			IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong)m_TempStateCommand.m_TargetUniqueId);
			AISkill ms = RunRandomSuccessPassiveSkill(TempSkillIndex,
													  m_TempStateCommand.m_TargetUniqueId,
													  target, real, skillaixml, skillxml);
			TempSkillIndex = -1;

			ChangeState(AIManStates.SimIdle);
		}
		else if (skillaixml.m_SkillActionType == AISkillActionType.INSTANT) // run instant skill inner
		{
			ObjectLevelXml skillxml = GetSkillLevelXml(TempSkillIndex);
			IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong)m_TempStateCommand.m_TargetUniqueId);
			AISkill ms = RunRandomSuccessInstantSkill(TempSkillIndex,
													  m_TempStateCommand.m_TargetUniqueId,
													  target, real, skillaixml, skillxml);
			TempSkillIndex = -1;

			ChangeState(AIManStates.SimIdle);
		}
		else {
			yield return StartCoroutine(SkillMan_SkillExecuteInner(real, m_TempStateCommand.m_TargetUniqueId, AIManStates.SimIdle));
		}
	}

	IEnumerator SkillExecute_EnterState()
	{
		bool real = true;
		yield return StartCoroutine(SkillMan_SkillExecuteInner(real, TargetGuid, AIManStates.SearchEnemy));
	}

	IEnumerator SkillMan_SkillExecuteInner(bool real, ulong targetguid, AIManStates returnstate)
	{
		if (TempSkillIndex == -1)
		{
#if UNITY_EDITOR
        Debug.LogError("SkillMan_SkillExecuteInner prolem");
#endif 
			ChangeState(returnstate);
			yield break;
		}

		IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
		if (target == null || target.m_AIO.IsDead()) // 스킬 사용중 상대가 죽으면
		{
			ChangeState(returnstate);
			TempSkillIndex = -1;
			yield break;
		}

		Vector3 targetpos = target.m_CurrentMapLoc;
		ObjectLevelXml skillxml = GetSkillLevelXml(TempSkillIndex);


		AIRecordXml skillaixml = GetSkillXml(TempSkillIndex);

		if (skillaixml.m_SkillActionType != AISkillActionType.ACTIVE)
			throw new System.Exception();

		float effectstartdelay = m_IO.Def.m_EffectStartDelay;

		// =============== before delay ==================
		// 스킬 발사전 딜레이
		if (real)   // output command to server
		{
			if(!MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfAlgClient()) {

					StateCommand sm = new StateCommand
					{
						m_CommandType = (uint)PLAYERPLAY_COMMAND.SKILLTOEXECUTE, // run skill
						m_ParentUniqueId = (uint)m_IO.m_UniqueId,
						m_TargetUniqueId = (uint)targetguid,
						m_MediumParm = (uint)TempSkillIndex,
						m_LargeParm = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc)
					};
#if IN_PLAY_SERV
                bool ret = ReplayManager.Instance.Add(sm);
#endif
            }
		}
		effectstartdelay = m_AIRecord.m_AttackEffectDelay;

		// begin the atk ani ================================
		// 스킬 이펙트 발생전 딜레이가 있다고 봄 
		// 애니메이션 시작
		if (m_Ani.IsAnimName("atk") == false)
		{
			Agent.MoveDir = target.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
			Agent.MoveDir.y = 0;
			m_Ani.Play("atk");
		}
		yield return new WaitForSeconds(effectstartdelay);

		IsoObject real2 = null;

		real2 = CreateSkill(TempSkillIndex, GetSkillType(TempSkillIndex),
										targetguid, skillaixml, targetpos);
		if (real2 == null)
		{
			ChangeState(returnstate);
			TempSkillIndex = -1;
			yield break;
		}

		// active skill은 그 스킬을 실행하면 게시된 모션이 끝나면 바로 삭제된다.
		AISkill ms = real2.m_AIO as AISkill;
		ms.m_SkillParentId = m_IO.m_UniqueId;
		ms.m_SkillTargetId = targetguid;
		ms.SetSkillToRun();

		// aniSpeed가 0 일 수도 있음
		float aniSpeed = m_Ani.GetCurrentAnimationLength();

		float time = aniSpeed - effectstartdelay;
		if (time > 0)  // 초보적이지만 도중에 다른 몹에게 attack당하지 않는다.
		{
			// wait until the end of ani
			yield return new WaitForSeconds(time);
		}

		ChangeState(returnstate);
		TempSkillIndex = -1;
	}


	protected IEnumerator CoolTime(int i)
	{
		bool isImportant = MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfCanPlayerAlgWithImportantSkillCheck();
		OverlayKind key = OverlayKind.SKILL1;

		float basetimer = CoolTimer[i];


		if (basetimer == 0)
		{

			if ((m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO) && isImportant)
			{
				MyUIManager.instance.m_tkOverlayManager.RegisterSkillBar(key, m_IO, 1);
				MyUIManager.instance.m_tkOverlayManager.UpdateMe(key, m_IO, 1.0f);
			}

			CoolFlag[i] = false;
		}
        else
        {
        	if ((m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO) && isImportant)
			{
				MyUIManager.instance.m_tkOverlayManager.RegisterSkillBar(key, m_IO, (int)basetimer);
			}

            CoolFlag[i] = true;

            CoolTimer[i]--;
            while (CoolTimer[i] > 0)
            {
                if ((m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO) && isImportant)
                {
                    float f = 1.0f - (CoolTimer[i] / basetimer);
                    MyUIManager.instance.m_tkOverlayManager.UpdateMe(key, m_IO, f);
                }
                yield return new WaitForSeconds(1);

                CoolTimer[i]--;
            }

            if ((m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO) && isImportant)
            {
                MyUIManager.instance.m_tkOverlayManager.UpdateMe(key, m_IO, 1.0f);
            }

            CoolFlag[i] = false;
        }
    }
	//////////////////////////////////////////////////////////////

	// 근접발 공격들
	IEnumerator SimShortAttack_EnterState()
	{
		Vector3 pos = IsoMapManager.m_ObjectLayer.MakeVector3FromShiftInt(m_TempStateCommand.m_LargeParm);
		Agent.SetFPosForced(pos);

		bool real = false;
		yield return StartCoroutine(SkillMan_ShortAttackInner(real, m_TempStateCommand.m_TargetUniqueId,
				AIManStates.SimIdle));
	}

	IEnumerator ShortAttack_EnterState()
	{
		if (m_UnitAttackEnableFlag == false)
		{
			m_Ani.Play("stand");
			yield return new WaitForSeconds(0.3f);
			ChangeState(AIManStates.SearchEnemy);
			yield break;
		}

		if (m_AIRecord.m_AttackRangeEnum != ATTACKRANGE.TYPE1)
			throw new System.Exception();


		if (MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfCanPlayerAlg())
			throw new System.Exception();

		if (MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfAlgClient() == false)
		{

			StateCommand sm = new StateCommand
			{
			m_CommandType = (uint)PLAYERPLAY_COMMAND.SHORTATTACK, // shot
			m_ParentUniqueId = (uint)m_IO.m_UniqueId,
			m_TargetUniqueId = (uint)TargetGuid,
			m_LargeParm = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc)
			};
#if IN_PLAY_SERV
			bool ret = ReplayManager.Instance.Add(sm);
#endif
		}

		if (m_CommanderRelation == CommanderRelation.LEADER)
		{
			TryCommandFollow();
		}

        m_BossFollowEnable = true;
		WallAttackCheckStart();


		bool real = true;
		yield return StartCoroutine(SkillMan_ShortAttackInner(real, TargetGuid, AIManStates.SearchEnemy));
	}

	IEnumerator SkillMan_ShortAttackInner(bool real, ulong targetguid, AIManStates returnstate)
	{
		IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

		if (target == null || target.m_AIO.IsDead())
		{
			yield return new WaitForSeconds(ObraRo.DRandom.Instance.Range(0.0f, 0.5f));
		}
		else
		{
			if (m_Ani.IsAnimName("atk") == false)
			{
				Agent.MoveDir = target.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
				Agent.MoveDir.y = 0;
				m_Ani.ResetAniTarget();
				m_Ani.Play("atk");
			}
			else if (m_Ani.AnimWaitRequestTestFromTarget(target))
			{
				m_Ani.ResetAniTarget();
				m_Ani.Play("atk");
			}

			float effectstartdelay = m_IO.Def.m_EffectStartDelay;
			WallAttackCheckStart();

			hiteffecttime = Time.time;
			hitduration = ObraRo.DRandom.Instance.Range(0.0f, 1.2f);
			while (true)
			{
				target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

				if (target == null || target.m_AIO.IsDead())
				{
					if (m_Ani.IsAnimName("atk") == false)
						m_Ani.Play("atk");

					if (AttackHelper.CheckDoNextAfterAniFinish())
					{
						AttackHelper.gFirstEnemyNum = AttackHelper.gFirstEnemyNum + 1;
					}
					else
					{
						yield return null;
					}
					break;
				}

				if (IsWallAttackResetTime(real, target))
					break;

				if (real)
				{
					if (!AttackHelper.IsShortRangeTargetable(this, target.m_AIO))
						break;

					if (IsHealEnough(m_AIRecord, target))
						break;
				}

				if (real)
				{
					for (int i = 0; i < m_SkillMax; i++)
					{
						ObjectTypeEnum type = GetSkillType(i);

						if (type == ObjectTypeEnum.NONE)
							continue;

						ObjectLevelXml skillxml = GetSkillLevelXml(i);
						AIRecordXml skillaixml = GetSkillXml(i);
						if (IsHealEnough(skillaixml, target))
							continue;

						if (type != ObjectTypeEnum.NONE)
						{
							if (CanAutoTriggerSkill(i, GetAttackSkillCondition(target.m_AIO), skillxml, skillaixml, real, target, AISkillActionType.ACTIVE))
							{
								TempSkillIndex = i;
								ChangeState(AIManStates.SkillExecute);
								yield break;
							}
						}
					}
				}

				Agent.MoveDir = target.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
				Agent.MoveDir.y = 0;
				MyAudioManager.PlaySoundType(m_AIRecord.m_Sound1, false);
				bool go = m_Ani.AnimWaitRequestTestFromTarget(target);
				if (!IsSlashType(m_AIRecord.m_Effect2))
					TryCreatePreAttackEffect(target.m_AIO);
				else
					TryCreateSlashAttackEffect();

				// 근접공격 이펙트가 있는 곳까지
				yield return new WaitForSeconds(effectstartdelay);

				target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
				if (target == null || target.m_AIO.IsDead())
					break;

				MakeDamage(target.m_AIO, target.m_CurrentMapLocIndex);

				float dura3 = m_Ani.GetCurrentAnimationLength();
				float time = dura3 - effectstartdelay;
				if (time > 0)
				{
					// wait until the end of ani
					yield return new WaitForSeconds(time);
				}
			}
		}
		// fainished attack ani
		ResetAttackTarget();

		if (real)
		{
			bool dotargetfound = false;
			FuncSearchEnemy(dotargetfound);
		}
		else
		{
			ChangeState(returnstate);
		}
	}

	bool IsSlashType(ObjectTypeEnum type)
	{
		if (type == ObjectTypeEnum.FIRESLASH_EFFECT
			|| type == ObjectTypeEnum.VIOLETSLASH_EFFECT
			|| type == ObjectTypeEnum.ICESLASH_EFFECT)
			return true;

		return false;
	}

	ObjectTypeEnum GetProperSlashType(ObjectTypeEnum type)
	{
		if (m_Ani.IsFlipped)
		{
			switch (type)
			{
				case ObjectTypeEnum.FIRESLASH_EFFECT:
					return ObjectTypeEnum.FIRESLASHREVERSE_EFFECT;
				case ObjectTypeEnum.VIOLETSLASH_EFFECT:
					return ObjectTypeEnum.VIOLETSLASHREVERSE_EFFECT;
				case ObjectTypeEnum.ICESLASH_EFFECT:
					return ObjectTypeEnum.ICESLASHREVERSE_EFFECT;
			}
		}
		return type;
	}

	public Vector3 GetManProjectileShotPoint()
	{
		Vector3 pos = m_IO.gameObject.transform.position;
		float height = 60;
		float side = 22;
		if (m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO)
		{
			height = 50;
			side = 11;
		}

		if (!m_Ani.IsFlipped)
		{
			switch (m_Ani.DirectionIndex)
			{
				case 1:
				case 2:
				case 3:
					pos.x += side;
					pos.z += 60 - height;
					break;
			}
		}
		else
		{
			switch (m_Ani.DirectionIndex)
			{
				case 1:
				case 2:
				case 3:
					pos.x += -side;
					pos.z += 60 - height;
					break;
			}
		}
		return pos;
	}

	public Vector3 GetPreAttackPos()
	{
		Vector3 pos = m_IO.gameObject.transform.position;
		float height = 60;

		if (!m_Ani.IsFlipped)
		{
			switch (m_Ani.DirectionIndex)
			{
				case 1:
				case 2:
				case 3:
					pos.x += 22;
					pos.z += 60 - height;
					break;
			}
		}
		else
		{
			switch (m_Ani.DirectionIndex)
			{
				case 1:
				case 2:
				case 3:
					pos.x += -22;
					pos.z += 60 - height;
					break;
			}
		}
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetGroundHeightInPos(IsoMapManager.m_ObjectLayer);
		return pos;
	}

	public void TryCreatePreAttackEffect(AIObject target)
	{
		GameObject pprefab = IsoMapManager.instance.db.GetEffectObject(m_AIRecord.m_Effect2);
		if (pprefab == null)
			return;

		Vector3 pos = GetPreAttackPos();
		GameObject effect = PoolManager.Pools["p"].Spawn(pprefab, pos, Quaternion.identity);
	}

	public void TryCreatePreShotEffect(AIObject target)
	{
		GameObject pprefab = IsoMapManager.instance.db.GetEffectObject(m_AIRecord.m_Effect2);
		if (pprefab == null)
			return;

		Vector3 pos = m_IO.gameObject.transform.position;
		int shotindex = 0;

		if (!m_Ani.IsFlipped)
		{
			switch (m_Ani.DirectionIndex)
			{
				case 1: shotindex = 0; break;
				case 2: shotindex = 1; break;
				case 3: shotindex = 2; break;
			}
		}
		else
		{
			switch (m_Ani.DirectionIndex)
			{
				case 1: shotindex = 5; break;
				case 2: shotindex = 4; break;
				case 3: shotindex = 3; break;
			}
		}

		Vector2 shotpoint = m_IO.GetShotPoint(m_ObjectLevelRecord.m_ImageLevel, shotindex + 1);
		pos.x += shotpoint.x;
		pos.z += shotpoint.y;
		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetGroundHeightInPos(IsoMapManager.m_ObjectLayer);
		GameObject effect = PoolManager.Pools["p"].Spawn(pprefab, pos, Quaternion.identity);
	}

	public void TryCreateSlashAttackEffect()
	{
		if (m_AIRecord.m_Effect2 == ObjectTypeEnum.NONE)
			return;

		ObjectTypeEnum type = GetProperSlashType(m_AIRecord.m_Effect2);
		GameObject pprefab = IsoMapManager.instance.db.GetEffectObject(type);
		if (pprefab == null)
			return;

		Vector3 pos = m_IO.gameObject.transform.position;
		float rotation = 0;

		if (!m_Ani.IsFlipped)
		{
			switch (m_Ani.DirectionIndex)
			{
				case 1:
					rotation = 5;
					pos.x += 32;
					pos.z += 10;
					break;
				case 2:
					rotation = 40;
					pos.x += 32;
					pos.z += 10;
					break;
				case 3:
					rotation = 280;
					pos.x += 20;
					pos.z -= 10;
					break;
			}
		}
		else
		{
			switch (m_Ani.DirectionIndex)
			{
				case 1:
					rotation = -5;
					pos.x += -32;
					pos.z += 10;
					break;
				case 2:
					rotation = -40;
					pos.x += -32;
					pos.z += 10;
					break;
				case 3:
					rotation = -280;
					pos.x += -20;
					pos.z -= 10;
					break;
			}
		}

		pos.y = IsoMapManager.instance.m_IsoObjectManager.GetGroundHeightInPos(IsoMapManager.m_ObjectLayer);
		GameObject effect = PoolManager.Pools["p"].Spawn(pprefab, pos, Quaternion.identity);
		MyParticleControl particle = effect.GetComponent<MyParticleControl>();
		particle.SetStartRotation(rotation);
	}

	void ShortAttack_ExitState()
	{

	}

	IEnumerator SimLongAttack_EnterState()
	{
		Vector3 pos = IsoMapManager.m_ObjectLayer.MakeVector3FromShiftInt(m_TempStateCommand.m_LargeParm);
		Agent.SetFPosForced(pos);

		bool real = false;
		yield return StartCoroutine(SkillMan_LongAttackInner(real, m_TempStateCommand.m_TargetUniqueId,
					   AIManStates.SimIdle));
	}

	IEnumerator LongAttack_EnterState()
	{
		if (m_UnitAttackEnableFlag == false)
		{
			m_Ani.Play("stand");
			yield return new WaitForSeconds(0.3f);
			ChangeState(AIManStates.SearchEnemy);
			yield break;
		}

		if (m_AIRecord.m_AttackRangeEnum != ATTACKRANGE.TYPE2)
			throw new System.Exception();

		if (MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfCanPlayerAlg())
			throw new System.Exception();

		m_BossFollowEnable = true;


		if (MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfAlgClient() == false)
		{

			StateCommand sm = new StateCommand
			{
			m_CommandType = (uint)PLAYERPLAY_COMMAND.LONGATTACK, // shot
			m_ParentUniqueId = (uint)m_IO.m_UniqueId,
			m_TargetUniqueId = (uint)TargetGuid,
			m_LargeParm = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc)
			};
#if IN_PLAY_SERV
			bool ret = ReplayManager.Instance.Add(sm);
#endif

		}

		if (m_CommanderRelation == CommanderRelation.LEADER)
		{
			TryCommandFollow();
		}

		WallAttackCheckStart();


		bool real = true;
		yield return StartCoroutine(SkillMan_LongAttackInner(real, TargetGuid, AIManStates.SearchEnemy));
	}

	void LongAttack_ExitState()
	{

	}
	/// =========================================================================================================================
	/// =========================================================================================================================
	IEnumerator SkillMan_LongAttackInner(bool real, ulong targetguid, AIManStates returnstate)
	{
#if UNITY_EDITOR
    	Debug.LogError("SkillMan_LongAttackInner");
#endif

		IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

		if (target == null || target.m_AIO.IsDead())
		{
			yield return new WaitForSeconds(ObraRo.DRandom.Instance.Range(0.0f, 0.5f));
		}
		else
		{
			if (m_Ani.IsAnimName("atk") == false)
			{
				Agent.MoveDir = target.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
				Agent.MoveDir.y = 0;
				m_Ani.ResetAniTarget();
				m_Ani.Play("atk");
			}
			// 빨리 Core가 와서 gotsetaitarget하기 위해(죽음 판단)
			else if (m_Ani.AnimWaitRequestTestFromTarget(target))
			{
				m_Ani.ResetAniTarget();
				m_Ani.Play("atk");
			}

			float effectstartdelay = m_IO.Def.m_EffectStartDelay;
			WallAttackCheckStart();

			hiteffecttime = Time.time;
			hitduration = ObraRo.DRandom.Instance.Range(0.0f, 1.5f);
			while (true)
			{
				target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

				if (target == null || target.m_AIO.IsDead())
				{
					if (m_Ani.IsAnimName("atk") == false)
						m_Ani.Play("atk");

					if (AttackHelper.CheckDoNextAfterAniFinish())
					{
						AttackHelper.gFirstEnemyNum = AttackHelper.gFirstEnemyNum + 1;
					}
					else
					{
						yield return null;
					}
					break;
				}

				if (IsWallAttackResetTime(real, target))
					break;

				if (real)
				{
					// 공격 범위들을 unit의 근처 섹터 타일에서 검색하기 위한것(최최적화가 필요..)
					if (AttackHelper.IsInAttackRange(m_IO.m_CurrentMapLocIndex, this, target.m_AIO) == false)
						break;

					if (IsHealEnough(m_AIRecord, target))
						break;
				}

				if (real)  // 여기서 넣어버린다. clone에서는 어차피 smd가 온다.
				{
					for (int i = 0; i < m_SkillMax; i++)
					{
						ObjectTypeEnum type = GetSkillType(i);

						if (type == ObjectTypeEnum.NONE)
							continue;

						ObjectLevelXml skillxml = GetSkillLevelXml(i);
						AIRecordXml skillaixml = GetSkillXml(i);
						if (IsHealEnough(skillaixml, target))
						    continue;

						if (type != ObjectTypeEnum.NONE)
						{
							if (CanAutoTriggerSkill(i, GetAttackSkillCondition(target.m_AIO), skillxml, skillaixml, real, target, AISkillActionType.ACTIVE))
							{
								TempSkillIndex = i;
								ChangeState(AIManStates.SkillExecute);
								yield break;
							}
						}
					}
				}

				Agent.MoveDir = target.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
				Agent.MoveDir.y = 0;
				bool go = m_Ani.AnimWaitRequestTestFromTarget(target);
				MyAudioManager.PlaySoundType(m_AIRecord.m_Sound1, false);
				TryCreatePreShotEffect(target.m_AIO);

				// atk ani begin
				yield return new WaitForSeconds(effectstartdelay);

				target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
				if (target == null || target.m_AIO.IsDead())
					break;

				Vector3 GetShotPoint = this.GetShotPoint();
                MyProjectile mp = ProjectileManager.instance.ShootProjectile(m_ObjectLevelRecord.m_PrjEffect,
    																GetShotPoint,
                                                                    m_IO.gameObject.transform.rotation,
                                                                  this, target.m_AIO, null);

                float dura3 = m_Ani.GetCurrentAnimationLength();
				float time = dura3 - effectstartdelay;
				if (time > 0)  // 초보적이지만 도중에 다른 몹에게 attack당하지 않는다.
				{
					// wait until the end of ani
					yield return new WaitForSeconds(time);
				}
			}
		}
		// fainished attack ani
		ResetAttackTarget();

		if (real)
		{
			bool dotargetfound = false;
			FuncSearchEnemy(dotargetfound);
		}
		else
		{
			ChangeState(returnstate);
		}
	}
	/// =========================================================================================================================
	// player ai
	// mover befpre passive skill
	/// =========================================================================================================================
	public override AISkill TryRunPassiveSkill(AISkillConditionType skillcondition, bool real, ulong targetguid)
	{
		if (!MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfCanPlayerAlgorithm())
			return null;

		if (m_SkillMax == 0)
		{
			return null;
		}


		IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

		for (int i = 0; i < m_SkillMax; i++)
		{
			ObjectTypeEnum type = GetSkillType(i);

			if (type == ObjectTypeEnum.NONE)
				continue;

			ObjectLevelXml skillxml = GetSkillLevelXml(i);
			AIRecordXml skillaixml = GetSkillXml(i);

			if (type != ObjectTypeEnum.NONE)
			{
				if (CanAutoTriggerSkill(i, skillcondition, skillxml, skillaixml, real, target, AISkillActionType.PASSIVE))
				{
					AISkill ms = null;
					ms = SkillMan_PassiveSkillExecuteInner(i, skillcondition, real, targetguid);
					if (ms != null)
						return ms;
				}
			}
		}
		return null;
	}

	AISkill SkillMan_PassiveSkillExecuteInner(int skillindex, AISkillConditionType skillcondition,
										   bool real, ulong targetguid)
	{
		IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
		ObjectTypeEnum type = GetSkillType(skillindex);
		ObjectLevelXml skillxml = GetSkillLevelXml(skillindex);
		AIRecordXml skillaixml = GetSkillXml(skillindex);

		return RunRandomSuccessPassiveSkill(skillindex, targetguid, target, real, skillaixml, skillxml);
	}

	AISkill RunRandomSuccessPassiveSkill(int skillindex,
										 ulong targetguid, IsoObject target,
										 bool real, AIRecordXml skillaixml, ObjectLevelXml skillxml)
	{
		if (skillaixml.m_SkillActionType != AISkillActionType.PASSIVE)
		{
			throw new System.Exception();
		}

		if (real)
		{
			if (MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfAlgClient() == false)
			{
				StateCommand sm = new StateCommand
				{
				  m_CommandType = (uint)PLAYERPLAY_COMMAND.STAT_SKILLREADYANDRUN, // run skill
                  m_ParentUniqueId = (uint)m_IO.m_UniqueId,
					m_TargetUniqueId = (uint)targetguid,
					m_MediumParm = (uint)skillindex,
					// GetShotPoint()을 넣을 수는 없음  IsoObjectCursor적용시
					m_LargeParm = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc)
				};
#if IN_PLAY_SERV
				bool ret = ReplayManager.Instance.Add(sm);
#endif
			}
		}

		IsoObject make = null;

		make = CreateSkill(skillindex, GetSkillType(skillindex),
										targetguid, skillaixml, Vector3.zero);
		if (make == null)
		{
#if UNITY_EDITOR
			Debug.LogError("" + (int)m_IO.m_ObjectTypeEnum
				+ "-" + typeof(AIRecordXml).Name
				+ "-" + skillindex
				+ "-" + m_ObjectLevelRecord.m_Level);
#endif
			throw new System.Exception();
		}

		AISkill ms = make.m_AIO as AISkill;
		ms.m_SkillParentId = m_IO.m_UniqueId;
		ms.m_SkillTargetId = targetguid;

		ms.SetSkillToRun();

		return ms;
	}

	IEnumerator Move_EnterState()
	{
#if UNITY_EDITOR
    Debug.LogError("AISkillMan::Move_EnterState");
#endif
		GetAgent().speed = GetMoveSpeed();

        bool real = true;
        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
        {
            AISkill ms = TryRunPassiveSkill(AISkillConditionType.Move, real, m_IO.m_UniqueId);           
        }

        if (m_MoveEnableFlag == false)
		{
			m_Ani.Play("stand");
			yield return new WaitForSeconds(0.3f);
			ChangeState(AIManStates.SearchEnemy);
			yield break;
		}

		m_ManualOrder = false;

		if (MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfCanPlayerAlg())
			throw new System.Exception();

		if (m_PosIndex == -1)
		{
			throw new System.Exception();
		}

		m_MyMoveStartPos = m_IO.m_CurrentMapLocIndex;

		AIMoveAgent boss = null;
		ulong boomguid = 0;
		if (m_CommanderRelation == CommanderRelation.FOLLOWER)
		{
			IsoObject bo = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_BossId);
			if (bo)
			{
				if (bo.m_AIO.currentState.Equals(AIManStates.Move))
				{
					boss = bo.m_AIO.GetAgent();

					boomguid = m_BossId;
				}
			}

			m_CommanderRelation = CommanderRelation.NONE;
			m_BossId = 0;
		}

		// TargetLoc는 집단지성 이동일경우 일렬로 간다.  CorePathMan에서 m_PosIndex는 자기 pos로 바뀐다.
		if (Agent.SetGoalPosIndex((int)TargetLoc.x, (int)TargetLoc.y, m_PosIndex, boss) == false)
		{
			ChangeToProperAttackState();
			yield break;
		}

		while (true)
		{
			if (Agent.m_PathCalSuccess == false)
			{
				if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
				{
					AISkill ms = TryRunPassiveSkill(AISkillConditionType.Move, real, m_IO.m_UniqueId);
				}

				yield return new WaitForEndOfFrame();
				continue;
			}

			// ============================ 이동 명령을 송신했다는 것을 보여줌 ==========================
			StartMoveCommandQueue(boomguid);


            // 이동 명령 시작(검색, 명령 송수신)
            yield return Agent.Run();
			break;
		}
	}

	/// =========================================================================================================================
	/// =========================================================================================================================
	public override AISkill TryRunInstantSkill(AISkillConditionType skillcondition, bool real, ulong targetguid)
	{
		if (!MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfCanPlayerAlgorithm())
			return null;

		if (m_SkillMax == 0)
			return null;

		// limit to only friendly ones
		IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

		for (int i = 0; i < m_SkillMax; i++)
		{
			ObjectTypeEnum type = GetSkillType(i);

			if (type == ObjectTypeEnum.NONE)
				continue;

			ObjectLevelXml skillxml = GetSkillLevelXml(i);
			AIRecordXml skillaixml = GetSkillXml(i);

			if (type != ObjectTypeEnum.NONE)
			{
				if (CanAutoTriggerSkill(i, skillcondition, skillxml, skillaixml, real, target, AISkillActionType.INSTANT))
				{
					AISkill ms = SkillMan_InstantSkillExecuteInner(i, skillcondition, real, targetguid);
					if (ms != null)
						return ms;
				}
			}
		}
		return null;
	}

	AISkill SkillMan_InstantSkillExecuteInner(int skillindex, AISkillConditionType skillcondition, bool real, ulong targetguid)
	{
		IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
		ObjectTypeEnum type = GetSkillType(skillindex);
		ObjectLevelXml skillxml = GetSkillLevelXml(skillindex);
		AIRecordXml skillaixml = GetSkillXml(skillindex);


		if (skillaixml.m_SkillActionType != AISkillActionType.INSTANT)
		{
			return null;
		}

		return RunRandomSuccessInstantSkill(skillindex, targetguid, target, real, skillaixml, skillxml);
	}

	AISkill RunRandomSuccessInstantSkill(int skillindex,
										ulong targetguid, IsoObject target,
										bool real, AIRecordXml skillaixml, ObjectLevelXml skillxml)
	{
		if (skillaixml.m_SkillActionType != AISkillActionType.INSTANT)
		{
			throw new System.Exception();
		}

		AISkill ms = null;


		if (real)
		{
			if (MyGameManager.instance.m_ActivePlayer.playAlgorithmMan.CheckIfAlgClient() == false)
			{
				StateCommand sm = new StateCommand
				{
				m_CommandType = (uint)PLAYERPLAY_COMMAND.STAT_SKILLREADYANDRUN, // run skill
                m_ParentUniqueId = (uint)m_IO.m_UniqueId,
				m_TargetUniqueId = (uint)targetguid,
				m_MediumParm = (uint)skillindex,
				// GetShotPoint()을 넣을 수는 없음  IsoObjectCursor적용시
				m_LargeParm = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc)
				};
#if IN_PLAY_SERV
				bool ret = ReplayManager.Instance.Add(sm);
#endif
			}
		}

		IsoObject make = null;

			make = CreateSkill(skillindex, GetSkillType(skillindex),
										targetguid, skillaixml, Vector3.zero);
		if (make == null)
		{
#if UNITY_EDITOR
		    Debug.LogError("  " + (int)m_IO.m_ObjectTypeEnum
	    				+ "  " + typeof(AIRecordXml).Name
		    			+ "  " + skillindex
			    		+ "  " + m_ObjectLevelRecord.m_Level);
#endif
			return null;
		}

		ms = make.m_AIO as AISkill;
		ms.m_SkillParentId = m_IO.m_UniqueId;
		ms.m_SkillTargetId = targetguid;

		ms.SetSkillToRun();  // core runninglist에 넣는다.  mapobject manager를 통해 AIHubSpec의 MapObjSuperUpdate를 호출한다.
		return ms;
	}


	IEnumerator DemoRotate_EnterState()
	{
		int DemoRotate = m_DemoRotate;
		while (true)
		{
			if (!m_Ani.IsAnimName("atk") || DemoRotate != m_DemoRotate)
			{
				DemoRotate = m_DemoRotate;
				m_Ani.Play("atk", DemoRotate);
			}

			if (IsSlashType(m_AIRecord.m_Effect2))
			    TryCreateSlashAttackEffect();
			float effectstartdelay = m_IO.Def.m_EffectStartDelay;
			if (effectstartdelay > 0.0f) {
			    yield return new WaitForSeconds(effectstartdelay);
			}

	        IsoObjectCursor.TryCreateShotPointEffect();

			TryCreateTestHit();

			float extime = m_Ani.GetCurrentAnimationLength();

			float waittime = extime - effectstartdelay;
			if (waittime > 0.0f) {
				yield return new WaitForSeconds(waittime);
			} else {
				yield return null;
			}
		}
	}

	IEnumerator Train_EnterState()
	{
		int attackindex = 1;
		int t = attackindex;

		while (true)
		{
			bool inbase = IsInBaseCamp();

			if (inbase == false)
			{
				if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.GROUND)
					ChangeState(AIManStates.MoveToTrain);
				else if (m_AIRecord.m_MoveTypeEnum == MOVETYPE.FLY)
					ChangeState(AIManStates.FlyToTrain);
				break;
			}

			int atkcount = ObraRo.DRandom.Instance.Range(0, 3);
			if (atkcount == 1)
			    t = ObraRo.DRandom.Instance.Range(0, 5);

			if (!m_Ani.IsAnimName("atk") || attackindex != t)
			{
				attackindex = t;
				m_Ani.Play("atk", attackindex);
			}

	        if (IsSlashType(m_AIRecord.m_Effect2))
	            TryCreateSlashAttackEffect();

	        float effectstartdelay = m_IO.Def.m_EffectStartDelay;
			if (effectstartdelay > 0.0f)
			{
				yield return new WaitForSeconds(effectstartdelay);
			}

			TryCreateTestHit();


			float extime = m_Ani.GetCurrentAnimationLength();

			float waittime = extime - effectstartdelay;
			if (waittime > 0.0f)
			{
				yield return new WaitForSeconds(waittime);
			}
			else
			{
				yield return null;
			}
		}
	}
}
