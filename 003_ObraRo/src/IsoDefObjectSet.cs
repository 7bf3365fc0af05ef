/*
 * Holds a serializable list of object definitions and looks them up by guid, type or group.
 * CacheDictionary must run before the guid and type lookups, since both read dictionaries that
 * only it fills. The group lookups scan DefObjects directly and work at any time.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/*
 * 아이템 장치 셋 이며, guid로 관리한다.
 */
[System.Serializable]
public class IsoDefObjectSet 
{
    /// <summary>
    /// m_Guid parses m_GuidString lazily in the same way as IsoDefObject, and m_Cached records that
    /// CacheDictionary has run.
    /// </summary>
    public string m_GuidString; private bool m_Cached; private  MyGuid _Guid; public  MyGuid m_Guid
    {
        get
        {
            if( MyGuid.IsEqual(_Guid, MyGuid.Empty) )
                _Guid = new MyGuid(m_GuidString);
            return _Guid;
        }
    }

    public string name = "IsoObjectSet";
    public Color editorColor = Color.cyan;
    public IsoConfig.ObjectKind kind = IsoConfig.ObjectKind.Layer1Start; 
    public int XSize = 128;
    public int YSize = 64;

    private Dictionary<MyGuid, IsoDefObject> GuidDic = new Dictionary<MyGuid, IsoDefObject>();
    private Dictionary<ObjectTypeEnum, IsoDefObject> TypeDic = new Dictionary<ObjectTypeEnum, IsoDefObject>();

    public List<IsoDefObject> DefObjects = new List<IsoDefObject>();
    
    /// <summary>
    /// GuidDic is filled only by CacheDictionary, so lookups return null until it has been called.
    /// </summary>
    // IsoObject looks definitions up as objdef[guid].
    public IsoDefObject this[MyGuid m] { get { return GetIsoDefObject(m); } }

    public IsoDefObject GetIsoDefObject(MyGuid m)
    {

        if(GuidDic.ContainsKey(m))
            return GuidDic[m];

        return null;
    }
    public GameObject GetPrefabByGuid(MyGuid m)
    {

        if( GuidDic.ContainsKey(m) )
            return GuidDic[m].m_GameObject;

        return null;
    }

    public int NumObjsInGroup(ObjectGroupEnum group)
    {
        int realcnt = 0;
        foreach(var d in DefObjects)
        {
            if(d.m_ObjectGroupEnum == group)
            {
                realcnt++;
            }
        }

        return realcnt;
    }

    /// <summary>
    /// Returns the prefab of the realidx-th definition in the group, counted in list order. For
    /// groups A,B,A,A, realidx 1 for A gives list index 2, and a realidx outside 0 to
    /// NumObjsInGroup-1 returns null.
    /// </summary>
    public GameObject GetDefault(ObjectGroupEnum group,int realidx)
    {
        int i = 0;
        int realcnt = 0;

        foreach(var d in DefObjects)
        {
            if(d.m_ObjectGroupEnum == group)
            {
                if(realcnt == realidx)
                {
                    return DefObjects[i].m_GameObject;
                }
                realcnt++;
            }
            i++;
        }
        return null;
    }
    
    /// <summary>
    /// Reads TypeDic, so this also returns null until CacheDictionary has run.
    /// </summary>
    public GameObject GetPrefab(ObjectTypeEnum type)
    {
        if( TypeDic.ContainsKey(type) )
            return TypeDic[type].m_GameObject;

        return null;
    }

    public bool IsCached()
    {
        return m_Cached;
    }

    /// <summary>
    /// Guards CacheDictionary against a second run. The dictionaries are never cleared, so a second
    /// pass would add existing keys again.
    /// </summary>
    private void cacheIfNotCached()
    {
        if(!m_Cached)
        {
            CacheDictionary();
        }
    }

    public void CacheDictionary()
    {
        m_Cached = true;

        foreach(var d in DefObjects)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so every definition needs
            // a distinct type and a distinct guid.
            TypeDic.Add(d.m_ObjectTypeEnum, d);
            GuidDic.Add(d.m_Guid, d);
        }
    }

    // GetPrefab under the names other callers use.
    public GameObject GetObjectPrefab(ObjectTypeEnum type) { return GetPrefab(type); }
    public GameObject GetPrefabObject(ObjectTypeEnum type) { return GetPrefab(type); }
    public GameObject GetPrefabRef(ObjectTypeEnum type) { return GetPrefab(type); }
    public GameObject GetObj(ObjectTypeEnum type) { return GetPrefab(type); }
    public GameObject Find(ObjectTypeEnum type) { return GetPrefab(type); }
}
