/*
 * Runs a pooled particle effect through its spawn and despawn cycle. Awake caches the first child
 * particle system, its duration plus start lifetime, and whether it loops. OnEnable restarts every
 * child system and, for a non-looping effect or a positive ForceDuration, starts Disable. Disable
 * waits, runs the OnDisable cleanup itself, then despawns the object through the "p" pool. The
 * playing flag limits that cleanup to once per enable.
 */
using UnityEngine;
using System.Collections;

public class MyParticleControl : MonoBehaviour {
    private ParticleSystem pSystem;
    private float startLifeTime;
    private bool looping;
    private bool playing;
    private float trailDuration;
    private float duration;
    public float ForceDuration;
    private GameObject thisObj;
    void Awake() {
        var partics = gameObject.GetComponentsInChildren<ParticleSystem>();
        if (partics != null && partics.Length > 0)
        {
            pSystem = partics[0];
        }
        if (pSystem != null)
        {
            // The wait covers emission plus the last particle's life: a 2 s duration with a 1 s
            // lifetime gives 3 s.
            duration = pSystem.duration + pSystem.startLifetime;
            looping = pSystem.loop;
        }
    }

    void Start () {
    }

    public void OnSpawned() {
        var particDeactive = gameObject.GetComponentsInChildren<MyParticleDeActive>(true);
        foreach (MyParticleDeActive p in particDeactive) {
            p.gameObject.SetActive(true);
        }
    }
    public void OnDespawned() {
    }

    void OnEnable () {
        playing = true;
        thisObj = gameObject;

        // trailDuration stays zero until OnDisable has saved a trail time, so the first enable
        // leaves the trail as set up.
        if (trailDuration > 0)
        {
            TrailRenderer tr = gameObject.GetComponent<TrailRenderer>();
            if (tr != null)
            {
                
                // -1 is the value OnDisable writes when it saves the trail time, so this restores
                // that time.
                if (tr.time == -1)
                {
                    tr.time = trailDuration;
                }
            }
        }
        var systems = gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem particleSystem in systems)
        {
            particleSystem.renderer.enabled = true;
            particleSystem.time = 0;
            particleSystem.enableEmission = true;
            particleSystem.Clear(true);
            particleSystem.Play(true);
        }
        // A positive ForceDuration schedules despawn even for a looping effect. A looping effect
        // without it plays until something else disables it.
        if(pSystem != null) {
            if(ForceDuration > 0) {
					StartCoroutine(Disable());
                if (looping)
                {
                    pSystem.loop = true;
                }
            } else {
                if(!looping) {
                    StartCoroutine(Disable());
                } else {
                    pSystem.loop = true;
                }
            }
        }
    }

    public void SetStartRotation(float angle) {
        var systems = gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem particleSystem in systems)
        {
            particleSystem.startRotation = angle;
        }
    }

    public void SetEmissionRate(float size) {
        // Caps the rate at 20, so 35 becomes 20. There is no lower bound.
        if (size > 20) size = 20;
        var systems = gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem particleSystem in systems)
        {
            particleSystem.emissionRate = size;
        }
    }

    public void SetStartBurst(float size)
    {
        // Zero or negative sizes emit nothing. The int cast truncates, so 3.7 emits 3 particles in
        // each system.
        if (size <= 0) return;
        if (size > 20) size = 20;
        var systems = gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem particleSystem in systems)
        {
            particleSystem.Emit((int)size);
        }
    }

    public void OnDisable () {
        // After Disable has called this method, the later OnDisable from deactivation returns
        // here.
        if (!playing)
        {
            return;
        }

        // thisObj is only set in OnEnable, so cleanup is skipped if the object was never enabled.
        if (thisObj == null)
        {
            return;
        }

        TrailRenderer tr = gameObject.GetComponent<TrailRenderer>();
        if (tr != null)
        {
            // Saves the trail time for the next OnEnable to restore.
            trailDuration = tr.time;
            tr.time = -1;
        }

        var systems = gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem particleSystem in systems)
        {
            particleSystem.startRotation = 0;
            particleSystem.Stop();
            particleSystem.time = 0;
            particleSystem.Clear(true);
            particleSystem.renderer.enabled = false;
            particleSystem.enableEmission = false;
        }
        // Undoes the loop flag that OnEnable set on a looping effect.
        if (pSystem != null && looping)
        {
            pSystem.loop = false;
        }
        playing = false;
    }

	/// <summary>
	/// Clears the loop flag on every child system of the given object.
	/// </summary>
	public static void StopLoop(GameObject game)
	{
		var systems = game.GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem particleSystem in systems)
		{
			particleSystem.loop = false;
		}
	}
		
    public IEnumerator Disable(){
		if (ForceDuration > 0)
			yield return new WaitForSeconds(ForceDuration);
		else
			yield return new WaitForSeconds(duration);
        // Cleanup runs here, before the despawn.
        OnDisable();
        yield return new WaitForSeconds(.1f);
        // Checks that the object still exists and is active after the 0.1 s wait before returning
        // it to the pool.
        if (gameObject != null) {
            if(gameObject.activeSelf) {
                PoolManager.efq["p"].Despawn(gameObject);
            }
        }
    }

    // Update is called once per frame
    void Update () {
    }
}
