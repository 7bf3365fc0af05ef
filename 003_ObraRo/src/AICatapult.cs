/*
 * Drives a 16-direction catapult turret through coroutine states: it turns toward a target one
 * direction step at a time, plays a direction-matched firing clip, launches a projectile or skill
 * after the definition's effect delay, and then returns to an idle frame. The normal attack loop
 * and the simulated attack share Catapult_BAttackInner, which rotates through WaitForRotateTurret,
 * checks range and auto-triggered skills, then times each shot against the record's AttackTempo.
 * When a skill triggers, the loop stores its index in TempSkillIndex and hands off to the
 * skill-execute state, which SkillBuilding_SkillExecuteInner serves and then clears. A demo state
 * rotates and fires forever with a fixed pause.
 */
using System.Collections;
using UnityEngine;

public class AICatapult : AITurret
{
    /// <summary>
    /// Extra seconds held on the firing clip after it ends, before the idle frame is shown; it is
    /// also subtracted from the cycle so the total still matches AttackTempo.
    /// </summary>
    public const float RETURNTIME = 0.4f;
    /// <summary>
    /// Number of facing directions; rotation indices run from 0 to 15 and wrap.
    /// </summary>
    public override int m_RotateCount => 16;
    public override int m_StartFrame => 9;

    private void Update()
    {
        // Runs every frame so that late initialisation can happen once its conditions are met.
        TryLateInit();
    }

    /// <summary>
    /// Reads TargetGuid, so callers must set it first. Each pass moves one direction step toward
    /// the target and waits 0.2 s, then looks at the target's position again. It ends when there is
    /// no target, the target is dead, or the facing already matches.
    /// </summary>
    protected IEnumerator WaitForRotateTurret()
    {
        IsoObject target;
        Vector3 targetDir;
        int newRotateIndex;
        int dir;
        while (true)
        {
            // A TargetGuid of 0 means no target is set.
            if (TargetGuid == 0)
            {
                yield break;
            }

            target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
            if (target == null || target.m_AIO.IsDead()) yield break;
            targetDir = (target.m_CurrentMapLoc - m_IO.m_CurrentMapLoc);
            // Only the ground-plane direction picks the facing; height is ignored.
            targetDir.y = 0;
            newRotateIndex = MyUtil.GetRotateIndex(targetDir, m_RotateCount, m_StartFrame);
            if (m_CurrentRotateIndex != newRotateIndex)
            {
                // Turns the shorter way around the ring. Example with 16 directions: current 1 and
                // goal 14 give dir 13, and 13 is at least 8, so the index goes down: 1→0→15 (after
                // the wrap)→14, which is three steps instead of thirteen.
                dir = newRotateIndex - m_CurrentRotateIndex;
                int tempDir = Mathf.Abs(dir);
                if (tempDir >= m_RotateCount / 2)
                {
                    if (dir > 0)
                    {
                        --m_CurrentRotateIndex;
                    }
                    else
                    {
                        ++m_CurrentRotateIndex;
                    }
                }
                else
                {
                    if (dir > 0)
                    {
                        ++m_CurrentRotateIndex;
                    }
                    else
                    {
                        --m_CurrentRotateIndex;
                    }
                }

                // Decrementing from 0 gives -1, which this turns into 15; the modulo below turns
                // an increment past 15 back into 0.
                if (m_CurrentRotateIndex < 0)
                {
                    m_CurrentRotateIndex += m_RotateCount;
                }

                m_CurrentRotateIndex %= m_RotateCount;
                //animation 재생하기
                m_Ani.StopAll();
                // Idle frames are 1-based, so direction index n shows frame n+1.
                m_Ani.PlayOneFrame("idle", m_CurrentRotateIndex + 1);
                yield return new WaitForSeconds(0.2f);
                continue;
            }
            yield break;
        }
    }

    #region BIdle
    #endregion

    #region BSimAttack
    private IEnumerator BSimAttack_EnterState()
    {
        // Simulated attack: real is false, so the range check and skill auto-triggers are skipped
        // and no event is recorded. It returns to BSimIdle.
        yield return Catapult_BAttackInner(false, m_TempStateCommand.m_Guid, AIBuilding.AIBuildingStates.BSimIdle);
    }
    #endregion

    #region BAttack
    private IEnumerator BAttack_EnterState()
    {
        // When building attacks are disabled, the tower drops straight back to idle without
        // firing.
        if (m_BuildingAttackEnableFlag == false)
        {
            ChangeState(AIBuilding.AIBuildingStates.BIdle);
        }
        else
        {
            // Records a TowerAttack replay event carrying this tower's unique id and the target
            // guid before the attack loop starts.
            GameProtocol.__n14c85afd45ee6028313acea4 atkEvent = new GameProtocol.__n14c85afd45ee6028313acea4 { __ndbc1b4c900ffe48d575b5da5 = (uint)StateCommandEnum.TowerAttack, __n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId, __n084fed08b978af4d7d196a74 = (uint)TargetGuid };
            ReplayManager.Instance.Add(atkEvent);
            yield return Catapult_BAttackInner(true, TargetGuid, AIBuilding.AIBuildingStates.BIdle);
        }
    }
    #endregion

    /// <summary>
    /// Fires the pending skill in TempSkillIndex at the target, using the same animation and timing
    /// as a normal shot, then resets the index to -1 and changes to returnstate. Only projectile
    /// skills are handled.
    /// </summary>
    public override IEnumerator SkillBuilding_SkillExecuteInner(bool real, ulong targetguid, AIBuilding.AIBuildingStates returnstate)
    {
        // -1 means no skill is pending, so there is nothing to execute.
        if (TempSkillIndex == -1)
        {
            yield break;
        }

        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
        Vector3 targetPos;
        // If the target is gone or dead, the state and the pending index are reset without firing.
        if (target == null || target.m_AIO.IsDead())
        {
            ChangeState(returnstate);
            TempSkillIndex = -1;
            yield break;
        }

        // The target position is taken now, before the effect delay, so the skill aims where the
        // target stood when the clip started.
        targetPos = target.m_CurrentMapLoc;
        ObjectLevelXml levelXml = GetSkillLevelXml(TempSkillIndex);
        AIRecordXml skillXml = GetSkillXml(TempSkillIndex);
        // Any skill action type other than PROJECTILE raises an exception.
        if (skillXml.m_SkillActionType != AISkillActionType.PROJECTILE)
        {
            int objType = (int)m_AIRecord.m_ObjectTypeEnum;
            throw new System.Exception();
        }
        else
        {
            if (real)
            {
                // Live play records the skill execution, including the skill index, so that it can
                // be replayed. During a replay nothing is recorded again.
                if (MyGameManager.instance.m_ActivePlayer.is_replay == false)
                {
                    GameProtocol.__n14c85afd45ee6028313acea4 atkEvent = new GameProtocol.__n14c85afd45ee6028313acea4 { __ndbc1b4c900ffe48d575b5da5 = (uint)StateCommandEnum.TowerSkillExecute };
                    atkEvent.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
                    atkEvent.__n084fed08b978af4d7d196a74 = (uint)targetguid;
                    atkEvent.__ne52d9c508c502347344d8c07 = (uint)TempSkillIndex;
                    ReplayManager.Instance.Add(atkEvent);
                }
            }

            float effectDelay = m_IO.Def.m_EffectStartDelay;
            float waitReturnTime = RETURNTIME;

            {
                string animName1 = "a";

                // The firing clip is named "a" plus the idle frame number plus one, wrapping to 1.
                // Example: index 14 gives "a16", and index 15 gives 17, which exceeds 16, so the
                // clip is "a1".
                int count = m_CurrentRotateIndex + 2;
                if (count > m_RotateCount)
                {
                    count = 1;
                }

                animName1 += count;

                m_Ani.StopAll();
                m_Ani.PlayOneFrameEventOneTime(animName1);
            }
            
            // The skill is created only after the effect delay, so it lines up with the release
            // point of the clip.
            yield return new WaitForSeconds(effectDelay);
            
            #region 프로젝타일 생성
            //캐터필러에서 projectile 생상하는 부분
            IsoObject skill = CreateSkill(TempSkillIndex, GetSkillType(TempSkillIndex), targetguid, skillXml, targetPos);
            if (skill == null)
            {
                throw new System.Exception();
            }

            AISkill skillAio = skill.m_AIO as AISkill;
            // Links the skill to this tower and the target before it starts running.
            skillAio.m_SkillParentId = m_IO.m_UniqueId;
            skillAio.m_SkillTargetId = targetguid;
            skillAio.SetSkillToRun();
            #endregion

            // Remaining clip time after the effect delay, clamped at 0 when the clip is shorter
            // than the delay.
            float idleTempo = m_Ani.GetCurrentAnimationLength();
            if (idleTempo > effectDelay)
            {
                idleTempo -= effectDelay;
            }
            else
            {
                idleTempo = 0.0f;
            }
            yield return new WaitForSeconds(idleTempo + waitReturnTime);

            m_Ani.PlayOneFrame("idle", m_CurrentRotateIndex + 1);

            float wholeTempo = 0.0f;
            wholeTempo = m_Ani.GetCurrentAnimationLength();
            // The cycle is padded out to AttackTempo. Example: AttackTempo 2.0, clip 1.0, delay
            // 0.3 gives waits of 0.3, then 0.7+0.4, then 2.0-0.4-1.0=0.6, for 2.0 s in total. When
            // the clip plus 0.4 is longer than AttackTempo, the pad is 0 and the cycle runs long.
            wholeTempo = m_AIRecord.AttackTempo;
            wholeTempo = wholeTempo - waitReturnTime;
            wholeTempo = wholeTempo - (idleTempo + effectDelay);

            if (wholeTempo < 0.0f)
            {
                wholeTempo = 0.0f;
            }

            yield return new WaitForSeconds(wholeTempo);

            // The state changes before the index is cleared; the next state sees -1 from then on.
            ChangeState(returnstate);
            TempSkillIndex = -1;
        }
    }
    #region BDemoRotate
    /// <summary>
    /// Showcase loop with no target and no exit. It turns via m_DemoRotate, plays the firing clip,
    /// spawns the shot-point effect and test hit after the effect delay, then waits a fixed 1.5 s
    /// instead of AttackTempo.
    /// </summary>
    private IEnumerator BDemoRotate_EnterState()
    {
        while (true)
        {
            //1. 회전 한다.
            yield return WaitForRotating(m_DemoRotate);

            //2. 발사 한다.
            Vector2 point = m_IO.GetShotPoint(m_ObjectLevelRecord.m_ImageLevel, m_CurrentRotateIndex + 1);
            Vector3 sPoint = Vector3.zero;
            sPoint.x = point.x;
            sPoint.z = point.y;

            string animName1 = "a";
            int count = m_CurrentRotateIndex + 2;
            if (count > m_RotateCount) 
            { 
                count = 1;
            }

            animName1 += count;
            m_Ani.StopAll();
            m_Ani.PlayOneFrameEventOneTime(animName1);
            float waitReturnTime = RETURNTIME;
            float effectDelay = m_IO.Def.m_EffectStartDelay;
            yield return new WaitForSeconds(effectDelay);
            //이펙트를 그림자 위치에 생성합니다.
            IsoObjectCursor.TryCreateShotPointEffect();
            TryCreateTestHit();
            float idleTempo = m_Ani.GetCurrentAnimationLength();
            if (idleTempo > effectDelay)
            {
                idleTempo -= effectDelay;
            }
            else
            {
                idleTempo = 0.0f;
            }
            yield return new WaitForSeconds(idleTempo + waitReturnTime);

            //animation 초기화
            m_Ani.PlayOneFrame("idle", m_CurrentRotateIndex + 1);

            float wholeTempo = 0.0f;
            wholeTempo = 1.5f;
            yield return new WaitForSeconds(wholeTempo);
        }
    }
    #endregion

    #region CATAPULT_BATTACK
    /// <summary>
    /// Attack loop shared by live and simulated attacks. It exits to returnstate when attacks are
    /// disabled, the target is missing or dead, or, in live play, the target is out of range. A
    /// triggered skill exits by switching to BSkillExecute instead.
    /// </summary>
    private IEnumerator Catapult_BAttackInner(bool real, ulong targetguid, AIBuilding.AIBuildingStates returnstate)
    {
        // Stored first because WaitForRotateTurret reads TargetGuid.
        TargetGuid = targetguid;

        while (m_BuildingAttackEnableFlag)
        {
            yield return WaitForRotateTurret();

            float effectDelay = m_IO.Def.m_EffectStartDelay;
            float waitReturnTime = RETURNTIME;

            IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
            Vector3 sPoint;
            Vector3 realPos;
            if (!target || target.m_AIO.IsDead())
            {
                break;
            }

            // Only live attacks are checked against range; simulated ones keep firing regardless.
            if (real && !AttackHelper.IsInSkillArea(m_IO.m_CurrentMapLocIndex, this, target.m_AIO))
            {
                //타워 사정거리를 벗어남
                break;
            }

            if (real)
            {
                // The first skill slot, in index order, that passes CanAutoTriggerSkill replaces
                // this shot. Slots whose type is NONE are skipped.
                for (int i = 0; i < m_SkillMax; ++i)
                {
                    ObjectTypeEnum skillType = GetSkillType(i);
                    if (skillType == ObjectTypeEnum.NONE)
                    {
                        continue;
                    }

                    ObjectLevelXml levelXml = GetSkillLevelXml(i);
                    AIRecordXml skillXml = GetSkillXml(i);
                    if (CanAutoTriggerSkill(i, GetAttackSkillCondition(target.m_AIO), levelXml, skillXml, real, target, AISkillActionType.NONE))
                    {
                        TempSkillIndex = i;
                        ChangeState(AIBuilding.AIBuildingStates.BSkillExecute);
                        // Returns without changing to returnstate, because the state is now
                        // BSkillExecute, where the skill runs using TempSkillIndex.
                        yield break;
                    }
                }
            }

            sPoint = GetShotPoint();
            
            // The impact position is taken before the effect delay, so the projectile flies to
            // where the target was when the clip began.
            realPos = AttackHelper.GetRealPos(target.m_AIO);
            string animName1 = "a";

            int count = m_CurrentRotateIndex + 2;
            if (count > m_RotateCount)
            {
                count = 1;
            }

            animName1 += count;
            m_Ani.StopAll();
            m_Ani.PlayOneFrameEventOneTime(animName1);
            MyAudioManager.PlaySoundType(m_AIRecord.m_Sound1);
            yield return new WaitForSeconds(effectDelay);

            // The target is looked up again after the delay because it may have been removed
            // meanwhile.
            target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
            if (target != null)
            {
                var prj = ProjectileManager.instance.ShootProjectile(m_ObjectLevelRecord.m_PrjEffect, sPoint, m_IO.gameObject.transform.rotation,
                    this, target.m_AIO, null, true, realPos);
            }
            else
            {
                // With no target left, the projectile is still fired at the saved position, so the
                // shot visibly lands.
                var prj = ProjectileManager.instance.ShootProjectile(
                    m_ObjectLevelRecord.m_PrjEffect, sPoint, m_IO.gameObject.transform.rotation,
                    this, null, null, true, realPos);
            }
            
            float idleTempo = m_Ani.GetCurrentAnimationLength();
            if (idleTempo > effectDelay)
            {
                idleTempo -= effectDelay;
            }
            else
            {
                idleTempo = 0.0f;
            }
            yield return new WaitForSeconds(idleTempo + waitReturnTime);

            m_Ani.PlayOneFrame("idle", m_CurrentRotateIndex + 1);

            float wholeTempo = 0.0f;
            wholeTempo = m_Ani.GetCurrentAnimationLength();
            wholeTempo = m_AIRecord.AttackTempo;
            wholeTempo = wholeTempo - waitReturnTime;
            wholeTempo = wholeTempo - (idleTempo + effectDelay);

            if (wholeTempo < 0.0f)
            {
                wholeTempo = 0.0f;
            }
            yield return new WaitForSeconds(wholeTempo);
        }

        // Reached only when the loop ends by its condition or by break, not when a skill is
        // triggered.
        ChangeState(returnstate);
    }
#endregion
}
