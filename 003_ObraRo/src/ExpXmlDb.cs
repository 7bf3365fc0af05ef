/*
 * Looks up the experience value for a given level from a serialized list of level and experience
 * pairs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class ExpXml
{
    public int m_Level;
    public int m_Exp;
}
public class ExpXmlDb : MonoBehaviour
{
    public List<ExpXml> m_List = new List<ExpXml>();
    // Use this for initialization
    void Awake()
    {
    }
    void Start()
    {
    }
    public int GetLevelUpExp(int iCurLevel)
    {
        // This is a linear scan with no index. The first matching row wins, and an unlisted level
        // yields 0.
        for (int i = 0; i < m_List.Count; ++i)
        {
            if (m_List[i].m_Level == iCurLevel)
            {
                return m_List[i].m_Exp;
            }
        }
        return 0;
    }
    public ExpXml Create()
    {
        return new ExpXml();
    }
}
