/*
 * Long-range unit on AIMan whose only addition is calling TryLateInit each frame.
 */
using UnityEngine;

public class AILongRangeMan : AIMan
{
    void Update()
    {
        TryLateInit();
    }
}
