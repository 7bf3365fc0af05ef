using UnityEngine;

public class UsingGachaItem : GachaItem
{
    public bool bUse;
    public int listIndex = -1;
    public int m_SelectStat;
    public bool m_IsLevelChanged;
    public bool m_bUsingThisTime { get { return bUse; } }
    public int usingindex { get { return listIndex; } }
    // Bonus flag of a troop received from the guild (the push's last field); a refill sends it
    // back as RollBonus.
    public int fmi;
    public int isbonus() { return fmi; }

    public UsingGachaItem() 
    {
        // Equipped items flag buff-skill style levelling by default.
        m_IsLevelUpDown = true;        
    }
}
