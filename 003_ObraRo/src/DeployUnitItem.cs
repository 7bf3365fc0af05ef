/*
 * Plain data holders: one for a deploy unit slot with its type, level, count and time, and one for
 * a cooling effect's timing and effect object.
 */
using UnityEngine;

public class DeployUnitItem
{
    public bool m_bEnable = true;
    public AttackUnitSlotType m_SlotType;
    public ObjectTypeEnum m_ObjType;
    public int m_iLevel = 1;
    public GameObject m_SlotGO;
    public Vector2 m_Pos;
    public int m_iCount = 0;
    public float m_fTime = 0;
}


public class CoollingEffect
{
    public ObjectTypeEnum m_ObjType = ObjectTypeEnum.NONE;
    public float m_fCoolTime = 0;
    public float m_fElapsed = 0;
    public float m_fRate = 0;
    public GameObject m_EffectGO;
}
