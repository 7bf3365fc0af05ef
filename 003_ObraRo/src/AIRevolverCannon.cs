/*
 * Declares a turret AI type that adds nothing to AITurret.
 */
using UnityEngine;

public class AIRevolverCannon : AITurret
{ }
