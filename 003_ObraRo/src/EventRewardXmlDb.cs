/*
 * Stores event reward definitions by id. Each carries a reward type, a reward method and an event
 * type that defaults to EVT_ATTENDANCE. BuildDic indexes the list into m_Dic and throws on a
 * repeated id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class EventRewardXml
{
    public int m_Id;
    public EventRewardTypeEnum m_EventRewardType;
    public EventRewardMethodEnum m_EventRewardMethod;
    public EventTypeEnum m_EventType = EventTypeEnum.EVT_ATTENDANCE;              // 해당 event Type. 
}
public class EventRewardXmlDb : MonoBehaviour
{
    public List<EventRewardXml> m_List = new List<EventRewardXml>();
    public Dictionary<int, EventRewardXml> m_Dic = new Dictionary<int, EventRewardXml>();
    void Awake()
    {
    }
    void Start()
    {
    }
    public void BuildDic()
    {
        m_Dic.Clear();
        foreach (EventRewardXml o in m_List)
        {
            AddDic(o);
        }
    }
    void AddDic(EventRewardXml o)
    {
        if (!m_Dic.ContainsKey(o.m_Id))
        {
            m_Dic.Add(o.m_Id, o);
        }
        else
        {
            throw new Exception();  // 중복된 키
        }
    }
    public EventRewardXml CreateEventReward()
    {
        return new EventRewardXml();
    }
    void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }

    public EventRewardXml GetData(int id)
    {
        // A missing id returns null instead of throwing, so callers must check the result. Before
        // BuildDic every id is missing.
        if (!m_Dic.ContainsKey(id))
        {
            return null;
        }
        return m_Dic[id];
    }





}
