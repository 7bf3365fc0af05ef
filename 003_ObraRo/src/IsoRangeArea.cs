/*
 * Shows one attack-range marker at a time. CreateRangeArea sizes a pooled prefab from an object's
 * engage range and keeps it in m_Current, Move slides it, and Destroy returns it to pool "o".
 */
using UnityEngine;

public class IsoRangeArea : MonoBehaviour
{
    public static IsoRangeArea m_Current = null;

    public static void Move(Vector3 pos)
    {
        if (IsoRangeArea.m_Current == null)
        {
            return;
        }
        // Keeps the marker at the same height that CreateRangeArea uses.
        pos.y = -0.2f;
        IsoRangeArea.m_Current.gameObject.transform.localPosition = pos;
    }

    /// <summary>
    /// Any previous marker is released first, even when no new one is made. Example: 6 valid tiles
    /// halve to 3, giving prefab 0 at scale 0.75; 9 halve to 4, giving prefab 1 at scale 0.4; 2 or
    /// 3 halve to 1 and return null.
    /// </summary>
    public static IsoRangeArea CreateRangeArea(IsoObjectLayer layer, IsoObject baseobject)
    {
        IsoRangeArea.Destroy();
        int index = 0;
        if (baseobject.m_AIO.m_AIRecord.m_AttackRangeEnum != ATTACKRANGE.ATTACKRANGE_ENGAGE || baseobject.m_AIO.m_AIRecord.m_AttackRangeValidTile <= 0)
        {
            return null;
        }
        int num = baseobject.m_AIO.m_AIRecord.m_AttackRangeValidTile;
        num /= 2;
        float num2 = (float)num;
        if (num2 <= 1f)
        {
            return null;
        }
        float f = 1f;
        if (num2 <= 3f)
        {
            f = num2 / 4f;
        }
        else
        {
            index = 1;
            f = num2 / 10f;
        }
        GameObject original = IsoMapManager.instance.m_RangeAreaList[index];
        GameObject gameObject = PoolManager.efq["o"].Spawn(original, Vector3.zero, original.transform.localRotation);
        Vector3 currentMapLoc = baseobject.m_CurrentMapLoc;
        currentMapLoc.y = -0.2f;
        gameObject.transform.localPosition = currentMapLoc;
        gameObject.transform.localScale = new Vector3(f, f, f);
        IsoRangeArea component = gameObject.GetComponent<IsoRangeArea>();
        IsoRangeArea.m_Current = component;
        return component;
    }

    public static void Destroy()
    {
        if (IsoRangeArea.m_Current != null)
        {
            PoolManager.efq["o"].Despawn(IsoRangeArea.m_Current.gameObject);
        }
        IsoRangeArea.m_Current = null;
    }
}
