/*
 * Declares an AIScrollMan subclass that adds no members of its own.
 */
using UnityEngine;

public class LightningScroll : AIScrollMan
{
	
}
