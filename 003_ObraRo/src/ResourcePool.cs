/*
 * Holds despawned, inactive instances of one prefab and hands them out again before any new copy
 * is made. m_List holds only parked instances, not ones in use.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourcePool
{
    public string m_ResourceName;
    float m_LastDespawnTimer;

    public List<GameObject> m_List = new List<GameObject>();

    public void DestroyAll()
    {
        foreach (GameObject obj in m_List)
        {
            GameObject.DestroyImmediate(obj);
        }
        m_List.Clear();
    }

    public GameObject Instantiate(GameObject prefab)
    {
        GameObject instance = Spawn();
        if (instance != null)
            return instance;

        instance = (GameObject)GameObject.Instantiate(prefab, Vector3.zero, prefab.transform.localRotation);
        return instance;
    }

    public void Despawn(GameObject p)
    {
        // Records the real time of the last despawn; this value does not change with timeScale.
        m_LastDespawnTimer = Time.realtimeSinceStartup;
        p.SetActive(false);
        m_List.Add(p);
    }

    public GameObject Spawn()
    {
        // Takes from the front of the list, so instances come back out in the order they were
        // despawned.
        if (m_List.Count > 1)
        {
            GameObject instance = m_List[0];
            m_List.RemoveAt(0);

            instance.SetActive(true);
            return instance;
        }

        return null;
    }

}
