using UnityEngine;

public class AIStoneWallAddOnTower : AIWallDefenseTower 
{
    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update()
    {      
        // Polls late initialisation every frame until it can complete.
        TryLateInit();
    }
}
