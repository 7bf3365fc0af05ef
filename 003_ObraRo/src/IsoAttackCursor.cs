/*
 * Shows a temporary attack marker over a map tile. CreateAttackCursor spawns at most one pooled
 * cursor per target cell, places it at the tile's iso center at the object layer height, plays a
 * scale tween and schedules removal after 1.2 seconds. The static m_List tracks live cursors,
 * Destroy removes a cursor from it before despawning, and DestroyAll despawns every listed cursor.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/*
 * 공격시 커서
 */
public class IsoAttackCursor : MonoBehaviour
{
    public Vector2 m_TargetPos = new Vector2(-1,-1);

    // 커서리스트
    public static List<IsoAttackCursor> m_List = new List<IsoAttackCursor>();

    public static void CreateAttackCursor(IsoObjectLayer layer,Vector2 index)
    {
        // 이미 있는지 체크한다.
        foreach(var a in m_List)
        {
            if(a.m_TargetPos == index)
                return;

        }
        Vector3 pixelpos = layer.GetTilePixelIsoCenter(index.x,index.y);
        pixelpos.y = IsoMapManager.instance.m_IsoObjectManager.GetIsoObjectHeight(IsoMapManager.m_ObjectLayer);

        GameObject baseobj = IsoMapManager.instance.m_AttackCursor;
        GameObject o = PoolManager.Pools["o"].Spawn(baseobj, Vector3.zero, baseobj.transform.localRotation);
        o.transform.localPosition = pixelpos;
        // Scale is reset before ScaleBy, which multiplies the current scale by 1.5, so a reused
        // pooled object does not start from an earlier tween's size.
        o.transform.localScale = new Vector3(1,1,1);

        IsoAttackCursor icursor = o.GetComponent<IsoAttackCursor>();
        icursor.m_TargetPos = index;
        Vector3 s = new Vector3(1.5f,1.5f,1.5f);
        iTween.ScaleBy(icursor.gameObject, iTween.Hash("x", s.x, "y", s.y, "z", s.z, "easetype", iTween.EaseType.easeOutElastic, "time", 1.0f));

        Coroutine task = icursor.StartCoroutine(icursor.ReserveDestroy());

        m_List.Add(icursor);
        
    }

    public IEnumerator ReserveDestroy()
    {
        yield return new WaitForSeconds(1.2f);
        Destroy();

    }

    public static void DestroyAll()
    {
        // Calls DestroySimple rather than Destroy, because removing from m_List while enumerating
        // it would throw; the list is cleared afterwards instead.
        foreach(var o in m_List)
        {
            o.DestroySimple();
        }
        m_List.Clear();
    }

    public void DestroySimple()
    {
        StopAllCoroutines();
        iTween.Stop(gameObject);

        if(gameObject.activeSelf)
        {
            PoolManager.Pools["o"].Despawn(gameObject);
        }

    }

    public void Destroy()
    {
        if(m_List.Remove(this))
        {
            DestroySimple();
        }
    }

    
}
