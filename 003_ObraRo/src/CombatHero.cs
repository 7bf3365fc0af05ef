/*
 * Holds one combat hero's serializable state: gacha item, level, experience, death flag, type and
 * buffs.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class CombatHero
{
    public int m_iGachaItemID;
    public int m_iLevel;
    public int m_iExp;
    public bool m_bDied;
    public ObjectTypeEnum m_Type=ObjectTypeEnum.NONE;
    /// <summary>
    /// Starts as an empty list, not null.
    /// </summary>
    public List<CombatBuff> m_ListHeroBuff = new List<CombatBuff>();
}
