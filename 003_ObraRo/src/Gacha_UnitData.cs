/*
 * Serializable records describing a combat unit (its item id, type, level, counts and camp); the
 * defence variant adds one integer field.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GachaCombatUnit
{
    public int m_ItemID;

    /// <summary>
    /// Types default to NONE and the level defaults to 1 until they are set.
    /// </summary>
    public ObjectTypeEnum m_ObjType = ObjectTypeEnum.NONE;

    public int m_iLevel = 1;

    public int m_iNumDeploy;
    public int m_iNumDie;

	// for valuating battle result by id
	public int m_CampId;
    public ObjectTypeEnum m_CampType = ObjectTypeEnum.NONE;

}

[System.Serializable]
public class GachaDefenceUnit : GachaCombatUnit
{
	public int m_icamptype;
}
