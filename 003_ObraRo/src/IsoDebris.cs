/*
 * Places rubble where an object was destroyed. GetDebrisPrefab returns the first prefab in the
 * manager's debris list whose IsoDebris component matches the destroyed object's type, or null.
 * CreateDebris spawns that prefab from the etc pool at the object's position.
 */
using UnityEngine;

/*
 * 오브젝트 파괴 후 남는 잔해
 */
public class IsoDebris : MonoBehaviour
{
    public ObjectTypeEnum m_Type;

    void Start()
    {
    }

    void Update()
    {
    }

    public static GameObject GetDebrisPrefab(ObjectTypeEnum e)
    {
        foreach(GameObject o in IsoMapManager.instance.m_DebrisList)
        {
            if(o == null)
                continue;

            IsoDebris debris = o.GetComponent<IsoDebris>();
            if(debris == null)
                continue;

            if(debris.m_Type == e)
                return o;
        }
        return null;
    }

    public static IsoDebris CreateDebris(IsoObjectLayer layer,IsoObject baseobject)
    {
        GameObject prefab = GetDebrisPrefab(baseobject.m_AIO.m_AIRecord.m_ObjectTypeEnum);
        if(prefab == null)
            return null;

        Vector3 pos = baseobject.gameObject.transform.localPosition;
        pos += prefab.transform.localPosition;
        // The prefab's own local position acts as an offset from the destroyed object, and y is
        // then forced to -1 regardless.
        pos.y = -1;

        GameObject o = PoolManager.Pools["etc"].Spawn(prefab, Vector3.zero, prefab.transform.localRotation);
        o.transform.localPosition = pos;

        IsoDebris debris = o.GetComponent<IsoDebris>();
        return debris;
    }
}
