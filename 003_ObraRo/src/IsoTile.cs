/*
 * Serializable tile record: an attribute, a grid position and an index, with the ints starting at
 * -1.
 */
using System;
using UnityEngine;

[Serializable]
public class IsoTile
{
    public IsoConfig.TileAttr m_Attr;

    public int m_PosX = -1;

    public int m_PosY = -1;

    public int m_Index = -1;
}
