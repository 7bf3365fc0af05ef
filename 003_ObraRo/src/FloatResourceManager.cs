/*
 * Keeps one FloatResourcePool per prefab, creating it on first request, and sends each instance
 * back to the pool of the prefab it came from.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FloatResourceManager
{
    Dictionary<GameObject, FloatResourcePool> m_PoolDic = new Dictionary<GameObject, FloatResourcePool>();

    public FloatResourceManager()
    {
    }

    void Init()
    {
    }

    void OnPreload()
    {
    }

    public void OnDestroy()
    {
        m_PoolDic.Clear();

        System.GC.Collect();
    }

    public bool Create(GameObject p, int fillcount)
    {
        if (p == null)
            return false;

        // A prefab that already has a pool is refused and its pool is not refilled, so fillcount
        // only counts on the first call for a prefab.
        if (m_PoolDic.ContainsKey(p))
            return false;

        FloatResourcePool pool = new FloatResourcePool();

        pool.Fill(p, fillcount);
        m_PoolDic.Add(p, pool);

        return true;
    }

    public GameObject Create(GameObject p)
    {
        if (p == null)
            return null;

        // Without a pool, one is made holding a single copy, and Get grows it later when every
        // copy is in use.
        if (m_PoolDic.ContainsKey(p) == false)
            Create(p, 1);

        return m_PoolDic[p].Get(p);
    }

    public bool Destroy(GameObject p, GameObject f)
    {
        if (f == null)
            return false;

        if (m_PoolDic.ContainsKey(p) == false)
            return false;

        return m_PoolDic[p].Destroy(f);
    }
}
