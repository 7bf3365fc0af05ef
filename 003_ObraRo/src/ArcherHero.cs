/*
 * Archer hero that only calls the base class's TryLateInit each frame.
 */
using UnityEngine;

sealed class ArcherHero : HeroMan
{
	void Update()
	{
		TryLateInit();
	}
}
