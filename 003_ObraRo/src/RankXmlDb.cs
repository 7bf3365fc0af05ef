/*
 * Holds rank tiers, each with a point range, a search fee, war and league bonuses and token
 * rewards, indexed both by index and by group and section. BuildDic fills both dictionaries from
 * m_List and throws on a repeated index or on a repeated section within a group. GetIndexFromPoint
 * maps rank points to a tier index, and the two getters throw when a key is missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class RankXml
{
    public int m_Index;            // index
    public int m_Group;            // group
    public int m_Section;          // section
    public int m_Min;              // min
    public int m_Max;              // max
    public int m_SearchFee;        // search_fee
    public int m_WarBonusRscQuantity;             // Reword_Success
    public int m_LeagueBonusGold;             // Reward_Gather_Gold
    public int m_LeagueBonusWood;             // Reward_Gather_Wood
    public int m_RewardTokenToEnemy1;     // Token_To_Enemy1
    public int m_RewardTokenToEnemy2;     // Token_To_Enemy2
    public int m_RewardTokenToEnemy3;     // Token_To_Enemy3
};
public class RankXmlDb : MonoBehaviour
{
    public List<RankXml> m_List = new List<RankXml>();
    public Dictionary<int, RankXml> m_IndexDic = new Dictionary<int, RankXml>();                        // index  별
    public Dictionary<int, Dictionary<int, RankXml>> m_GroupSectionDic = new Dictionary<int, Dictionary<int, RankXml>>();    // group, section 별
    void Awake()
    {

    }
    void Start()
    {
    }
    public void BuildDic()
    {
        m_IndexDic.Clear();
        m_GroupSectionDic.Clear();
        foreach (RankXml o in m_List)
        {
            AddDic(o);
        }
    }
    void AddDic(RankXml o)
    {
        if (!m_IndexDic.ContainsKey(o.m_Index))
        {
            m_IndexDic.Add(o.m_Index, o);
        }
        else
        {
            throw new Exception();  // 중복된 인덱스
        }

        if (!m_GroupSectionDic.ContainsKey(o.m_Group))
        {
            Dictionary<int, RankXml> dic = new Dictionary<int, RankXml>();
            dic.Add(o.m_Section, o);
            m_GroupSectionDic.Add(o.m_Group, dic);
        }
        else
        {
            Dictionary<int, RankXml> dic = m_GroupSectionDic[o.m_Group];
            // The index and section checks are separate. A row with a new index but a repeated
            // group and section is already in m_IndexDic when this throws.
            if (dic.ContainsKey(o.m_Section))
            {
                throw new Exception();  // 중복된 그룹,섹션
            }
            dic.Add(o.m_Section, o);
        }

    }

    public int GetIndexFromPoint(int rankpoint)
    {
        int index = 0;
        // index 찾기
        for (int i = 1; i <= m_IndexDic.Count; ++i)
        {
            RankXml rxml = m_IndexDic[i];
            if (rxml.m_Min <= rankpoint && rxml.m_Max >= rankpoint)
            {
                index = rxml.m_Index;
                break;
            }
        }

        // 이상치 처리
        if (index == 0)
        {
            int max = 0;
            int maxIndex = 0;
            for (int i = 1; i <= m_IndexDic.Count; ++i)
            {
                RankXml rxml = m_IndexDic[i];
                // The strict comparison keeps the lower-numbered tier when two tiers share the
                // same maximum.
                if (max < rxml.m_Max)
                {
                    max = rxml.m_Max;
                    maxIndex = rxml.m_Index;
                }
            }

            if (max < rankpoint)
                index = maxIndex;
        }

        return index;
    }

    public RankXml GetFromIndex(int rankindex)
    {
        if (!m_IndexDic.ContainsKey(rankindex))
        {
            throw new Exception();                  // 마땅한 rankindex가 없다
        }


        return m_IndexDic[rankindex];
    }

    public RankXml GetFromGroupSection(int g, int s)
    {
        if (!m_GroupSectionDic.ContainsKey(g))
        {
            throw new Exception();                  // 마땅한 grp..
        }

        Dictionary<int, RankXml> dic = m_GroupSectionDic[g];
        if (!dic.ContainsKey(s))
        {
            throw new Exception();                  // 마땅한 section..
        }

        return dic[s];
    }


    public RankXml CreateRank()
    {
        return new RankXml();
    }

    void ClearAll()
    {
        m_List.Clear();
        m_IndexDic.Clear();
        m_GroupSectionDic.Clear();
    }

}
