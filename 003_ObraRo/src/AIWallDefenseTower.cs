/*
 * A defense tower whose per-frame update only attempts its late initialization.
 */
using UnityEngine;

public class AIWallDefenseTower : AIDefenseTower
{
	void Update()
	{
		TryLateInit();
	}
}
