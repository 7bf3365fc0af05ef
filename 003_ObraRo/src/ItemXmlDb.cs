/*
 * Keeps item rows loaded into m_List and, after BuildDic, groups them by object type in load
 * order. Lookups then select by type alone, by m_iLevel, or by grade and level within grade.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ItemXml
{
	public ItemXml ()
	{ 	

	}
	
	public ObjectTypeEnum m_ObjectType;
	public ItemGradeEnum m_Grade;
	public int m_ReqLevel;
	public int m_AddingSize;
	public ObjectTypeEnum m_Target;
	public int m_BuyCash;
	public float m_DropPercent;
	public ItemSortTypeEnum m_ItemSort;
	public ItemParentClassEnum m_ItemParentClass;
	public ObjectTypeEnum m_Producer;
	public int m_ProducerLevel;
	public int m_ProduceTime;
	public int m_ProduceCost;
	public bool m_bSellInShop;
 	public int m_BuyGold;
	/// <summary>
	/// The two four-slot arrays are paired by index: slot i's effect type goes with slot i's value.
	/// </summary>
	public ObjectTypeEnum[] m_EffectType =new ObjectTypeEnum[4];
	public int[] m_EffectValue = new int[4];

	public int  m_iLevel;
	public int m_iObjectGrade;
	public int m_iLevelInGrade;

	public int m_GoldForGradeup;
	public int m_LumberForGradeup;
	public int m_GoldForSell;
	public int m_LumberForSell;
	public int m_ReduceTime;
	public int m_GoldForReduceTime;
	public int m_LumberForReduceTime;
	
	public int m_TimeForUpgrade;
	public int m_GoldForUpgrade;
	public int m_LumberForUpgrade;
	public int m_CashForUpgrade;
	public int m_ExpAsMaterial;
	public int m_Exp;
}
public class ItemXmlDb : MonoBehaviour 
{
	public List<ItemXml> m_List = new List<ItemXml>();
	public Dictionary<ObjectTypeEnum, List<ItemXml>> m_Dic =new Dictionary<ObjectTypeEnum, List<ItemXml>>();

	void Awake () {
	
	}
	
	void Start () {
	
	}

	/// <summary>
	/// Clears and regroups every row; a grouping already present is discarded, so call it again
	/// after m_List changes.
	/// </summary>
	public void BuildDic()
	{
		m_Dic.Clear();
		
		foreach ( ItemXml o in m_List)
		{
			AddDic( o );
		}
		
	}
	
	/// <summary>
	/// Returns the first row loaded for the type, whatever its level.
	/// </summary>
	public ItemXml GetData(ObjectTypeEnum type)
	{
		if(m_Dic.ContainsKey(type) == false)
			return null;
		
		return m_Dic[type][0];
	}
	
	/// <summary>
	/// Linear scan; the first row with a matching m_iLevel wins, and null means none matched.
	/// </summary>
	public ItemXml GetData(ObjectTypeEnum type,int level)
	{
		if(m_Dic.ContainsKey(type) == false)
			return null;
		List<ItemXml> itemlist = m_Dic[type] ;
		for( int i = 0 ; i < itemlist.Count ; i++)
		{
			if(itemlist[i].m_iLevel == level)
				return itemlist[i];
		}
		
		return null;
		
	}
	
	/// <summary>
	/// Returns 0 for an unknown type, and also when every row's level is below 0, since the running
	/// maximum starts at 0.
	/// </summary>
	public int GetMaxLevel(ObjectTypeEnum type)
	{
		if(m_Dic.ContainsKey(type)==false)
			return 0;
		
		int maxLevel = 0;
		
		List<ItemXml> itemlist = m_Dic[type] ;
		
		for( int i = 0 ; i < itemlist.Count ; i++)
		{
			maxLevel = Math.Max(maxLevel,itemlist[i].m_iLevel);
		}
		
		return maxLevel ;
	}
	
	
	/// <summary>
	/// Rows whose m_iObjectGrade is 0 match on LevelInGrade alone and ignore the grade argument.
	/// Since the first match in list order wins, such a row placed earlier is returned before a
	/// graded row.
	/// </summary>
	public ItemXml GetLevelinGradeData(ObjectTypeEnum type,int grade,int LevelInGrade)
	{
		if(m_Dic.ContainsKey(type) == false)
			return null;
		
		List<ItemXml> itemlist = m_Dic[type] ;
		
		foreach ( ItemXml data in itemlist)
		{
			// 등급이 없으면 레벨만으로 찾는다
			if (data.m_iObjectGrade == 0 )
			{
				if(data.m_iLevelInGrade == LevelInGrade)
					return data;
			}
			else if (data.m_iLevelInGrade == LevelInGrade &&  
					 data.m_iObjectGrade == grade )
				return data;
		}
		
		return null;
		
	}
	
	
	/// <summary>
	/// ItemXml does not override Equals, so Contains compares references: only the same object
	/// added twice throws, not two rows with equal fields.
	/// </summary>
	private void AddDic( ItemXml o)
	{
		if(m_Dic.ContainsKey(o.m_ObjectType) == false )
		{
			List<ItemXml> list = new List<ItemXml>();
			list.Add(o);
			m_Dic.Add(o.m_ObjectType,list);
		}
		else
		{
			List <ItemXml> list = m_Dic[o.m_ObjectType];
			if( list.Contains(o) == true )
				throw new Exception( ) ;
			list.Add(o);
		}
	}	
	
	
	public ItemXml Create()
	{
		return new ItemXml();
	}
	
}
