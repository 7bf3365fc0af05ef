/*
 * Drives a laser turret through three coroutines. A looping demo rotation fires test effects. An
 * attack loop rotates the turret and checks the target and range, then either hands off to the
 * skill state when a skill can trigger or fires one projectile per tempo. A skill step spawns one
 * building skill at the chosen target. The attack loop and skill step share TempSkillIndex: the
 * loop sets it before switching to BSkillExecute, and the skill step resets it to -1 when it
 * returns to the given state.
 */
using System;
using System.Collections;
using UnityEngine;
using ObraRo;

public class AILaserTower : AITurret 
{
	/// <summary>
	/// Overrides the start frame with a fixed 9.
	/// </summary>
	public override int m_StartFrame { get { return 9; } }
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () 
	{		
		TryLateInit();
	}
	
	/// <summary>
	/// B the demo rotate_ enter state.
	/// </summary>
	/// <returns>The demo rotate_ enter state.</returns>
	IEnumerator BDemoRotate_EnterState()
	{
		// Runs until the coroutine is stopped: rotate, wait the effect start delay, spawn shot
		// point and test hit effects, then pause 1.5 seconds.
		while (true)
		{
			yield return WaitForRotating(m_DemoRotate);
			
			float delay = m_IO.Def.m_EffectStartDelay;
			yield return new WaitForSeconds(delay);
			
			IsoObjectCursor.TryCreateShotPointEffect();
			TryCreateTestHit();		
			
			yield return new WaitForSeconds(1.5f);
		}
	}
	
	/// <summary>
	/// Skills the building_ skill execute inner.
	/// </summary>
	/// <returns>The building_ skill execute inner.</returns>
	/// <param name="real">If set to <c>true</c> real.</param>
	/// <param name="targetguid">Targetguid.</param>
	/// <param name="returnstate">Returnstate.</param>
	public override IEnumerator SkillBuilding_SkillExecuteInner(bool real, ulong targetguid, AIBuildingStates returnstate) 
	{                 
        // With TempSkillIndex at -1 the coroutine ends at once and changes no state.
        if (TempSkillIndex != -1)
        {
            IsoObject targetIso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
            // A missing or dead target abandons the skill: it returns to the caller's state and
            // clears the index so a later attack pass can choose again.
            if (targetIso == null || (targetIso.m_AIO.IsDead()))
            {
                ChangeState(returnstate);
                TempSkillIndex = -1;
                yield break;
            }

            // Captured before the delay, so the skill is placed where the target stood when
            // execution began.
            Vector3 skillPosition = targetIso.m_CurrentMapLoc;
            
            ObjectLevelXml oxml = GetSkillLevelXml(TempSkillIndex);
            AIRecordXml record = GetSkillXml(TempSkillIndex);
            
            if (record.m_SkillActionType != AISkillActionType.BUILDING) // XML Error, I must change something at client XML
            {
                int type = (int)m_AIRecord.m_ObjectTypeEnum;
                throw new System.Exception();
            }

            // Only real executions are recorded for replay, and only while building auto-play is
            // off; the command carries the tower skill command, this object's id, the target and
            // the skill index, each cast to uint.
            if (real) // record player behavior
            {
                if (MyGameManager.instance.m_ActivePlayer.m_AutoPlayManager.IsBuildingAutoPlay() == false)
                {
                    GameProtocol.__n14c85afd45ee6028313acea4 cmd = new GameProtocol.__n14c85afd45ee6028313acea4();
                    cmd.__ndbc1b4c900ffe48d575b5da5 = (uint)StateCommandEnum.TowerSkillExecute;
                    cmd.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
                    cmd.__n084fed08b978af4d7d196a74 = (uint)targetguid;
                    cmd.__ne52d9c508c502347344d8c07 = (uint)TempSkillIndex;
                    bool ret = ReplayManager.Instance.Add(cmd);
                }
            }

            Vector3 dir = targetIso.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;

            float skillDelay = m_IO.Def.m_EffectStartDelay;
            yield return new WaitForSeconds(skillDelay);
            
            IsoObject go = null;
            go = CreateSkill(TempSkillIndex, GetSkillType(TempSkillIndex), targetguid, record, skillPosition);
            if (go == null)
            {
                throw new System.Exception(); //Just tell me about it. 
            }
            AISkill skillScript = go.m_AIO as AISkill;
            skillScript.m_SkillParentId = m_IO.m_UniqueId;
            skillScript.m_SkillTargetId = targetguid;
            
            skillScript.SetSkillToRun();            
            
            // The effect delay counts toward the attack tempo, so only the remainder is waited:
            // tempo 2.0 and delay 0.5 wait 1.5 seconds. Unlike the normal attack, no speed
            // multiplier applies here.
            float delayTime = m_AIRecord.AttackTempo - skillDelay;
            if (delayTime > 0)
            {
                yield return new WaitForSeconds(delayTime);
            }
            
            ChangeState(returnstate);
            TempSkillIndex = -1;
        }
	}
	
	/// <summary>
	/// Turret_s the BA ttack inner.
	/// </summary>
	/// <returns>The BA ttack inner.</returns>
	/// <param name="real">If set to <c>true</c> real.</param>
	/// <param name="targetguid">Targetguid.</param>
	/// <param name="returnstate">Returnstate.</param>
	public override IEnumerator Turret_BAttackInner(bool real, ulong targetguid, AIBuildingStates returnstate) 
	{		
		float skillDelay = 0;
		
		TargetGuid = targetguid;
		
		while (true)
		{
            // Clearing the enable flag ends the loop at the start of the next pass.
            if (m_BuildingAttackEnableFlag == false)
                break;
            
            //rotate continuously
            yield return WaitForRotateTurret();

            IsoObject targetIso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
            if (!targetIso || (targetIso.m_AIO.IsDead()))
            {
                break;
            }
			
            // Range is checked only for real attacks; other runs keep firing while the target
            // lives.
            if (real && !AttackHelper.IsInAttackRange(m_IO.m_CurrentMapLocIndex, this, targetIso.m_AIO))
            {
                break;
            }

            if (real)
            {
                // Slots are scanned in order, and the first whose auto-trigger check passes wins.
                // Its index goes to the skill state through TempSkillIndex, and the coroutine ends
                // without firing or reaching the final state change.
                int i = 0;
                for (; i < m_SkillMax; i++)
                {
                    ObjectTypeEnum skillType = GetSkillType(i);
                    if (skillType == ObjectTypeEnum.NONE)
                    {
                        continue;
                    }
                    
                    ObjectLevelXml oxml = GetSkillLevelXml(i);
                    AIRecordXml record = GetSkillXml(i);
            
                    if (skillType != ObjectTypeEnum.NONE)
                    {
                        if (CanAutoTriggerSkill(i, GetAttackSkillCondition(targetIso.m_AIO), oxml, record, real, targetIso, AISkillActionType.BUILDING))
                        {
                            TempSkillIndex = i;
                            ChangeState(AIBuildingStates.BSkillExecute);
                            yield break;
                        }
                    }
                }
            }

			skillDelay = m_IO.Def.m_EffectStartDelay;
			yield return new WaitForSeconds(skillDelay);
			
			Vector3 shotPoint = GetShotPoint();

			MyAudioManager.PlaySoundType(m_AIRecord.m_Sound1);
			MyProjectile myProjOut = ProjectileManager.instance.ShootProjectile(m_ObjectLevelRecord.m_PrjEffect, 
				shotPoint, 
				m_IO.gameObject.transform.rotation, 
				this, targetIso.m_AIO);
			
			// Tempo is scaled by the speed multiplier, then reduced by the delay already waited:
			// tempo 1.0, multiplier 0.8 and delay 0.3 wait 0.5 seconds. A result of zero or less
			// skips the wait.
			float delayTime = (m_AIRecord.AttackTempo * m_SpeedMultiPlier) - skillDelay;
			if (delayTime > 0)
			{
				yield return new WaitForSeconds(delayTime);
			}
		}
		
		// Every break reaches this line: attack disabled, target missing or dead, or target out of
		// range.
		ChangeState(returnstate);
	}
}
