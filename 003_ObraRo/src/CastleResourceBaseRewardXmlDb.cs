/*
 * Holds castle resource reward percentages for gold, wood and food, one row per level, edited as a
 * serialized list and indexed by level. BuildDic must run after m_List is filled, because GetData
 * reads only m_Dic. A repeated level in the list stops the build with an exception.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class CastleResourceBaseRewardXml
{
    public int m_Level = 1;
    public float m_GoldQantityPercent;
    public float m_WoodQantityPercent;
    public float m_FoodQantityPercent;
}
public class CastleResourceBaseRewardXmlDb : MonoBehaviour
{
    public List<CastleResourceBaseRewardXml> m_List = new List<CastleResourceBaseRewardXml>();
    public Dictionary<int, CastleResourceBaseRewardXml> m_Dic = new Dictionary<int, CastleResourceBaseRewardXml>();
    void Awake()
    {
    }
    void Start()
    {
    }
    public void BuildDic()
    {
        // Clearing first lets BuildDic run again after the list changes without tripping the
        // duplicate-key check on rows it already added.
        m_Dic.Clear();
        foreach (CastleResourceBaseRewardXml o in m_List)
        {
            AddDic(o);
        }
    }
    void AddDic(CastleResourceBaseRewardXml o)
    {
        if (!m_Dic.ContainsKey(o.m_Level))
        {
            m_Dic.Add(o.m_Level, o);
        }
        else
        {
            throw new Exception();  // 중복된 키
        }
    }
    public CastleResourceBaseRewardXml CreateCastleResourceBaseReward()
    {
        return new CastleResourceBaseRewardXml();
    }
    void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }

    public CastleResourceBaseRewardXml GetData(int level)
    {
        // An unknown level throws rather than returning null, and before BuildDic every level
        // counts as unknown.
        if (!m_Dic.ContainsKey(level))
        {
            throw new Exception();  // 없는 레벨
        }
        return m_Dic[level];
    }





}
