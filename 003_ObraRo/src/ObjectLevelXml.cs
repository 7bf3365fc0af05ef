/*
 * Holds one per-level row of an object type: costs to build, produce, upgrade, change, withdraw,
 * buy, sell, reduce time and repair, plus combat and skill values and mine, silo and camp
 * capacities. ObjectLevelXmlDb keys the row by m_Name and m_Level. It can also find the row by
 * m_ImageLevel or by the pair m_iObjectGrade and m_iLevelInGrade. The two methods turn the hourly
 * m_MineProduceRate into per-second and per-minute rates.
 */
using UnityEngine;
using System;

[Serializable]
public class ObjectLevelXml
{
    public ObjectTypeEnum m_Name = ObjectTypeEnum.NONE;
    public int m_Level;

    public int m_iObjectGrade;  // Ïú†Îãõ Îì±Í∏â
    public int m_iLevelInGrade;   // Îì±Í∏âÎ≥ÑÎ†àÎ≤® 

    public BuildingSpaceTypeEnum m_BuildingSpaceType;
    public int m_BuildingSpace;
    /// <summary>
    /// ObjectLevelXmlDb.GetDataFromImageLevel matches on this field, so rows of one type that share
    /// an image level are told apart only by enumeration order.
    /// </summary>
    public int m_ImageLevel = 1;
    public int m_CastleLevelRequired = 1;
    public int m_BuildTime;
    public int m_CashForBuild;
    public int m_GoldForBuild;
    public int m_LumberForBuild;
    public int m_HitPoints = 1;
    /// <summary>
    /// These are two skill slots, both NONE by default; m_SkillLevel below also has two slots, each
    /// defaulting to 1.
    /// </summary>
    public ObjectTypeEnum[] m_SkillType = new ObjectTypeEnum[2] { ObjectTypeEnum.NONE, ObjectTypeEnum.NONE };
    public ObjectTypeEnum m_PrjEffect = ObjectTypeEnum.NONE;
    public ObjectTypeEnum m_ShortHitEffect = ObjectTypeEnum.NONE;
    public int m_SkillTargetGradeLimit = -1;

    public int[] m_SkillLevel = new int[2] { 1, 1 };
    public int m_CashForProduceInUnit;
    public int m_GoldForProduceInUnit;
    public int m_LumberForProduceInUnit;
    public int m_ProduceTime = 11;

    public int m_UpgradeTime;
    public int m_CashForUpgrade;
    public int m_GoldForUpgrade;
    public int m_LumberForUpgrade;

    public int m_TimeForChange;
    public int m_CashForChange;
    public int m_GoldForChange;
    public int m_LumberForChange;

    public int m_TimeForWithdraw;
    public int m_CashForWithdraw;
    public int m_GoldForWithdraw;
    public int m_LumberForWithdraw;

    public int m_CashForBuy;
    public int m_GoldForBuy;
    public int m_LumberForBuy;

    public int m_CashForSell;
    public int m_GoldForSell;
    public int m_LumberForSell;

    public int m_ReduceTime;
    public int m_CashForReduceTime;
    public int m_GoldForReduceTime;
    public int m_LumberForReduceTime;
    public int m_UpgradeExp;

    public int m_UnitDamagePerHit;
    public int m_BuildingDamagePerHit;
    public int m_HealPerHit;
    public int m_MineCapacity;
    public int m_MineProduceRate;

    public int m_SiloCapacity;
    public int m_ArmyCampCapacity;

    public float m_RTSpriteScale = 0.015f;

    public float m_CoolTimeInObject;
    public float m_AbnormalValue;
    public float m_AbnormalValue2;
    public int m_SkillSuccess;

    public AIDamageRangeType m_DamageOrHealTypeEnum;


    public int m_ExpForLevelUp;
    public int m_ExpAsMaterial;

    public int m_CashForRepair;
    public int m_GoldForRepair;
    public int m_LumberForRepair;

    public float GetProduceUnitPerSecond()
    {
        // Dividing by 3600 turns the hourly rate into a per-second float; for example, 900 per
        // hour gives 0.25.
        float ft = m_MineProduceRate;
        return ft / 3600f;
    }

    // The same rate per minute, e.g. 7200 per hour gives 120.
    public float GetRewardCountPerMinute()
    {
        return GetProduceUnitPerSecond() * 60f;
    }
}
