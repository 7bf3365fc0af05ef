/*
 * Holds one serializable record of per-type AI and object settings: grouping, attack ranges, build
 * costs and requirements, movement, skill and abnormal-effect options, and effect and sound slots.
 * AIRecordXmlDb keeps these records in a list and indexes them by m_ObjectTypeEnum.
 * ProperTargetXmlDb groups types through m_PreferType. Fields that are never set keep the defaults
 * assigned here, and every ObjectTypeEnum effect and sound slot starts as NONE.
 */
using UnityEngine;
using System;

[Serializable]
public class AIRecordXml
{
    public ProperActionAI m_ProperActionAI;

    public ObjectGroupEnum m_ObjectGroupEnum = ObjectGroupEnum.NONE;
    /// <summary>
    /// AIRecordXmlDb indexes records by this value, so two records with the same value make its
    /// BuildDic throw.
    /// </summary>
    public ObjectTypeEnum m_ObjectTypeEnum = ObjectTypeEnum.NONE;
    public ObjectTypeEnum m_EffectEnum = ObjectTypeEnum.NONE;
    public int m_InfluencedRange;
    /// <summary>
    /// This is a read-only alias, so changing m_InfluencedRange also changes what m_Radius returns.
    /// </summary>
    public int m_Radius { get { return m_InfluencedRange; } }
    public int m_CampNeedRoomCount;
    public ATTACKRANGE m_AttackRangeEnum;
    public float AttackTempo = 0.5f;
    public int m_AttackRangeSensorTile;
    public int m_AttackRangeValidTile;
    public int m_BuildTime;

    public int m_BuildNeedPlayerLevel;

    public int m_CashQualForBuild;
    public int m_GoldQualForBuild;
    public int m_FoodQualForBuild;
    public int m_LumberQualForBuild;

    public int m_MaxLevel;
    public bool m_NeedWorkerHouse;
    public ItemParentClassEnum m_ItemParentClass;
    public int m_HeroFollowRange;
    // Spawn waits one clip length when set; idle sounds after a short attack (basic) or else
    // (interstitial); the camp slot and direction pick the "idle_battle_N" clip.
    public int m_SpawnDelay;
    public Sound_Index m_BasicIdleSound = Sound_Index.SI_OBJECT_BATTLE;
    public Sound_Index m_InterstitialIdleSound = Sound_Index.SI_OBJECT_BATTLE;
    public int m_IndexInCampAndDirection;
    public bool m_Alpha;
    public int m_BuildExp;
    public ObjectClassTypeEnum m_ObjectClassType;

    public MOVETYPE m_MoveTypeEnum = MOVETYPE.None;
    public int m_MoveSpeed = 100;
    public PARENTZONETYPE m_ParentZoneType = PARENTZONETYPE.AIR;
    public float m_ExTime = 2f;

    public bool m_Despellable;
    public bool m_AutoSkill = true;
    public AISkillActionType m_SkillActionType;

    public bool m_IsZoneAbnormal;
    public bool m_Boss;
    public RarityType m_Rarity;
    public string m_ResourceName = string.Empty;
    public float m_ShootX = 0.7f;
    public float m_ShootZ = 0.8f;

    public bool m_bCanEnchant;

    public ObjectTypeEnum m_AbnormalType = ObjectTypeEnum.NONE;
    /// <summary>
    /// AIRecordXmlDb.GetPreferGroupList filters on this field, so a record that never sets it
    /// counts in the MILITARY group.
    /// </summary>
    public PreferEnum m_PreferType = PreferEnum.MILITARY;

    public AIAttackAirGroundType m_AttackAirGround;

    public ObjectTypeEnum m_PrjShotEffect = ObjectTypeEnum.NONE;
    public ObjectTypeEnum m_PrjHitEffect = ObjectTypeEnum.NONE;

    public SoundMaterialEnum m_AttackSoundMaterial;

    public bool m_bCanWithdraw = true;

    public AISkillConditionType m_SkillCondition = AISkillConditionType.Always;

    public bool m_IsSkillEffectInSource = true;

    public ObjectTypeEnum m_AddedAbnormal = ObjectTypeEnum.NONE;
    public AIAbnormalAttach m_AbnormalAttach = AIAbnormalAttach.CurrentTargetOnHit;
    public AIAbnormalTargetGroupType m_AbnormalTargetGroup = AIAbnormalTargetGroupType.ALL;
    public bool m_bCanUseAsTimeMat = true;

    public ObjectTypeEnum m_Effect2 = ObjectTypeEnum.NONE;
    public ObjectTypeEnum m_Sound1 = ObjectTypeEnum.NONE;
    public ObjectTypeEnum m_Sound2 = ObjectTypeEnum.NONE;
    public float m_AttackEffectDelay = 0.4f;

    public ObjectTypeEnum m_HitEffect2 = ObjectTypeEnum.NONE;
    public ObjectTypeEnum m_Sound3 = ObjectTypeEnum.NONE;
    public ObjectTypeEnum m_Sound4 = ObjectTypeEnum.NONE;
    public int m_RotateCount = 1;

}
