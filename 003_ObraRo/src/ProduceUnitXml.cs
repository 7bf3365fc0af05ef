/*
 * One row stating that a camp type at a given level can produce a unit type.
 */
using UnityEngine;
using System;

[Serializable]
public class ProduceUnitXml
{
    public ObjectTypeEnum m_CampName;
    public int m_CampLevel;
    public ObjectTypeEnum m_UnitName;
}
