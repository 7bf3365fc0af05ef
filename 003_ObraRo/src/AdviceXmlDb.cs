using UnityEngine;
using System.Collections.Generic;
using System;

#if false // repeat of enum AdviceConditionType; the copy its callers fit is built from Advice.cs (see README)
/// <summary>
/// Condition kinds an advice row can test.
/// </summary>
public enum AdviceConditionType
{
	NONE,
    ANDOR_LV_GREATER,
    ANDOR_LV_PRODUCE_EMPTY,
    ANDOR_LV_HOURS_PASSED,
    ANDOR_NO_OBJECT,
    ANDOR_ACTIVE_RESEARCH,
    ANDOR_IDLE_VILLAGER,
    ANDOR_OBJECT_CNT_LESS,
    ANDOR_CASH_NOT_ENOUGH
}
#endif

/// <summary>
/// One advice hint with its trigger condition and text.
/// </summary>
[Serializable]
public class AdviceXml
{
    public int m_Index;
	public AdviceConditionType m_CondType;
	public ObjectTypeEnum m_CondObjType;
	public int m_CondCastleLv=1;
	/// <summary>
	/// Kept as a string; its format depends on m_CondType.
	/// </summary>
	public string m_Condval;
	public int m_priority;
	public string m_LongAdviceString;
	public string m_ShortAdviceString;
    public int m_TimeCheckHour;

}
/// <summary>
/// Advice rows indexed by m_Index, which must be unique.
/// </summary>
public class AdviceXmlDb : MonoBehaviour {

    public List<AdviceXml> m_List = new List<AdviceXml>();
    public Dictionary<int, AdviceXml> m_IndexDic = new Dictionary<int, AdviceXml>();

    void Awake()
    {
    }
	// Use this for initialization
	void Start () 
    {
    }

    #region

    public void BuildDic()
    {
        m_IndexDic.Clear();
        foreach (AdviceXml item in m_List)
        {
            AddDic(item);
        }
    }

    void AddDic(AdviceXml o)
    {
        if (!m_IndexDic.ContainsKey(o.m_Index))
        {
            m_IndexDic.Add(o.m_Index, o);
        }
        else
        {
            throw new Exception();
        }

    }

	/// <summary>
	/// Throws for an unknown index.
	/// </summary>
	public AdviceXml GetFromIndex(int adviceindex)
	{
		if(!m_IndexDic.ContainsKey(adviceindex))
		{
			throw new Exception();
		}
		return m_IndexDic[adviceindex];
	}
    public AdviceXml CreateAdvice()
    {
        return new AdviceXml();
    }

    void ClearAll()
    {
        m_List.Clear();
        m_IndexDic.Clear();
    }
    /// <summary>
    /// Comparison for sorting advice: ascending castle level, then descending m_priority, then
    /// ascending index.
    /// </summary>
    private int sortAdviceXmlList(AdviceXml a1, AdviceXml a2)
    {
        if (a1.m_CondCastleLv > a2.m_CondCastleLv)
            return 1;
        else if (a1.m_CondCastleLv < a2.m_CondCastleLv)
            return -1;

        // The original comment says a smaller number means higher priority, yet this ordering puts
        // the larger m_priority first.
        if (a1.m_priority < a2.m_priority) // 숫자가 작으면 우선순위 높음
            return 1;
        else if (a1.m_priority > a2.m_priority)
            return -1;
           
        if (a1.m_Index > a2.m_Index)
            return 1;
        else if (a1.m_Index < a2.m_Index)
            return -1;
        else
            return 0;

    }
    #endregion
}
