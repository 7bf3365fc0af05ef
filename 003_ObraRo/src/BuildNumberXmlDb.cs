/*
 * Indexes per-castle-level build limits read into m_List and answers how many of a building class
 * or object type a castle level allows. BuildDic must run after m_List is filled. It clears the
 * indexes and sends each row whose class is not none into two class-keyed maps. Each remaining row
 * whose name is not NONE goes into two type-keyed maps, and BuildDic then records the first level
 * at which each class appears. Level-keyed lookups return the rows set for exactly that level,
 * while the size lookups carry a limit forward from the highest configured level at or below the
 * asked level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//성각시설 건물배치 갯수 제한 XML
[Serializable]
public class BuildNumberXml
{
	public BuildNumberXml ()
	{ 	

	}
	
	public int m_CastleLevel;
	public int m_ObjectSize;
	public ObjectClassTypeEnum m_ObjectClassType;

	
	/// <summary>
	/// Defaults to NONE; BuildDic reads this only when m_ObjectClassType is none, so a row with a
	/// class set is indexed by class and this value is ignored.
	/// </summary>
	public ObjectTypeEnum m_ObjectName = ObjectTypeEnum.NONE;
}


/// <summary>
/// Lives on a Unity object; nothing is indexed until BuildDic runs, and every lookup reads only the
/// dictionaries BuildDic fills.
/// </summary>
public class BuildNumberXmlDb : MonoBehaviour 
{
	/// <summary>
	/// Only ever raised by AddDic and AddObjTypeDicCastleKey; neither BuildDic nor ClearAll resets
	/// it, so it keeps the largest level seen. It bounds the loop in InitUnlockCastleLevel.
	/// </summary>
	public int m_MaxCastleLevel = 0;
	public List<BuildNumberXml> m_List = new List<BuildNumberXml>();
	/// <summary>
	/// Castle level to (class to size); holds exactly the class rows at each level, with no
	/// carry-over from lower levels.
	/// </summary>
	public Dictionary<int, Dictionary<ObjectClassTypeEnum,int>> m_Dic = new Dictionary<int, Dictionary<ObjectClassTypeEnum, int>>();
	/// <summary>
	/// Same class rows as m_Dic, keyed the other way (class to (level to size)), so GetBuildingSize
	/// can scan one class's levels.
	/// </summary>
	public Dictionary<ObjectClassTypeEnum, Dictionary<int, int>> m_ObjDic = new Dictionary<ObjectClassTypeEnum, Dictionary<int, int>>();
	
	
	/// <summary>
	/// Class to the lowest level in 1..m_MaxCastleLevel at which it has a row; filled only by
	/// InitUnlockCastleLevel.
	/// </summary>
	public Dictionary<ObjectClassTypeEnum, int> m_DicUnlockStart = new Dictionary<ObjectClassTypeEnum, int>();
	
	/// <summary>
	/// Type-keyed counterparts of m_Dic and m_ObjDic, built from rows whose class is none and whose
	/// name is set.
	/// </summary>
	public Dictionary<int, Dictionary<ObjectTypeEnum,int>> m_ObjTypeDicCastleKey = new Dictionary<int, Dictionary<ObjectTypeEnum, int>>();
	public Dictionary<ObjectTypeEnum, Dictionary<int, int>> m_ObjTypeDicTypeKey = new Dictionary<ObjectTypeEnum, Dictionary<int, int>>();
	
	public Dictionary<ObjectTypeEnum, int> m_DicObjTypeUnlockStart = new Dictionary<ObjectTypeEnum, int>();
	
	void Awake () {
	
	}
	
	void Start () {
	
	}

	/// <summary>
	/// Rebuilds all indexes from m_List; a row with class none and name NONE is skipped entirely. A
	/// duplicate key throws partway through, leaving the indexes partly filled.
	/// </summary>
	public void BuildDic()
	{
		m_Dic.Clear();
		m_ObjDic.Clear();
		m_DicUnlockStart.Clear();
		
		m_ObjTypeDicCastleKey.Clear();
		m_ObjTypeDicTypeKey.Clear();
		m_DicObjTypeUnlockStart.Clear();
		
		
		
		foreach ( BuildNumberXml o in m_List)
		{
			
			
			// The class check comes first, so a row carrying both a class and a name is indexed
			// only by class.
			if(o.m_ObjectClassType != ObjectClassTypeEnum.none)
			{
				AddDic( o );
				AddObjDic(o);
			}
			else if(o.m_ObjectName != ObjectTypeEnum.NONE )
			{
				AddObjTypeDicCastleKey(o);
				AddObjTypeDicTypeKey(o);
			}
			
			
		}
		
		
		// 위에 빌드 완료 후 언락되는시점 체크해서 넣으삼
		
		InitUnlockCastleLevel();
		
	}
	
	public BuildNumberXml Create()
	{
		return new BuildNumberXml();
	}
	
	/// <summary>
	/// Adds one row under its level, creating the inner map on first use; a second row for the same
	/// level and class throws.
	/// </summary>
	private void AddDic( BuildNumberXml o)
	{
		if(m_MaxCastleLevel < o.m_CastleLevel)
			m_MaxCastleLevel = o.m_CastleLevel;
		
		if(m_Dic.ContainsKey(o.m_CastleLevel) == false )
		{
			Dictionary<ObjectClassTypeEnum, int> dic = new Dictionary<ObjectClassTypeEnum, int>();
			dic.Add(o.m_ObjectClassType, o.m_ObjectSize);
			m_Dic.Add(o.m_CastleLevel,dic);
		}
		else
		{
			Dictionary<ObjectClassTypeEnum, int> list = m_Dic[o.m_CastleLevel];
			if( list.ContainsKey(o.m_ObjectClassType) == true )
				throw new Exception( ) ;
			list.Add(o.m_ObjectClassType, o.m_ObjectSize);
		}
	}
	
	private void AddObjTypeDicCastleKey( BuildNumberXml o)
	{
		if(m_MaxCastleLevel < o.m_CastleLevel)
			m_MaxCastleLevel = o.m_CastleLevel;
		
		if(m_ObjTypeDicCastleKey.ContainsKey(o.m_CastleLevel) == false )
		{
			Dictionary<ObjectTypeEnum, int> dic = new Dictionary<ObjectTypeEnum, int>();
			dic.Add(o.m_ObjectName, o.m_ObjectSize);
			m_ObjTypeDicCastleKey.Add(o.m_CastleLevel,dic);
		}
		else
		{
			Dictionary<ObjectTypeEnum, int> list = m_ObjTypeDicCastleKey[o.m_CastleLevel];
			if( list.ContainsKey(o.m_ObjectName) == true )
				throw new Exception( ) ;
			list.Add(o.m_ObjectName, o.m_ObjectSize);
		}
	}
	
	
	/// <summary>
	/// Mirror of AddDic keyed by class first; the same duplicate (class, level) pair throws here
	/// too.
	/// </summary>
	private void AddObjDic( BuildNumberXml o)
	{
		if(m_ObjDic.ContainsKey(o.m_ObjectClassType) == false )
		{
			Dictionary<int, int> dic = new Dictionary<int, int>();
			dic.Add(o.m_CastleLevel, o.m_ObjectSize);
			m_ObjDic.Add(o.m_ObjectClassType,dic);
		}
		else
		{
			Dictionary<int, int> list = m_ObjDic[o.m_ObjectClassType];
			if( list.ContainsKey(o.m_CastleLevel) == true )
				throw new Exception( ) ;
			list.Add(o.m_CastleLevel, o.m_ObjectSize);
		}
	}
	
	private void AddObjTypeDicTypeKey( BuildNumberXml o)
	{
		if(m_ObjTypeDicTypeKey.ContainsKey(o.m_ObjectName) == false )
		{
			Dictionary<int, int> dic = new Dictionary<int, int>();
			dic.Add(o.m_CastleLevel, o.m_ObjectSize);
			m_ObjTypeDicTypeKey.Add(o.m_ObjectName,dic);
		}
		else
		{
			Dictionary<int, int> list = m_ObjTypeDicTypeKey[o.m_ObjectName];
			if( list.ContainsKey(o.m_CastleLevel) == true )
				throw new Exception( ) ;
			list.Add(o.m_CastleLevel, o.m_ObjectSize);
		}
	}
	
	
	
	/// <summary>
	/// Returns the stored inner dictionary itself, or null when no class row has exactly this
	/// level.
	/// </summary>
	public Dictionary<ObjectClassTypeEnum, int> GetData(int castlelevel)
	{
		if( m_Dic.ContainsKey(castlelevel) == false)
			return null;
		
		return m_Dic[castlelevel];
	}
	
	public Dictionary<ObjectTypeEnum, int> GetObjTypeData(int castleLevel)
	{
		if( m_ObjTypeDicCastleKey.ContainsKey(castleLevel) == false)
			return null;
		
		return m_ObjTypeDicCastleKey[castleLevel];
	}
	
	/// <summary>
	/// True when any row names this type, whatever its level.
	/// </summary>
	public bool IsCheckWithObjType(ObjectTypeEnum objtype)
	{
		if ( m_ObjTypeDicTypeKey.ContainsKey(objtype) == false)
			return false;
		
		return true;
	}
	
	/// <summary>
	/// Finds the highest configured level not above castlelevel and returns its size, so the result
	/// does not depend on dictionary order. Example: {1:2, 3:4, 5:6} with castlelevel 4 gives 4;
	/// castlelevel 0 gives 0, the same as an unknown type.
	/// </summary>
	public int GetObjTypeEnableSize(ObjectTypeEnum objtype, int castlelevel)
	{
		if(m_ObjTypeDicTypeKey.ContainsKey(objtype) == false)
			return 0;
		
		Dictionary<int, int> Dic = m_ObjTypeDicTypeKey[objtype];
		
		int iTarget = -1;
		int iSizeMax = -1;
		
		foreach( KeyValuePair<int,int> target in Dic )
		{
			// 처음 들어온 타겟
			if(iTarget == -1)
			{
				if(target.Key <= castlelevel)
				{
					iTarget = target.Key;
					iSizeMax = target.Value;
					continue;
				}
			}
			
			if( iTarget < target.Key )
			{
				if(target.Key <= castlelevel)
				{
					iTarget = target.Key;
					iSizeMax = target.Value;
				}
			}
		}
		
		if( iTarget != -1 )
			return iSizeMax;
		
		return 0;
		
		
	}
	
	/// <summary>
	/// Same carry-forward rule as GetObjTypeEnableSize for classes. Example: {1:1, 4:2, 8:3} with
	/// castlelevel 6 picks level 4 and returns 2.
	/// </summary>
	public int GetBuildingSize(ObjectClassTypeEnum type, int castlelevel)
	{
		if ( m_ObjDic.ContainsKey(type) == false)
			return 0;
		
		Dictionary<int, int> objDic = m_ObjDic[type];
		
		int iTarget = -1;
		int iMax_Size = -1;
		
		foreach( KeyValuePair<int,int> target in objDic )
		{
			// 처음 들어온 타겟
			if(iTarget == -1)
			{
				if(target.Key <= castlelevel)
				{
					iTarget = target.Key;
					iMax_Size = target.Value;
					continue;
				}
			}
			
			if( iTarget < target.Key )
			{
				if(target.Key <= castlelevel)
				{
					iTarget = target.Key;
					iMax_Size = target.Value;
				}
			}
		}
		
		if( iTarget != -1 )
			return iMax_Size;
		
		return 0;
	}
	
	
	/// <summary>
	/// Returns the first level above iCurCastleLevel whose limit is larger than the current one, or
	/// 0 when none is found. Passing objtype NONE selects the class lookup instead. Example: limits
	/// {1:1, 3:2} with current level 1 and max 10 returns 3.
	/// </summary>
	public int GetNextBuildEnableCastleLevel(ObjectTypeEnum objtype, ObjectClassTypeEnum objclass, int iCurCastleLevel, int iMaxCastleLevel)
	{
		bool bObjTarget = true;
		
		if(objtype == ObjectTypeEnum.NONE)
			bObjTarget = false;
		
		int iSize = 0;
		
		if(bObjTarget == true)
			iSize = GetObjTypeEnableSize(objtype, iCurCastleLevel);
		else
			iSize = GetBuildingSize(objclass, iCurCastleLevel);
			
		// The upper bound is exclusive, so the level equal to iMaxCastleLevel itself is never
		// tested.
		for ( int i = iCurCastleLevel + 1 ; i < iMaxCastleLevel ; i++)
		{
			if(bObjTarget == true)
			{
				if(GetObjTypeEnableSize(objtype, i) > iSize)
				{
					return i;
				}
			}
			else
			{
				if(GetBuildingSize(objclass, i) > iSize)
				{
					return i;
				}
			}
		}
		
		return 0;
	}
	
	
	/// <summary>
	/// Returns 0 for a class with no row in levels 1..m_MaxCastleLevel.
	/// </summary>
	public int GetUnlockCastleLevel(ObjectClassTypeEnum objclasstype)
	{
		if(m_DicUnlockStart.ContainsKey(objclasstype))
		{
			return m_DicUnlockStart[objclasstype];
		}
		return 0;
		
	}
	
	/// <summary>
	/// Clears only the list and the two class maps; the type-keyed maps, m_DicUnlockStart and
	/// m_MaxCastleLevel keep their contents.
	/// </summary>
	public void ClearAll()
	{
		m_List.Clear();
		m_Dic.Clear();
		m_ObjDic.Clear();
	}
	
	/// <summary>
	/// Walks levels upward from 1, so each class gets the lowest level that lists it. Levels at or
	/// below 0 are never visited. Example: a class at levels 2 and 5 gets 2.
	/// </summary>
	public void InitUnlockCastleLevel()
	{
		// 모든성 레벨에 대해서 설정되는 
		// 메로우면 지을수있는게 다 다르기 때문에 그를 초기화해준다
		
		for( int i = 1 ; i <= m_MaxCastleLevel ; i++ )
		{
			Dictionary<ObjectClassTypeEnum, int> Dic = GetData(i);

			if( Dic == null )
				continue;
			
			foreach( KeyValuePair<ObjectClassTypeEnum,int> target in Dic )
			{
				// 이미 언락된놈들은 다음레벨에선 언락 불필요
				if(IsAlreadyUnlocked(target.Key))
					continue;
				
				// The IsAlreadyUnlocked check above keeps this Add from throwing for a class
				// already recorded at a lower level.
				m_DicUnlockStart.Add( target.Key, i );
			}
			
		}
	}
	private bool IsAlreadyUnlocked(ObjectClassTypeEnum objclass)
	{
		if(m_DicUnlockStart.ContainsKey(objclass) == true)
			return true;
		
		return false;
	}
}
