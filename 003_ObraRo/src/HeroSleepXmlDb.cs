/*
 * Stores per-level hero sleep settings and answers sleep-time and wake-up cash lookups. BuildDic
 * groups m_List by m_ObjType into m_Dic and must run before the lookups. Each lookup falls back to
 * the NONE group when the requested type has no group, then scans that group for the first entry
 * with the requested level.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class HeroSleepXml
{
    public int m_iLevel = 0;
    public int m_CashForWakeUp = 0;
    public int m_GoldForWakeUp = 0;
    public int m_LumberForWakeUp = 0;
    public ObjectTypeEnum m_ObjType = ObjectTypeEnum.NONE;
    public int m_iSleepTime = 1800;
}

public class HeroSleepXmlDb : MonoBehaviour
{
    public List<HeroSleepXml> m_List = new List<HeroSleepXml>();

    public Dictionary<ObjectTypeEnum, List<HeroSleepXml>> m_Dic = new Dictionary<ObjectTypeEnum, List<HeroSleepXml>>();

    // Use this for initialization
    void Start()
    {
    }

    public void BuildDic()
    {
        // Clearing first lets BuildDic run again without duplicating entries.
        m_Dic.Clear();

        foreach (HeroSleepXml o in m_List)
        {
            if (m_Dic.ContainsKey(o.m_ObjType) == false)
            {
                List<HeroSleepXml> newlist = new List<HeroSleepXml>();

                newlist.Add(o);

                m_Dic.Add(o.m_ObjType, newlist);
            }
            else
            {
                m_Dic[o.m_ObjType].Add(o);
            }
        }
    }

    public int GetSleepTime(ObjectTypeEnum objtype, int ilevel)
    {
        if (m_Dic.ContainsKey(objtype) == true)
        {
            return GetSleepTime(ilevel, m_Dic[objtype]);
        }

        // The fallback happens only when the type has no group at all; a type whose group lacks
        // the level returns 0 without trying NONE.
        objtype = ObjectTypeEnum.NONE;

        if (m_Dic.ContainsKey(objtype) == true)
        {
            return GetSleepTime(ilevel, m_Dic[objtype]);
        }

        return 0;
    }

    int GetSleepTime(int ilevel, List<HeroSleepXml> list)
    {
        if (list == null)
        {
            return 0;
        }

        // Stays 0 when no entry has the level, so a missing level and a zero sleep time look the
        // same to callers.
        int SleepTime = 0;

        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i].m_iLevel == ilevel)
            {
                SleepTime = list[i].m_iSleepTime;
                break;
            }
        }

        return SleepTime;
    }

    /// <summary>
    /// Same lookup path as GetSleepTime but returns m_CashForWakeUp; the result is 0 when neither
    /// the type nor NONE has a group.
    /// </summary>
    public int GetWakeUpCostDia(ObjectTypeEnum objtype, int ilevel)
    {
        if (m_Dic.ContainsKey(objtype) == true)
        {
            return GetWakeUpCash(ilevel, m_Dic[objtype]);
        }

        objtype = ObjectTypeEnum.NONE;

        if (m_Dic.ContainsKey(objtype) == true)
        {
            return GetWakeUpCash(ilevel, m_Dic[objtype]);
        }

        return 0;
    }

    int GetWakeUpCash(int ilevel, List<HeroSleepXml> list)
    {
        if (list == null)
        {
            return 0;
        }

        int cash = 0;

        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i].m_iLevel == ilevel)
            {
                cash = list[i].m_CashForWakeUp;
                break;
            }
        }

        return cash;
    }

    public HeroSleepXml Create()
    {
        return new HeroSleepXml();
    }
}
