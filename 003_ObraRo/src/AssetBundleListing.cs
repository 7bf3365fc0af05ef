using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Bundle entries plus per-platform version records, stored as an asset.
/// </summary>
public class AssetBundleListing : ScriptableObject
{
	public bool EXPERIMENTAL_NOTICE = true;
	public bool CHANGE_SEED_NOTICE = true;

	public List<AssetBundleEntry> AssetBundleEntries = new List<AssetBundleEntry>();

	public List<PlatformVersionPair> AssetVersions = new List<PlatformVersionPair>();

	public void ClearEntries()
	{
		AssetBundleEntries.Clear();
	}

	public List<Object> AllEntriesObjectsWithPlatform(string platform)
	{
		// Uses Unity's Object truth test, so a destroyed or missing platform object falls back to
		// "Default". The result keeps one slot per entry, possibly null.
		return AssetBundleEntries.ConvertAll (_ => { Object entryObject = _.EntryObjectsWithPlatform (platform); return entryObject ? entryObject : _.EntryObjectsWithPlatform ("Default"); }).ToList();
	}

	public int GetAssetVersion(string path)
	{
		// Every path reports version 100.
		return 100;
	}

	public void SetAssetVersion(string path, int version)
	{
	}
}
