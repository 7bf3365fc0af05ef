/*
 * Runs a unit's commander-led move, melee and ranged attack loops, and death as Unity coroutines.
 * The live entry points (CommanderMove, ShortAttack, LongAttack, Dead) check enable flags and
 * throw on occupy stages. Unless a replay is playing, they record a command through ReplayManager
 * holding the unit id, target and a shifted-int position. The ByStateCommand variants read
 * m_TempStateCommand instead, force the agent to the stored position and pass false for isLive or
 * isRealDead, so they end in SimIdle without searching or reporting kills. Both paths share the
 * inner routines, which loop face, wait, hit until the target is gone or a break condition holds.
 */
using System;
using System.Collections;
using GameProtocol;
using UnityEngine;

public partial class AIMan : AIObject
{
    /// <summary>
    /// Moves the unit toward TargetLoc at its move speed, optionally steering along a commander's
    /// agent. If movement is disabled it stands for 0.3 s and returns to SearchEnemy. It waits
    /// until the agent has a computed path, starts the move command queue with the commander id (0
    /// when there is none), then yields to Agent.Run.
    /// </summary>
    private IEnumerator CommanderMove()
    {
        m_ManualOrder = false;
        GetAgent().speed = GetMoveSpeed();
        if (!m_MoveEnableFlag)
        {
            m_Ani.EnableCrossFade("stand");
            yield return new WaitForSeconds(0.3f);
            ChangeState(AIManStates.SearchEnemy);
            yield break;
        }
        if (MyGameManager.instance.m_ActivePlayer.m_BattleRecord.IsOccupyStage())
        {
            throw new Exception();
        }
        if (m_PosIndex == -1)
        {
            throw new Exception();
        }
        // Remembers the map index the move began from.
        m_MyMoveStartPos = m_IO.m_CurrentMapLocIndex;
        AIMoveAgent commanderAgent = null;
        ulong commanderId = 0ul;
        // A follower takes its boss's agent only if the boss still exists and is currently in
        // Move; otherwise it paths alone.
        if (m_CommanderRelation == CommanderRelation.CR_FOLLOWER)
        {
            IsoObject boss = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_BossId);
            if (boss)
            {
                if (boss.m_AIO.currentState.Equals(AIManStates.Move))
                {
                    commanderAgent = boss.m_AIO.GetAgent();
                    commanderId = m_BossId;
                }
            }
            // The follower link is cleared whether or not the boss was used, so it affects only
            // this one move.
            m_CommanderRelation = CommanderRelation.CR_NONE;
            m_BossId = 0ul;
        }
        // A goal that cannot be set sends the unit straight to whichever attack state fits.
        if (!Agent.SetGoalPosIndex((int)TargetLoc.x, (int)TargetLoc.y, m_PosIndex, commanderAgent))
        {
            ChangeToProperAttackState();
            yield break;
        }
        // Polls at each end of frame until the agent reports that its path calculation succeeded.
        while (!Agent.m_PathCalSuccess)
        {
            yield return new WaitForEndOfFrame();
        }
        // Started only once the path exists, so the queue and Agent.Run use the finished path.
        StartMoveCommandQueue(commanderId);
        yield return Agent.Run();
    }

    private IEnumerator ShortAttack()
    {
        if (!m_UnitAttackEnableFlag)
        {
            m_Ani.EnableCrossFade("stand");
            yield return new WaitForSeconds(0.3f);
            ChangeState(AIManStates.SearchEnemy);
            yield break;
        }
        if (m_AIRecord.m_AttackRangeEnum != ATTACKRANGE.MELEE)
        {
            throw new Exception();
        }
        if (MyGameManager.instance.m_ActivePlayer.m_BattleRecord.IsOccupyStage())
        {
            throw new Exception();
        }
        if (!MyGameManager.instance.m_ActivePlayer.m_BattleRecord.IsReplayMode_Play())
        {
            // Records this melee attack with 2 in the first command field; LongAttack writes 6 and
            // Dead writes 4.
            GameProtocol.__n14c85afd45ee6028313acea4 command = new GameProtocol.__n14c85afd45ee6028313acea4();
            command.__ndbc1b4c900ffe48d575b5da5 = 2u;
            command.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
            command.targetUid = (uint)TargetGuid;
            command.position = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc);
            ReplayManager.Instance.Add(command);
        }
        // A commander calls TryCommandFollow before it starts attacking.
        if (m_CommanderRelation == CommanderRelation.CR_COMMANDER)
        {
            TryCommandFollow();
        }
        m_BossFollowEnable = true;
        WallAttackCheckStart();
        bool isLive = true;
        yield return ShortAttackInner(isLive, TargetGuid, AIManStates.SearchEnemy);
    }

    private IEnumerator ShortAttackByStateCommand()
    {
        // Restores the recorded position from its shifted-int form and forces the agent there, so
        // the replayed attack starts where the recorded one did.
        Vector3 position = IsoMapManager.m_ObjectLayer.MakeVector3FromShiftInt(m_TempStateCommand.position);
        Agent.SetFPosForced(position);
        bool isLive = false;
        yield return ShortAttackInner(isLive, m_TempStateCommand.targetUid, AIManStates.SimIdle);
    }

    private IEnumerator LongAttack()
    {
        if (!m_UnitAttackEnableFlag)
        {
            m_Ani.EnableCrossFade("stand");
            yield return new WaitForSeconds(0.3f);
            ChangeState(AIManStates.SearchEnemy);
            yield break;
        }
        if (m_AIRecord.m_AttackRangeEnum != ATTACKRANGE.RANGE)
        {
            throw new Exception();
        }
        if (MyGameManager.instance.m_ActivePlayer.m_BattleRecord.IsOccupyStage())
        {
            throw new Exception();
        }
        if (!MyGameManager.instance.m_ActivePlayer.m_BattleRecord.IsReplayMode_Play())
        {
            GameProtocol.__n14c85afd45ee6028313acea4 command = new GameProtocol.__n14c85afd45ee6028313acea4();
            command.__ndbc1b4c900ffe48d575b5da5 = 6u;
            command.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
            command.targetUid = (uint)TargetGuid;
            command.position = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc);
            ReplayManager.Instance.Add(command);
        }
        if (m_CommanderRelation == CommanderRelation.CR_COMMANDER)
        {
            TryCommandFollow();
        }
        m_BossFollowEnable = true;
        WallAttackCheckStart();
        bool isLive = true;
        yield return LongAttackInner(isLive, TargetGuid, AIManStates.SearchEnemy);
    }

    private IEnumerator LongAttackByStateCommand()
    {
        Vector3 position = IsoMapManager.m_ObjectLayer.MakeVector3FromShiftInt(m_TempStateCommand.position);
        Agent.SetFPosForced(position);
        bool isLive = false;
        yield return LongAttackInner(isLive, m_TempStateCommand.targetUid, AIManStates.SimIdle);
    }

    /// <summary>
    /// Melee loop. Each pass re-finds the target, faces it, crossfades the attack, waits the effect
    /// delay, hits, then waits out the rest of the pose. When isLive is true it ends in
    /// FuncSearchEnemy; otherwise it changes to the given state.
    /// </summary>
    private IEnumerator ShortAttackInner(bool isLive, ulong targetGuid, AIManStates state)
    {
        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetGuid);
        if (target == null || target.m_AIO.IsDead())
        {
            // A target already missing or dead gets a random pause of 0 to 0.5 s from DRandom
            // before the unit moves on.
            yield return new WaitForSeconds(ObraRo.DRandom.Instance.Range(0f, 0.5f));
            ResetAttackTarget();
            if (isLive)
            {
                FuncSearchEnemy(false);
            }
            else
            {
                ChangeState(state);
            }
            yield break;
        }
        // IsAnimName returning false means the attack pose is not yet playing; the unit
        // faces the target before enabling it.
        if (!m_Ani.IsAnimName("atk"))
        {
            Agent.MoveDir = target.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
            Agent.MoveDir.y = 0f;
            m_Ani.EnableAutomaticAnimation();
            m_Ani.EnableCrossFade("atk");
        }
        else if (m_Ani.IsLookTargetChanged(target))
        {
            m_Ani.EnableAutomaticAnimation();
            m_Ani.EnableCrossFade("atk");
        }
        float effectDelay = m_IO.Def.m_EffectStartDelay;
        WallAttackCheckStart();
        hiteffecttime = Time.time;
        // The start time and a random spread of 0 to 1.2 s are stored in fields; the ranged loop
        // uses 0 to 1.5 s.
        hitduration = ObraRo.DRandom.Instance.Range(0f, 1.2f);
        while (true)
        {
            IsoObject current = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetGuid);
            if (current == null || current.m_AIO.IsDead())
            {
                if (!m_Ani.IsAnimName("atk"))
                {
                    m_Ani.EnableCrossFade("atk");
                }
                // If the per-frame attack count is under its limit, the count is raised and the
                // loop ends now. Otherwise the loop waits one frame before ending, which spreads
                // these endings across frames.
                if (AttackHelper.IsAttackCountUnderLimit())
                {
                    AttackHelper.m_AttackCountInFrame++;
                }
                else
                {
                    yield return null;
                }
                break;
            }
            if (IsWallAttackResetTime(isLive, current))
            {
                break;
            }
            // Only live play checks reach and IsHealEnough; in command-driven playback the
            // recorded states drive the transitions.
            if (isLive)
            {
                if (!AttackHelper.IsShortRangeTargetable(this, current.m_AIO))
                {
                    break;
                }
                if (IsHealEnough(m_AIRecord, current))
                {
                    break;
                }
            }
            Agent.MoveDir = current.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
            Agent.MoveDir.y = 0f;
            m_Ani.CrossFade(current);
            // The target is looked up again after this wait because it may have died or been
            // removed in the meantime.
            yield return new WaitForSeconds(effectDelay);

            current = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetGuid);
            if (current == null || current.m_AIO.IsDead())
            {
                break;
            }
            MakeDamage(current.m_AIO, current.m_CurrentMapLocIndex);
            // Keeps each pass one pose long. For example, a 1.0 s pose with a 0.3 s effect delay
            // waits a further 0.7 s; if the delay is as long as the pose or longer, there is no
            // extra wait.
            float poseLength = m_Ani.GetCurrentAnimationLength();
            float remain = poseLength - effectDelay;
            if (remain > 0f)
            {
                yield return new WaitForSeconds(remain);
            }
        }
        ResetAttackTarget();
        if (isLive)
        {
            FuncSearchEnemy(false);
        }
        else
        {
            ChangeState(state);
        }
    }

    /// <summary>
    /// Ranged counterpart of ShortAttackInner with the same structure. It tests reach with
    /// IsInAttackRange from the unit's current map index and fires a projectile instead of calling
    /// MakeDamage.
    /// </summary>
    private IEnumerator LongAttackInner(bool isLive, ulong targetGuid, AIManStates state)
    {
        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetGuid);
        if (target == null || target.m_AIO.IsDead())
        {
            yield return new WaitForSeconds(ObraRo.DRandom.Instance.Range(0f, 0.5f));
            ResetAttackTarget();
            if (isLive)
            {
                FuncSearchEnemy(false);
            }
            else
            {
                ChangeState(state);
            }
            yield break;
        }
        if (!m_Ani.IsAnimName("atk"))
        {
            Agent.MoveDir = target.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
            Agent.MoveDir.y = 0f;
            m_Ani.EnableAutomaticAnimation();
            m_Ani.EnableCrossFade("atk");
        }
        else if (m_Ani.IsLookTargetChanged(target))
        {
            m_Ani.EnableAutomaticAnimation();
            m_Ani.EnableCrossFade("atk");
        }
        float effectDelay = m_IO.Def.m_EffectStartDelay;
        WallAttackCheckStart();
        hiteffecttime = Time.time;
        hitduration = ObraRo.DRandom.Instance.Range(0f, 1.5f);
        while (true)
        {
            IsoObject current = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetGuid);
            if (current == null || current.m_AIO.IsDead())
            {
                if (!m_Ani.IsAnimName("atk"))
                {
                    m_Ani.EnableCrossFade("atk");
                }
                if (AttackHelper.IsAttackCountUnderLimit())
                {
                    AttackHelper.m_AttackCountInFrame++;
                }
                else
                {
                    yield return null;
                }
                break;
            }
            if (IsWallAttackResetTime(isLive, current))
            {
                break;
            }
            if (isLive)
            {
                if (!AttackHelper.IsInAttackRange(m_IO.m_CurrentMapLocIndex, this, current.m_AIO))
                {
                    break;
                }
                if (IsHealEnough(m_AIRecord, current))
                {
                    break;
                }
            }
            Agent.MoveDir = current.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
            Agent.MoveDir.y = 0f;
            m_Ani.CrossFade(current);
            yield return new WaitForSeconds(effectDelay);

            current = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetGuid);
            if (current == null || current.m_AIO.IsDead())
            {
                break;
            }
            // The projectile starts at the shot point with the unit's current rotation and carries
            // this unit as source and the target's AI object as destination.
            Vector3 shotPoint = GetShotPoint();
            ProjectileManager.instance.FireSingleProj(m_ObjectLevelRecord.m_PrjEffect, shotPoint, m_IO.gameObject.transform.rotation, this, current.m_AIO, null, false, Vector3.zero);
            float poseLength = m_Ani.GetCurrentAnimationLength();
            float remain = poseLength - effectDelay;
            if (remain > 0f)
            {
                yield return new WaitForSeconds(remain);
            }
        }
        ResetAttackTarget();
        if (isLive)
        {
            FuncSearchEnemy(false);
        }
        else
        {
            ChangeState(state);
        }
    }

    private IEnumerator DeadByStateCommand()
    {
        // Takes the killer from the command's targetUid; an id that resolves to no object leaves
        // m_WhoKillMe null.
        IsoObject killer = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong)m_TempStateCommand.targetUid);
        if (killer != null)
        {
            m_WhoKillMe = killer.m_AIO;
        }
        else
        {
            m_WhoKillMe = null;
        }
        // Option 1 selects the flying-extinguish death, matching what Dead writes when
        // m_FlyingExtinguish is set.
        if (m_TempStateCommand.option == 1u)
        {
            m_FlyingExtinguish = true;
        }
        bool isRealDead = false;
        m_Health.HideHealthBar();
        yield return DeadInner(isRealDead, TargetGuid, AIManStates.SimIdle);
    }

    private IEnumerator Dead()
    {
        // Death is recorded only for units whose object group is not NONE, and only outside replay
        // playback.
        if (MyGameManager.instance.m_ActivePlayer.m_BattleRecord.IsOccupyStage())
        {
            throw new Exception();
        }
        if (m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.NONE)
        {
            if (!MyGameManager.instance.m_ActivePlayer.m_BattleRecord.IsReplayMode_Play())
            {
                GameProtocol.__n14c85afd45ee6028313acea4 command = new GameProtocol.__n14c85afd45ee6028313acea4();
                command.__ndbc1b4c900ffe48d575b5da5 = 4u;
                command.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
                if (m_WhoKillMe != null)
                {
                    command.targetUid = (uint)m_WhoKillMe.m_IO.m_UniqueId;
                }
                else
                {
                    // A targetUid of 0 records a death with no known killer.
                    command.targetUid = 0u;
                }
                if (m_FlyingExtinguish)
                {
                    command.option = 1u;
                }
                ReplayManager.Instance.Add(command);
            }
        }
        bool isRealDead = true;
        yield return DeadInner(isRealDead, TargetGuid, AIManStates.Idle);
    }

    /// <summary>
    /// Plays the death sound and then either the hero effect or a die animation. It runs the
    /// on-death skill, reports a real kill to the mission manager, and flags the unit for despawn.
    /// </summary>
    private IEnumerator DeadInner(bool isRealDead, ulong targetGuid, AIManStates state)
    {
        MyAudioManager.PlaySoundType(m_AIRecord.m_Sound2, false);
        m_Ani.EnableAutomaticAnimation();
        // This hero type shows CreateCharEffect and skips the die animation and its waits.
        if (m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.JUMPINGBREAKER_1_HERO)
        {
            CreateCharEffect();
        }
        else
        {
            // The unit falls away from its killer. A unit at (5,0,3) killed from (2,0,3) gets
            // dieDir (3,0,0); with no killer the default (0,0,-1) is used.
            Vector3 dieDir = new Vector3(0f, 0f, -1f);
            if (m_WhoKillMe != null)
            {
                dieDir = m_IO.m_CurrentMapLoc - m_WhoKillMe.m_IO.m_CurrentMapLoc;
            }
            dieDir.y = 0f;
            // Snaps the body down to the object plane's height before it plays the death.
            float planeHeight = IsoMapManager.instance.m_IsoObjectManager.GetHEIGHTOFPLANE(IsoMapManager.m_ObjectLayer);
            Vector3 localPosition = m_IO.gameObject.transform.localPosition;
            localPosition.y = planeHeight;
            m_IO.gameObject.transform.localPosition = localPosition;
            if (m_FlyingExtinguish)
            {
                TryDeleteShadow();
                m_Ani.Play("die", dieDir);
                yield return WaitForFlyingExtinguish();
            }
            else
            {
                m_Ani.Play("die", dieDir);
                yield return WaitForDieTween(dieDir);
            }
        }
        // Cleared here so a later death of this object starts from the normal die path.
        m_FlyingExtinguish = false;
        TryRunSkillWhenDead(isRealDead);
        if (isRealDead)
        {
            if (MyGameManager.instance.m_ActivePlayer.m_MissionManager != null)
            {
                MyGameManager.instance.m_ActivePlayer.m_MissionManager.OnKilledAndCheckGameResult(this);
            }
        }
        // The despawn flag and PrepareDontDeleteSoldier with false are set for both real and
        // command-driven deaths.
        WantToDespawn = true;
        bool dontDelete = false;
        IsoMapManager.instance.m_IsoObjectManager.PrepareDontDeleteSoldier(m_IO, dontDelete);
        // In the village attacked-town tutorial, each death lowers the tutorial's count of
        // attackers by this unit's id.
        if (MyGameManager.instance.m_ActivePlayer.m_BattleRecord.m_CurrentBattleStageType == CurrentBattleStageType.CBST_VILLAGE)
        {
            if (MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial())
            {
                MyUIManager.instance.m_NewTutorialMgr.DecreaseVillageAttackerCount(m_IO.m_UniqueId);
            }
        }
    }
}
