/*
 * Loads render prefabs from asset bundles by object type and image level, caches them in m_Res,
 * and spawns or recycles their instances through one ResourcePool per prefab. Create and Destroy
 * both turn an object level id into an image level through the object level XML data, then into a
 * prefab through GetResource. The same type and level id must therefore be passed to both calls
 * for an instance to find its pool. The first Create for a prefab only registers an empty pool;
 * Destroy parks instances in it and later Creates take them back out.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
using UnityEngine;

public class ResourceManager
{
    public static ResourceManager instance = new ResourceManager();

    /// <summary>
    /// Prefab cache, keyed first by image level and then by object type.
    /// </summary>
    Dictionary<int, Dictionary<ObjectTypeEnum, GameObject>> m_Res = new Dictionary<int, Dictionary<ObjectTypeEnum, GameObject>>();
    /// <summary>
    /// One pool per loaded prefab, keyed by the prefab reference taken from m_Res.
    /// </summary>
    Dictionary<GameObject, ResourcePool> m_PoolDic = new Dictionary<GameObject, ResourcePool>();


    UnityEngine.Object[] m_AssetBundles;

    void Init()
    {
    }

    void OnPreload()
    {
    }

    /// <summary>
    /// Destroys only the instances sitting in the pools; instances still in use are not tracked
    /// here. Because both dictionaries are cleared, the next Create reloads prefabs from the
    /// bundles.
    /// </summary>
    public void OnDestroy()
    {
        foreach( KeyValuePair<GameObject, ResourcePool> pair in m_PoolDic)
        {
            pair.Value.DestroyAll();
        }

        m_PoolDic.Clear();
        m_Res.Clear();

        // Collect, unload, then collect again, so the prefab references dropped above can be found
        // unused by the unload pass.
        System.GC.Collect();
        Resources.UnloadUnusedAssets();

        System.GC.Collect();
    }

    public GameObject Create(ObjectTypeEnum type, int objectlevelid, GameObject transformparent, AIObject owner)
    {
        // A level id of 0 yields no object.
        if (objectlevelid == 0)
            return null;

        ObjectLevelXml objectlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(type, objectlevelid);
        int imagelevel = objectlevelxml.m_ImageLevel;
        GameObject prefab = GetResource(type, imagelevel);
        if (prefab == null)
            return null;

        // If the first RenderObject in the parent's hierarchy already has this type, null is
        // returned and no second model is attached.
        if (transformparent != null)
        {
            RenderObject[] op = transformparent.gameObject.GetComponentsInChildren<RenderObject>();
            if (op.Length > 0 )
            {
                if (op[0].m_Type == type)
                {
                    return null;
                }
            }
        }

        GameObject instance = null;
        // On the first request for this prefab, the instance is made directly and an empty pool is
        // registered for later Destroy calls to fill.
        if (m_PoolDic.ContainsKey(prefab) == false)
        {
            instance = (GameObject)GameObject.Instantiate(prefab, Vector3.zero, prefab.transform.localRotation);
            ResourcePool pool = new ResourcePool();
            if (transformparent != null)
                instance.transform.parent = transformparent.transform;

            // The local transform is reset after parenting, so the model sits at the parent's
            // origin at unit scale and keeps the prefab's rotation.
            instance.transform.localPosition = Vector3.zero;
            instance.transform.localRotation = prefab.transform.localRotation;
            instance.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            if (owner != null)
            {
                owner.OnAddRenderObject(instance);
            }

            m_PoolDic.Add(prefab, pool);
            return instance;
        }

        ResourcePool p = m_PoolDic[prefab];
        // Reuses an instance when ResourcePool.Spawn has one to give; otherwise a new copy is
        // made.
        instance = p.Instantiate(prefab);
        if (instance != null)
        {
            if (transformparent != null)
                instance.transform.parent = transformparent.transform;

            instance.transform.localPosition = Vector3.zero;
            instance.transform.localRotation = prefab.transform.localRotation;
            instance.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            if (owner != null)
            {
                owner.OnAddRenderObject(instance);
            }
        }

        return instance;
    }

    /// <summary>
    /// Resolves the same prefab as Create, notifies the owner, then detaches the RenderObject found
    /// under obj and parks its GameObject in the pool. Nothing happens for a null obj, a level id
    /// of 0, or a prefab that has no pool yet.
    /// </summary>
    public void Destroy(ObjectTypeEnum type, int objectlevelid, GameObject obj, AIObject owner)
    {
        if (obj == null)
            return;

        if (objectlevelid == 0)
            return;

        if (MyGameManager.instance == null)
            return;

        ObjectLevelXml objectlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(type, objectlevelid);
        int imagelevel = objectlevelxml.m_ImageLevel;
        GameObject prefab = GetResource(type, imagelevel);
        if (prefab == null)
            return;

        if (m_PoolDic.ContainsKey(prefab) == false)
            return;

        if (owner != null)
        {
            owner.OnRemoveRenderObject();
        }

        ResourcePool p = m_PoolDic[prefab];
        RenderObject[] rops = null;
        if (obj != null)
        {
            rops = obj.GetComponentsInChildren<RenderObject>(true);
            // Exactly one RenderObject must be found, counting inactive ones; any other count
            // leaves obj where it is.
            if (rops.Length != 1)
                return;

            RenderObject rop = rops[0];

            rop.transform.parent = null;
            p.Despawn(rop.gameObject);
        }
    }

    /// <summary>
    /// A cache hit returns the stored prefab. A miss loads the prefab from the bundle, which also
    /// stores it in the cache.
    /// </summary>
    GameObject GetResource(ObjectTypeEnum type, int imagelevel)
    {
        if (m_Res.ContainsKey(imagelevel) == false)
            return LoadResource(type, imagelevel);

        Dictionary<ObjectTypeEnum, GameObject> dic = m_Res[imagelevel];
        if (dic.ContainsKey(type) == false)
        {
            return LoadResource(type, imagelevel);
        }
        else
        {
            return dic[type];
        }
    }


    GameObject LoadResource(ObjectTypeEnum type, int imagelevel)
    {
        return GetResource(type, imagelevel, 0);
    }


    /// <summary>
    /// HERO maps to "hero"; BUILDING, ENV and DECO map to "building"; every other group maps to
    /// "unit".
    /// </summary>
    string GetGroupString(ObjectGroupEnum group, ObjectClassTypeEnum classtype)
    {
        string dest = "unit";
        if (group == ObjectGroupEnum.HERO)
        {
            dest = "hero";
        }
        else if (group == ObjectGroupEnum.BUILDING || group == ObjectGroupEnum.ENV || group == ObjectGroupEnum.DECO)
        {
            dest = "building";
        }

        return dest;
    }

    /// <summary>
    /// The shared bundle is fetched once. Later calls find m_AssetBundles already set and do
    /// nothing.
    /// </summary>
    public void Preload()
    {
        string path_shared = "shared";

        if (m_AssetBundles == null)
        {
            m_AssetBundles = ABundleLoader.GetBundle(path_shared);
        }
    }

    /// <summary>
    /// count marks the fallback depth, so a lookup is retried at most once.
    /// </summary>
    GameObject GetResource(ObjectTypeEnum type, int imagelevel, int count)
    {
        AIRecordXml xml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(type);
        if (xml == null)
            return null;

        if (xml.m_ResourceName == string.Empty)
            return null;

        // For example, a building at image level 3 is looked up in bundle "ro_3_building" under
        // "<ResourceName>_3".
        string bundlestr = "ro_" + imagelevel + "_" +  GetGroupString(xml.m_ObjectGroupEnum, xml.m_ObjectClassType);

        string srcstr = "";
        srcstr += xml.m_ResourceName + "_" + imagelevel;


        GameObject srcprefab = (GameObject)ABundleLoader.GetAssetFromBundle(bundlestr, srcstr, typeof(GameObject));
        if (srcprefab == null)
        {
            // A miss at any level other than 1 retries once at level 1 with count 1. That result
            // is cached under level 1, not the level asked for, so the next request for the
            // original level misses the cache and goes to the bundle again. A miss at level 1, or
            // on the retry, returns null.
            if( count == 0 && imagelevel != 1)
                return GetResource(type, 1, 1);
             
            return null;
        }

        if (m_Res.ContainsKey(imagelevel) == false)
        {
            Dictionary<ObjectTypeEnum, GameObject> dic = new Dictionary<ObjectTypeEnum, GameObject>();
            m_Res.Add(imagelevel, dic);
        }

        Dictionary<ObjectTypeEnum, GameObject> ndic = m_Res[imagelevel];

        if (ndic.ContainsKey(type) == false)
        {
            m_Res[imagelevel].Add(type, srcprefab);
        }


        return srcprefab;
    }	   
    // Other names callers use for the calls above.
    public GameObject ChangeModel(ObjectTypeEnum type, int objectlevelid, GameObject transformparent, AIObject owner) { return Create(type, objectlevelid, transformparent, owner); }
    public GameObject GetInstantiateBuildingGameObject(ObjectTypeEnum type, int objectlevelid, GameObject transformparent, AIObject owner) { return Create(type, objectlevelid, transformparent, owner); }
    public GameObject GetLevelObject(ObjectTypeEnum type, int objectlevelid, GameObject transformparent, AIObject owner) { return Create(type, objectlevelid, transformparent, owner); }
    public GameObject LoadSynchronous(ObjectTypeEnum type, int objectlevelid, GameObject transformparent, AIObject owner) { return Create(type, objectlevelid, transformparent, owner); }
    public GameObject TryLoadFromType(ObjectTypeEnum type, int objectlevelid, GameObject transformparent, AIObject owner) { return Create(type, objectlevelid, transformparent, owner); }
    public void ReleaseModel(ObjectTypeEnum type, int objectlevelid, GameObject obj, AIObject owner) { Destroy(type, objectlevelid, obj, owner); }
    public void Despawn(ObjectTypeEnum type, int objectlevelid, GameObject obj, AIObject owner) { Destroy(type, objectlevelid, obj, owner); }
    public void DisposeBuildingGameObject(ObjectTypeEnum type, int objectlevelid, GameObject obj, AIObject owner) { Destroy(type, objectlevelid, obj, owner); }
    public void RemoveLevelObject(ObjectTypeEnum type, int objectlevelid, GameObject obj, AIObject owner) { Destroy(type, objectlevelid, obj, owner); }
    public void TryUnLoadFromType(ObjectTypeEnum type, int objectlevelid, GameObject obj, AIObject owner) { Destroy(type, objectlevelid, obj, owner); }
    /// <summary>
    /// Runs the full teardown of OnDestroy.
    /// </summary>
    public void ClearResources() { OnDestroy(); }
    // A zone starting makes sure the shared bundle is loaded.
    public void AddRtoRecvCounter() { Preload(); }
}
