/*
 * Maps each object class type to its basic object type, built from a serialized list of pairs.
 * Lookups go through m_Dic, so BuildDic has to run after the list is loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class ClassTypeBasicObjTypeXml
{
    public ObjectClassTypeEnum m_ClassObjType;
    public ObjectTypeEnum m_BasicObjType = ObjectTypeEnum.NONE;
}
public class ClassTypeBasicObjTypeXmlDb : MonoBehaviour
{
    public List<ClassTypeBasicObjTypeXml> m_List = new List<ClassTypeBasicObjTypeXml>();
    public Dictionary<ObjectClassTypeEnum, ObjectTypeEnum> m_Dic = new Dictionary<ObjectClassTypeEnum, ObjectTypeEnum>();
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }
    public ClassTypeBasicObjTypeXml Create()
    {
        return new ClassTypeBasicObjTypeXml();
    }
    public void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }
    public void BuildDic()
    {
        m_Dic.Clear();
        foreach (var data in m_List)
        {
            // For a repeated class type the first row wins, and later rows are skipped without
            // error.
            if (m_Dic.ContainsKey(data.m_ClassObjType))
            {
                continue;
            }
            m_Dic.Add(data.m_ClassObjType, data.m_BasicObjType);
        }
    }
    public ObjectTypeEnum GetBasicObjType(ObjectClassTypeEnum objclass)
    {
        if (m_Dic.ContainsKey(objclass))
        {
            return m_Dic[objclass];
        }
        // Unknown class types, and any lookup made before BuildDic, fall back to NONE.
        return ObjectTypeEnum.NONE;
    }
}
