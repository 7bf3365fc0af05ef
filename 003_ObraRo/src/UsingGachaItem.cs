using Helper;
using UnityEngine;

public class UsingGachaItem : GachaItem
{
    public bool bUse;
    public int listIndex = -1;

    public UsingGachaItem() 
    {
        // Equipped items flag buff-skill style levelling by default.
        m_IsLevelUpWithBuffSkill = true;        
    }
}
