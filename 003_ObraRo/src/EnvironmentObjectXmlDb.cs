/*
 * Indexes environment object rows by object type after BuildDic copies them out of m_List. Unlike
 * the AI record store, GetData throws for an unknown type instead of returning null, so callers
 * must ask only for types present in the data.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class EnvironmentObjectXmlDb : MonoBehaviour {

    public List<EnvironmentObjectXml> m_List = new List<EnvironmentObjectXml>();
    public Dictionary<ObjectTypeEnum, EnvironmentObjectXml> m_Dic = new Dictionary<ObjectTypeEnum, EnvironmentObjectXml>();

    void Awake()
    {
    }
	// Use this for initialization
	void Start () 
    {
    }

    #region

    public EnvironmentObjectXml GetData(ObjectTypeEnum type)
    {
        if (!m_Dic.ContainsKey(type))
        {
            throw new Exception();
        }

        return m_Dic[type];
    }
    
    public void BuildDic()
    {
        m_Dic.Clear();
        foreach (EnvironmentObjectXml item in m_List)
        {
            AddDic(item);
        }
    }
    void AddDic(EnvironmentObjectXml o)
    {
        if (!m_Dic.ContainsKey(o.m_ObjectType))
        {
            m_Dic.Add(o.m_ObjectType, o);
        }
        else
        {
            // A repeated m_ObjectType throws, and m_Dic keeps only the rows added before it.
            throw new Exception();
        }
    }

    public EnvironmentObjectXml CreateEnvironmentObject()
    {
        return new EnvironmentObjectXml();
    }

    void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }
    #endregion
}
