/*
 * Exposes one shared ShieldManager instance through a static field.
 */
using UnityEngine;

public class ShieldManager
{
    public static ShieldManager instance = new ShieldManager();
}
