/*
 * Wall breaker that adds a buff item effect after spawning and removes it before despawning.
 */
using UnityEngine;


sealed class BreakerHero : AIWallBreaker
{
	public override void OnSpawned()
	{
		base.OnSpawned();
		
		TryCreateBuffItemEffect();
	}

	public override void OnDespawned()
	{
		TryDeleteBuffItemEffect();
				
		base.OnDespawned();
	}
}
