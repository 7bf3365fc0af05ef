/*
 * A hero whose skill in slot 0 runs through two coroutine state handlers. In simulation,
 * SimSkillExecute waits a frame, runs the skill and returns to SimIdle without any check. In live
 * play, SkillExecute waits a frame, checks CanSkillExecute for the current target and, when the
 * zone is not replaying, records a SkillExecute command before running the skill. The shared inner
 * step creates the skill object, links it to this hero, starts it and restarts the slot's cool
 * time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

sealed class AssaisinHero : HeroMan
{
    void Update()
    {
        TryLateInit();
    }

    IEnumerator SimSkillExecute_EnterState()
    {
        yield return null;
        AssaisinHero_SkillExecuteInner();

        ChangeState(AIManStates.SimIdle);
    }


    IEnumerator SkillExecute_EnterState()
    {
        yield return null;

        // The skill's level data and AI record feed the InSafe condition check against the object
        // found by TargetGuid.
        ObjectLevelXml skilarData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(GetSkillType(0), Level);
        AIRecordXml damegeRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(0));
        bool bIsAlternativeTarget = true;

        if (CanSkillExecute(AISkillConditionType.InSafe, skilarData, damegeRecord, bIsAlternativeTarget, IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid)))
        {
            // 2013.12.17 replay

            if (!MyGameManager.instance.m_ActivePlayer.m_Zone.IsReplay())
            {
                // The command holds the command type, this hero's id, the target id and the packed
                // map position, and goes to ReplayManager before the skill runs.
                var rr = new GameProtocol.__n14c85afd45ee6028313acea4();

                rr.__ndbc1b4c900ffe48d575b5da5 = (uint)StateCommandEnum.SkillExecute;
                rr.__n051e035252be9931151b6eb5 = (uint)this.m_IO.m_UniqueId;
                rr.__n084fed08b978af4d7d196a74 = (uint)this.TargetGuid;
                rr.__ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc);

                bool result = ReplayManager.Instance.Add(rr);
            }

            AssaisinHero_SkillExecuteInner();
        }

        // This line runs whether or not the check passed, so a refused skill also sends the hero
        // back to searching.
        ChangeState(AIManStates.SearchEnemy);
    }

    void AssaisinHero_SkillExecuteInner()
    {
        IsoObject obj = null;
        AIRecordXml damegeRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(0));
        obj = CreateSkill(0, GetSkillType(0), TargetGuid, damegeRecord, Vector3.zero);

        if (obj == null)
        {
            // A null skill object throws out of the calling coroutine, so its state change never
            // runs.
            throw new Exception();
        }

        AISkill aiSkill = obj.m_AIO as AISkill;

        // Parent and target id are both this hero's own id, while the skill object itself was
        // created toward TargetGuid.
        aiSkill.m_SkillParentId = m_IO.m_UniqueId;
        aiSkill.m_SkillTargetId = m_IO.m_UniqueId;
        aiSkill.SetSkillToRun();

        // 2013.12.17
        // Cool Time 계산방식을 조정한다.
        ObjectLevelXml skilarData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(GetSkillType(0), Level);

        // The cool time for slot 0 is read from the level data, and the CoolTime coroutine is then
        // started by name with slot 0.
        CoolTimer[0] = (int)skilarData.m_CoolTimeInObject;

        Coroutine cTime = StartCoroutine("CoolTime", 0);
    }
}
