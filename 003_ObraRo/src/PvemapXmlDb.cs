/*
 * Holds PvE map definitions with entry conditions, gold and lumber amounts, normal, special and
 * extra rewards and a boss, looked up by map index. BuildDic indexes m_List into m_IndexDic and
 * throws on a repeated index. GetFromIndex returns null for an unknown index. Two private helpers
 * convert a first reward value between its stored int and a string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class PveMapXml
{
    public int m_Index;
    public PveMapType m_PveMapType;
    public int m_RequireCond0;
    public int m_RequireCond1;
    public int m_AcquirableGold;
    public int m_AcquirableLumber;
    public EventRewardTypeEnum m_NormalRewardType;
    public int m_NormalRewardVal0;  // 아이템이면 오브젝트타입이고 나머지는 수치값임
    public int m_NormalRewardVal1;
    public EventRewardTypeEnum m_SpecialRewardType;
    public int m_SpecialRewardVal0;
    public int m_SpecialRewardVal1;
    public string m_Desc;
    public ObjectTypeEnum m_BossObjType;
    public int m_BossLv;
    public MapLookEnum m_MapLook;
    public EventRewardTypeEnum m_EtcRewardType;
    public int m_EtcRewardVal0;  // 아이템이면 오브젝트타입이고 나머지는 수치값임
    public int m_EtcRewardVal1;

}
public class PveMapXmlDb : MonoBehaviour
{
    public List<PveMapXml> m_List = new List<PveMapXml>();
    public Dictionary<int, PveMapXml> m_IndexDic = new Dictionary<int, PveMapXml>();

    // Use this for initialization
    void Awake()
    {
    }
    void Start()
    {
    }

    public void BuildDic()
    {
        m_IndexDic.Clear();
        foreach (PveMapXml p in m_List)
        {
            AddDic(p);
        }
    }
    void AddDic(PveMapXml o)
    {
        if (!m_IndexDic.ContainsKey(o.m_Index))
        {
            m_IndexDic.Add(o.m_Index, o);
        }
        else
        {
            throw new Exception();  // 중복된 인덱스
        }
    }

    public PveMapXml GetFromIndex(int pveMapindex)
    {
        if (m_IndexDic.ContainsKey(pveMapindex))
        {
            return m_IndexDic[pveMapindex];
        }
        return null;
    }
    public PveMapXml CreatePveMap()
    {
        return new PveMapXml();
    }
    void ClearAll()
    {
        m_List.Clear();
        m_IndexDic.Clear();
    }
    #region Reward

    /// <summary>
    /// For GachaItem, the text goes through AIRecordHelper.ObjectTypeEnumParse and the resulting
    /// enum is cast to int. For Medal and Gold_Medal, int.Parse reads it and throws on non-numeric
    /// text. Every other reward type gives 0.
    /// </summary>
    private int GetRewardVal_0_Int(EventRewardTypeEnum rewradType, string strVal0)
    {
        if (rewradType == EventRewardTypeEnum.GachaItem)
        {
            return (int)AIRecordHelper.Instance.ObjectTypeEnumParse(strVal0);
        }
        else if (rewradType == EventRewardTypeEnum.Medal || rewradType == EventRewardTypeEnum.Gold_Medal)
        {
            return int.Parse(strVal0);
        }
        else
        {
            return 0;
        }
    }
    private string GetRewardVal_0_String(EventRewardTypeEnum rewradType, int val0)
    {
        // Only GachaItem goes through AIRecordHelper.ObjectStringParse on the enum. Every other
        // type returns the number as text, so a value of 500 becomes "500".
        if (rewradType == EventRewardTypeEnum.GachaItem)
        {
            return AIRecordHelper.Instance.ObjectStringParse((ObjectTypeEnum)val0);
        }

        return val0.ToString();
    }

    #endregion


}
