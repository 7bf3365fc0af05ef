/*
 * Places a pooled ground piece under a building-sized object, centred on its footprint and chosen
 * by the footprint's size.
 */
using System;
using System.Linq;
using UnityEngine;

public class IsoTileGround : MonoBehaviour
{
    public static IsoTileGround CreateTileGround(IsoObjectLayer layer, IsoObject baseobject)
    {
        // Footprint corners: the start is the object's map index plus the definition's
        // SettingTileStart, and the end is the start plus SettingTileDimension minus 1. Example:
        // index (10,12), start offset (0,0) and dimension 4x4 give tiles (10,12) to (13,15).
        int num = (int)(baseobject.m_CurrentMapLocIndex.x + (float)baseobject.Def.SettingTileStart.x);
        int num2 = (int)(baseobject.m_CurrentMapLocIndex.y + (float)baseobject.Def.SettingTileStart.y);
        int xIso = (int)((float)num + baseobject.Def.SettingTileDimension.x - 1f);
        int yIso = (int)((float)num2 + baseobject.Def.SettingTileDimension.y - 1f);
        // Footprints must be even and square, or this throws. Half the side minus 1 picks the
        // prefab, so 2x2 through 10x10 map to entries 0 to 4, and a size of 0 or anything above 10
        // returns null.
        if ((int)baseobject.Def.SettingTileDimension.x % 2 != 0 || (int)baseobject.Def.SettingTileDimension.y % 2 != 0)
        {
            throw new Exception();
        }
        int num3 = (int)(baseobject.Def.SettingTileDimension.x / 2f);
        int num4 = (int)(baseobject.Def.SettingTileDimension.y / 2f);
        if (num3 != num4)
        {
            throw new Exception();
        }
        int num5 = num3 - 1;
        if (num5 < 0 || num5 >= 5)
        {
            return null;
        }
        Vector3 tilePixelIsoBottom = layer.GetTilePixelIsoBottom((float)xIso, (float)yIso);
        Vector3 tilePixelIsoTop = layer.GetTilePixelIsoTop((float)num, (float)num2);
        Vector3 vector = (tilePixelIsoBottom + tilePixelIsoTop) / 2f;
        vector.y = -5f;
        GameObject original = null;
        // The list used depends on whether czx.__necabcf9456f655b8133caeb0() returns 0. The index
        // is checked against that list's own length, because either list may be shorter than five
        // entries.
        if (MyGameManager.instance.m_ActivePlayer.czx.__necabcf9456f655b8133caeb0() == 0)
        {
            if (num5 < 0 || num5 >= IsoMapManager.instance.m_GroundTileList.Count)
            {
                return null;
            }
            original = IsoMapManager.instance.m_GroundTileList[num5];
        }
        else
        {
            if (num5 < 0 || num5 >= IsoMapManager.instance.m_PveGroundTileList.Count)
            {
                return null;
            }
            original = IsoMapManager.instance.m_PveGroundTileList[num5];
        }
        GameObject gameObject = PoolManager.efq["o"].Spawn(original, Vector3.zero, original.transform.localRotation);
        gameObject.SetActive(true);
        gameObject.transform.localPosition = vector;
        IsoTileGround component = gameObject.GetComponent<IsoTileGround>();
        return component;
    }
}
