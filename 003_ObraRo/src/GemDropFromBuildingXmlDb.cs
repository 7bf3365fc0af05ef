/*
 * Chooses the gem level a building drops, using percentage thresholds stored per source object
 * type and source level. BuildDic turns the serialized list into a two-level dictionary, type then
 * level, which GetGemLevel reads. A repeated level under one type makes Dictionary.Add throw
 * during the build.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class GemDropFromBuildingXml
{
    public const int GEM_LEVEL = 20;

    public ObjectTypeEnum m_SrcType;
    public int m_SrcLevel;
    /// <summary>
    /// GetGemLevel checks these in order and treats entry i as the upper bound for gem level i+1.
    /// The values are therefore expected to rise, and the array needs at least GEM_LEVEL entries.
    /// </summary>
    public float[] m_GemLevelDropPercent = new float[GEM_LEVEL];     // 레벨별 퍼센트... 
}
public class GemDropFromBuildingXmlDb : MonoBehaviour
{
    public List<GemDropFromBuildingXml> m_List = new List<GemDropFromBuildingXml>();
    public Dictionary<ObjectTypeEnum, Dictionary<int, GemDropFromBuildingXml>> m_Dic = new Dictionary<ObjectTypeEnum, Dictionary<int, GemDropFromBuildingXml>>();
    void Awake()
    {
    }
    void Start()
    {
    }
    public void BuildDic()
    {
        m_Dic.Clear();
        foreach (GemDropFromBuildingXml o in m_List)
        {
            AddDic(o);
        }
    }
    void AddDic(GemDropFromBuildingXml o)
    {
        if (!m_Dic.ContainsKey(o.m_SrcType))
        {
            Dictionary<int, GemDropFromBuildingXml> dic = new Dictionary<int, GemDropFromBuildingXml>();
            dic.Add(o.m_SrcLevel, o);
            m_Dic.Add(o.m_SrcType, dic);
        }
        else
        {
            Dictionary<int, GemDropFromBuildingXml> dic = m_Dic[o.m_SrcType];

            dic.Add(o.m_SrcLevel, o);
        }
    }
    public GemDropFromBuildingXml CreateGemDropFromBuilding()
    {
        return new GemDropFromBuildingXml();
    }
    void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }

    public int GetGemLevel(ObjectTypeEnum type, int level, float gempercent)
    {
        if (!m_Dic.ContainsKey(type))
        {
            throw new Exception();  // 없는 키
        }

        Dictionary<int, GemDropFromBuildingXml> dic = m_Dic[type];

        if (!dic.ContainsKey(level))
        {
            return 1;
        }

        GemDropFromBuildingXml o = m_Dic[type][level];

        for (int i = 0; i < GemDropFromBuildingXml.GEM_LEVEL; ++i)
        {
            // Example: with thresholds 50, 80 and 100, a gempercent of 65 fails the first check,
            // matches the second and returns level 2. A value above every threshold also returns
            // 1.
            if (gempercent <= o.m_GemLevelDropPercent[i])
            {
                return i + 1;
            }
        }

        return 1;
    }
}
