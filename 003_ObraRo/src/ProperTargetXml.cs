/*
 * One row naming an owner type and the prefer group it should target.
 */
using UnityEngine;
using System;

[Serializable]
public class ProperTargetXml
{
    public ObjectTypeEnum m_OwnerName;
    public PreferEnum m_PreferTarget;
}
