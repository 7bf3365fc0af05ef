/*
 * One environment object row, keyed by m_ObjectType, holding removal costs and time plus
 * probability, resource type and value, and experience fields.
 */
using UnityEngine;
using System;

[Serializable]
public class EnvironmentObjectXml
{
    public ObjectTypeEnum m_ObjectType = ObjectTypeEnum.NONE;

    public int m_CashQualForRemove;
    public int m_GoldQualForRemove;
    public int m_LumberQualForRemove;
    public int m_RemoveTime;

    public int m_Probability;
    public int m_ResourceRscType;
    public int m_ResourceValue;
    public int m_Exp;
}
