/*
 * Skill-man subclass with no members, taking all behavior from AISkillMan.
 */
using UnityEngine;

    public class AIMagician : AISkillMan
    {
    }
