/*
 * Describes one unit entry of a battle record; it defaults to a single Colonel with specs id 0 and
 * is read through the type, level and quantity properties.
 */
using UnityEngine;



public class BattleUnitInfoData
{
    public int m_MySpecsID = 0;
    public ObjectTypeEnum m_TypeID = ObjectTypeEnum.Colonel;
    public int m_UsedNum = 1;
    public int m_Lv;

    public ObjectTypeEnum type { get { return m_TypeID; } }
    public int level { get { return m_Lv; } }
    public int quantity { get { return m_UsedNum; } }
}
