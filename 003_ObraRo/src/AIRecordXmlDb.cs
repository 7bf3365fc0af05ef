/*
 * Stores AI records in m_List and, once BuildDic runs, indexes them by object type in m_Dic for
 * GetData, which returns null for any type not indexed. GetPreferGroupList scans m_List directly,
 * so it works even before BuildDic.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class AIRecordXmlDb : MonoBehaviour {

    public List<AIRecordXml> m_List = new List<AIRecordXml>();
    public Dictionary<ObjectTypeEnum, AIRecordXml> m_Dic = new Dictionary<ObjectTypeEnum, AIRecordXml>(ObjectTypeEnumComparer.Instance);

    void Awake()
    {
    }
	// Use this for initialization
	void Start () 
    {
    }

    public List<ObjectTypeEnum> GetPreferGroupList(PreferEnum ptype)
    {
        List<ObjectTypeEnum> templist = new List<ObjectTypeEnum>();
        // Keeps first-seen order and drops repeats with a linear Contains check; it returns an
        // empty list, not null, when no record matches.
        foreach (AIRecordXml aidata in m_List)
        {
            if (aidata.m_PreferType == ptype)
            {
                if (templist.Contains(aidata.m_ObjectTypeEnum) == false)
                    templist.Add(aidata.m_ObjectTypeEnum);
            }

        }
        return templist;

    }
    #region

    public void BuildDic()
    {

        m_Dic.Clear();
        for (int i = 0; i < m_List.Count; ++i)
        {
            AddDic(m_List[i]);
        }
    }

    void AddDic(AIRecordXml o)
    {
        if (!m_Dic.ContainsKey(o.m_ObjectTypeEnum))
        {
            m_Dic.Add(o.m_ObjectTypeEnum, o);
        }
        else
        {
            // A duplicate m_ObjectTypeEnum throws, and m_Dic then holds only the records added
            // before it.
            throw new Exception();
        }
    }

    public AIRecordXml CreateAIRecord()
    {
        return new AIRecordXml();
    }

    void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }
    public AIRecordXml GetData(ObjectTypeEnum type)
    {
        int temp = (int)type;
        if (!m_Dic.ContainsKey(type))
        {
            return null;
        }
        return m_Dic[type];
    }
    #endregion
}
