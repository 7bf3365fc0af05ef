using System;
using UnityEngine;

/// <summary>
/// Serializable so Unity stores platform-asset pairs inside the listing asset.
/// </summary>
[Serializable]
public class PlatformAssetPair
{
	public string	platform;
	public UnityEngine.Object	asset;
}

[Serializable]
public class PlatformVersionPair
{
	public string	platform;
}
