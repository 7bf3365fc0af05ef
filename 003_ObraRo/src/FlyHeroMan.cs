/*
 * A flying hero that uses the same pooled lifecycle, per-frame late init and manual-skill check as
 * HeroMan, but wanders by flying instead of running. OnSpawned creates the buff item effect after
 * the base spawn work, and OnDespawned removes it before the base despawn work.
 * CanManualTriggerSkill reads skill 0's records from the XML database. For splash or area skills
 * it also requires a live, in-range current target before it checks cooldown and the auto-skill
 * flag. IdleFly_EnterState picks an empty point near the parent camp and flies there.
 */
using System;
using System.Collections;
using GameProtocol;
using UnityEngine;

/// <summary>
/// 飞行英雄，
/// 目前没有飞行怪
/// </summary>
internal sealed class FlyHeroMan : AIFlyingObject
{
    public FlyHeroMan()
    {
    }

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


    private void Update()
    {
        TryLateInit();
    }

    public override bool CanManualTriggerSkill()
    {
        // Friendly heroes never get a manual skill, so only non-friendly ones go on to the record
        // lookups.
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
        // Only splash and damage-area skills need a target check; any other range type skips
        // straight to the cooldown test.
        if (_02.m_DamageOrHealTypeEnum == AIDamageRangeType.SPLASH || _02.m_DamageOrHealTypeEnum ==             AIDamageRangeType.DAMAGE_AREA)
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

            // Line skills are checked from the hero's current map tile index, and every other
            // attack range type uses the circle check.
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

        // A manual trigger needs skill slot 0 off cooldown and a record that is not auto-cast, so
        // a ready auto-skill hero still returns false.
        if (!CoolFlag[0] && !this.m_AIRecord.m_AutoSkill)
        {
            return true;
        }

        return false;
    }

    IEnumerator IdleFly_EnterState()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_PlayerMode.IsReplaying())
        {
            throw new Exception();
        }


        Vector2 _01 = Agent.m_Layer.GetTileIndexFromWorldPos(Agent.GetFeetPosition());
        IsoObject _02 = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_ParentCampId);
        AIHeroAltar _03 = _02.m_AIO as AIHeroAltar;
        Vector3 _04;
        // With an altar as parent, the search starts at the altar's spawn point for this object
        // type; otherwise it starts at the hero's own tile.
        if (_03 != null)
        {
            _04 = AttackHelper.FindEmptyPoint(_03.GetSpawnPoint(m_AIRecord.m_ObjectTypeEnum), 10);
        }
        else
        {
            _04 = AttackHelper.FindEmptyPoint(_01);
        }

        Vector2 _05 = Agent.m_Layer.GetTileIndexFromWorldPos(_04);
        // If the chosen point is the current tile there is nowhere to go, so the state falls back
        // to Idle.
        if (_05 == _01)
        {
            ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }

        if (!Agent.SetGoalPosIndex((int) _05.x, (int) _05.y, AttackHelper.MovecalIndex()))
        {
            ChangeState(AIMan.AIManStates.Idle);
            yield break;
        }

        m_Ani.StopAll();
        Agent.MoveDir = Agent.GetFlyDir();
        if (!m_Ani.IsPlaying("run"))
        {
            m_Ani.Play("run");
        }
        else
        {
            m_Ani.Rewind("run");
        }

        // Unlike HeroMan's IdleMove, this state does not wait for m_PathCalSuccess before handing
        // control to Agent.Fly.
        yield return Agent.Fly();
    }
}
