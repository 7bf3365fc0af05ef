/*
 * Runs a building's timed upgrade of one gacha item. SetUpgradingUnit stores the item and spawns a
 * local unit to show it, unless the active player's produce-unit info is already watching.
 * Entering the upgrade state starts that watch and shows progress. It waits for the item to
 * finish, then sends the upgrade packet and goes idle unless stopped. Leaving the state ends the
 * watch, clears the overlay and push message, and removes the shown unit three seconds later.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

sealed class AIAcademy : AIAttackArmyCastle
{
    [NonSerialized]
    IsoObject m_TrainUnit;

    public AIAcademy() { }

    // AiObject 한개 고정임
    public IsoObject SetUpgradingUnit(UsingGachaItem item)
    {
        // Only one shown unit is kept, so the previous unit's count is dropped before the new item
        // takes over.
        if (m_TrainUnit != null)
        {
            RemoveTrainUnit(m_TrainUnit);
        }
        m_WorkingItem = item;
        if (!MyGameManager.instance.m_ActivePlayer.m_ProduceUnitInfo.IsWatching())
            m_TrainUnit = SpawnLocalUnit(item.m_ObjectType, item.m_Level, m_Relation);
        return m_TrainUnit;
    }

    IEnumerator BUpgradeGachaItem_EnterState()
    {
        MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);

        int remaintime = GetRealRemainedTime();

        // 짓는데 많은 시간이 걸리나면 progress bar 를 씀
        int timeNeed = 0;
        if (m_WorkingItem != null)
        {
            // 데이타 불러오기
            ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(
                m_WorkingItem.m_ObjectType, m_WorkingItem.m_Level);
            if (xml != null)
            {
                timeNeed = xml.m_UpgradeTime;
            }
            TryStartUnitTrain(m_WorkingItem.m_ObjectType);
        }

        // The overlay and push message appear only when the level data gives a positive upgrade
        // time; a missing level record leaves timeNeed at 0.
        if (timeNeed > 0 && m_WorkingItem != null)
        {
            MyUIManager.instance.m_OverlayManager.RegisterProduceInfo(m_IO, m_WorkingItem.m_ObjectType, m_WorkingItem.m_Level);
        }
        if (timeNeed > 0)
        {
            // This is the fraction done: with timeNeed 100 and 30 remaining, (100 - 30) / 100 =
            // 0.7.
            MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.Production, m_IO, (timeNeed - (float)remaintime) / (float)timeNeed, (int)remaintime);
            MyUIManager.instance.m_CPushInfos.RegisterPushMsg(this, PushMsgInfoType.Produce, m_WorkingItem.m_ObjectType, m_WorkingItem.m_Level + 1);
        }

        yield return WaitForEndWorkingItem();

        MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.Production, m_IO);


        // The packet and the switch to idle are skipped when the work was stopped.
        if (!m_bStopWorkingItem && m_WorkingItem != null)
        {
            GamePacketSend.instance.SendUpgradeObject(this, (int)(m_WorkingItem.usingindex));
            SetIdle();
        }
    }

    void TryStartUnitTrain(ObjectTypeEnum unittype)
    {
        MyGameManager.instance.m_ActivePlayer.m_ProduceUnitInfo.DoWatch(m_IO.m_UniqueId, unittype);
    }

    void TryEndUnitTrain()
    {
        MyGameManager.instance.m_ActivePlayer.m_ProduceUnitInfo.StopWatch(m_IO.m_UniqueId);
    }


    // 특정 상태에서 나갈때 할일
    void BUpgradeGachaItem_ExitState()
    {
        Debug.Log(" ---- Exit Upgrade Gacha Item ----- ");

        if (m_WorkingItem != null)
        {
            TryEndUnitTrain();
        }

        CreateUpgradeEndEffect();
        MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.Production, m_IO);

        TrySalute();

        MyUIManager.instance.m_CPushInfos.RemovePushMsg(this);
        // The current unit is passed in, so its removal three seconds later is unaffected if
        // m_TrainUnit is replaced meanwhile.
        StartCoroutine(RemoveEndUpUnit(m_TrainUnit));
    }
    public override Vector2 GetTrainPoint()
    {
        return IsoMapManager.m_ObjectLayer.GetMaxSettingDimensionPoint(m_IO, -1, -3);
    }
    public override Vector2 GetSpawnPoint(ObjectTypeEnum type)
    {
        return IsoMapManager.m_ObjectLayer.GetMaxSettingDimensionPoint(m_IO, -1, -3);
    }

    IEnumerator RemoveEndUpUnit(IsoObject trainUnit)
    {
        yield return new WaitForSeconds(3f);
        RemoveTrainUnit(trainUnit);
    }

    void RemoveTrainUnit(IsoObject trainUnit)
    {
        if (trainUnit != null)
        {
            if (trainUnit.m_AIO != null)
            {
                // Units without an m_AIO are left alone; otherwise one unit of the recorded type
                // and level is removed.
                RemoveUnit(trainUnit.m_AIO.m_AIRecord.m_ObjectTypeEnum, trainUnit.m_AIO.Level, 1);
            }
        }
    }
}
