/*
 * Base record for an owned item, holding its ids, type, level, equip and parent state, and the
 * cached table row for its type and level. SetEquipData fills that cache, and
 * GetValueByEnchantType sums the cached row's effect values for one effect type.
 */
using System;
using UnityEngine;

public class Item
{
    public UInt64 m_UniqueID;
    public ObjectTypeEnum m_ObjectType;
    public UInt64 iSaved_GachaUID;
    public bool bLock = true;
    public bool m_bEquipped;

    public int m_Level;
    public int iMergeCount = 8;
    public GameClient m_GameClient;
    public ItemXml m_xmlData;
    public UInt64 m_ParentAIO;    // unique id of the object it is fitted to; 0 = none
    public int m_ParentType;
    public bool m_IsBuilding;
    public int m_AfterPacketBreak;    // non-zero while the item waits for the server to confirm its removal

    public Item() { }

    /// <summary>
    /// Must run again after m_Level changes, or m_xmlData keeps describing the old level.
    /// </summary>
    public void SetEquipData()
    {
        m_xmlData = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(m_ObjectType, m_Level);        
    }


    /// <summary>
    /// Sums every slot whose type matches: types [A, B, A] with values [2, 4, 3] give 5 for A.
    /// Without a cached row it returns 0.
    /// </summary>
    public int GetValueByEnchantType(ObjectTypeEnum effectType)
    {
        if (m_xmlData == null) return 0;

        int iTotalValue = 0;

        ObjectTypeEnum[] allEffectTypes = m_xmlData.m_EffectType;
        for (int i = 0; i < allEffectTypes.Length; ++i)
        {
            ObjectTypeEnum val = allEffectTypes[i];
            if (val == effectType)
            {
                iTotalValue += m_xmlData.m_EffectValue[i];
            }
        }

        return iTotalValue;
    }
}
