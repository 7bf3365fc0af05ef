/*
 * Runs a cure/despell tower whose only action is skill slot 0. The idle state does nothing and
 * returns at once; the skill-execute state fires the skill only when CanAutoTriggerSkill allows
 * it, records a replay event in live play, and then goes back to idle. The simulated path fires
 * without these checks. TowerSkillInner creates and starts the skill with no target id and resets
 * the slot's cooldown.
 */
using System.Collections;
using UnityEngine;

public class AICureDespellTower : AIDefenseTower
{
    #region BIdle
    //Skill이 진행 되면 안되므로 여기에서 while true 돌리지 않음

    private IEnumerator BIdle_EnterState()
    {
        // Returns immediately, so the tower stays idle until something moves it into a skill
        // state.
        yield return null;
    }

    /// <summary>
    /// In range when the target lies within skill 0's valid tile range, measured from this tower's
    /// map tile.
    /// </summary>
    public bool BeInSkillArea(AIObject target)
    {
        var skill1Base = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(0));
        return AttackHelper.IsInSkillArea(m_IO.m_CurrentMapLocIndex, 
            skill1Base.m_AttackRangeValidTile, target);
    }
    #endregion
    #region SimSkillExcute
    private IEnumerator BSimSkillExecute_EnterState()
    {
        // Fires without the cooldown check and without recording an event, then moves to BSimIdle.
        TowerSkillInner();
        ChangeState(AIBuilding.AIBuildingStates.BSimIdle);
        yield return null;
    }

    #endregion
    #region BSkillExcute
    //Skill이 진행 되면 안되므로 여기에서 while true 돌리지 않음
    //쿨타임 여부에 따라 스킬 진행
    private IEnumerator BSkillExecute_EnterState()
    {
        {
            ObjectLevelXml skillLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(GetSkillType(0), Level);
            AIRecordXml skillXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(0));

            // Uses the tower's own Level for the skill level data; passing no target leaves the
            // decision to the cooldown and trigger conditions.
            if(CanAutoTriggerSkill(0, AISkillConditionType.NONE, skillLevelXml, skillXml, true, null, AISkillActionType.NONE))
            {
                if (MyGameManager.instance.m_ActivePlayer.is_replay == false)
                {
                    GameProtocol.__n14c85afd45ee6028313acea4 atkEvent = new GameProtocol.__n14c85afd45ee6028313acea4 { __ndbc1b4c900ffe48d575b5da5 = (uint)StateCommandEnum.TowerSkillExecute };
                    atkEvent.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
                    atkEvent.__n084fed08b978af4d7d196a74 = (uint)TargetGuid;
                    ReplayManager.Instance.Add(atkEvent);
                }
                // Runs only after the trigger check passes; in either case the state returns to
                // BIdle afterwards.
                TowerSkillInner();
            }

            ChangeState(AIBuilding.AIBuildingStates.BIdle);
            yield return null;
        }
    }
    #endregion

    //실행 부분
    private void TowerSkillInner()
    {
        IsoObject skill = null;
        {
            AIRecordXml skillXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(0));
            skill = CreateSkill(0, GetSkillType(0), TargetGuid, skillXml, Vector3.zero);
            if (skill == null)
            {
                throw new System.Exception();
            }
        }
        if (skill != null)
        {
            AISkill skillAio = skill.m_AIO as AISkill;
            skillAio.m_SkillParentId = m_IO.m_UniqueId;
            // A target id of 0 means the skill is not bound to a single unit.
            skillAio.m_SkillTargetId = 0;

            skillAio.SetSkillToRun();

            ObjectLevelXml data = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(GetSkillType(0), skillAio.Level);
            // The cooldown is reset from the skill's own level data and truncated to an int before
            // the "CoolTime" coroutine for slot 0 is started by name.
            CoolTimer[0] = (int)data.m_CoolTimeInObject;
            Coroutine cor1 = StartCoroutine("CoolTime", 0);
        }
    }
}
