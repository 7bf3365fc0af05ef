/*
 * Declares an AISkill subclass that adds no members of its own.
 */
using UnityEngine;

public class LightningSkill : AISkill
{
	
}
