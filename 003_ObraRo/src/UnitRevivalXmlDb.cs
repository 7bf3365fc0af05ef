/*
 * Indexes revival rows by level after BuildDic, and GetRevivalPercent reads the percent for one
 * exact level.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UnitRevivalXmlDb : MonoBehaviour {

    public List<UnitRevivalXml> m_List = new List<UnitRevivalXml>();
    public Dictionary<int, UnitRevivalXml> m_Dic = new Dictionary<int, UnitRevivalXml>();

    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
    }

    #region

    public void BuildDic()
    {
        m_Dic.Clear();
        foreach (UnitRevivalXml item in m_List)
        {
            AddDic(item);
        }
    }

    void AddDic(UnitRevivalXml o)
    {
        if (!m_Dic.ContainsKey(o.m_Level))
        {
            m_Dic.Add(o.m_Level, o);
        }
        else
        {
            // A repeated level throws, leaving indexed only the rows added before it.
            throw new Exception();
        }

    }

    public float GetRevivalPercent(int level)
    {
        if (!m_Dic.ContainsKey(level))
        {
            // There is no nearest-level fallback, so a level without a row gives 0, the same as a
            // row whose percent is 0.
            return 0;
        }

        return m_Dic[level].m_Percent;
    }
    public UnitRevivalXml CreateUnitRevival()
    {
        return new UnitRevivalXml();
    }

    void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }
    #endregion
}
