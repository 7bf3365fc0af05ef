/*
 * Keeps the client's mission progress records and a running count of mission levels cleared but
 * not yet rewarded, and refreshes the mission window when it is open. The Instance getter reuses a
 * scene object named MyMissionManager or creates one carrying this component. AddInfo adds
 * records, and OnUpdateInfo later changes them in place after finding them by type.
 * UpdateClearedMissionCnt recomputes the count from the list, while IncreaseMissionCnt and
 * DecreaseMissionCnt adjust it directly until the next recompute.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;

public class MyMissionManager : MonoBehaviour
{
	private static MyMissionManager _instance = null;
    public static MyMissionManager Instance
    {
        get
        {
            if (null == _instance)
            {
                GameObject go = GameObject.Find("MyMissionManager");
                if (null == go)
                {
                    go = new GameObject("MyMissionManager");
                    _instance = go.AddComponent<MyMissionManager>();
                }
                else
                {
                    _instance = go.GetComponent<MyMissionManager>();
                }
            }
            return _instance;
        }
    }
    public List<MissionInfo> GetMissionInfos() { return m_MissionInfos; }
    public void AddInfo(MissionTypeEnum missionType, int curLv, int rewardLv, int curVal)
    {
        // Kept in the fields the list and OnUpdateInfo read: level reached, level rewarded, count.
        m_MissionInfos.Add(new MissionInfo(missionType, curLv, rewardLv, curVal) { mCurMissionEndLv = curLv, mCurMissionRewardLv = rewardLv, m_iClearCount = curVal });
    }
    public void RemoveAllInfo()
    {
        m_MissionInfos.Clear();
    }
    public void OnUpdateListUI()
    {
        if (MyUIManager.instance.MissionWin.IsActivated())
        {
            MyUIManager.instance.MissionWin.OnUpdateMissionList();
        }
    }

    public void OnUpdateInfo(MissionTypeEnum type, int curLv, int rewardLv, int curVal)
    {
        MissionInfo info = GetMissionInfo(type);
        // An update for a type that has no record is ignored; no record is created here.
        if (null == info)
        {
            return;
        }

        info.mCurMissionEndLv = curLv;
        info.mCurMissionRewardLv = rewardLv;
        info.m_iClearCount = curVal;

        if (MyUIManager.instance.MissionWin.IsActivated())
        {
            MyUIManager.instance.MissionWin.OnUpdateMission(type);
        }
    }

    public MissionInfo GetMissionInfo(MissionTypeEnum type)
    {
        // Returns the first record of the type, so if AddInfo was called twice for one type, the
        // later record is never found.
        foreach (MissionInfo info in m_MissionInfos)
        {
            if (type == info.m_MissionType)
            {
                return info;
            }
        }
        return null;
    }
    public void UpdateClearedMissionCnt()
    {
        m_ClearedMissionCnt = 0;
        foreach (MissionInfo info in m_MissionInfos)
        {
            // Each record adds the levels reached minus the levels rewarded: records at (5,3) and
            // (2,2) give 2 + 0 = 2.
            m_ClearedMissionCnt += info.mCurMissionEndLv - info.mCurMissionRewardLv;
        }
    }
    public int GetClearedMissionCnt()
    {
        return m_ClearedMissionCnt;
    }
    public void IncreaseMissionCnt()
    {
        ++m_ClearedMissionCnt;
    }
    public void DecreaseMissionCnt()
    {
        --m_ClearedMissionCnt;
    }

    int m_ClearedMissionCnt = 0;
    List<MissionInfo> m_MissionInfos = new List<MissionInfo>();

}
