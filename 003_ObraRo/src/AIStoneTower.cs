using UnityEngine;

public class AIStoneTower : AIArrowTower 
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
