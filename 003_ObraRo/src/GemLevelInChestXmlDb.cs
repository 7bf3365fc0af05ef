/*
 * Holds gem level drop chances for chests, with three percentage columns chosen by chest number 1
 * to 3. BuildDic indexes the rows by level for GetData. GetLevelWithDropPercent scans m_List
 * directly, so it works without the dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class GemLevelInChestXml
{
    public int m_Level;
    public float m_DropPercent;     // 레벨별 퍼센트... 
    public float m_DropPercent2;     // 레벨별 퍼센트...  2번째 보상
    public float m_DropPercent3;     // 레벨별 퍼센트...  3번째 보상
}
public class GemLevelInChestXmlDb : MonoBehaviour
{
    public List<GemLevelInChestXml> m_List = new List<GemLevelInChestXml>();
    public Dictionary<int, GemLevelInChestXml> m_Dic = new Dictionary<int, GemLevelInChestXml>();
    void Awake()
    {
    }
    void Start()
    {
    }
    public void BuildDic()
    {
        m_Dic.Clear();
        foreach (GemLevelInChestXml o in m_List)
        {
            AddDic(o);
        }
    }

    void AddDic(GemLevelInChestXml o)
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
    public int GetLevelWithDropPercent(float percent, int chest)
    {
        int level = 1;
        float prevPercent = 0;

        foreach (GemLevelInChestXml o in m_List)
        {
            float dropPer = 0;
            if (chest == 1) dropPer = o.m_DropPercent;
            else if (chest == 2) dropPer = o.m_DropPercent2;
            else if (chest == 3) dropPer = o.m_DropPercent3;
            // Each row's value is an upper bound and the previous row's value its lower bound, so
            // rows must be listed in rising order. Example: with values 40, 70 and 100, a percent
            // of 55 returns the second row's level. A percent of 0, or one above every bound,
            // returns 1. Any chest number other than 1 to 3 leaves every bound at 0.
            if (prevPercent < percent && percent <= dropPer)
            {
                return o.m_Level;
            }
            prevPercent = dropPer;
        }
        return level;
    }

    public GemLevelInChestXml CreateGemLevelInChest()
    {
        return new GemLevelInChestXml();
    }
    void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }

    public GemLevelInChestXml GetData(int diff)
    {
        if (!m_Dic.ContainsKey(diff))
        {
            throw new Exception();  // 없는 레벨
        }
        return m_Dic[diff];
    }





}
