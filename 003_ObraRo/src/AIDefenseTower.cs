/*
 * Drives a defense tower building through coroutine states. A normal attack fires one projectile
 * per AttackTempo and then returns to the state the caller chose. The tower's skill slots can turn
 * that attack into an active-skill state, fire passive skills, or hand back an instant skill
 * object. Real states read TargetGuid and add commands to ReplayManager, while simulated states
 * take their slot and target from m_TempStateCommand and record nothing. TempSkillIndex carries
 * the chosen slot from the attack loop to the skill state and is set back to -1 once the skill has
 * run. The per-slot CoolFlag and CoolTimer values are primed on spawn and cleared on despawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using A = GameProtocol;

public class AIDefenseTower : AIBuilding
{
    /// <summary>
    /// Set to null in OnDespawned so a pooled tower starts with no projectile reference.
    /// </summary>
    protected GameObject _Projectile;
    /// <summary>
    /// Set back to 0 in OnDespawned together with the other per-instance state.
    /// </summary>
    protected int m_CurrentRotateIndex;
	
	public AIDefenseTower()
		: base()
	{
		
	}

    /// <summary>
    /// Calls TryLateInit each frame. Attacks and cooldowns run in coroutines, so the tower needs no
    /// other per-frame work here.
    /// </summary>
    void Update()
    {
        TryLateInit();
    }

    public override void OnSpawned()
    {
        base.OnSpawned();
        // Cooldowns are primed only when there is an active player in guest mode, the same guard
        // used by TryRunBuildingPassiveSkill and TryRunInstantSkill.
        if (MyGameManager.instance.m_ActivePlayer != null)
        {
            if (MyGameManager.instance.m_ActivePlayer.m_PlayMode.isGuestUser())
            {
                for (int i = 0; i < this.m_SkillMax; i++)
                {
                    if (this.GetSkillType(i) != ObjectTypeEnum.NONE)
                    {
                        ObjectLevelXml skillobjectlevelxml = this.GetSkillLevelXml(i);
                        this.CoolFlag[i] = true;
                        // Each used slot starts cooling for two seconds. CoolTime tests 2 and then
                        // 1, waiting a second each time, then finds 0 and clears CoolFlag.
                        this.CoolTimer[i] = 2;

						if(m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
						{
							// With a timer of 0, CoolTime finds 0 > 0 false before its first
							// yield. StartCoroutine therefore clears CoolFlag within this call, so
							// wall breaker skills are ready at once.
							this.CoolTimer[i] = 0;
						}

                        // Started by name so that the string form of StartCoroutine passes the
                        // slot index as CoolTime's single argument.
                        Coroutine coroutine = StartCoroutine("CoolTime", i);
                    }
                }
            }
        }
    }

    public override void OnDespawned()
    {
        // Clears per-instance state before the object returns to the pool, so a respawned tower
        // inherits no skill index, projectile, rotation or running cooldown. The loop resets the
        // first two cooldown slots.
        TempSkillIndex = 0;
        _Projectile = null;
        this.m_CurrentRotateIndex = 0;
        for (int i = 0; i < 2; i++)
        {
            this.CoolFlag[i] = false;
            this.CoolTimer[i] = 0;
        }

        base.OnDespawned();
    }

    public override void ChangeToSimTowerSkillExecuteState()
    {
        // The simulated skill state reads both the slot and the target from m_TempStateCommand, so
        // that command must be filled before this call.
        this.SetCurrentStateFromInt((int)AIBuildingStates.BSimSkillExecute);
    }

    public override void SetSkillToExecute()
    {
        // Expects TempSkillIndex and TargetGuid to be set already. The real skill state goes back
        // to BAttack when it finishes.
        this.SetCurrentStateFromInt((int)AIBuildingStates.BSkillExecute);
    }

    IEnumerator BSimSkillExecute_EnterState()
    {
        // Takes the slot straight from the stored command. The simulated state runs no
        // CanAutoTriggerSkill check of its own.
        this.TempSkillIndex = (int)this.m_TempStateCommand.__ne52d9c508c502347344d8c07;
        const bool ISREAL = false;

        AIRecordXml aixml = GetSkillXml(this.TempSkillIndex);
        // Passive and instant skills complete in a single call, so the state clears TempSkillIndex
        // and goes straight back to BSimIdle. Only active skills need the timed inner coroutine.
        if (aixml.m_SkillActionType == AISkillActionType.PASSIVE)
        {
            ObjectLevelXml skillxml = GetSkillLevelXml(TempSkillIndex);
            IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(this.m_TempStateCommand.__n084fed08b978af4d7d196a74);
            BRunRandomSuccessPassiveSkill(this.TempSkillIndex, this.m_TempStateCommand.__n084fed08b978af4d7d196a74, target, ISREAL, aixml, skillxml);
            this.TempSkillIndex = -1;
            ChangeState(AIBuilding.AIBuildingStates.BSimIdle);
        }
        else if (aixml.m_SkillActionType == AISkillActionType.INSTANTSKILL)
        {
            ObjectLevelXml skillxml = GetSkillLevelXml(TempSkillIndex);
            IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(this.m_TempStateCommand.__n084fed08b978af4d7d196a74);
            AISkill instantskill = BRunRandomSuccessInstantSkill(this.TempSkillIndex, this.m_TempStateCommand.__n084fed08b978af4d7d196a74, target, ISREAL, aixml, skillxml);
            this.TempSkillIndex = -1;
            ChangeState(AIBuilding.AIBuildingStates.BSimIdle);
        }
        else
        {
            // Active skills run with real set to false here, so no command is added to
            // ReplayManager.
            yield return SkillBuilding_SkillExecuteInner(ISREAL, this.m_TempStateCommand.__n084fed08b978af4d7d196a74, AIBuildingStates.BSimIdle);
        }
    }
    IEnumerator BSkillExecute_EnterState()
    {
        const bool ISREAL = true;

        // Returns to BAttack so the tower goes on attacking the same TargetGuid after the skill.
        yield return SkillBuilding_SkillExecuteInner(ISREAL, this.TargetGuid, AIBuildingStates.BAttack);
    }

	/// <summary>
	/// Makes at most one pass, because every branch of the loop ends in break and the while only
	/// serves for early exits. Each exit after the first check sets TempSkillIndex to -1 and
	/// changes to returnstate. A TempSkillIndex of -1 means no skill is pending, and the method
	/// leaves without changing state.
	/// </summary>
	public virtual IEnumerator SkillBuilding_SkillExecuteInner(bool real, ulong targetguid, AIBuildingStates returnstate)
    {
        ulong targetid = targetguid;
        AIBuildingStates originalstate = returnstate;

        while (true)
        {
            if (this.TempSkillIndex == -1)
            {
                break;
            }

            IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetid);
            // A missing or dead target ends the skill before anything is created and returns to
            // the caller's state.
            if (target == null ||
                target.m_AIO.IsDead() == true)
            {
                ChangeState(originalstate);
                this.TempSkillIndex = -1;
                break;
            }

            Vector3 loctopos = target.m_CurrentMapLoc;
            
            ObjectLevelXml skillxml = GetSkillLevelXml(this.TempSkillIndex);
            AIRecordXml aixml = GetSkillXml(this.TempSkillIndex);

            // Only ACTIVE skills may come through here, since passive and instant skills have
            // their own immediate paths. Any other action type throws.
            if (aixml.m_SkillActionType != AISkillActionType.ACTIVE)
            {
                int objecttype = (int)this.m_AIRecord.m_ObjectTypeEnum;
                throw new System.Exception();
            }

            float runtime = 0.0f;

            if (real == true)
            {
                // Real runs outside replay playback add a command to ReplayManager holding the
                // caster's id, the target id and the slot index. During replay nothing is added.
                if (MyGameManager.instance.m_ActivePlayer.m_PlayMode.isReplayPlay() == false)
                {
                    A.__n14c85afd45ee6028313acea4 command = new A.__n14c85afd45ee6028313acea4();
                    command.__ndbc1b4c900ffe48d575b5da5 = 10;
                    command.__n051e035252be9931151b6eb5 = (uint)this.m_IO.m_UniqueId;
                    command.__n084fed08b978af4d7d196a74 = (uint)targetid;
                    command.__ne52d9c508c502347344d8c07 = (uint)this.TempSkillIndex;
                    ReplayManager.Instance.Add(command);
                }
            }
            IsoObject creaetdskillobject = null;
            creaetdskillobject = this.CreateSkill(this.TempSkillIndex, this.GetSkillType(this.TempSkillIndex), targetid, aixml, loctopos);

            // If CreateSkill returns null, the state is left the same way as for a lost target.
            if (creaetdskillobject == null)
            {
                ChangeState(originalstate);
                this.TempSkillIndex = -1;
                break;
            }

            // The skill object is given this tower's id and the target id before it is started.
            AISkill runskill = creaetdskillobject.m_AIO as AISkill;
            runskill.m_SkillParentId = this.m_IO.m_UniqueId;
            runskill.m_SkillTargetId = targetid;
            runskill.SetSkillToRun();

            // runtime stays 0 here, so the tower holds the skill state for a full AttackTempo. A
            // tempo of 1.5 waits 1.5 seconds, and a tempo of 0 or less skips the wait.
            float delaytimer = this.m_AIRecord.AttackTempo - runtime;

            if (delaytimer > 0.0f)
            {
                yield return new WaitForSeconds(delaytimer);
            }

            ChangeState(originalstate);
            this.TempSkillIndex = -1;
            break;
        }
    }

    /// <summary>
    /// Counts CoolTimer down once per second while CoolFlag is set. The post-decrement tests the
    /// old value: a timer of 3 waits at 3, 2 and 1 and stops when it finds 0, giving three
    /// one-second waits.
    /// </summary>
    protected IEnumerator CoolTime(int index)//IEnumerator method returns results delayed!
    {
        int cooldown = index;
        this.CoolFlag[cooldown] = true;

        while (true)
        {
            if (this.CoolTimer[cooldown]-- > 0)
            {
                yield return new WaitForSeconds(1);      // wait one second
            }
            else
            {
                break;
            }
        }
        this.CoolFlag[cooldown] = false;
    }

    IEnumerator BIdle_EnterState()//IEnumerator method returns results delayed!
    {
        // Idle has no behaviour of its own, and the tower stays here until another call changes
        // its state.
        yield return null;
    }

    public override void ChangeToSimTowerAttackState()
    {
        this.ChangeState(AIBuildingStates.BSimAttack);
    }

    IEnumerator BSimAttack_EnterState()//IEnumerator method returns results delayed!
    {
        // The simulated attack takes its target from m_TempStateCommand. Because real is false, it
        // skips the range check, the skill triggers and replay recording.
        const bool ISREAL = false;
        yield return DefenseTower_BAttackInner(ISREAL, this.m_TempStateCommand.__n084fed08b978af4d7d196a74, AIBuildingStates.BSimIdle);
    }
    IEnumerator BAttack_EnterState()//IEnumerator method returns results delayed!
    {
        // With attacks disabled the tower drops back to idle without firing or waiting.
        if (m_BuildingAttackEnableFlag == false)
        {
            this.ChangeState(AIBuildingStates.BIdle);
        }
        else
        {
            const bool ISREAL = true;
            yield return DefenseTower_BAttackInner(ISREAL, this.TargetGuid, AIBuildingStates.BIdle);
        }
    }

    /// <summary>
    /// Runs one attack cycle: it checks the target, may hand off to an active skill, fires one
    /// projectile, waits AttackTempo and then returns to returnstate. The loop runs only once, with
    /// break and yield break as its exits.
    /// </summary>
    IEnumerator DefenseTower_BAttackInner(bool real, ulong targetguid, AIBuildingStates returnstate)//IEnumerator method returns results delayed!
    {
        ulong targetid = targetguid;
        bool ISREALATTACK = real;
        AIBuildingStates originalstate = returnstate;

        while (true)
        {
            IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetid);
            // A missing or dead target skips firing, but the cycle still waits AttackTempo before
            // returning, so it keeps its usual length.
            if (target != null && target.m_AIO.IsDead() == false )
            {
                if (ISREALATTACK == true)
                {
                    // In the real path, a target out of range ends the cycle at once with no wait.
                    if (AttackHelper.IsEnabledRange(this.m_IO.m_CurrentMapLocIndex, this, target.m_AIO) == false)
                    {
                        ChangeState(originalstate);
                        break;
                    }
                }

                if (ISREALATTACK == true)
                {
                    // The first slot whose active skill can auto-trigger against this target takes
                    // the place of the shot. TempSkillIndex is stored, the state switches to
                    // BSkillExecute, and this coroutine ends without firing or waiting.
                    for (int j = 0; j < this.m_SkillMax; j++)
                    {
                        ObjectTypeEnum skilltype = this.GetSkillType(j);
                        if (skilltype == ObjectTypeEnum.NONE)
                        {
                            continue;
                        }
                        ObjectLevelXml skillxml = this.GetSkillLevelXml(j);
                        AIRecordXml aixml = this.GetSkillXml(j);

                        if (skilltype != ObjectTypeEnum.NONE)
                        {
                            if (CanAutoTriggerSkill(j, this.GetAttackSkillCondition(target.m_AIO), skillxml, aixml, ISREALATTACK, target, AISkillActionType.ACTIVE))
                            {
                                this.TempSkillIndex = j;
                                this.ChangeState(AIBuildingStates.BSkillExecute);
                                yield break;
                            }
                        }
                    }
                }
                // The projectile is aimed at the position AttackHelper returns rather than the
                // target's map location. It leaves with the tower's current rotation, after the
                // tower's first sound plays.
                Vector3 targetpos = AttackHelper.GetAttackPos(this.m_IO, target);

                MyAudioManager.PlaySoundType(this.m_AIRecord.m_Sound1, false);

                MyProjectile targetprojectile = ProjectileManager.instance.ShootProjectile(
                    this.m_ObjectLevelRecord.m_PrjEffect, 
                    targetpos, 
                    this.m_IO.gameObject.transform.rotation,
                    this,
                    target.m_AIO,
                    null,
                    true,
                    Vector3.zero);

                if (ISREALATTACK == true)
                {
                    // Real shots add a command to ReplayManager with the tower's id and
                    // TargetGuid.
                    A.__n14c85afd45ee6028313acea4 command = new A.__n14c85afd45ee6028313acea4();
                    command.__ndbc1b4c900ffe48d575b5da5 = 3;
                    command.__n051e035252be9931151b6eb5 = (uint)this.m_IO.m_UniqueId;
                    command.__n084fed08b978af4d7d196a74 = (uint)this.TargetGuid;
                    bool IsNotInTransaction = ReplayManager.Instance.Add(command);
                }

            }

            // This wait after the shot sets the fire rate of one projectile per AttackTempo
            // seconds.
            yield return new WaitForSeconds(this.m_AIRecord.AttackTempo);
            ChangeState(originalstate);
            break;
        }
    }

    /// <summary>
    /// Fires every passive skill whose trigger condition holds, not just the first. Nothing runs
    /// outside guest mode or for a tower with no skill slots.
    /// </summary>
    public void TryRunBuildingPassiveSkill(AISkillConditionType skillcondition, bool real, ulong targetguid)
    {
        if (!MyGameManager.instance.m_ActivePlayer.m_PlayMode.isGuestUser())
        {
            return;
        }

        if ( m_SkillMax == 0 )
        {
            return;
        }

        // The target is looked up once and may be null. CanAutoTriggerSkill receives it as it is.
        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

        for (int i = 0; i < this.m_SkillMax; i++)
        {
            ObjectTypeEnum skilltype = this.GetSkillType(i);
            if (skilltype == ObjectTypeEnum.NONE)
            {
                continue;
            }
            ObjectLevelXml skillxml = this.GetSkillLevelXml(i);
            AIRecordXml aixml = this.GetSkillXml(i);

            if (skilltype != ObjectTypeEnum.NONE)
            {
                if (CanAutoTriggerSkill(i, skillcondition, skillxml, aixml, real, target, AISkillActionType.PASSIVE))
                {
                    SkillBuilding_PassiveSkillExecuteInner(i, skillcondition, real, targetguid);
                }
            }
        }
    }
    void SkillBuilding_PassiveSkillExecuteInner(int skillindex, AISkillConditionType skillcondition, bool real, ulong targetguid)
    {
        // Looks up the target and the skill data again from the slot index, then hands them to
        // BRunRandomSuccessPassiveSkill.
        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

        ObjectTypeEnum skilltype = this.GetSkillType(skillindex);
        ObjectLevelXml skillxml = this.GetSkillLevelXml(skillindex);
        AIRecordXml aixml = this.GetSkillXml(skillindex);

        BRunRandomSuccessPassiveSkill(skillindex, targetguid, target, real, aixml, skillxml);
    }
    /// <summary>
    /// Creates and starts a passive skill immediately, with no wait and no state change. Unlike the
    /// active path, a wrong action type or a null result from CreateSkill throws instead of
    /// returning quietly.
    /// </summary>
    void BRunRandomSuccessPassiveSkill(int skillindex, ulong targetguid, IsoObject target, bool real, AIRecordXml skillaixml, ObjectLevelXml skillxml)
    {
        if (skillaixml.m_SkillActionType != AISkillActionType.PASSIVE)
        {
            int objecttype = (int)this.m_AIRecord.m_ObjectTypeEnum;
            throw new System.Exception();
        }

        if (real == true)
        {
            if (MyGameManager.instance.m_ActivePlayer.m_PlayMode.isReplayPlay() == false)
            {
                A.__n14c85afd45ee6028313acea4 command = new A.__n14c85afd45ee6028313acea4();
                command.__ndbc1b4c900ffe48d575b5da5 = 10;
                command.__n051e035252be9931151b6eb5 = (uint)this.m_IO.m_UniqueId;
                command.__n084fed08b978af4d7d196a74 = (uint)targetguid;
                command.__ne52d9c508c502347344d8c07 = (uint)skillindex;
                ReplayManager.Instance.Add(command);
            }
        }
        IsoObject creaetdskillobject = null;
        // Passive and instant skills are created at a zero position, while active skills use the
        // target's map location.
        creaetdskillobject = this.CreateSkill(skillindex, this.GetSkillType(skillindex), targetguid, skillaixml, Vector3.zero);

        if (creaetdskillobject == null)
        {
            throw new System.Exception();
        }

        AISkill runskill = creaetdskillobject.m_AIO as AISkill;
        runskill.m_SkillParentId = this.m_IO.m_UniqueId;
        runskill.m_SkillTargetId = targetguid;
        runskill.SetSkillToRun();

        return;
    }

    /// <summary>
    /// Returns the first instant skill that both triggers and is created. It returns null outside
    /// guest mode, for a tower with no skill slots, or when no slot triggers.
    /// </summary>
    public override AISkill TryRunInstantSkill(AISkillConditionType skillcondition, bool real, ulong targetguid)
    {
        if (!MyGameManager.instance.m_ActivePlayer.m_PlayMode.isGuestUser())
        {
            return null;
        }

        if (m_SkillMax == 0)
        {
            return null;
        }

        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

        for (int i = 0; i < this.m_SkillMax; i++)
        {
            ObjectTypeEnum skilltype = this.GetSkillType(i);
            if (skilltype == ObjectTypeEnum.NONE)
            {
                continue;
            }
            ObjectLevelXml skillxml = this.GetSkillLevelXml(i);
            AIRecordXml aixml = this.GetSkillXml(i);

            if (skilltype != ObjectTypeEnum.NONE)
            {
                if (CanAutoTriggerSkill(i, skillcondition, skillxml, aixml, real, target, AISkillActionType.INSTANTSKILL))
                {
                    AISkill instantskill = SkillBuilding_InstantSkillExecuteInner(i, skillcondition, real, targetguid);
                    if (instantskill != null)
                    {
                        return instantskill;
                    }
                }
            }
        }
        return null;
    }


    AISkill SkillBuilding_InstantSkillExecuteInner(int skillindex, AISkillConditionType skillcondition, bool real, ulong targetguid)
    {
        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);

        ObjectTypeEnum skilltype = this.GetSkillType(skillindex);
        ObjectLevelXml skillxml = this.GetSkillLevelXml(skillindex);
        AIRecordXml aixml = this.GetSkillXml(skillindex);

        // Here a slot that is not an instant skill returns null, so TryRunInstantSkill moves on to
        // the next slot. BRunRandomSuccessInstantSkill would throw on the same case.
        if (aixml.m_SkillActionType != AISkillActionType.INSTANTSKILL)
        {
            return null;
        }

        return BRunRandomSuccessInstantSkill(skillindex, targetguid, target, real, aixml, skillxml);
    }
    /// <summary>
    /// Follows the same steps as the passive runner but returns the started AISkill to the caller.
    /// </summary>
    AISkill BRunRandomSuccessInstantSkill(int skillindex, ulong targetguid, IsoObject target, bool real, AIRecordXml skillaixml, ObjectLevelXml skillxml)
    {
        if (skillaixml.m_SkillActionType != AISkillActionType.INSTANTSKILL)
        {
            int objecttype = (int)this.m_AIRecord.m_ObjectTypeEnum;
            throw new System.Exception();
        }
        AISkill runskill = null;

        if (real == true)
        {
            if (MyGameManager.instance.m_ActivePlayer.m_PlayMode.isReplayPlay() == false)
            {
                A.__n14c85afd45ee6028313acea4 command = new A.__n14c85afd45ee6028313acea4();
                command.__ndbc1b4c900ffe48d575b5da5 = 10;
                command.__n051e035252be9931151b6eb5 = (uint)this.m_IO.m_UniqueId;
                command.__n084fed08b978af4d7d196a74 = (uint)targetguid;
                command.__ne52d9c508c502347344d8c07 = (uint)skillindex;
                ReplayManager.Instance.Add(command);
            }
        }
        IsoObject creaetdskillobject = null;
        creaetdskillobject = this.CreateSkill(skillindex, this.GetSkillType(skillindex), targetguid, skillaixml, Vector3.zero);

        if (creaetdskillobject == null)
        {
            throw new System.Exception();
        }
        
        runskill = creaetdskillobject.m_AIO as AISkill;
        runskill.m_SkillParentId = this.m_IO.m_UniqueId;
        runskill.m_SkillTargetId = targetguid;
        runskill.SetSkillToRun();

        return runskill;
    }
}
