/*
 * Expands each owner's preferred target groups into the object types that belong to them, using
 * the prefer types of AI records. BuildDic needs an AIRecordXmlDb whose m_List is loaded. GetData
 * returns null for owners with no rows or with only empty groups.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ProperTargetXmlDb : MonoBehaviour {

    public List<ProperTargetXml> m_List = new List<ProperTargetXml>();
    public Dictionary<ObjectTypeEnum, List<ObjectTypeEnum>> m_Dic = new Dictionary<ObjectTypeEnum, List<ObjectTypeEnum>>();

    void Awake()
    {
    }
	// Use this for initialization
	void Start () 
    {
    }

    public void BuildDic(AIRecordXmlDb aidb)
    {
        m_Dic.Clear();
        foreach (ProperTargetXml data in m_List)
        {
            AddDic(data,aidb);
        }
    }

    public ProperTargetXml Create()
    {
        ProperTargetXml xmlData = new ProperTargetXml();
        return xmlData;
    }
    void AddDic(ProperTargetXml o , AIRecordXmlDb aidb)
    {
        List<ObjectTypeEnum> groupList =aidb.GetPreferGroupList(o.m_PreferTarget);
        // A group with no member types adds nothing, so the owner gets no entry from this row.
        if (groupList.Count == 0)
            return;

        if (!m_Dic.ContainsKey(o.m_OwnerName))
        {

            List<ObjectTypeEnum> templist = new List<ObjectTypeEnum>();

            foreach (ObjectTypeEnum type in groupList)
            {
                templist.Add(type);
            }
         

            m_Dic.Add(o.m_OwnerName, templist);
        }
        else
        {
            List<ObjectTypeEnum> curlist = m_Dic[o.m_OwnerName];
            // Several rows for one owner merge into one list, with new types appended and repeats
            // skipped.
            foreach (ObjectTypeEnum type in groupList)
            {
                if (curlist.Contains(type) == false)
                    curlist.Add(type);
            }               
 

        }

    }

    public List<ObjectTypeEnum> GetData(ObjectTypeEnum t)
    {
        if (!m_Dic.ContainsKey(t))
        {
            return null;
        }

        return m_Dic[t];
    }
}
