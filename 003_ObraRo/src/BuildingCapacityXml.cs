/*
 * Holds per-castle-level building and wall capacities in m_List, answered by linear scans that
 * take the first row whose level matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class BuildingCapacityXml
{
	public int m_iCastleLevel;
	public int m_BuildingCapacity;
	public int m_WallCapacity;
}

public class BuildingCapacityXmlDb : MonoBehaviour
{
	public List<BuildingCapacityXml> m_List = new List<BuildingCapacityXml>();

	void Awake () {
	
	}
	
	void Start () {
	
	}
	public BuildingCapacityXml Create()
	{
		return new BuildingCapacityXml();
	}
	
	/// <summary>
	/// Returns 0 when no row has this level; with duplicate levels, the earlier row in m_List wins.
	/// </summary>
	public int GetWallCapacity(int castlelevel)
	{
		for(int i=0 ; i < m_List.Count ; i++)
		{
			if(castlelevel == m_List[i].m_iCastleLevel)
				return m_List[i].m_WallCapacity;
		}
		return 0;
	}

	public int GetBuildingCapacity (int castlelevel){
		for(int i=0 ; i < m_List.Count ; i++)
		{
			if(castlelevel == m_List[i].m_iCastleLevel)
				return m_List[i].m_BuildingCapacity;
		}
		return 0;
	}
	
	public void ClearAll()
	{
		m_List.Clear();
	}
}
