/*
 * One enchant row; BuildingEnchantXmlDb keys it by m_ItemObjectType and m_ObjectTypeLevel, not by
 * m_ObjectType.
 */
using UnityEngine;
using System;

[Serializable]
public class BuildingEnchantXml
{
    public ObjectClassTypeEnum m_ObjectClassType;

    public ObjectTypeEnum m_ObjectType = ObjectTypeEnum.NONE;
    public int m_ObjectTypeLevel;
    public ObjectTypeEnum m_ItemObjectType = ObjectTypeEnum.NONE;
    public int m_NeedCount;

    public int m_Cash;

    public int m_LumberCount;
}
