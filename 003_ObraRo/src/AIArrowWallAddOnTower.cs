/*
 * Wall-mounted defense tower that runs TryLateInit every frame.
 */
using UnityEngine;

public class AIArrowWallAddOnTower : AIWallDefenseTower
{
    private void Update()
    {
        TryLateInit();
    }
}
