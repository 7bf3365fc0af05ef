/*
 * Indexes per-level object rows by object type and then level once BuildDic has walked m_List.
 * There are two kinds of lookup. GetData and GetDataFromImageLevel log and throw for an unknown
 * type, and GetData also throws for an unknown level. GetLevelData, GetLevelinGradeData and
 * GetMaxLevel instead return null or 0. The image-level and grade lookups scan a type's levels
 * linearly, while the others are direct key hits.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ObjectLevelXmlDb : MonoBehaviour {

    public List<ObjectLevelXml> m_List = new List<ObjectLevelXml>();
    public Dictionary<ObjectTypeEnum, Dictionary<int, ObjectLevelXml>> m_Dic = new Dictionary<ObjectTypeEnum, Dictionary<int, ObjectLevelXml>>(ObjectTypeEnumComparer.Instance);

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
        foreach (ObjectLevelXml item in m_List)
        {
            AddDic(item);
        }
    }

    public ObjectLevelXml Create()
    {
        ObjectLevelXml objectLevelXml = new ObjectLevelXml();
        return objectLevelXml;
    }

    void AddDic(ObjectLevelXml o)
    {
        if (!m_Dic.ContainsKey(o.m_Name))
        {
            Dictionary<int, ObjectLevelXml> newdic = new Dictionary<int, ObjectLevelXml>();
            newdic.Add(o.m_Level, o);
            m_Dic.Add(o.m_Name, newdic);
        }
        else
        {
            Dictionary<int, ObjectLevelXml> curdic = m_Dic[o.m_Name];
            // The same type and level appearing twice throws, and earlier rows stay indexed.
            if (curdic.ContainsKey(o.m_Level))
            {
                int level = (int)o.m_Name;
                throw new Exception();
            }
            else
            {
                curdic.Add(o.m_Level, o);
            }
        }
    }
    public ObjectLevelXml GetDataFromImageLevel(ObjectTypeEnum type, int imagelevel)
    {
        if (!m_Dic.ContainsKey(type))
        {
            Debug.Log("No Type : " + type.ToString());
            throw new Exception();
        }
        Dictionary<int, ObjectLevelXml> curdic = m_Dic[type];
        // Returns the first row met in dictionary enumeration whose m_ImageLevel matches, or null
        // when none does; an unknown type still throws.
        foreach (KeyValuePair<int, ObjectLevelXml> item in curdic)
        {
            if (item.Value.m_ImageLevel == imagelevel)
                return item.Value;
        }

        return null;
    }

    public ObjectLevelXml GetData(ObjectTypeEnum type , int level)
    {
        if (!m_Dic.ContainsKey(type))
        {
            Debug.Log("No Type : " + type.ToString());
            throw new Exception();
        }
        Dictionary<int,ObjectLevelXml> curdic = m_Dic[type];
        // Unlike GetLevelData below, an absent level is logged and throws instead of returning
        // null.
        if (!curdic.ContainsKey(level))
        {
            Debug.Log("No level : " + type.ToString() + " , level : " + level.ToString());
            throw new Exception();
        }
        return curdic[level];
    }

    public int GetMaxLevel(ObjectTypeEnum type)
    {
        if (!m_Dic.ContainsKey(type))
        {
            return 0;
        }

        // Counts the levels stored, which equals the top level only when levels run 1 to N without
        // gaps; levels 1, 2 and 5 give 3.
        return m_Dic[type].Count;
    }
    public ObjectLevelXml GetLevelData(ObjectTypeEnum type, int level)
    {
        if (!m_Dic.ContainsKey(type))
        {
            return null;
        }
        Dictionary<int, ObjectLevelXml> curdic = m_Dic[type];
        if (!curdic.ContainsKey(level))
            return null;
        return curdic[level];
    }

    public ObjectLevelXml GetLevelinGradeData(ObjectTypeEnum type,int grade, int LevelInGrade)
    {
        if (!m_Dic.ContainsKey(type))
        {
            return null;
        }

        Dictionary<int, ObjectLevelXml> curdic = m_Dic[type];
        // Both the grade and the level-in-grade must match, and the first such row in enumeration
        // order wins.
        foreach (KeyValuePair<int,ObjectLevelXml> item in curdic)
        {
            if (item.Value.m_iLevelInGrade == LevelInGrade)
                if (item.Value.m_iObjectGrade == grade)
                    return item.Value;
        }

        return null;


    }
    public void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }
    #endregion
}
