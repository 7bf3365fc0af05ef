/*
 * Drives a scroll object that acts once. After spawning with AI enabled it settles into Idle. When
 * put into the skill-execute state it records a replay entry, creates its first skill aimed at the
 * current target and flags itself for despawn. It then marks its house undetected and reports both
 * its own removal and the new skill to the active player's war info manager. The simulated skill
 * state only waits a frame, so nothing is spawned or recorded on that path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ObraRo;

public class AIScrollMan : AIMan
{
    public AIScrollMan()
    {
    }



    void Update()
    {
        TryLateInit();
    }

    public override void ChangeToSimSkillExecuteState()
    {
        SetCurrentStateFromInt((int)AIMan.AIManStates.SimSkillExecute);
    }

    public override void SetSkillToExecute()
    {
        SetCurrentStateFromInt((int)AIMan.AIManStates.SkillExecute);
    }

    /// <summary>
    /// Runs every frame from Update but acts only once per spawn: the spawn flag is cleared before
    /// switching to Idle, so later frames do nothing.
    /// </summary>
    public override void TryLateInit()
    {
        if (AIEnable)
        {
            if (FromSpawnStartFlag)
            {
                FromSpawnStartFlag = false;
                ChangeState(AIMan.AIManStates.Idle);
            }
        }
    }

    IEnumerator Idle_EnterState()
    {
        yield return null;
    }

    protected bool CanSkillExecute(AISkillConditionType skillcondition, ObjectLevelXml skillxml, AIRecordXml skillaixml)
    {
        return true;
    }

    IEnumerator SimSkillExecute_EnterState()
    {
        yield return null;
    }
    IEnumerator SkillExecute_EnterState()
    {
        //hero chase the enemy
        bool real = true;
        // Passes real as true, so the replay entry is written on this path, and waits for the
        // inner routine to finish.
        yield return StartCoroutine(ScrollMan_SkillExecuteInner(real, TargetGuid, AIMan.AIManStates.SearchEnemy));
    }

    IEnumerator ScrollMan_SkillExecuteInner(bool real, ulong targetguid, AIMan.AIManStates returnstate)
    {
        yield return null;

        //start skill
        if (real)
        {
            ReplayManager.Instance.Add(new GameProtocol.__n14c85afd45ee6028313acea4()
            {
                __ndbc1b4c900ffe48d575b5da5 = (uint)UserUtilRequestsTypeEnums.SCROLL_GET_FENCE,
                __n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId,
                __n084fed08b978af4d7d196a74 = (uint)targetguid,
                __ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc),
            });
        }

        IsoObject ioskill;
        AIRecordXml dataair;
        AISkill skillobj;
        bool isNight;

        ioskill = null;
        dataair = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(0));
        // Uses skill slot 0 for both the record lookup and the creation, aimed at the current
        // TargetGuid.
        ioskill = CreateSkill(0, GetSkillType(0), TargetGuid, dataair, Vector3.zero);
        
        // A missing skill object throws instead of continuing, since skillobj is dereferenced
        // right after.
        if(ioskill == null)
        {
            throw new System.Exception();
        }
        skillobj = ioskill.m_AIO as AISkill;
        skillobj.SetSkillToRun();

        //change building state
        WantToDespawn = true;
        isNight = false;
        IsoMapManager.instance.m_IsoObjectManager.SetHouseToUndetact(m_IO, isNight);

        // The kill is reported before the skill spawn; both reports are skipped when no war info
        // manager exists.
        if(MyGameManager.instance.m_ActivePlayer.m_WarInfoManager!=null)
        {
            MyGameManager.instance.m_ActivePlayer.m_WarInfoManager.OnKilledAndCheckGameResult(this);
            MyGameManager.instance.m_ActivePlayer.m_WarInfoManager.OnSkillSpawn(skillobj);
        }

        yield break;
    }
}
