/*
 * Turret whose m_StartFrame is fixed at 9; runs TryLateInit every frame.
 */
using UnityEngine;

public class AIBallistar : AITurret
{
    public override int m_StartFrame
    {
        get { return 9; }
    }

    private void Update()
    {
        TryLateInit();
    }
}
