/*
 * Tracks PVE entries grouped by difficulty, with each group mapping an object type to its state
 * and open method. Lookups and unlocks both go through the difficulty key and then the type key,
 * and a missing key at either step yields PVE_STATE_CANT_OPEN or false.
 */
using UnityEngine;
using System.Collections.Generic;

public class Pve
{
    public ObjectTypeEnum kPveType;
    public PveStateEnum kPveState;
    public PveTypeEnum  kPveOpenMethod;
}

public class PveDifficultyGroup
{
    public float m_fLevelRankValue = 0;
    public int   m_iInGroupScore   = 0;
    public Dictionary<ObjectTypeEnum, Pve> m_kPveObjects = new Dictionary<ObjectTypeEnum, Pve>();

    /// <summary>
    /// Compares this group's rank value with the given one: a group at 1.5 checked against 2.0
    /// returns true, and against 1.0 returns false.
    /// </summary>
    public bool IsSameNextGroup(float fLevelRankValue)
    {
        if (m_fLevelRankValue <= fLevelRankValue)
        {
            return true;
        }

        return false;
    }
}

public class PveManager
{
    public static PveManager Instance = new PveManager();
    public Dictionary<int, PveDifficultyGroup> m_kPveDifficultyGroups = new Dictionary<int, PveDifficultyGroup>();
    public Dictionary<int, Pve> m_kAllPveData = new Dictionary<int, Pve>();

    public PveStateEnum FindPveState(int iDifficulty, ObjectTypeEnum kPveType)
    {
        if (!m_kPveDifficultyGroups.ContainsKey(iDifficulty))
        {
            return PveStateEnum.PVE_STATE_CANT_OPEN;
        }

        if (!m_kPveDifficultyGroups[iDifficulty].m_kPveObjects.ContainsKey(kPveType))
        {
            return PveStateEnum.PVE_STATE_CANT_OPEN;
        }

        return m_kPveDifficultyGroups[iDifficulty].m_kPveObjects[kPveType].kPveState;
    }

    /// <summary>
    /// Returns true whenever the entry exists, even when its open method is PVE_TYPE_NEED_SEEK and
    /// its state stays unchanged. Any other open method sets the state to PVE_STATE_CANT_PLAY.
    /// </summary>
    public bool UnlockPveState(int iDifficulty, ObjectTypeEnum kPveType)
    {
        if (!m_kPveDifficultyGroups.ContainsKey(iDifficulty))
        {
            return false;
        }

        if (!m_kPveDifficultyGroups[iDifficulty].m_kPveObjects.ContainsKey(kPveType))
        {
            return false;
        }

        if (m_kPveDifficultyGroups[iDifficulty].m_kPveObjects[kPveType].kPveOpenMethod != PveTypeEnum.PVE_TYPE_NEED_SEEK)
        {
            m_kPveDifficultyGroups[iDifficulty].m_kPveObjects[kPveType].kPveState = PveStateEnum.PVE_STATE_CANT_PLAY;
        }

        return true;
    }
}
