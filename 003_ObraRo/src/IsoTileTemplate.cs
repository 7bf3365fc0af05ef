using System;
using UnityEngine;

/// <summary>
/// A block of tiles painted together: selectedTilesList holds them row by row,
/// selectedTilesWidth per row, selectedTilesHeight rows, all drawn with m_Material.
/// </summary>
[Serializable]
public class IsoTileTemplate
{
	public Material m_Material;
	public IsoTileInstance[] selectedTilesList = new IsoTileInstance[0];
	public int selectedTilesWidth;
	public int selectedTilesHeight;
}
