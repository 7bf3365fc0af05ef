/*
 * Serializable row pairing a castle level with an object count and an object type that defaults to
 * NONE.
 */
using System;

[Serializable]
public class CastleUpgradeBonusXml
{
	public int m_iCastleLevel;
	public int m_iObjNum;
	public ObjectTypeEnum m_BonusObjectType = ObjectTypeEnum.NONE;
}
