/*
 * One row pairing a level with the percent UnitRevivalXmlDb returns for it.
 */
using UnityEngine;
using System;

[Serializable]
public class UnitRevivalXml
{
    public int m_Level;
    public float m_Percent;
}
