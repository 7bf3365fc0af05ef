/*
 * Finds the shadow prefab that matches a building's object type and spawns shadow copies from
 * PoolManager's "etc" pool. CreateBuildingShadow looks the prefab up with GetShadowPrefab and
 * places the copy relative to the base object. Destroy hands the copy back to the same pool.
 */
using UnityEngine;

public class BuildingShadow : MonoBehaviour
{
    // 타입
    public ObjectTypeEnum m_Type;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }


    /// <summary>
    /// Returns the first entry in IsoMapManager's shadow list whose BuildingShadow type equals e.
    /// Null entries and entries without the component are skipped, and null is returned when
    /// nothing matches.
    /// </summary>
    static public GameObject GetShadowPrefab(ObjectTypeEnum e)
    {
        foreach (GameObject p in IsoMapManager.instance.m_BuildingShadowList)
        {
            if (p == null)
                continue;

            BuildingShadow r = p.GetComponent<BuildingShadow>();
            if (r == null)
                continue;

            if (r.m_Type == e)
            {
                return p;
            }
        }

        return null;
    }

    public static void Destroy(BuildingShadow bs)
    {
        if (bs)
            PoolManager.pools["etc"].Despawn(bs.gameObject);
    }

    static public BuildingShadow CreateBuildingShadow(IsoObjectLayer layer, IsoObject baseobject)
    {
        GameObject prefab = GetShadowPrefab(baseobject.m_AIO.m_AIRecord.m_ObjectTypeEnum);
        if (prefab == null)
            return null;

        Vector3 localpos = baseobject.gameObject.transform.localPosition;
        localpos += prefab.transform.localPosition;
        // The prefab's own local position acts as an offset from the building, while the height is
        // fixed at -2 whatever either position held.
        localpos.y = -2;

        GameObject o = PoolManager.pools["etc"].Spawn(prefab
            , Vector3.zero, prefab.transform.localRotation);

        o.transform.localPosition = localpos;

        BuildingShadow shadow = o.GetComponent<BuildingShadow>();
        return shadow;
    }
}
