/*
 * Keeps a running total of enchant effects per effect type for an equipped gacha item. The totals
 * are filled from the item's cached table row in m_xmlData. On level-up the totals are cleared,
 * the row is reloaded for the new level, and each positive effect value is added again before the
 * base level-up handling runs. Every value that actually gets added also notifies the AI object
 * recorded under iSaved_GachaUID, if one is found, that its item changed.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnchantResultItem : UsingGachaItem
{
    public Dictionary<ObjectTypeEnum, int> m_dicEffect = new Dictionary<ObjectTypeEnum, int>();


    public EnchantResultItem() { }
    public Dictionary<ObjectTypeEnum, int> m_ModifyStat { get { return m_dicEffect; } }
    // A newly registered gem reads its effects from the table.
    public void CheckState() { InitEnchantItemData(); }


    /// <summary>
    /// Reads the accumulated dictionary, not the table row as Item's version does, and returns 0
    /// for a type that was never added.
    /// </summary>
    public int GetValueByEnchantType(ObjectTypeEnum effectType)
    {
        if (m_dicEffect.ContainsKey(effectType))
        {
            return m_dicEffect[effectType];
        }
        return 0;
    }

    /// <summary>
    /// Values for the same type accumulate: adding 5 and then 3 for one type leaves 8 stored under
    /// it.
    /// </summary>
    public void AddEffect(ObjectTypeEnum type, int iValue)
    {
        if (iValue == 0)
        {
            //값 없은 이퍼트는 추가하지 않는다.
            return;
        }

        if (m_dicEffect.ContainsKey(type))
        {
            m_dicEffect[type] += iValue;
        }
        else
        {
            m_dicEffect.Add(type, iValue);
        }

        // The notification is skipped when no gacha uid has been recorded, so a detached item only
        // updates its own totals.
        if (iSaved_GachaUID != 0)
        {
            AIObject aiObject = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(iSaved_GachaUID);
            if (aiObject != null)
            {
                aiObject.OnItemChange();
            }
        }
        
    }

    /// <summary>
    /// Assumes m_EffectValue is at least as long as m_EffectType. Calling this twice without
    /// clearing doubles every total, which is why OnLevelUp clears first.
    /// </summary>
    public void InitEnchantItemData()
    {        
        if (m_xmlData == null) return;

        // 인챈트 결과 갱신
        for (int i = 0; i < m_xmlData.m_EffectType.Length; ++i)
        {
            if (m_xmlData.m_EffectValue[i] > 0)
            { 
                ObjectTypeEnum type = m_xmlData.m_EffectType[i];                
                AddEffect(type, m_xmlData.m_EffectValue[i]);                
            }
        }
    }

    public void SetGrade()
    {
        m_dicEffect.Clear();
    }

    /// <summary>
    /// Order matters: clear, cache the row for the new m_Level, re-add its effects, then run the
    /// base handling, which may re-send the equip request.
    /// </summary>
    public override void OnLevelUp()
    {
        SetGrade();
        SetEquipData();

        InitEnchantItemData();

        base.OnLevelUp();
    }

}
