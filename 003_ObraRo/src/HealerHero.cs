/*
 * A healer hero whose skill and ranged attack run as coroutine states, each in a real form and a
 * simulated form. The real entry states, SkillExecute and LongAttack, choose or check a target.
 * They record a GameProtocol command in ReplayManager unless the player is in battle observer
 * mode, then call a shared inner coroutine that returns to SearchEnemy. The Sim entry states
 * instead force the position and target stored in m_TempStateCommand, then return to SimIdle. The
 * attack loop can also hand off to SkillExecute while it runs.
 */
using System;
using System.Collections;
using GameProtocol;
using UnityEngine;
using A = GameProtocol;

internal sealed class HealerHero : HeroMan
{
    public HealerHero()
    {
    }

    private void Update()
    {
        TryLateInit();
    }

    public override bool CanManualTriggerSkill()
    {
        // Unlike HeroMan, splash or area skills here need any target found by FindTagAiObject, not
        // the current TargetGuid.
        if (m_Relation==Relation.FRIEND)
            return false;

        AIRecordXml _01 = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(0));
        var _02 = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(GetSkillType(0), Level);
        if (_02 == null)
        {
            return false;
        }

        //      AIDamageRangeType


        bool _03 = false;
        if (_02.m_DamageOrHealTypeEnum == AIDamageRangeType.SPLASH ||
            _02.m_DamageOrHealTypeEnum == AIDamageRangeType.DAMAGE_AREA)
        {
            _03 = true;
        }

        if (_03)
        {
            AIObject _04 = AttackHelper.FindTagAiObject(m_IO, IsoMapManager.m_ObjectLayer,
                _01.m_AttackRangeValidTile);
            if (_04 == null)
            {
                return false;
            }
        }


        if (!CoolFlag[0] && !m_AIRecord.m_AutoSkill)
        {
            return true;
        }

        return false;
    }


    IEnumerator SimSkillExecute_EnterState()
    {
        Vector3 _02;
        // Converts the recorded shift-int back to a world vector, the reverse of
        // MakeShiftIntFromVector3 used when recording, and forces the agent there before the
        // simulated skill runs.
        _02 = IsoMapManager.m_ObjectLayer.MakeVector3FromShiftInt(m_TempStateCommand.__pos);
        Agent.SetFPosForced(_02);

         const bool REAL = false;
        yield return HealerHero_SkillExecuteInner(REAL, m_TempStateCommand.__targetid, AIMan.AIManStates.SimIdle);
    }

    IEnumerator SkillExecute_EnterState()
    {
        AIRecordXml _01 = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(0));

        // The skill target is searched again within skill 0's valid tile range; if none is found,
        // the hero goes back to SearchEnemy.
        AIObject _02 = AttackHelper.FindTagAiObject(m_IO, IsoMapManager.m_ObjectLayer,
            _01.m_AttackRangeValidTile);
        if (_02 == null)
        {
            ChangeState(AIMan.AIManStates.SearchEnemy);
            yield break;
        }


        IsoObject _03 = _02.m_IO;
        if (_03 == null || _03.m_AIO.IsDead())
        {
            ChangeState(AIMan.AIManStates.SearchEnemy);
            yield break;
        }


        // Observer mode records nothing. Otherwise a GameProtocol command is added to
        // ReplayManager, holding the SkillExecute state, this hero's id, the target's id (both
        // narrowed to uint) and the current map location as a shift-int.
        bool _04 = MyGameManager.instance.m_ActivePlayer.m_PlayerMode.isBattleObserverMode();
        if (!_04)
        {
            A.__n14c85afd45ee6028313acea4 _05 = new A.__n14c85afd45ee6028313acea4();
            _05.__ndbc1b4c900ffe48d575b5da5 = (uint)StateCommandEnum.SkillExecute;
            _05.__n051e035252be9931151b6eb5 = (uint) m_IO.m_UniqueId;
            _05.__n084fed08b978af4d7d196a74 = (uint) _03.m_UniqueId;
            _05.__ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc);

            bool _06 = ReplayManager.Instance.Add(_05);
        }

        var REAL = true;
        yield return HealerHero_SkillExecuteInner(REAL, _03.m_UniqueId, AIMan.AIManStates.SearchEnemy);
    }

    /// <summary>
    /// 治疗技能行为
    /// </summary>
    /// <param name="real">此次执行是实的（玩家发起的），还是虚的（模拟预演的）</param>
    /// <param name="targetguid"></param>
    /// <param name="returnstate"></param>
    /// <returns></returns>
    private IEnumerator HealerHero_SkillExecuteInner(bool real, ulong targetguid, AIMan.AIManStates returnstate)
    {
        AIRecordXml _02 = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(0));

        ObjectLevelXml _03 =
            MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(GetSkillType(0), Level);
        IsoObject _05 = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
        // A missing or dead target ends the skill at once by switching to the caller's return
        // state.
        if (_05 == null)
        {
            ChangeState(returnstate);
            yield break;
        }

        if (_05 == null || _05.m_AIO.IsDead())
        {
            ChangeState(returnstate);
            yield break;
        }


        //播放动作
        float _07 = 0.3f;

        m_Ani.Play("atk");
        yield return new WaitForSeconds(_07); //等待一个数时间，让特效产生之后再运行技能，以便保证面向技能目标的正确性

        IsoObject _08 = null;

        // A null result from CreateSkill throws. Otherwise the new skill is tagged with this hero
        // as parent and with the target, then started.
        _08 = CreateSkill(0, GetSkillType(0), targetguid, _02, Vector3.zero);
        if (_08 == null)
        {
            throw new Exception();
        }

        AISkill _09 = _08.m_AIO as AISkill;
        _09.m_SkillParentId = m_IO.m_UniqueId;
        _09.m_SkillTargetId = targetguid;
        _09.SetSkillToRun();

        var _13 = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(GetSkillType(0), Level);

        // Makes the whole skill last AttackTempo in total. For example, a tempo of 1.0 waits
        // another 0.7 after the 0.3; a tempo of 0.3 or less adds no wait.
        float _15 = (m_AIRecord.AttackTempo - _07);
        if (_15 > 0)
        {
            yield return new WaitForSeconds(_15);
        }


        ChangeState(returnstate);
    }


    IEnumerator SimLongAttack_EnterState()
    {
        Vector3 _02;
        _02 = IsoMapManager.m_ObjectLayer.MakeVector3FromShiftInt(m_TempStateCommand.__pos);
        Agent.SetFPosForced(_02);

        const bool REAL = false;
        // The simulated attack skips the range and heal checks and the skill hand-off, because
        // those run only when real is true.
        yield return HealerHero_LongAttackInner(REAL, m_TempStateCommand.__targetid, AIMan.AIManStates.SimIdle);
    }

    IEnumerator LongAttack_EnterState()
    {
        // LongAttack only supports line-range records and is never entered during a replay; both
        // cases throw.
        if (m_AIRecord.m_AttackRangeEnum != ATTACKRANGE.LINE)
        {
            throw new Exception();
        }


        if (MyGameManager.instance.m_ActivePlayer.m_PlayerMode.IsReplaying())
        {
            throw new Exception();
        }

        bool _01 = MyGameManager.instance.m_ActivePlayer.m_PlayerMode.isBattleObserverMode();
        if (!_01)
        {
            A.__n14c85afd45ee6028313acea4 _02 = new A.__n14c85afd45ee6028313acea4();
            _02.__ndbc1b4c900ffe48d575b5da5 = (uint)StateCommandEnum.LongAttack;
            _02.__n051e035252be9931151b6eb5 = (uint) m_IO.m_UniqueId;
            _02.__n084fed08b978af4d7d196a74 = (uint) TargetGuid;

            _02.__ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc);

            bool _03 = ReplayManager.Instance.Add(_02);
        }

        // A commanded hero calls TryCommandFollow before the attack loop starts.
        if (m_CommanderRelation == CommanderRelation.COMMANDED)
        {
            TryCommandFollow();
        }

        var REAL = true;
        yield return HealerHero_LongAttackInner(REAL, TargetGuid, AIMan.AIManStates.SearchEnemy);
    }


    /// <summary>
    /// 治疗技能行为
    /// </summary>
    /// <param name="real">此次执行是实的（玩家发起的），还是虚的（模拟预演的）</param>
    /// <param name="targetguid"></param>
    /// <param name="returnstate"></param>
    /// <returns></returns>
    private IEnumerator HealerHero_LongAttackInner(bool real, ulong targetguid, AIMan.AIManStates returnstate)
    {
        // Stops any running animation once before the loop; each shot then plays "atk" again.
        m_Ani.StopAll();

        //播放动作
        float _08 = 0.3f;

        // Fires one shot per attack period until the target is gone or dead. In real runs it also
        // stops when the line check fails or the heal check passes.
        while (true)
        {
            IsoObject _05 = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
            if (_05 == null || _05.m_AIO.IsDead())
            {
                break;
            }

            if (real)
            {
                if (!AttackHelper.isValidLineTarget(m_IO.m_CurrentMapLocIndex, this, _05.m_AIO))
                {
                    break;
                }

                // For heal-type records the loop stops as soon as IsHealEnough returns true for
                // the target.
                if (m_AIRecord.m_ProperActionAI == ProperActionAI.HEAL && IsHealEnough(m_AIRecord, _05))
                {
                    break;
                }
            }

            if (real)
            {
                AIRecordXml _01 = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(0));
                AIObject _02 = AttackHelper.FindTagAiObject(m_IO, IsoMapManager.m_ObjectLayer,
                    _01.m_AttackRangeValidTile);
                // If a target found in skill 0's range is not yet healed enough and
                // CanAutoTriggerSkill allows skill 0 with the in-range condition, the loop leaves
                // for SkillExecute. This path skips ResetAttackTarget.
                if (_02 != null && !IsHealEnough(_01, _02.m_IO))
                {
                    ObjectLevelXml _03 =
                        MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(GetSkillType(0), Level);
                    if (CanAutoTriggerSkill(0, AISkillConditionType.NEED_IN_ATTACK_RANGE, _03, _01, real, _05,
                        AISkillActionType.NONE))
                    {
                        ChangeState(AIMan.AIManStates.SkillExecute);
                        yield break;
                    }
                }
            }

            // Faces the target by flattening the direction onto the horizontal plane before the
            // sound and animation.
            Agent.MoveDir = _05.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
            Agent.MoveDir.y = 0f;
            MyAudioManager.PlaySoundType(m_AIRecord.m_Sound1, false);
            m_Ani.Play("atk");

            Vector3 _13 = AttackHelper.GetProjectileStartPos(m_IO, _05);
            // The heal is sent as a projectile made from the level record's effect, launched from
            // the computed start position at the target's AI object.
            MyProjectile _14 = ProjectileManager.instance.AddNew(m_ObjectLevelRecord.m_PrjEffect, _13,
                m_IO.gameObject.transform.rotation, this, _05.m_AIO);

            /*
             * CAPTION:
             *      当我刚开始设计本处的时候，有个意图是说：明明是治疗行为，为什么要创建一个特效，然后发射出去？没有创建特效，直接就生效，不是更简单？
             *      有2个考虑：
             *      1、治疗不可能是瞬间就生效的，按照设计的特点是，要么整个资源包分割，整体播放，那么会丧失灵活性；
             *      另外一种考虑是按照分钟计算并行，如果技能行为包分3个部分，从头到尾，这样子每次光修改头部， Agent Timeline 就受到影响
             *        按照分钟计算并行， 这样虽然看起来很优美，但是可移植性比较差，没有按照层次设计的结构好；
             *       
             *      2、没有生效，我们就弹出特效，那么治疗效果是不能计算完毕的，比如我中毒了，就给我加个毒，逻辑上也是不完整的；
             */
            yield return new WaitForSeconds(_08); //等待一个数时间，让特效产生之后再运行技能，以便保证面向技能目标的正确性

            // The shot period is the larger of the animation time and AttackTempo, minus the 0.3
            // already waited. For example, an animation of 0.8 and a tempo of 1.2 give a further
            // 0.9, so shots are 1.2 apart.
            float _15 = m_Ani.GetAniTime();
            if (m_AIRecord.AttackTempo > _15)
            {
                _15 = m_AIRecord.AttackTempo;
            }

            float _16 = (_15 - _08);
            if (_16 > 0)
            {
                yield return new WaitForSeconds(_16);
            }
        }

        // Any exit from the loop except the skill hand-off clears the attack target before
        // switching to the return state.
        ResetAttackTarget();
        ChangeState(returnstate);
    }
}
