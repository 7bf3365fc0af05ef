/*
 * When spawned, moves the object vertically onto the terrain height of the map's object layer,
 * keeping its horizontal position.
 */
using UnityEngine;

public class MyDecalGround : MonoBehaviour {

    private void Awake()
    {
    }

    public void OnSpawned()
    {
        Vector3 position = base.gameObject.transform.position;
        position.y = IsoMapManager.instance.m_IsoObjectManager.GetTerrainHeight(IsoMapManager.m_ObjectLayer);
        base.gameObject.transform.position = position;
    }
}
