using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the server list plus two lookup maps rebuilt from it; the maps are only current after
/// BuildMap runs.
/// </summary>
public class ServerInfoXmlDb
{
    
	// 서버 리스트
	public List<ServerInfoXml> serverInfoList = new List<ServerInfoXml>();
	
	// 서버 ID로 검색하기 위한 맵
    public Dictionary<int, ServerInfoXml> serverInfoMap = new Dictionary<int, ServerInfoXml>();
	
	// 서버 타입별로 검색하기 위한 맵
	public Dictionary<ServerTypeEnum, List<ServerInfoXml>> serverTypeMap = new Dictionary<ServerTypeEnum, List<ServerInfoXml>>();
	
	public ServerInfoXmlDb()
	{
	}
	
	void Awake()
	{
	}
	
	void Start()
	{
	}
	
	/// <summary>
	/// 맵들을 다시 만든다.
	/// </summary>
	public void BuildMap()
	{
		// Clearing first lets BuildMap be called again without the duplicate-id check firing on
		// entries from a previous build.
		serverInfoMap.Clear();
		serverTypeMap.Clear();
		
		foreach(ServerInfoXml info in serverInfoList)
		{
			AddIdMap(info);
			AddTypeMap(info);
		}
	}
	
	/// <summary>
	/// 서버 ID로 서버 정보를 가져온다.
	/// </summary>
	public ServerInfoXml GetInfoById(int iID)
	{
		// Returns null for an unknown id instead of throwing, so callers must null-check.
		if(false == serverInfoMap.ContainsKey(iID))
			return null;
		
		return serverInfoMap[iID];
	}
	
	/// <summary>
	/// 서버 ID 맵에 추가한다.
	/// </summary>
	void AddIdMap(ServerInfoXml info)
	{
		// Server ids must be unique across the list; a repeat aborts the build with an exception,
		// leaving the maps partly filled.
		if(false == serverInfoMap.ContainsKey(info._index))
		{
			serverInfoMap.Add(info._index, info);
		}
		else
		{
			throw new Exception();
		}
	}

	/// <summary>
	/// 서버 타입 맵에 추가한다.
	/// </summary>	
	void AddTypeMap(ServerInfoXml info)
	{
		// Many servers may share a type; each type keeps its servers in list order.
		if(false == serverTypeMap.ContainsKey(info._servertype))
		{
			List<ServerInfoXml> serverList = new List<ServerInfoXml>();
			serverList.Add(info);
			
			serverTypeMap.Add(info._servertype, serverList);
		}
		else
		{
			serverTypeMap[info._servertype].Add(info);
		}		
	}
	

	public ServerInfoXml Create()
	{
		return new ServerInfoXml();
	}
}
