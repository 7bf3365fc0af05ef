/*
 * Holds scene missions by type and decides whether one may be finished by checking its current
 * level against a shared cap and its target level.
 */
using UnityEngine;
using System.Collections.Generic;

public class Mission
{
    public MissionTypeEnum kType;
    public int iID = 0;
    public int iProgress = 0;
    public int iLevel = 0;
}

public partial class MissionManager
{
    public MissionManager()
    {
        this.m_kSceneMissions = new Dictionary<MissionTypeEnum, SceneMissionICO>();
    }

    public static int MAX_MISSION_COUNT = 5;
    public Dictionary<MissionTypeEnum, SceneMissionICO> m_kSceneMissions;

    /// <summary>
    /// True only when below the cap and the target is higher: current 3 with target 4 gives true,
    /// while current 5 gives false.
    /// </summary>
    public bool IsMissionCouldFinish(SceneMissionICO kSceneMission)
    {
        if (kSceneMission.iCurrentLevel >= MAX_MISSION_COUNT)
        {
            return false;
        }

        // 当前等级已经达到
        if (kSceneMission.iLevel <= kSceneMission.iCurrentLevel)
        {
            return false;
        }

        return true;
    }
}
