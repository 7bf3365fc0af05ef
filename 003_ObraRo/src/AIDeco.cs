/*
 * Adds no members; it behaves exactly as its AIBuilding base.
 */
using UnityEngine;

public class AIDeco : AIBuilding
{
}
