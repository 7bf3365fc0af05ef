/*
 * Army camp variant that calls TryLateInit on every frame update.
 */
using UnityEngine;

internal sealed class AIDefenseArmyCamp : AIArmyCamp
{
    private void Update()
    {
        this.TryLateInit();
    }
}
