/*
 * A building whose per-frame update just retries its late initialization.
 */
using UnityEngine;

public class AIWareHouse : AIBuilding
{
    void Update()
    {
        TryLateInit();
    }
}
