/*
 * Pre-creates inactive copies of a prefab and lends them out by flipping an idle flag and the
 * active state; copies are never destroyed here. Get hands out the first idle entry, Get(p) grows
 * the list when none is idle, and Destroy returns an entry by deactivating it.
 */
using System.Collections.Generic;
using UnityEngine;

public class FloatResource
{
    public bool m_Idle;
    public GameObject m_GameObject;
};

public class FloatResourcePool
{
    public List<FloatResource> m_ResList = new List<FloatResource>();

    public GameObject Get(GameObject p)
    {
        GameObject prefab = Get();
        if (prefab != null)
            return prefab;

        // The pool doubles when exhausted: with 4 entries all in use, 4 more are made, giving 8.
        // An empty list grows by 1.
        int count = m_ResList.Count;
        if (count < 1)
            count = 1;

        this.Fill(p, count);

        // 할당할게 없으면 다시 할당해서 준다
        return Get();
    }

    public void Fill(GameObject p, int fillcount)
    {
        for (int i = 0; i < fillcount; i++)
        {
            // New copies are parked inactive at this point, after it is converted by
            // MyUtil.IsoToSqr, until Get activates them.
            Vector3 pos = new Vector3(-1000, 0, -10000);
            pos = MyUtil.IsoToSqr(pos);

            GameObject prefab = (GameObject)GameObject.Instantiate(p, pos
                    , p.transform.rotation);
            prefab.SetActive(false);


            FloatResource res = new FloatResource();
            res.m_GameObject = prefab;
            res.m_Idle = true;

            m_ResList.Add(res);
        }
    }

    /// <summary>
    /// Matches by reference. An object not made by this pool returns false and is left untouched.
    /// </summary>
    public bool Destroy(GameObject p)
    {
        int count = m_ResList.Count;
        for (int i = 0; i < count; i++)
        {
            FloatResource res = m_ResList[i];
            if (res.m_GameObject == p)
            {
                res.m_GameObject.SetActive(false);
                res.m_Idle = true;

                return true;
            }
        }

        return false;
    }

    public GameObject Get()
    {
        int count = m_ResList.Count;
        for (int i = 0; i < count; i++)
        {
            FloatResource res = m_ResList[i];
            if (res.m_Idle)
            {
                res.m_Idle = false;
                res.m_GameObject.SetActive(true);
                return res.m_GameObject;
            }
        }

        return null;
    }
}
