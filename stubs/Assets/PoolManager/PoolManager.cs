// Stand-in of the PoolManager asset (Path-o-logical): named pools of reusable instances. Spawn hands
// out an inactive instance of the prefab (or a new copy), Despawn takes it back; the instance gets
// the OnSpawned / OnDespawned messages.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
	/** The scene's pools by name */
	public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict ();

	// Other names the client's callers give the same pools.
	public static SpawnPoolsDict pools { get { return Pools; } }
	public static SpawnPoolsDict efq { get { return Pools; } }
	public static SpawnPoolsDict localObjectPools { get { return Pools; } }
	public static SpawnPoolsDict dicPool { get { return Pools; } }
	public static SpawnPoolsDict m_DicSpawnPool { get { return Pools; } }
	public static SpawnPoolsDict m_poolObjects { get { return Pools; } }
	public static SpawnPoolsDict EffectPoolData { get { return Pools; } }
	public static SpawnPoolsDict EffectPools { get { return Pools; } }
	public static SpawnPoolsDict mgrs { get { return Pools; } }
}

public class SpawnPoolsDict
{
	readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool> ();

	/** The pool of that name; a pool the scene has not made yet is made on first use */
	public SpawnPool this[string poolName] {
		get {
			SpawnPool pool;
			if (!pools.TryGetValue (poolName, out pool) || pool == null) {
				GameObject go = new GameObject (poolName + "Pool");
				pool = go.AddComponent<SpawnPool> ();
				pool.poolName = poolName;
				pools[poolName] = pool;
			}
			return pool;
		}
	}

	public bool ContainsKey (string poolName) {
		return pools.ContainsKey (poolName);
	}
}

public class SpawnPool : MonoBehaviour
{
	public string poolName = "";

	/** The pool's object, parent of the instances it keeps */
	public Transform group { get { return transform; } }

	/** Instances by the prefab they were made from */
	readonly Dictionary<GameObject, List<GameObject>> instances = new Dictionary<GameObject, List<GameObject>> ();
	readonly Dictionary<GameObject, GameObject> prefabOf = new Dictionary<GameObject, GameObject> ();
	readonly List<GameObject> spawned = new List<GameObject> ();

	public GameObject Spawn (GameObject prefab) {
		return Spawn (prefab, prefab.transform.position, prefab.transform.rotation);
	}

	public GameObject Spawn (GameObject prefab, Vector3 pos, Quaternion rot) {
		List<GameObject> list;
		if (!instances.TryGetValue (prefab, out list)) {
			list = new List<GameObject> ();
			instances[prefab] = list;
		}
		GameObject inst = null;
		foreach (GameObject o in list) {
			if (o != null && !spawned.Contains (o)) {
				inst = o;
				break;
			}
		}
		if (inst == null) {
			inst = (GameObject)Object.Instantiate (prefab, pos, rot);
			inst.name = prefab.name;
			list.Add (inst);
			prefabOf[inst] = prefab;
		}
		inst.transform.position = pos;
		inst.transform.rotation = rot;
		spawned.Add (inst);
		inst.SetActive (true);
		inst.BroadcastMessage ("OnSpawned", SendMessageOptions.DontRequireReceiver);
		return inst;
	}

	public ParticleSystem Spawn (ParticleSystem prefab, Vector3 pos, Quaternion rot) {
		GameObject inst = Spawn (prefab.gameObject, pos, rot);
		ParticleSystem ps = inst.GetComponent<ParticleSystem> ();
		ps.Play ();
		return ps;
	}

	/** Takes the instance back: it is deactivated and kept for the next Spawn */
	public void Despawn (GameObject instance) {
		if (instance == null || !spawned.Remove (instance)) return;
		instance.BroadcastMessage ("OnDespawned", SendMessageOptions.DontRequireReceiver);
		instance.SetActive (false);
	}

	public void Despawn (GameObject instance, float seconds) {
		StartCoroutine (DespawnLater (instance, seconds));
	}

	IEnumerator DespawnLater (GameObject instance, float seconds) {
		yield return new WaitForSeconds (seconds);
		Despawn (instance);
	}

	public bool IsSpawned (GameObject instance) {
		return spawned.Contains (instance);
	}

	/** Number of spawned instances of the prefab */
	public int GetSpawnedCount (GameObject prefab) {
		int n = 0;
		foreach (GameObject o in spawned) {
			GameObject p;
			if (prefabOf.TryGetValue (o, out p) && p == prefab) n++;
		}
		return n;
	}

	public void DespawnAll () {
		foreach (GameObject o in spawned.ToArray ()) Despawn (o);
	}

	/** Destroys every instance of the pool, spawned or not */
	public void DestroyObjects () {
		foreach (List<GameObject> list in instances.Values) {
			foreach (GameObject o in list) if (o != null) Object.Destroy (o);
		}
		instances.Clear ();
		prefabOf.Clear ();
		spawned.Clear ();
	}
}
