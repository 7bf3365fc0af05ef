/*
 * Maps each camp type and level to the list of units it can produce. Each level's list starts as a
 * copy of the nearest lower level's list, so availability accumulates as levels rise. GetData
 * falls back to lower levels for a level that has no rows of its own, and IsEnableUnit and
 * GetEnableCampLevel build on it. Rows must arrive in ascending level order per camp for the
 * copying to see earlier levels.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProduceUnitXmlDb : MonoBehaviour {

    public List<ProduceUnitXml> m_List = new List<ProduceUnitXml>();
    public Dictionary<ObjectTypeEnum, Dictionary<int, List<ProduceUnitXml>>> m_Dic = new Dictionary<ObjectTypeEnum, Dictionary<int, List<ProduceUnitXml>>>();

    void Awake()
    {
    }
	// Use this for initialization
	void Start () 
    {
    }

    public void BuildDic()
    {
        m_Dic.Clear();
        int idbg = 0;
        foreach (ProduceUnitXml data in m_List)
        {
            AddDic(data);
        }
    }

    public ProduceUnitXml Create()
    {
        ProduceUnitXml xmlData = new ProduceUnitXml();
        return xmlData;
    }
    void AddDic(ProduceUnitXml o)
    {
        if (!m_Dic.ContainsKey(o.m_CampName))
        {
            //CampName does not exist.
            Dictionary<int, List<ProduceUnitXml>> newdic = new Dictionary<int, List<ProduceUnitXml>>();

            List<ProduceUnitXml> datalist = new List<ProduceUnitXml>();
            datalist.Add(o);

            newdic.Add(o.m_CampLevel, datalist);
            m_Dic.Add(o.m_CampName, newdic);
        }
        else
        {
            Dictionary<int, List<ProduceUnitXml>> curdic = m_Dic[o.m_CampName];
            if (!curdic.ContainsKey(o.m_CampLevel))
            {
                //Level is not exist.

                List<ProduceUnitXml> newlist = new List<ProduceUnitXml>();
                // Seeds the new level from the previous one, and GetData falls back further; with
                // rows only at levels 1 and 3, level 3 starts with level 1's units.
                if (o.m_CampLevel > 1)
                {
                    int prvlevel = (o.m_CampLevel - 1);
                    List<ProduceUnitXml> prvlist = GetData(o.m_CampName,prvlevel);
                    if (prvlist != null)
                        newlist.AddRange(prvlist);
                }
                curdic.Add(o.m_CampLevel, newlist);
            }
            List<ProduceUnitXml> curlist = curdic[o.m_CampLevel];
            // Rows for a level already present append to the same list, and a repeated unit is
            // added again rather than skipped.
            curlist.Add(o);

        }

    }

    public List<ProduceUnitXml> GetData(ObjectTypeEnum campname, int camplevel)
    {
        if (!m_Dic.ContainsKey(campname))
        {
            return null;
        }
        Dictionary<int, List<ProduceUnitXml>> curdic = m_Dic[campname];
        if (!curdic.ContainsKey(camplevel))
        {
            // An absent level recurses one level down; with levels 1 and 3, level 2 returns level
            // 1's list, while an absent level of 1 or below gives null.
            if (camplevel > 1)
                return GetData(campname, camplevel - 1);
            else
                return null;
        }
        return curdic[camplevel];
    }
    public bool IsEnableUnit(ObjectTypeEnum unit, ObjectTypeEnum camp , int icamplevel)
    {
        List<ProduceUnitXml> enablelist = GetData(camp, icamplevel);
        if (enablelist == null)
            return false;
        for (int i = 0; i < enablelist.Count; i++)
        {
            if (enablelist[i].m_UnitName == unit)
                return true;
        }

        return false;
    }

    public int GetEnableCampLevel(ObjectTypeEnum unit , ObjectTypeEnum camp , int iMaxCampLevel)
    {
        // Tries levels from 1 upward and returns the first that can produce the unit, or 0 if none
        // up to iMaxCampLevel can.
        for (int i = 1; i <= iMaxCampLevel; i++)
        {
            if (IsEnableUnit(unit, camp, i) == true)
            {
                return i;
            }
        }
        return 0;
    }
}
