/*
 * Lamb unit on AIMan that retries late init each frame and plays "stand" on entering Idle.
 */
using UnityEngine;
using System.Collections;

public class AILamb : AIMan
{
    public override void OnDespawned()
    {
        base.OnDespawned();
    }

    void Update()
    {
        TryLateInit();
    }

    protected IEnumerator Idle_EnterState()
    {
        m_Ani.Play("stand");

        yield return null;
    }
}
