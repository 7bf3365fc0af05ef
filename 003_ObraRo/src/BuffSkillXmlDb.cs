using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

[Serializable]
public class BuffSkillXml
{
	public ObjectTypeEnum		m_ObjectType;
	public int					m_iLevel;
	public int					m_iObjectGrade;
	public BuffSkillTypeEnum	m_bufftype;
	public ObjectClassTypeEnum	m_TargetClassType;
	public ObjectTypeEnum		m_TargetObjType = ObjectTypeEnum.NONE;
	public int					m_EffectValue;
	
	public int					m_GoldForSell;		// buffstone buy gold : 버프스톤 구입가격
	public int					m_LumberForSell;	// buffstone buy lumber : 버프스톤 구입가격
	
	public int					m_GoldForUpgrade;	// upgrade base gold cost : 버프스톤 업그레이드 가격
	public int					m_LumberForUpgrade;	// upgrade base lumber cost : 버프스톤 업그레이드 가격

	public int					m_ReduceTime;		// reduce time (hour) : 버프스톤 업그레이드 시간
	public int					m_GoldForReduceTime;	// gold cost to reduce time (per 1 hour) : 버프스톤 업그레이드 시간 감소시키는 비용(시간당 필요골드)
	public int					m_LumberForReduceTime;	// lumber cost to reduce time (per 1 hour) : 버프스톤 업그레이드 시간 감소시키는 비용(시간당 필요원목)
	
	public int					m_ExpAsMaterial;	// exp as material : 재료로 사용시 주는 경험치
	public int					m_Exp;				// exp : 경험치
	public ObjectTypeEnum		m_Image = ObjectTypeEnum.BUFFSTONE1_EFFECT;	//아이콘이미지
}

/// <summary>
/// Buff-stone table; m_Dic and m_dicBuffObjType are empty until BuildDic runs.
/// </summary>
public class BuffSkillXmlDb : MonoBehaviour
{
	public List<BuffSkillXml> m_List = new List<BuffSkillXml>();
	public Dictionary<ObjectTypeEnum, List<BuffSkillXml>> m_Dic = new Dictionary<ObjectTypeEnum, List<BuffSkillXml>>();
	public Dictionary<BuffSkillTypeEnum, ObjectTypeEnum> m_dicBuffObjType = new Dictionary<BuffSkillTypeEnum, ObjectTypeEnum>();	// 버프스킬타입에 대한 ObjectType 확인용
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void BuildDic()
	{
		// Both maps are cleared so a rebuild starts clean; otherwise old levels would trip the
		// duplicate-level check.
		m_dicBuffObjType.Clear();
		
		m_Dic.Clear();
		foreach(BuffSkillXml o in m_List)
			AddDic(o, m_Dic);
	}
	
	/// <summary>
	/// Runs the same duplicate checks into a throwaway map, but still writes into m_dicBuffObjType
	/// as a side effect.
	/// </summary>
	void CheckValid()
	{

		Dictionary<ObjectTypeEnum, List<BuffSkillXml>> dic = new Dictionary<ObjectTypeEnum, List<BuffSkillXml>>();
		foreach(BuffSkillXml o in m_List)
			AddDic(o, dic);
	}
	
	void AddDic(BuffSkillXml o, Dictionary<ObjectTypeEnum, List<BuffSkillXml>> dic) 
	{
		// Within one object type each level may appear once; a repeat throws and stops the build.
		if(dic.ContainsKey(o.m_ObjectType) == false)
		{
			List<BuffSkillXml> list = new List<BuffSkillXml>();
			list.Add(o);
			dic.Add(o.m_ObjectType, list);
		}
		else
		{
			List<BuffSkillXml> list = dic[o.m_ObjectType];
			for(int i=0; i<list.Count; ++i)
			{
				if(list[i].m_iLevel == o.m_iLevel)
					throw new Exception();
			}

			list.Add(o);
		}
		
		
		// The first row seen for a buff type wins; later rows with the same buff type but another
		// object type are not recorded.
		if(false == m_dicBuffObjType.ContainsKey(o.m_bufftype))
		{
			m_dicBuffObjType.Add(o.m_bufftype, o.m_ObjectType);
		}
	}
	
	/// <summary>
	/// Linear scan of the type's levels; returns null when the type or level is absent.
	/// </summary>
	public BuffSkillXml GetBuffSkill(ObjectTypeEnum objtype, int ilevel)
	{
		if(m_Dic.ContainsKey(objtype))
		{
			List<BuffSkillXml> list = m_Dic[objtype];
			for(int i=0; i<list.Count; ++i)
			{
				if(list[i].m_iLevel == ilevel)
					return list[i];
			}
		}
		
		return null;
	}
	
	public int GetMaxLevel(ObjectTypeEnum objtype)
	{
		// Returns 0 when the type has no rows, which callers cannot tell apart from a real level
		// 0.
		int maxLevel = 0;
		if(m_Dic.ContainsKey(objtype))
		{
			List<BuffSkillXml> list = m_Dic[objtype];
			for(int i=0; i<list.Count; ++i)
			{
				maxLevel = Math.Max(list[i].m_iLevel, maxLevel);
			}
		}
		
		return maxLevel;
	}

	public ObjectTypeEnum GetBuffObjType(BuffSkillTypeEnum bufftype)
	{
		if( m_dicBuffObjType.ContainsKey(bufftype) )
		{
			return m_dicBuffObjType[bufftype];
		}
		
		// NONE means the buff type was never seen during BuildDic.
		return ObjectTypeEnum.NONE;
	}
	
	/// <summary>
	/// Only these four buff types count as plus types; every other value, including new ones,
	/// returns false.
	/// </summary>
	public bool IsPlusType( BuffSkillTypeEnum bufftype )
	{
		switch (bufftype) {
		case BuffSkillTypeEnum.UNIT_DAMAGE_PLUS:
		case BuffSkillTypeEnum.BUILDING_DAMAGE_PLUS:
		case BuffSkillTypeEnum.UNIT_HITPOINT_PLUS:
		case BuffSkillTypeEnum.BUILDING_HITPOINT_PLUS:
			return true;
		default:
			return false;
		}
	}
	
	public BuffSkillXml Create()
	{
		return new BuffSkillXml();
	}
}
