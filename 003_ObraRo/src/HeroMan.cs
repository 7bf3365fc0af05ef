/*
 * Base class for ground heroes. It runs TryLateInit each frame, ties the buff item effect to
 * pooled spawn and despawn, decides whether skill 0 can be triggered by hand, and provides the
 * IdleMove wander state. OnSpawned creates the effect only after the base spawn work, and
 * OnDespawned removes it before the base despawn work. CanManualTriggerSkill needs a non-friendly
 * hero and a level record for skill 0. For splash or area skills it also needs a live current
 * target that passes the line or circle range check. It then returns true only when slot 0 is off
 * cooldown and the record is not auto-skill.
 */
using System;
using System.Collections;
using GameProtocol;
using UnityEngine;

/// <summary>
///  父类抽象类
///  所有的敌人英雄都需要手写从这个类派生
///  我们可以在这个类中放置重复的行为，或者可能重复的资源申请
///  为了以后可能的便利性，最好将所有的状态机进入方法作为虚方法提供出来
///  比如，我有个塔防，我想重写某个状态机，可以直接基类方法重写 
/// </summary>
internal class HeroMan : AISkillMan
{
    public HeroMan()
    {
    }


    private void Update()
    {
        TryLateInit();
    }


    /// <summary>
    /// Instantiate == OnSpawned
    /// </summary>
    public override void OnSpawned()
    {
        base.OnSpawned();
        TryCreateBuffItemEffect();
    }

    public override void OnDespawned()
    {
        TryDeleteBuffItemEffect();
        base.OnDespawned();
    }

    public override bool CanManualTriggerSkill()
    {
        if (m_Relation == Relation.FRIEND)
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
            if (TargetGuid == 0)
            {
                return false;
            }

            IsoObject _05 = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
            if (_05 == null || _05.m_AIO.IsDead())
            {
                return false;
            }

            if (_01.m_AttackRangeEnum == ATTACKRANGE.LINE)
            {
                if (!AttackHelper.isValidLineTarget(this.m_IO.m_CurrentMapLocIndex, this, _05.m_AIO))
                {
                    return false;
                }
            }
            else if (!AttackHelper.isValidCircleTarget(this, _05.m_AIO))
            {
                return false;
            }
        }

        if (!CoolFlag[0] && !this.m_AIRecord.m_AutoSkill)
        {
            return true;
        }

        return false;
    }


    IEnumerator IdleMove_EnterState()
    {
        // Applies the move speed to the agent on entry; entering this state during a replay
        // throws.
        GetAgent().speed = GetMoveSpeed();
        if (MyGameManager.instance.m_ActivePlayer.m_PlayerMode.IsReplaying())
        {
            throw new Exception();
        }
        

        Vector2 _01 = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
        // The parent camp object must exist. If its AI is an altar, the empty point is sought
        // around that altar's spawn point for this object type; otherwise around the hero's
        // current tile.
        IsoObject _02 = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
        AIHeroAltar _03 = _02.m_AIO as AIHeroAltar;
        Vector3 _04;
        if (_03 != null)
        {
            _04 = AttackHelper.FindEmptyPoint(_03.GetSpawnPoint(m_AIRecord.m_ObjectTypeEnum), 10);
        }
        else
        {
            _04 = AttackHelper.FindEmptyPoint(_01);
        }

        Vector2 _05 = Agent.m_Layer.GetTileIndexFromWorldPos(_04);
        if (_05 == _01)
        {
            ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }

        // If the goal is the current tile or cannot be set as a goal, the hero goes back to Idle
        // without moving.
        if (!Agent.SetGoalPosIndex((int) _05.x, (int) _05.y, AttackHelper.MovecalIndex()))
        {
            ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }

        // Waits frame by frame until m_PathCalSuccess turns true, and only then plays "run" and
        // hands control to Agent.Run; if the flag never turns true, the coroutine keeps waiting.
        while (Agent.m_PathCalSuccess == false)
        {
            yield return new WaitForEndOfFrame();
        }

        m_Ani.StopAll();
        m_Ani.Play("run");
        yield return Agent.Run();
    }
}
