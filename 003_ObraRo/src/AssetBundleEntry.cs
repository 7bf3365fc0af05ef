using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One bundle entry of an AssetBundleListing: its asset for each platform.
/// </summary>
[Serializable]
public class AssetBundleEntry
{
	public List<PlatformAssetPair> Assets = new List<PlatformAssetPair>();

	/// <summary>
	/// The asset stored for the platform, or null when the entry has none for it.
	/// </summary>
	public UnityEngine.Object EntryObjectsWithPlatform(string platform)
	{
		foreach (PlatformAssetPair pair in Assets)
		{
			if (pair.platform == platform)
				return pair.asset;
		}
		return null;
	}
}
