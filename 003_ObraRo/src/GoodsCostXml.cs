using System;
using System.Collections.Generic;
using UnityEngine;

// 재화 비용 XML (길드 생성 비용 등)
[Serializable]
public class GoodsCostXml
{
	public enum TypeEnum
	{
		NONE,
		GuildCreate,
	}

	public TypeEnum m_Type = TypeEnum.NONE;
	public int m_Cost;
}

/// <summary>
/// Cost of each kind of goods, keyed by its type. A type missing from the table costs 0.
/// </summary>
public class GoodsCostXmlDb : MonoBehaviour
{
	public List<GoodsCostXml> m_List = new List<GoodsCostXml>();
	public Dictionary<GoodsCostXml.TypeEnum, GoodsCostXml> m_Dic = new Dictionary<GoodsCostXml.TypeEnum, GoodsCostXml>();

	public void BuildDic()
	{
		m_Dic.Clear();
		foreach (GoodsCostXml o in m_List)
		{
			if (!m_Dic.ContainsKey(o.m_Type))
			{
				m_Dic.Add(o.m_Type, o);
			}
			else
			{
				throw new Exception();  // 중복된 타입
			}
		}
	}

	public int GetGoodsCost(GoodsCostXml.TypeEnum type)
	{
		GoodsCostXml o;
		if (m_Dic.TryGetValue(type, out o))
			return o.m_Cost;
		return 0;
	}
}
