using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class SocialMissionXml
{
    public int m_Index;
    public SocialMissionType m_SocialMissionType;
    public int m_destValue = 0;
    public ObjectTypeEnum m_destObj;
    public string m_AchieveID;
    public int m_Point = 0;
}

public class SocialMissionXmlDb : MonoBehaviour
{
    public List<SocialMissionXml> m_List = new List<SocialMissionXml>();
    public Dictionary<int, SocialMissionXml> m_IndexDic = new Dictionary<int, SocialMissionXml>();

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    public void BuildDic()
    {
        m_IndexDic.Clear();

        foreach (SocialMissionXml o in m_List)
        {
            AddDic(o);
        }
    }

    void AddDic(SocialMissionXml o)
    {
        if (m_IndexDic.ContainsKey(o.m_Index) == false)
        {
            m_IndexDic.Add(o.m_Index, o);
        }
        else
        {
#if UNITY_EDITOR
            Debug.Log("Already Exist SocialMissionXml");
#endif
            throw new System.Exception();
        }
    }

    public SocialMissionXml GetFromIndex(int socialMissionindex)
    {
        if (m_IndexDic.ContainsKey(socialMissionindex) == false)
        {
#if UNITY_EDITOR
            Debug.LogWarning(" Not Exist Type GetFromType, socialMissionindex " + socialMissionindex);
#endif

            throw new System.Exception();
        }

        return m_IndexDic[socialMissionindex];
    }

    public SocialMissionXml GetFromID(string id)
    {
        for (int i = 0; i < m_List.Count; ++i)
        {
            if (m_List[i].m_AchieveID == id)
            {
                return m_List[i];
            }
        }

        return null;
    }

    public SocialMissionXml CreateSocialMission()
    {
        return new SocialMissionXml();
    }

    void ClearAll()
    {
        m_List.Clear();
        m_IndexDic.Clear();
    }
}
