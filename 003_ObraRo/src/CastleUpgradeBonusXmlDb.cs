using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Groups castle upgrade bonus rows by their castle level, so all bonuses for one level come back
/// together as a list.
/// </summary>
public class CastleUpgradeBonusXmlDb : MonoBehaviour
{
    public List<CastleUpgradeBonusXml> m_List = new List<CastleUpgradeBonusXml>();
    public Dictionary<int, List<CastleUpgradeBonusXml>> m_Dic = new Dictionary<int, List<CastleUpgradeBonusXml>>();
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }
    public CastleUpgradeBonusXml Create()
    {
        return new CastleUpgradeBonusXml();
    }
    public void ClearAll()
    {
        m_List.Clear();
        m_Dic.Clear();
    }
    public void BuildDic()
    {
        // 리스트를 분류화 시킨다..
        foreach (var data in m_List)
        {
            // Rows keep their m_List order inside each level's group. m_Dic is not cleared here,
            // so a second call appends every row again.
            if (m_Dic.ContainsKey(data.m_iCastleLevel))
            {
                m_Dic[data.m_iCastleLevel].Add(data);
            }
            else
            {
                var list = new List<CastleUpgradeBonusXml>();
                list.Add(data);
                m_Dic.Add(data.m_iCastleLevel, list);
            }
        }
    }
    public List<CastleUpgradeBonusXml> GetBonusList(int iCastleLevel)
    {
        if (m_Dic.ContainsKey(iCastleLevel))
        {
            // This returns the stored list itself, so a caller that modifies it changes the
            // lookup. An unknown level gives null.
            return m_Dic[iCastleLevel];
        }
        return null;
    }
}
