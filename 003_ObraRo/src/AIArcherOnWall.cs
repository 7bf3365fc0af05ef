/*
 * A wall-mounted archer unit that calls TryLateInit on every frame update.
 */
using UnityEngine;

public class AIArcherOnWall : AIUnitOnWall
{
    public AIArcherOnWall()
        : base()
    {
    }

    void Update()
    {
        TryLateInit();
    }
}
