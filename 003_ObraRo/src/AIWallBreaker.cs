/*
 * Plays a wall breaker's one-shot melee strike, after which the unit zeroes its own hp and
 * switches state. ShortAttack_EnterState is the live path: it throws for non-front range or replay
 * mode, records a protocol event when IO has not started, and ends in Dead.
 * SimShortAttack_EnterState snaps to a command's stored position and ends in SimDead. Both run
 * WallBreaker_ShortAttackInner for the strike itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ObraRo;

public class AIWallBreaker : AISkillMan
{
    IEnumerator SimShortAttack_EnterState()
    {
        // Snaps the agent to the command's packed position before striking.
        Vector3 newPos = IsoMapManager.m_ObjectLayer.MakeVector3FromShiftInt(m_TempStateCommand.targetpos);
        Agent.SetFPosForced(newPos);
        bool counter = false;
        yield return StartCoroutine(WallBreaker_ShortAttackInner(counter, m_TempStateCommand.targetguid, AIManStates.SimDead));
    }

    IEnumerator ShortAttack_EnterState()
    {
        if (m_AIRecord.m_AttackRangeEnum != ATTACKRANGE.FRONT)
        {
            throw new System.Exception();
        }
        if (MyGameManager.instance.m_ActivePlayer.m_GameMode.IsReplayMode())
        {
            throw new System.Exception();
        }
        if (!MyGameManager.instance.m_ActivePlayer.m_GameMode.IsIoStarted())
        {
            // Logs the attacker id, target id and packed current location to ReplayManager, but
            // only while IO has not started.
            GameProtocol.__n14c85afd45ee6028313acea4 ev = new GameProtocol.__n14c85afd45ee6028313acea4();
            ev.__ndbc1b4c900ffe48d575b5da5 = 2;
            ev.__n051e035252be9931151b6eb5 = (uint)m_IO.m_UniqueId;
            ev.__n084fed08b978af4d7d196a74 = (uint)TargetGuid;
            ev.__ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.MakeShiftIntFromVector3(m_IO.m_CurrentMapLoc);
            bool result = ReplayManager.Instance.Add(ev);
        }
        if (m_CommanderRelation == CommanderRelation.FREINDLY)
        {
            TryCommandFollow();
        }
        bool counter = true;
        yield return StartCoroutine(WallBreaker_ShortAttackInner(counter, TargetGuid, AIManStates.Dead));
    }

    IEnumerator WallBreaker_ShortAttackInner(bool real, ulong targetguid, AIManStates returnstate)
    {
        {
            IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
            if (io != null && AttackHelper.CanAttack(m_IO, io) == true)
            {
                Agent.MoveDir = io.m_CurrentMapLoc - m_IO.m_CurrentMapLoc;
                Agent.MoveDir.y = 0.0f;
                // Steps a fixed 30 units toward a target that is more than 0.1 units away.
                if (GetAgent().MoveDir.magnitude > 0.1f)
                {
                    Vector3 newPos = m_IO.m_CurrentMapLoc + GetAgent().MoveDir.normalized * 30.0f;
                    newPos.y = 0.0f;
                    GetAgent().SetFPosForced(newPos);
                }
                MyAudioManager.PlaySoundType(m_AIRecord.m_Sound1, false);
                m_Ani.Play("atk");
                yield return new WaitForSeconds(0.3f);
                // Looks the target up again, since it may vanish during the 0.3 second wait.
                io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetguid);
                if (io)
                {
                    MakeDamage(io.m_AIO, io.m_CurrentMapLocIndex);
                    io.m_AIO.CreateDestructEffect();
                }
                else {
                    CreateDestructEffect();
                }
                float aniduration = m_Ani.GetCurrentAnimationLength();
                // A 1.0 second clip leaves 0.7 seconds to wait, and clips of 0.3 seconds or less
                // add no wait.
                float waitduration = aniduration - 0.3f;
                if (waitduration > 0.0f)
                {
                    yield return new WaitForSeconds(waitduration);
                }
            }
            // Runs even when the target was missing or unattackable, so the breaker always ends at
            // zero hp.
            ResetAttackTarget();
            m_Health.SetZeroHp();
            ChangeState(returnstate);
        }
    }
    void ShortAttack_ExitState()
    {

    }
}
