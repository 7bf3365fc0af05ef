/*
 * Groups mission rows from m_List by mission type in load order once BuildDic runs, and returns
 * either a type's whole list or the first row of a given level.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
[Serializable]
public class MissionXml
{
	public MissionXml ()
	{ 	
	}
	
	public MissionTypeEnum m_MissionType;
	public int m_Level;
	public string m_Name;
	public int m_RequiredNumber;
	public string m_Description;
	public RscTypeEnum m_RewardRscType;
	public int m_RewardRscValue;
	public int m_Exp;
	public ObjectClassTypeEnum m_TargetObjectType;
}
public class MissionXmlDb : MonoBehaviour 
{
	public List<MissionXml> m_List = new List<MissionXml>();
	public Dictionary<MissionTypeEnum, List<MissionXml>> m_Dic =new Dictionary<MissionTypeEnum, List<MissionXml>>();

	void Awake () {
	
	}
	
	void Start () {
	
	}

	public void BuildDic()
	{
		m_Dic.Clear();
		
		foreach ( MissionXml o in m_List)
		{
			AddDic( o );
		}
		
	}
	
	/// <summary>
	/// Returns the stored list itself, or null for an unknown type.
	/// </summary>
	public List<MissionXml> GetData(MissionTypeEnum type)
	{
		if(m_Dic.ContainsKey(type) == false)
			return null;
		
		return m_Dic[type];
	}
	
	/// <summary>
	/// First row in load order whose m_Level equals level; null when the type or the level is
	/// missing.
	/// </summary>
	public MissionXml GetData(MissionTypeEnum type, int level)
	{
		if(m_Dic.ContainsKey(type) == false)
			return null;
		
		foreach( MissionXml o in m_Dic[type] )
		{
			if( o.m_Level == level)
				return o;
		}
		return null;
	}
	
	
	/// <summary>
	/// Duplicates are found by reference, so two separate rows with identical fields are both kept.
	/// </summary>
	private void AddDic( MissionXml o)
	{
		if(m_Dic.ContainsKey(o.m_MissionType) == false )
		{
			List<MissionXml> list = new List<MissionXml>();
			list.Add(o);
			m_Dic.Add(o.m_MissionType,list);
		}
		else
		{
			List <MissionXml> list = m_Dic[o.m_MissionType];
			if( list.Contains(o) == true )
				throw new Exception( ) ;
			list.Add(o);
		}
	}	
	
	
	public MissionXml Create()
	{
		return new MissionXml();
	}
}
