/*
 * An environment object that the clan leader can pay to remove while it is idle, with optional
 * reward handling. TryWithdraw runs checks, payment and the removal request as a coroutine. It
 * then switches to the BEnvRemove state, which shows a progress overlay and waits out the
 * remaining time. That state ends in BIdle if m_bRemoveStop was set, or else in BEnvRemoveEnd,
 * which reports completion. TryRemoveAndReward is a separate path that fades the object out,
 * removes it from the map and grants cash.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AIEnv : AIBuilding
{
    // Building states under the names the select menu uses.
    public enum AIEnvStates { ERemove = AIBuildingStates.BEnvRemove }
    /// <summary>
    /// Loaded in Start and used later for removal costs and removal time.
    /// </summary>
    private EnvironmentObjectXml m_envObjXml;
    /// <summary>
    /// When set, WaitForRemove ends early and BEnvRemove_EnterState returns to BIdle instead of
    /// finishing; BEnvRemove_ExitState clears it.
    /// </summary>
    public bool m_bRemoveStop = false;

    public AIEnv()
    {
        
    }

    void Start()
    {
        // Looked up by object type; the throw guarantees later code never sees a null entry.
        m_envObjXml = MyGameManager.instance.m_XmlDb.m_EnvironmentObjectXmlDb.GetData(m_AIRecord.m_ObjectTypeEnum);
        if (m_envObjXml == null)
            throw new System.Exception();
    }

    public override bool IsDead()
    {
        // Environment objects are never reported as dead.
        return false;
    }

    /// <summary>
    /// Removal needs all three: leader authority, the BIdle state and a record flagged as
    /// withdrawable.
    /// </summary>
    protected bool CheckCanRemove()
    {
        if (MyGameManager.instance.m_ActivePlayer.ClanMgr.OALevel != ClanOfficialAuthority.Leader)
            return false;

        if (!currentState.Equals(AIBuildingStates.BIdle))
            return false;

        if (!m_AIRecord.m_bCanWithdraw)
            return false;

        return true;
    }

    public void TryRemoveAndReward(RscTypeEnum rscType, int rscValue)
    {
        // The fade and removal start whatever the reward is; cash is granted only when rscValue is
        // positive.
        Coroutine c = StartCoroutine(RemoveAndReward());
        if (0 < rscValue)
        {
            string strMsg = Localization.instance.Get("Env_Acquire_Dia");
            MyUIManager.instance.CreateMsgBox(string.Format(strMsg, rscValue.ToString()), false, false);
            int nHave = MyGameManager.instance.m_ActivePlayer.IncCashMine(rscValue);
            MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
        }
    }

    IEnumerator RemoveAndReward()
    {
        // Selection is released first so the menus stop targeting an object about to vanish.
        MyUIManager.instance.m_SelectManager.ReleaseSelected(this);
        float fDisapperTime = 2.0f;
        Coroutine c = StartCoroutine(m_IO.Disappear(fDisapperTime));
        // The wait equals the fade length, so removal happens after the 2-second fade.
        yield return new WaitForSeconds(fDisapperTime);

        StopCoroutine("Disappear");

        IsoMapManager.instance.m_IsoObjectManager.RemoveObject(m_IO, true);
    }

    public override void TryWithdraw(GameObject evtReceiver, string sucessMsg)
    {
        Coroutine c = StartCoroutine(tryWithdraw(evtReceiver, sucessMsg));
    }

    IEnumerator tryWithdraw(GameObject evtReceiver, string sucessMsg)
    {
        // The lock is set below while a removal request is pending; a second attempt exits
        // silently.
        if (MyUIManager.instance.m_bNetLock)
            yield break;

        if (!CheckCanRemove())
            yield break;

        if (m_AIRecord.m_NeedWorkerHouse)
        {
            // Results come back through static fields on TemptationManager, read after the
            // coroutine completes.
            yield return StartCoroutine(TemptationManager.CheckCanUseWorker());
            if (!TemptationManager.m_bWorkerRet)
            {
                yield break;
            }
        }

        
        yield return StartCoroutine(TemptationManager.CheckRsc(null, 0, m_envObjXml.m_GoldQualForRemove, m_envObjXml.m_LumberQualForRemove));

        if (!TemptationManager.m_bRet)
            yield break;

        int cash = TemptationManager.m_iCash;
        int lumber = TemptationManager.m_iGold;
        int gold = TemptationManager.m_iLumber;

        ulong uiGuid = m_IO.m_UniqueId;
        // Set before the state change so BEnvRemove_EnterState reads the new remaining time.
        SetRemainedTime(m_envObjXml.m_RemoveTime);
        // Stays 0 unless a worker house is needed, removal takes time, a free hut exists and the
        // move is sent.
        int targetWorkerHouseId = 0;

        // Holds the chosen hut's id so BEnvRemove_EnterState can find the same hut again.
        this.TargetGuid = 0;
        if (m_AIRecord.m_NeedWorkerHouse)
        {
            if (0 < m_envObjXml.m_RemoveTime)
            {
                AIHut workerhouse = AIHut.GetFreeAIHut();
                if (workerhouse != null)
                {
                    this.TargetGuid = workerhouse.m_IO.m_UniqueId;
                    if (AIHelper.SendMoveObject(this, workerhouse))
                    {
                        targetWorkerHouseId = (int)GenerateID.MakeTargetId(TargetGuid, m_Relation, (int)workerhouse.m_AIRecord.m_ObjectTypeEnum);
                    }
                }
            }
        }

        bool bCashRet = MyGameManager.instance.m_ActivePlayer.CheckAndPayCash(cash);
        bool bResourceRet = MyUIManager.instance.m_GameMenuManager.DecreaseRsc(lumber, gold, 0);

        // Blocks further withdraw attempts until the lock is cleared.
        MyUIManager.instance.m_bNetLock = true;
        GamePacketSend.SendEnvRemove(
            (int)GenerateID.MakeTargetId(m_IO.m_UniqueId, Relation.RELATION_1, (int)m_IO.m_AIO.m_AIRecord.m_ObjectTypeEnum),
            targetWorkerHouseId,
            cash,
            lumber,
            gold,
            MyUIManager.instance.GetAllSilos());

        ChangeState(AIBuildingStates.BEnvRemove);

        // The success message is sent only when both a receiver and a message name are given.
        if ((GameObject) null != evtReceiver)
        {
            if (!string.IsNullOrEmpty(sucessMsg))
            {
                evtReceiver.SendMessage(sucessMsg);
            }
        }
    }

    IEnumerator BSpawn_EnterState()
    {
        // Waits one frame, then settles into BIdle.
        yield return 0;

        ChangeState(AIBuildingStates.BIdle);
    }

    IEnumerator BEnvRemove_EnterState()
    {
        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
        int nRemainedTime = GetRealRemainedTime();

        if (0 < nRemainedTime)
        {
            if (m_AIRecord.m_NeedWorkerHouse)
            {
                AIHut workerhouse = null;
                workerhouse = AIHut.GetHut(this.TargetGuid);

                bool bRet = AIHelper.SendMoveObject(this, workerhouse);
                // Cleared after use so a later removal does not reuse this hut.
                this.TargetGuid = 0;
            }
        }

        int nTotalTime = m_envObjXml.m_RemoveTime;
        if (0 < nTotalTime)
        {
            MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.ENV_REMOVE, m_IO, nTotalTime);
        }
        if (0 < nTotalTime)
        {
            // Fraction done: with a total of 60 and 45 remaining, (60-45)/60 = 0.25; Max keeps it
            // from going negative if remaining exceeds total.
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.ENV_REMOVE, m_IO, (float)Mathf.Max(0, nTotalTime - nRemainedTime) / (float)nTotalTime, nRemainedTime);
        }

        yield return StartCoroutine(WaitForRemove(nTotalTime));

        if (0 < nTotalTime)
        {
            MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.ENV_REMOVE, m_IO);
        }

        if (m_bRemoveStop)
        {
            ChangeState(AIBuildingStates.BIdle);
        }
        else
            ChangeState(AIBuildingStates.BEnvRemoveEnd);
    }

    IEnumerator BEnvRemove_ExitState()
    {
        // Reset so the next removal is not cut short by a stale stop request.
        m_bRemoveStop = false;
        MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.ENV_REMOVE, m_IO);
        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);

        yield break;
    }

    IEnumerator BEnvRemoveEnd_EnterState()
    {
        GamePacketSend.SendEnvRemoveComplete((int)GenerateID.MakeTargetId(m_IO.m_UniqueId, Relation.RELATION_1, (int)m_IO.m_AIO.m_AIRecord.m_ObjectTypeEnum));
        yield break;
    }

    IEnumerator WaitForRemove(int buildmax)
    {
        // First estimate subtracts elapsed real time: stored 30 and 4.7 s elapsed gives 30 - 4 =
        // 26, since the cast truncates.
        float fRealTimeElapsed = Time.realtimeSinceStartup - m_fLastUpdateRealTime;
        int nRealRemain = GetRemainedTime() - (int)fRealTimeElapsed;

        while (0 < nRealRemain && !m_bRemoveStop)
        {
            // Progress refreshes once per second until time runs out or a stop is requested.
            yield return new WaitForSeconds(1);

            nRealRemain = GetRealRemainedTime();

            if (0 < buildmax)
            {
                MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.ENV_REMOVE, m_IO, (float)Mathf.Max(0, buildmax - nRealRemain) / (float)buildmax, nRealRemain);
            }
        }
    }

    public override void OnPostMove(Vector2 tileindex, bool recaldepth)
    {
        base.OnPostMove(tileindex, recaldepth);
    }
}
