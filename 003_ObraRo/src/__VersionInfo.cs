/*
 * Plain data holders with public fields and no behaviour: Cdn_VersionInfo lists Cdn_VersionData
 * entries, each of which lists Cdn_CDNUrlInfo entries, and Cdn_GetServerInfo stands alone.
 */
using UnityEngine;
using System.Collections.Generic;

public class Cdn_VersionInfo 
{
	/// <summary>
	/// Starts as an empty list, so it can be iterated before being filled.
	/// </summary>
	public List<Cdn_VersionData> data = new List<Cdn_VersionData>();
}

public class Cdn_VersionData
{
	public string DeviceType;
	public string kind;
	public int version;
	public string lobbyUrl;
	
	public List<Cdn_CDNUrlInfo> cdn = new List<Cdn_CDNUrlInfo>();
}

public class Cdn_CDNUrlInfo
{
	public string url;
	public string type;	
}

public class Cdn_GetServerInfo 
{
	public string AdviceDomain;
	public string BannerBody;
	public int BannerTitle;
	public string Domain;
	public int Id;
	public string Ip;
	public int Port;
	public int RemainedTime;
	public bool retValue;
}
