/*
 * Indexes enchant rows in two levels, first by item object type and then by level, and records the
 * object class of each item type's first row. BuildDic rebuilds both maps from m_List and must run
 * before GetData or GetTargetClass. Those two return null and ObjectClassTypeEnum.NONE for
 * anything not indexed. CheckValid runs the same insertion into a throwaway map, so a duplicate
 * still throws without replacing m_Dic, though it refills m_TargetClsssDic.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BuildingEnchantXmlDb : MonoBehaviour {

    public List<BuildingEnchantXml> m_List = new List<BuildingEnchantXml>();
    public Dictionary<ObjectTypeEnum, Dictionary<int,BuildingEnchantXml>> m_Dic = new Dictionary<ObjectTypeEnum,Dictionary<int,BuildingEnchantXml>>();

    public Dictionary<ObjectTypeEnum, ObjectClassTypeEnum> m_TargetClsssDic = new Dictionary<ObjectTypeEnum, ObjectClassTypeEnum>();

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    #region

    public BuildingEnchantXml Create()
    {
        BuildingEnchantXml xmlData = new BuildingEnchantXml();
        return xmlData;
    }

    public void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }
    public void BuildDic()
    {
        m_Dic.Clear();
        m_TargetClsssDic.Clear();
        foreach (BuildingEnchantXml item in m_List)
        {
            AddDic(item,m_Dic);
        }
    }

    void CheckValid()
    {
        m_TargetClsssDic.Clear();
        Dictionary<ObjectTypeEnum, Dictionary<int, BuildingEnchantXml>> temp = new Dictionary<ObjectTypeEnum, Dictionary<int, BuildingEnchantXml>>();

        foreach (BuildingEnchantXml item in m_List)
        {
            AddDic(item, temp);
        }

    }

    void AddDic(BuildingEnchantXml o, Dictionary<ObjectTypeEnum, Dictionary<int,BuildingEnchantXml>> dic )
    {

        // The first row for an item type creates its level map and fixes its target class; later
        // rows for that type never change the class.
        if (!dic.ContainsKey(o.m_ItemObjectType))
        {
            Dictionary<int,BuildingEnchantXml> newdic = new Dictionary<int,BuildingEnchantXml>();
            newdic.Add(o.m_ObjectTypeLevel,o);
            dic.Add(o.m_ItemObjectType, newdic);                 
            m_TargetClsssDic.Add(o.m_ItemObjectType , o.m_ObjectClassType);
        }
        else
        {
            Dictionary<int, BuildingEnchantXml> curdic = dic[o.m_ItemObjectType];
            // The same item type and level appearing twice throws, and the rows added before it
            // stay in the map.
            if (curdic.ContainsKey(o.m_ObjectTypeLevel))
                throw new Exception();

            curdic.Add(o.m_ObjectTypeLevel, o);
        }
    }
    public BuildingEnchantXml GetData(ObjectTypeEnum type , int level)
    {
        if (!m_Dic.ContainsKey(type))
        {
            return null;
        }
        Dictionary<int, BuildingEnchantXml> curdic = m_Dic[type];
        // There is no fallback to a nearby level, so an absent level returns null.
        if (!curdic.ContainsKey(level))
            return null;
        return curdic[level];
    }

    public ObjectClassTypeEnum GetTargetClass(ObjectTypeEnum enchantType)
    {
        if (m_TargetClsssDic.ContainsKey(enchantType))
        {
            return m_TargetClsssDic[enchantType];
        }
        else
            return ObjectClassTypeEnum.NONE;
    }

    #endregion
}
