/*
 * Spawns the prefab from the pool named poolName at this object's position and rotation. It starts
 * in Start and repeats every spawnInterval seconds while the coroutine runs.
 */
using UnityEngine;
using System.Collections;

public class ReallySimpleParticleSpawner : MonoBehaviour
{
    public string poolName;
    public ParticleSystem prefab;
    public float spawnInterval = 1.0f;

    private void Start()
    {
        StartCoroutine(ParticleSpawner());
    }

    IEnumerator ParticleSpawner()
    {
        // The loop has no exit and stops only when Unity stops the coroutine, for example when the
        // object is disabled or destroyed.
        while (true)
        {
            // The pool is looked up by name on each pass, so poolName must match a registered pool
            // before the first spawn.
            ParticleSystem particle = PoolManager.Pools[poolName].Spawn(prefab, transform.position, transform.rotation);
            yield return new WaitForSeconds(spawnInterval);
        }
    }
}
