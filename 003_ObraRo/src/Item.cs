using System;
using Helper;
using UnityEngine;

public class Item
{
    public UInt64 UID;
    public ObjectTypeEnum ItemType;
    public UInt64 iSaved_GachaUID;
    public bool bLock = true;
    public bool bEquipped;

    public int Grade;
    public int iMergeCount = 8;
    public GameClient m_GameClient;
    public ItemXml ItemXml;

    public Item() { }

    public void UpdateInfoFromXml()
    {
        ItemXml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(ItemType, Grade);        
    }


    /// <summary>
    /// Sums every slot whose effect type matches, so a type listed twice adds up, e.g. values 5 and
    /// 3 give 8. Returns 0 when no row is loaded.
    /// </summary>
    public int GetEffectValueAt(ObjectTypeEnum effectType)
    {
        if (ItemXml == null) return 0;

        int iTotalValue = 0;

        ObjectTypeEnum[] allEffectTypes = ItemXml.m_EffectType;
        for (int i = 0; i < allEffectTypes.Length; ++i)
        {
            ObjectTypeEnum val = allEffectTypes[i];
            if (val == effectType)
            {
                iTotalValue += ItemXml.m_EffectValue[i];
            }
        }

        return iTotalValue;
    }
}
