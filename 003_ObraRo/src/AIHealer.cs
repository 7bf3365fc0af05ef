/*
 * Runs a long-range healer's attack state as a coroutine. While the target lives and the heal
 * skill check passes, the unit faces the target, plays "atk", waits, then fires a pooled
 * projectile at it. When the opponent is not a real user, entering the state also records a replay
 * entry. Once the loop ends, the target is cleared and the unit returns to SearchEnemy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AIHealer : AIMan
{

	#region UNITY MetodsContext

	void Update()
	{
		TryLateInit();
	}

	#endregion

	#region ENTER_STATES_COROUTINES


	/// <summary>
	/// Throws unless the record is Long range and the active player is not in battle mode.
	/// </summary>
	IEnumerator LongAttack_EnterState()
	{
		// 원거리 공격형 만 사용해야한다.
		if (m_AIRecord.m_AttackRangeEnum != ATTACKRANGE.Long)
			throw new System.Exception();

		if (MyGameManager.instance.m_ActivePlayer.IsBattleMode())
			throw new System.Exception();

		m_Ani.SetIdleAni();

		if (!MyGameManager.instance.m_ActivePlayer.IsOpponentRealUser())
		{
			// 이팩이 없으니 이곳에서 게임로직을 실행시키자
			GameProtocol.__n14c85afd45ee6028313acea4 kRDLongAttack = new GameProtocol.__n14c85afd45ee6028313acea4();
			kRDLongAttack.__ndbc1b4c900ffe48d575b5da5 = (uint)StateCommandEnum.LongAttack;
			kRDLongAttack.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
			kRDLongAttack.__n084fed08b978af4d7d196a74 = (uint)TargetGuid;
			kRDLongAttack.__ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc);
			bool bAdd = ReplayManager.Instance.Add(kRDLongAttack);
		}

		if (m_CommanderRelation == CommanderRelation.Self)
		{
			this.TryCommandFollow();
		}


		float duration = 0.3f;
		while (true)
		{
			IsoObject enemyIso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
			if (enemyIso == null || enemyIso.m_AIO.IsDead() || enemyIso.m_AIO.m_Health.m_bDead)
				break;

			if (AttackHelper.IsAvailableUseSkillWithHeal(m_IO.m_CurrentMapLocIndex, this, enemyIso.m_AIO) == false)
				break;

			// Zeroing y keeps the facing direction on the ground plane.
			Agent.MoveDir = enemyIso.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
			Agent.MoveDir.y = 0;

			m_Ani.SetAniSetting("atk");

			// duration 만큼 이펙트가 시간이 있다.
			yield return new WaitForSeconds(duration);

			// The projectile prefab is looked up once and cached for later shots.
			if (_Projectile == null)
			{
				_Projectile = IsoMapManager.instance.db.GetObjectFromEnum(IsoConfig.ObjectKind.AIObject,
					m_ObjectLevelRecord.m_PrjEffect);
			}

			// FromPos, Rot, TargetPos 정해서 발사체 생성
			Vector3 tFromPos = AttackHelper.GetFirePos(m_IO, enemyIso);

			GameObject goPrj = PoolManager.Pools["p"].Spawn(_Projectile,
				tFromPos, _Projectile.transform.rotation);

			MyProjectile myProjScript = goPrj.GetComponent<MyProjectile>();


			bool bEnableFlick = false;	// 날아가는 거 반짝거려서 예뻤는데... 요즘은 오히려 보기 싫네.
			AIRecordXml AIProjectXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_ObjectLevelRecord.m_PrjEffect);

			myProjScript.ShootFrom(enemyIso.m_AIO, this, bEnableFlick, Vector3.zero, AIProjectXml);
			ProjectileManager.instance.AddProjectile(myProjScript);

			// Delay affter attack animation here
			float fDurationAffterAttack = m_AIRecord.AttackTempo - duration;
			// With AttackTempo 1.0, the shot fires 0.3 s in and 0.7 s follows, so there is one
			// shot per second; a tempo of 0.3 or less leaves only the 0.3 s wait.
			if (fDurationAffterAttack > 0.0f)
			{
				yield return new WaitForSeconds(fDurationAffterAttack);
			}
		}

		// 상대방이 죽었다면!!
		ResetAttackTarget();
		// The target is reset first, so the search state starts without it.
		ChangeState(AIManStates.SearchEnemy);
	}

	#endregion

}
