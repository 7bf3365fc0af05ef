/*
 * Serializable data holders that pair an id with an object type, optionally adding a level, a
 * float counter or a building type. Types default to NONE.
 */
using UnityEngine;

[System.Serializable]
public class AcquiredItem
{
    public ulong m_id;
    public ObjectTypeEnum m_Type = ObjectTypeEnum.NONE;
    /// <summary>
    /// Level starts at 1, while CombatBuff's m_iLevel starts at 0.
    /// </summary>
    public int m_Level = 1;

    public ObjectTypeEnum m_BuildingObjectType = ObjectTypeEnum.NONE;
    
}


[System.Serializable]
public class IdContainer
{
    public ulong m_Id;
    public ObjectTypeEnum m_Type = ObjectTypeEnum.NONE;
}

[System.Serializable]
public class IdValueContainer
{
    public ulong m_Id;

    public float m_Counter;

    public ObjectTypeEnum m_Type = ObjectTypeEnum.NONE;
}

[System.Serializable]
public class CombatBuff
{
    public int m_iLevel;
    public ObjectTypeEnum m_Type = ObjectTypeEnum.NONE;
}
