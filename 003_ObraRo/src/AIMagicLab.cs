/*
 * Building on AIBuilding whose only addition is calling TryLateInit every frame.
 */
using UnityEngine;

public class AIMagicLab : AIBuilding {
    void Update()
    {
        TryLateInit();
    }
}
