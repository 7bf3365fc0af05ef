using UnityEngine;

/// <summary>
/// Switches its object off once its particles have all died; MyParticleControl switches it back
/// on when the effect is spawned again.
/// </summary>
public class MyParticleDeActive : MonoBehaviour
{
	void Update()
	{
		ParticleSystem ps = GetComponent<ParticleSystem>();
		if (ps != null && !ps.IsAlive(true))
			gameObject.SetActive(false);
	}
}
