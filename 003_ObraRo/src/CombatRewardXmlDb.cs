/*
 * Holds combat reward percentages for resources and chest drops, keyed by
 * m_AttackDefenseCastleLevelDiff. BuildDic indexes the serialized list into m_Dic, which GetData
 * reads, and a repeated difference value stops the build with an exception.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class CombatRewardXml
{
    public int m_AttackDefenseCastleLevelDiff;
    public float m_GoldQantityPercent;
    public float m_WoodQantityPercent;
    public float m_FoodQantityPercent;
    public float m_ChestDropPercent;
    public float m_WoodChestDropPercent;
    public float m_GoldChestDropPercent;
    public float m_GemChestDropPercent;
}
public class CombatRewardXmlDb : MonoBehaviour
{
    public List<CombatRewardXml> m_List = new List<CombatRewardXml>();
    public Dictionary<int, CombatRewardXml> m_Dic = new Dictionary<int, CombatRewardXml>();
    void Awake()
    {
    }
    void Start()
    {
    }
    public void BuildDic()
    {
        m_Dic.Clear();
        foreach (CombatRewardXml o in m_List)
        {
            AddDic(o);
        }
    }
    void AddDic(CombatRewardXml o)
    {
        // The difference is an exact key, with no nearest match. With rows only for 0, 1 and 2, a
        // call to GetData(3) throws, so each possible value needs its own row.
        if (!m_Dic.ContainsKey(o.m_AttackDefenseCastleLevelDiff))
        {
            m_Dic.Add(o.m_AttackDefenseCastleLevelDiff, o);
        }
        else
        {
            throw new Exception();  // 중복된 키
        }
    }
    public CombatRewardXml CreateCombatReward()
    {
        return new CombatRewardXml();
    }
    void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }

    public CombatRewardXml GetData(int diff)
    {
        if (!m_Dic.ContainsKey(diff))
        {
            throw new Exception();  // 없는 레벨
        }
        return m_Dic[diff];
    }





}
