/*
 * Converts between the text codes found in record data and the matching C# enum values, with one
 * pair of lookup methods per enum. Each enum has a private string-keyed Dictionary that an Init
 * method fills once, called from the constructor. The forward parse method checks that the key
 * exists and throws a bare Exception when it does not. The ObjectStringParse overload for that
 * enum scans the same dictionary to turn a value back into its key. A shared instance is reached
 * through the static Instance field, and a few helpers convert "TRUE"/"FALSE" style text to and
 * from bool.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Holds no state except its lookup tables. Every table is private and is written only inside its
/// own Init method, so after construction the public methods only read them. Lookups use the
/// default ordinal, case-sensitive string comparison: "HERO" parses and "Hero" does not.
/// </summary>
public class AIRecordHelper
{
    #region ObjectTypeEnum
    /// <summary>
    /// Maps each object-type code to its ObjectTypeEnum value. ObjectTypeEnum.NONE has no entry
    /// here, which is why TryObjectTypeEnumParse can use NONE as its not-found result without
    /// confusing it with a real parse.
    /// </summary>
    private Dictionary<string, ObjectTypeEnum> TypeDic = new Dictionary<string, ObjectTypeEnum>();
    /// <summary>
    /// Instance field initializers such as TypeDic run before this body, so every Init call finds
    /// its dictionary already created. No table reads another, so the call order does not affect
    /// the results. Every Init uses Dictionary.Add, which throws ArgumentException on a repeated
    /// key. A duplicated code in any table therefore makes construction fail, and through the
    /// static Instance field that failure surfaces as a TypeInitializationException.
    /// </summary>
    public AIRecordHelper()
    {
        InitObjectType();
        InitObjectGroup();
        InitBuffSkillType();
        InitMove();
        InitProperAc();
        InitBuilding();
        InitHeal();
        InitDamage();
        InitAttackRange();
        InitParentZone();
        InitHeroGrade();
        InitBuildingSpaceType();
        InitHeroClass();
        InitItemSortType();
        InitMissionType();
        InitMissionRequiredType();
        InitPveType();
        InitTutorialActionType();
        InitSeqState();
        InitItemParentClassType();
        InitLobby();
        InitPrefer();
        InitAISkillConditionType();
        InitAISkillActionType();
        InitNormalAbnormalTargetGroupType();
        InitNormalAbnormalAttach();
        InitShopCategory();

        // These four event tables behave differently from the rest. Their ObjectStringParse
        // overloads return string.Empty for an unmapped value instead of throwing.
        InitEventReward();
        InitEventRewardMethod();

        InitEventType();
        InitEventConditionType();

        InitPveMapType();
        InitRarity();
        InitAIAttackAirGroundType();

        InitMaterial();
        InitAdviceCondition();

        InitSocialMissionType();

        InitMapLookType();
    }

    /// <summary>
    /// Built by a static field initializer, so the tables exist no later than the first access to
    /// Instance and the constructor's cost is paid once. The constructor is public, so other code
    /// can still create separate instances, each with its own copy of every table.
    /// </summary>
    public static AIRecordHelper Instance = new AIRecordHelper();

    /// <summary>
    /// Every key equals the enum member's name, so a value round-trips through text.
    /// ObjectTypeEnumParse("HERO") gives ObjectTypeEnum.HERO, and
    /// ObjectStringParse(ObjectTypeEnum.HERO) gives "HERO" back.
    /// </summary>
    private void InitObjectType()
    {
        TypeDic.Add("DEFAULT", ObjectTypeEnum.DEFAULT);       //-- 유효하지 않은 값
        TypeDic.Add("HERO", ObjectTypeEnum.HERO);         //-- 영웅
        TypeDic.Add("BUILDING", ObjectTypeEnum.BUILDING);     //-- 건물
        TypeDic.Add("OBSTACLE", ObjectTypeEnum.OBSTACLE);     //-- 건축물
        TypeDic.Add("BUFF_SKILL", ObjectTypeEnum.BUFF_SKILL);   //-- 버프형 스킬
        TypeDic.Add("MONSTER", ObjectTypeEnum.MONSTER);     //-- 몬스터
        TypeDic.Add("BOSS_MONSTER", ObjectTypeEnum.BOSS_MONSTER);   //-- 보스몬스터
        TypeDic.Add("DECO", ObjectTypeEnum.DECO);       //-- 장식아이템
        TypeDic.Add("MULTIGRID", ObjectTypeEnum.MULTIGRID);   //-- GRID 오브젝트
        TypeDic.Add("BULLET", ObjectTypeEnum.BULLET);     //-- 불릿 오브젝트
        TypeDic.Add("RESOURCE", ObjectTypeEnum.RESOURCE);   //-- 자원 배치 아이템
        TypeDic.Add("PET", ObjectTypeEnum.PET);       //-- PET 아이템

        //-- 반투명 색상 오브젝트
        TypeDic.Add("DECO_OPACITY", ObjectTypeEnum.DECO_OPACITY);
        TypeDic.Add("BOSS_MONSTER_SHOP", ObjectTypeEnum.BOSS_MONSTER_SHOP);
        TypeDic.Add("HERO_SHOP", ObjectTypeEnum.HERO_SHOP);
    }
    /// <summary>
    /// Strict lookup. A missing key is logged to the Unity console, then a plain Exception with no
    /// message is thrown, so the log line is the only record of which code failed. A null key never
    /// reaches the log, because Dictionary.ContainsKey throws ArgumentNullException first.
    /// </summary>
    public ObjectTypeEnum ObjectTypeEnumParse(string key)
    {
        if (TypeDic.ContainsKey(key) == false)
        {
            // Logged before the throw because the exception carries no text. For the input
            // "HEROES" the console shows "No Type : HEROES".
            UnityEngine.Debug.Log("No Type : " + key);
            throw new Exception();
        }
        return TypeDic[key];
    }
    /// <summary>
    /// Reverse lookup by a linear scan over TypeDic that returns the key of the matching entry.
    /// InitObjectType adds each value once, so at most one entry can match. The compiler picks the
    /// ObjectStringParse overload from the argument's enum type, so each overload only ever
    /// searches its own table.
    /// </summary>
    public string ObjectStringParse(ObjectTypeEnum type)
    {
        foreach (KeyValuePair<string, ObjectTypeEnum> pair in TypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }
        // Reached for any value without an entry, including ObjectTypeEnum.NONE. A NONE returned
        // by TryObjectTypeEnumParse therefore cannot be turned back into text with this overload.
        throw new Exception();
    }
    //-- Object Type Parse 실패시 Exception Error가 아닌 NONE을 리턴(Tutorial에서 none을 들고 오는경우가 있다)
    public ObjectTypeEnum TryObjectTypeEnumParse(string key)
    {
        // Lenient form of ObjectTypeEnumParse. Any unknown code, such as lower-case "none", yields
        // ObjectTypeEnum.NONE with no log and no exception, so callers test the result instead of
        // catching. A null key still throws from ContainsKey.
        if (TypeDic.ContainsKey(key) == false)
            return ObjectTypeEnum.NONE;
        return TypeDic[key];

    }
    #endregion
    #region ObjectGroupEnum
    /// <summary>
    /// Group codes. "ALL" and "HERO" here are independent of the same strings in other tables,
    /// because each enum has its own dictionary. The same text can therefore parse to different
    /// enum types depending on which method is called.
    /// </summary>
    private Dictionary<string, ObjectGroupEnum> GroupDic = new Dictionary<string, ObjectGroupEnum>();

    /// <summary>
    /// Called once, from the constructor. Calling it again on the same instance would throw from
    /// Add, because the keys already exist.
    /// </summary>
    private void InitObjectGroup()
    {
        GroupDic.Add("ALL", ObjectGroupEnum.ALL);   //-- 유닛과 영웅
        GroupDic.Add("UNIT", ObjectGroupEnum.UNIT);   //-- 유닛
        GroupDic.Add("HERO", ObjectGroupEnum.HERO);   //-- 영웅
        GroupDic.Add("OBSTACLE", ObjectGroupEnum.OBSTACLE);  //-- 장애물
        GroupDic.Add("SHOP", ObjectGroupEnum.SHOP);              //-- 상점
    }

    /// <summary>
    /// Same strict pattern as ObjectTypeEnumParse, but without logging. Any key other than the five
    /// group codes throws a message-less Exception.
    /// </summary>
    public ObjectGroupEnum jObjectGroupEnumParse(string key)
    {
        if (GroupDic.ContainsKey(key) == false)
            throw new Exception();

        return GroupDic[key];
    }
    /// <summary>
    /// Scans GroupDic, so ObjectGroupEnum.SHOP returns "SHOP". A value with no entry throws.
    /// </summary>
    public string ObjectStringParse(ObjectGroupEnum type)
    {
        foreach (KeyValuePair<string, ObjectGroupEnum> pair in GroupDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }
        throw new Exception();
    }
    #endregion
    #region BuffSkillType
    /// <summary>
    /// Buff-skill codes spelled exactly as the enum members. The combined code "ADDHP_AND_ATKUP" is
    /// an entry of its own and is never split into its two single codes.
    /// </summary>
    private Dictionary<string, BuffSkillTypeEnum> BuffDic = new Dictionary<string, BuffSkillTypeEnum>();
    private void InitBuffSkillType()
    {
        BuffDic.Add("CURE", BuffSkillTypeEnum.CURE);
        BuffDic.Add("ADDHP", BuffSkillTypeEnum.ADDHP);
        BuffDic.Add("ATKUP", BuffSkillTypeEnum.ATKUP);
        BuffDic.Add("ADDHP_AND_ATKUP", BuffSkillTypeEnum.ADDHP_AND_ATKUP);
        BuffDic.Add("TARGETING_PISOS", BuffSkillTypeEnum.TARGETING_PISOS);
        BuffDic.Add("TARGETING_KASA", BuffSkillTypeEnum.TARGETING_KASA);
    }
    /// <summary>
    /// Returns the entry for the key or throws. Buff-skill codes have no lenient variant.
    /// </summary>
    public BuffSkillTypeEnum jBuffSkillTypeEnumParse(string key)
    {
        if (BuffDic.ContainsKey(key) == false)
            throw new Exception();

        return BuffDic[key];
    }
    /// <summary>
    /// Turns a BuffSkillTypeEnum value back into its code by scanning BuffDic; a member without an
    /// entry throws.
    /// </summary>
    public string ObjectStringParse(BuffSkillTypeEnum type)
    {
        foreach (KeyValuePair<string, BuffSkillTypeEnum> pair in BuffDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }
        throw new Exception();
    }
    #endregion
    #region MOVETYPE
    /// <summary>
    /// Movement codes. "GROUND" and "AIR" are also keys in Prefer and AIAttackTypeDic, where they
    /// map to different enum types.
    /// </summary>
    private Dictionary<string, MOVETYPE> MTypeDic = new Dictionary<string, MOVETYPE>();
    private void InitMove()
    {
        MTypeDic.Add("GROUND", MOVETYPE.GROUND);
        MTypeDic.Add("AIR", MOVETYPE.AIR);
        MTypeDic.Add("GROUND_AIR", MOVETYPE.GROUND_AIR);
    }
    /// <summary>
    /// Strict lookup. "GROUND_AIR" is a whole key of its own and is not built from "GROUND" and
    /// "AIR".
    /// </summary>
    public MOVETYPE jMoveTypeEnumParse(string key)
    {
        if (MTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return MTypeDic[key];
    }
    /// <summary>
    /// Overload choice at compile time: ObjectStringParse(MOVETYPE.AIR) searches this table, while
    /// ObjectStringParse(PreferEnum.AIR) searches Prefer. Both return "AIR", but from different
    /// dictionaries.
    /// </summary>
    public string ObjectStringParse(MOVETYPE type)
    {
        foreach (KeyValuePair<string, MOVETYPE> pair in MTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }
        throw new Exception();
    }
    #endregion
    #region ProperActionAI
    /// <summary>
    /// Codes for ProperActionAI; each key is the member's own name.
    /// </summary>
    private Dictionary<string, ProperActionAI> PropDic = new Dictionary<string, ProperActionAI>();
    /// <summary>
    /// A new ProperActionAI member needs its own Add line here. Until then jProperTypeEnumParse
    /// rejects its code and ObjectStringParse throws for its value.
    /// </summary>
    private void InitProperAc()
    {
        PropDic.Add("POPCORN", ProperActionAI.POPCORN);
        PropDic.Add("ARMEDPOPCORN", ProperActionAI.ARMEDPOPCORN);
        PropDic.Add("CHIKERER", ProperActionAI.CHIKERER);
        PropDic.Add("ODINIE", ProperActionAI.ODINIE);
        PropDic.Add("BOMBERPIPIN", ProperActionAI.BOMBERPIPIN);
        PropDic.Add("ALISON", ProperActionAI.ALISON);
        PropDic.Add("BARONPISOS", ProperActionAI.BARONPISOS);
        PropDic.Add("SIR_ARTOO", ProperActionAI.SIR_ARTOO);
        PropDic.Add("KASA", ProperActionAI.KASA);
        PropDic.Add("EMPRESS_KEITH", ProperActionAI.EMPRESS_KEITH);
    }
    /// <summary>
    /// Throws for any code not added in InitProperAc.
    /// </summary>
    public ProperActionAI jProperTypeEnumParse(string key)
    {
        if (PropDic.ContainsKey(key) == false)
            throw new Exception();

        return PropDic[key];
    }
    public string ObjectStringParse(ProperActionAI type)
    {
        foreach (KeyValuePair<string, ProperActionAI> pair in PropDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region AIBuildingType
    /// <summary>
    /// AI building codes. "OBSTACLE" is also a key in TypeDic and GroupDic, but here it parses to
    /// AIBuildingType.OBSTACLE.
    /// </summary>
    private Dictionary<string, AIBuildingType> BuildingDic = new Dictionary<string, AIBuildingType>();

    private void InitBuilding()
    {
        BuildingDic.Add("TOTEM", AIBuildingType.TOTEM);
        BuildingDic.Add("SPECIAL_BUILDING", AIBuildingType.SPECIAL_BUILDING);
        BuildingDic.Add("WIZARD_TOWER", AIBuildingType.WIZARD_TOWER);
        BuildingDic.Add("TESLA", AIBuildingType.TESLA);
        BuildingDic.Add("DOOM", AIBuildingType.DOOM);
        BuildingDic.Add("BANSHEE", AIBuildingType.BANSHEE);
        BuildingDic.Add("PLAGUE", AIBuildingType.PLAGUE);
        BuildingDic.Add("ULTIMATE_ARCHER_TOWER", AIBuildingType.ULTIMATE_ARCHER_TOWER);
        BuildingDic.Add("INFERNO", AIBuildingType.INFERNO);
        BuildingDic.Add("OBSTACLE", AIBuildingType.OBSTACLE);
        BuildingDic.Add("SHOP_ITEM_PRODUCTER", AIBuildingType.SHOP_ITEM_PRODUCTER);
    }
    /// <summary>
    /// Strict lookup into BuildingDic with no logging, so a failing record gives no hint of the bad
    /// code.
    /// </summary>
    public AIBuildingType jBuildingTypeEnumParse(string key)
    {
        if (BuildingDic.ContainsKey(key) == false)
            throw new Exception();

        return BuildingDic[key];
    }
    /// <summary>
    /// Linear scan over the building entries; a member of AIBuildingType with no entry throws.
    /// </summary>
    public string ObjectStringParse(AIBuildingType type)
    {
        foreach (KeyValuePair<string, AIBuildingType> pair in BuildingDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region HEAL
    /// <summary>
    /// Heal-range codes. hDic and hDDed hold the same three keys, but "NINE" parsed by
    /// jHealEnumParse gives AIHealRangeType.NINE, while jDamageEnumParse gives
    /// AIDamageRangeType.NINE. Callers must use the method that matches the field being read.
    /// </summary>
    private Dictionary<string, AIHealRangeType> hDic = new Dictionary<string, AIHealRangeType>();
    private void InitHeal()
    {
        hDic.Add("ONE", AIHealRangeType.ONE);
        hDic.Add("NINE", AIHealRangeType.NINE);
        hDic.Add("TWENTYFIVE", AIHealRangeType.TWENTYFIVE);
    }
    /// <summary>
    /// Strict lookup into hDic only; damage ranges are never consulted here.
    /// </summary>
    public AIHealRangeType jHealEnumParse(string key)
    {
        if (hDic.ContainsKey(key) == false)
            throw new Exception();

        return hDic[key];
    }
    public string ObjectStringParse(AIHealRangeType type)
    {
        foreach (KeyValuePair<string, AIHealRangeType> pair in hDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region DAMAGE
    /// <summary>
    /// Damage-range table, kept apart from hDic because its values belong to a different enum type.
    /// </summary>
    private Dictionary<string, AIDamageRangeType> hDDed = new Dictionary<string, AIDamageRangeType>();
    private void InitDamage()
    {
        hDDed.Add("ONE", AIDamageRangeType.ONE);
        hDDed.Add("NINE", AIDamageRangeType.NINE);
        hDDed.Add("TWENTYFIVE", AIDamageRangeType.TWENTYFIVE);
    }
    public AIDamageRangeType jDamageEnumParse(string key)
    {
        if (hDDed.ContainsKey(key) == false)
            throw new Exception();

        return hDDed[key];
    }
    /// <summary>
    /// Scans hDDed; the overload is chosen by the AIDamageRangeType argument, never by the key
    /// text.
    /// </summary>
    public string ObjectStringParse(AIDamageRangeType type)
    {
        foreach (KeyValuePair<string, AIDamageRangeType> pair in hDDed)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region ATTACK RANGE
    /// <summary>
    /// Attack-range codes. "ARCHER" here is unrelated to the "ARCHER" key in ObjectClassDic.
    /// </summary>
    private Dictionary<string, ATTACKRANGE> AttackDic = new Dictionary<string, ATTACKRANGE>();
    private void InitAttackRange()
    {
        AttackDic.Add("NEAR", ATTACKRANGE.NEAR);
        AttackDic.Add("COMBAT", ATTACKRANGE.COMBAT);
        AttackDic.Add("ARCHER", ATTACKRANGE.ARCHER);
        AttackDic.Add("ALL_RANGE", ATTACKRANGE.ALL_RANGE);
    }
    /// <summary>
    /// Strict lookup over the four range codes; "ALL_RANGE" must be written in full.
    /// </summary>
    public ATTACKRANGE jAttackRangeEnumParse(string key)
    {
        if (AttackDic.ContainsKey(key) == false)
            throw new Exception();

        return AttackDic[key];
    }
    public string ObjectStringParse(ATTACKRANGE type)
    {
        foreach (KeyValuePair<string, ATTACKRANGE> pair in AttackDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region PARENTZONETYPE
    /// <summary>
    /// Holds a single entry, so mParentZoneTypeEnumParse accepts only "KENIA" and throws on every
    /// other code.
    /// </summary>
    private Dictionary<string, PARENTZONETYPE> ZoneDic = new Dictionary<string, PARENTZONETYPE>();

    private void InitParentZone()
    {
        ZoneDic.Add("KENIA", PARENTZONETYPE.KENIA);
    }

    public PARENTZONETYPE mParentZoneTypeEnumParse(string key)
    {
        if (ZoneDic.ContainsKey(key) == false)
            throw new Exception();

        return ZoneDic[key];
    }
    /// <summary>
    /// Returns "KENIA" for PARENTZONETYPE.KENIA; any other member of that enum throws.
    /// </summary>
    public string ObjectStringParse(PARENTZONETYPE type)
    {
        foreach (KeyValuePair<string, PARENTZONETYPE> pair in ZoneDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region ItemGradeEnum
    /// <summary>
    /// Grade codes that mix the letter codes D, C, B, A, S, SS and SSS with the word codes GENERAL,
    /// ELITE, CAPTAIN and COMMANDER. Each key is matched exactly, so "s" or "Ss" do not parse to S.
    /// </summary>
    private Dictionary<string, ItemGradeEnum> mGradeDic = new Dictionary<string, ItemGradeEnum>();

    private void InitHeroGrade()
    {
        mGradeDic.Add("D", ItemGradeEnum.D);
        mGradeDic.Add("C", ItemGradeEnum.C);
        mGradeDic.Add("B", ItemGradeEnum.B);
        mGradeDic.Add("A", ItemGradeEnum.A);
        mGradeDic.Add("S", ItemGradeEnum.S);
        mGradeDic.Add("SS", ItemGradeEnum.SS);
        mGradeDic.Add("SSS", ItemGradeEnum.SSS);
        mGradeDic.Add("GENERAL", ItemGradeEnum.GENERAL);
        mGradeDic.Add("ELITE", ItemGradeEnum.ELITE);
        mGradeDic.Add("CAPTAIN", ItemGradeEnum.CAPTAIN);
        mGradeDic.Add("COMMANDER", ItemGradeEnum.COMMANDER);
    }
    /// <summary>
    /// "SS" and "SSS" are distinct whole keys, and there is no prefix matching.
    /// </summary>
    public ItemGradeEnum mHeroGradeTypeEnumParse(string key)
    {
        if (mGradeDic.ContainsKey(key) == false)
            throw new Exception();

        return mGradeDic[key];
    }
    public string ObjectStringParse(ItemGradeEnum type)
    {
        foreach (KeyValuePair<string, ItemGradeEnum> pair in mGradeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region BuildingSpaceTypeEnum
    /// <summary>
    /// Building-space codes. Every code except "NONE" has a plain form and a "HIDDEN_" form, and
    /// the two parse to different enum members.
    /// </summary>
    private Dictionary<string, BuildingSpaceTypeEnum> BuildingSpaceDic = new Dictionary<string, BuildingSpaceTypeEnum>();

    private void InitBuildingSpaceType()
    {
        // "NONE" is a real entry here, so, unlike ObjectTypeEnum.NONE, it can be parsed from text
        // and written back.
        BuildingSpaceDic.Add("NONE", BuildingSpaceTypeEnum.NONE);
        BuildingSpaceDic.Add("FIRE1", BuildingSpaceTypeEnum.FIRE1);
        BuildingSpaceDic.Add("ICE1", BuildingSpaceTypeEnum.ICE1);
        BuildingSpaceDic.Add("DISEASE1", BuildingSpaceTypeEnum.DISEASE1);
        BuildingSpaceDic.Add("TERROR1", BuildingSpaceTypeEnum.TERROR1);
        BuildingSpaceDic.Add("HARVEST_MARKET1", BuildingSpaceTypeEnum.HARVEST_MARKET1);
        BuildingSpaceDic.Add("PET1", BuildingSpaceTypeEnum.PET1);
        BuildingSpaceDic.Add("HERO_HUT1", BuildingSpaceTypeEnum.HERO_HUT1);
        BuildingSpaceDic.Add("HIDDEN_FIRE1", BuildingSpaceTypeEnum.HIDDEN_FIRE1);
        BuildingSpaceDic.Add("HIDDEN_ICE1", BuildingSpaceTypeEnum.HIDDEN_ICE1);
        BuildingSpaceDic.Add("HIDDEN_DISEASE1", BuildingSpaceTypeEnum.HIDDEN_DISEASE1);
        BuildingSpaceDic.Add("HIDDEN_TERROR1", BuildingSpaceTypeEnum.HIDDEN_TERROR1);
        BuildingSpaceDic.Add("HIDDEN_HARVEST_MARKET1", BuildingSpaceTypeEnum.HIDDEN_HARVEST_MARKET1);
        BuildingSpaceDic.Add("HIDDEN_PET1", BuildingSpaceTypeEnum.HIDDEN_PET1);
        BuildingSpaceDic.Add("HIDDEN_HERO_HUT1", BuildingSpaceTypeEnum.HIDDEN_HERO_HUT1);
    }
    public BuildingSpaceTypeEnum jBuildingSpaceEnumParse(string key)
    {
        if (BuildingSpaceDic.ContainsKey(key) == false)
            throw new Exception();

        return BuildingSpaceDic[key];
    }
    /// <summary>
    /// Scans all fifteen entries; for BuildingSpaceTypeEnum.HIDDEN_PET1 it returns "HIDDEN_PET1",
    /// not "PET1".
    /// </summary>
    public string ObjectStringParse(BuildingSpaceTypeEnum type)
    {
        foreach (KeyValuePair<string, BuildingSpaceTypeEnum> pair in BuildingSpaceDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region ObjectClassTypeEnum
    /// <summary>
    /// Class codes. "NONE" is an entry, so a record may state no class and still parse.
    /// </summary>
    private Dictionary<string, ObjectClassTypeEnum> ObjectClassDic = new Dictionary<string, ObjectClassTypeEnum>();

    private void InitHeroClass()
    {
        ObjectClassDic.Add("NONE", ObjectClassTypeEnum.NONE);          //-- 클래스타입 없음
        ObjectClassDic.Add("CONQUEROR", ObjectClassTypeEnum.CONQUEROR);    //-- 방어 탱커(근전)(몬스터 클래스 제외!!)
        ObjectClassDic.Add("WIZARD", ObjectClassTypeEnum.WIZARD);      //-- 마법형(원전딜러)
        ObjectClassDic.Add("PRIEST", ObjectClassTypeEnum.PRIEST);      //-- 정치형(힐러)
        ObjectClassDic.Add("SOLDIER", ObjectClassTypeEnum.SOLDIER);     //-- 근전형 딜러
        ObjectClassDic.Add("ARCHER", ObjectClassTypeEnum.ARCHER);      //-- 관리형 딜러
    }

    /// <summary>
    /// Logs the unknown key before throwing, as ObjectTypeEnumParse does, because the Exception
    /// carries no message.
    /// </summary>
    public ObjectClassTypeEnum jObjectClassTypeEnumParse(string key)
    {
        if (ObjectClassDic.ContainsKey(key) == false)
        {
            UnityEngine.Debug.Log(" ClassType : " + key);
            throw new Exception();
        }

        return ObjectClassDic[key];
    }
    public string ObjectStringParse(ObjectClassTypeEnum type)
    {
        foreach (KeyValuePair<string, ObjectClassTypeEnum> pair in ObjectClassDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region ItemSortTypeEnum
    /// <summary>
    /// Only two sort codes; any other text fails in mItemSortTypeEnumParse.
    /// </summary>
    private Dictionary<string, ItemSortTypeEnum> ItemSortDic = new Dictionary<string, ItemSortTypeEnum>();

    private void InitItemSortType()
    {
        ItemSortDic.Add("USER_ID", ItemSortTypeEnum.USER_ID);
        ItemSortDic.Add("GRADE", ItemSortTypeEnum.GRADE);
    }
    public ItemSortTypeEnum mItemSortTypeEnumParse(string key)
    {
        if (ItemSortDic.ContainsKey(key) == false)
            throw new Exception();

        return ItemSortDic[key];
    }
    public string ObjectStringParse(ItemSortTypeEnum type)
    {
        foreach (KeyValuePair<string, ItemSortTypeEnum> pair in ItemSortDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region MissionTypeEnum
    /// <summary>
    /// Mission category codes, each key matching its MissionTypeEnum member.
    /// </summary>
    private Dictionary<string, MissionTypeEnum> MissionTypeDic = new Dictionary<string, MissionTypeEnum>();

    private void InitMissionType()
    {
        MissionTypeDic.Add("MAIN_MISSION", MissionTypeEnum.MAIN_MISSION);
        MissionTypeDic.Add("NEXT_MAIN_MISSION", MissionTypeEnum.NEXT_MAIN_MISSION);
        MissionTypeDic.Add("TUTORIAL_MISSION", MissionTypeEnum.TUTORIAL_MISSION);
        MissionTypeDic.Add("COMMON_MISSION", MissionTypeEnum.COMMON_MISSION);
        MissionTypeDic.Add("DAILY_MISSION", MissionTypeEnum.DAILY_MISSION);
    }
    /// <summary>
    /// Strict lookup; a null key throws ArgumentNullException from ContainsKey instead of the plain
    /// Exception.
    /// </summary>
    public MissionTypeEnum mMissionTypeEnumParse(string key)
    {
        if (MissionTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return MissionTypeDic[key];
    }
    public string ObjectStringParse(MissionTypeEnum type)
    {
        foreach (KeyValuePair<string, MissionTypeEnum> pair in MissionTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region MissionRequiredTypeEnum
    /// <summary>
    /// Required-type codes. "HERO" and "DECO" here parse to MissionRequiredTypeEnum members,
    /// independently of TypeDic.
    /// </summary>
    private Dictionary<string, MissionRequiredTypeEnum> MissionRequiredTypeDic = new Dictionary<string, MissionRequiredTypeEnum>();

    private void InitMissionRequiredType()
    {
        MissionRequiredTypeDic.Add("CASTLE", MissionRequiredTypeEnum.CASTLE);
        MissionRequiredTypeDic.Add("HERO", MissionRequiredTypeEnum.HERO);
        MissionRequiredTypeDic.Add("STAGE", MissionRequiredTypeEnum.STAGE);
        MissionRequiredTypeDic.Add("TECH_TREE", MissionRequiredTypeEnum.TECH_TREE);
        MissionRequiredTypeDic.Add("DECO", MissionRequiredTypeEnum.DECO);
        MissionRequiredTypeDic.Add("DUMMY", MissionRequiredTypeEnum.DUMMY);
        MissionRequiredTypeDic.Add("FLOW_CLEAR", MissionRequiredTypeEnum.FLOW_CLEAR);
    }
    public MissionRequiredTypeEnum mMissionRequiredTypeEnumParse(string key)
    {
        if (MissionRequiredTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return MissionRequiredTypeDic[key];
    }
    /// <summary>
    /// Scans MissionRequiredTypeDic; MissionRequiredTypeEnum.DUMMY returns "DUMMY" like any other
    /// entry.
    /// </summary>
    public string ObjectStringParse(MissionRequiredTypeEnum type)
    {
        foreach (KeyValuePair<string, MissionRequiredTypeEnum> pair in MissionRequiredTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region PveTypeEnum
    /// <summary>
    /// PvE stage codes: NONE, NORMAL_1 to NORMAL_10, BOSS_1 to BOSS_10, MAZE_1 and MAZE_2, four
    /// tutorial codes and two more, 29 entries in all. The reverse lookup may compare up to 29
    /// entries per call.
    /// </summary>
    private Dictionary<string, PveTypeEnum> PveTypeDic = new Dictionary<string, PveTypeEnum>();

    private void InitPveType()
    {
        PveTypeDic.Add("NONE", PveTypeEnum.NONE);
        PveTypeDic.Add("NORMAL_1", PveTypeEnum.NORMAL_1);
        PveTypeDic.Add("NORMAL_2", PveTypeEnum.NORMAL_2);
        PveTypeDic.Add("NORMAL_3", PveTypeEnum.NORMAL_3);
        PveTypeDic.Add("NORMAL_4", PveTypeEnum.NORMAL_4);
        PveTypeDic.Add("NORMAL_5", PveTypeEnum.NORMAL_5);
        PveTypeDic.Add("NORMAL_6", PveTypeEnum.NORMAL_6);
        PveTypeDic.Add("NORMAL_7", PveTypeEnum.NORMAL_7);
        PveTypeDic.Add("NORMAL_8", PveTypeEnum.NORMAL_8);
        PveTypeDic.Add("NORMAL_9", PveTypeEnum.NORMAL_9);
        PveTypeDic.Add("NORMAL_10", PveTypeEnum.NORMAL_10);
        PveTypeDic.Add("BOSS_1", PveTypeEnum.BOSS_1);
        PveTypeDic.Add("BOSS_2", PveTypeEnum.BOSS_2);
        PveTypeDic.Add("BOSS_3", PveTypeEnum.BOSS_3);
        PveTypeDic.Add("BOSS_4", PveTypeEnum.BOSS_4);
        PveTypeDic.Add("BOSS_5", PveTypeEnum.BOSS_5);
        PveTypeDic.Add("BOSS_6", PveTypeEnum.BOSS_6);
        PveTypeDic.Add("BOSS_7", PveTypeEnum.BOSS_7);
        PveTypeDic.Add("BOSS_8", PveTypeEnum.BOSS_8);
        PveTypeDic.Add("BOSS_9", PveTypeEnum.BOSS_9);
        PveTypeDic.Add("BOSS_10", PveTypeEnum.BOSS_10);
        PveTypeDic.Add("MAZE_1", PveTypeEnum.MAZE_1);
        PveTypeDic.Add("MAZE_2", PveTypeEnum.MAZE_2);
        // Only tutorials 1, 2, 4 and 6 have entries, so "TUTORIAL_3" or "TUTORIAL_5" make
        // mMissionPveTypeEnumParse throw.
        PveTypeDic.Add("TUTORIAL_1", PveTypeEnum.TUTORIAL_1);
        PveTypeDic.Add("TUTORIAL_2", PveTypeEnum.TUTORIAL_2);
        PveTypeDic.Add("TUTORIAL_4", PveTypeEnum.TUTORIAL_4);
        PveTypeDic.Add("TUTORIAL_6", PveTypeEnum.TUTORIAL_6);
        PveTypeDic.Add("DUMMY_BATTLE", PveTypeEnum.DUMMY_BATTLE);
        PveTypeDic.Add("TEST_MAP", PveTypeEnum.TEST_MAP);
    }
    public PveTypeEnum mMissionPveTypeEnumParse(string key)
    {
        if (PveTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return PveTypeDic[key];
    }
    /// <summary>
    /// Throws for any PveTypeEnum value without an entry, such as a tutorial number not added
    /// above.
    /// </summary>
    public string ObjectStringParse(PveTypeEnum type)
    {
        foreach (KeyValuePair<string, PveTypeEnum> pair in PveTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region TutorialActionTypeEnum
    /// <summary>
    /// Tutorial action codes, with "NONE" included as an entry that can be parsed.
    /// </summary>
    private Dictionary<string, TutorialActionTypeEnum> TutorialActionTypeDic = new Dictionary<string, TutorialActionTypeEnum>();

    private void InitTutorialActionType()
    {
        TutorialActionTypeDic.Add("NONE", TutorialActionTypeEnum.NONE);
        TutorialActionTypeDic.Add("TALK", TutorialActionTypeEnum.TALK);
        TutorialActionTypeDic.Add("MOVE", TutorialActionTypeEnum.MOVE);
        TutorialActionTypeDic.Add("TOUCH", TutorialActionTypeEnum.TOUCH);
        TutorialActionTypeDic.Add("RUN_UNIT", TutorialActionTypeEnum.RUN_UNIT);
        TutorialActionTypeDic.Add("RUN_BUILDING", TutorialActionTypeEnum.RUN_BUILDING);
        TutorialActionTypeDic.Add("RUN_CASTLE", TutorialActionTypeEnum.RUN_CASTLE);
    }
    public TutorialActionTypeEnum mTutorialActionTypeEnumParse(string key)
    {
        if (TutorialActionTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return TutorialActionTypeDic[key];
    }
    public string ObjectStringParse(TutorialActionTypeEnum type)
    {
        foreach (KeyValuePair<string, TutorialActionTypeEnum> pair in TutorialActionTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region SeqStateEnum
    /// <summary>
    /// Sequence state codes. The table only maps names and enforces no order between READY, RUNNING
    /// and COMPLETE.
    /// </summary>
    private Dictionary<string, SeqStateEnum> SeqStateEnumDic = new Dictionary<string, SeqStateEnum>();

    private void InitSeqState()
    {
        SeqStateEnumDic.Add("NONE", SeqStateEnum.NONE);
        SeqStateEnumDic.Add("READY", SeqStateEnum.READY);
        SeqStateEnumDic.Add("RUNNING", SeqStateEnum.RUNNING);
        SeqStateEnumDic.Add("COMPLETE", SeqStateEnum.COMPLETE);
    }
    public SeqStateEnum mSeqStateEnumParse(string key)
    {
        if (SeqStateEnumDic.ContainsKey(key) == false)
            throw new Exception();

        return SeqStateEnumDic[key];
    }
    public string ObjectStringParse(SeqStateEnum type)
    {
        foreach (KeyValuePair<string, SeqStateEnum> pair in SeqStateEnumDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region ItemParentClassEnum
    /// <summary>
    /// Parent-class codes. "HERO", "UNIT" and "BUILDING" parse here to ItemParentClassEnum members,
    /// independently of the other tables.
    /// </summary>
    private Dictionary<string, ItemParentClassEnum> ItemParentClassEnumDic = new Dictionary<string, ItemParentClassEnum>();

    private void InitItemParentClassType()
    {
        ItemParentClassEnumDic.Add("ZONE", ItemParentClassEnum.ZONE);
        ItemParentClassEnumDic.Add("AREA", ItemParentClassEnum.AREA);
        ItemParentClassEnumDic.Add("CASTLE", ItemParentClassEnum.CASTLE);
        ItemParentClassEnumDic.Add("BUILDING", ItemParentClassEnum.BUILDING);
        ItemParentClassEnumDic.Add("UNIT", ItemParentClassEnum.UNIT);
        ItemParentClassEnumDic.Add("HERO", ItemParentClassEnum.HERO);
        ItemParentClassEnumDic.Add("SQUAD", ItemParentClassEnum.SQUAD);
        ItemParentClassEnumDic.Add("ITEM", ItemParentClassEnum.ITEM);
        ItemParentClassEnumDic.Add("SPELL", ItemParentClassEnum.SPELL);
        ItemParentClassEnumDic.Add("RELIC", ItemParentClassEnum.RELIC);
    }
    /// <summary>
    /// Strict lookup over the ten parent-class codes.
    /// </summary>
    public ItemParentClassEnum mItemParentClassTypeEnumParse(string key)
    {
        if (ItemParentClassEnumDic.ContainsKey(key) == false)
            throw new Exception();

        return ItemParentClassEnumDic[key];
    }
    public string ObjectStringParse(ItemParentClassEnum type)
    {
        foreach (KeyValuePair<string, ItemParentClassEnum> pair in ItemParentClassEnumDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region ServerTypeEnum
    /// <summary>
    /// Server codes, filled by InitLobby; both "LOBBY" and "GAME" live in ServerDic.
    /// </summary>
    private Dictionary<string, ServerTypeEnum> ServerDic = new Dictionary<string, ServerTypeEnum>();
    private void InitLobby()
    {
        ServerDic.Add("LOBBY", ServerTypeEnum.LOBBY);
        ServerDic.Add("GAME", ServerTypeEnum.GAME);
    }
    /// <summary>
    /// Strict lookup over the two server codes.
    /// </summary>
    public ServerTypeEnum ServerTypeEnumParse(string key)
    {
        if (ServerDic.ContainsKey(key) == false)
            throw new Exception();

        return ServerDic[key];
    }
    public string ObjectStringParse(ServerTypeEnum type)
    {
        foreach (KeyValuePair<string, ServerTypeEnum> pair in ServerDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region Prefer
    /// <summary>
    /// Preference codes; "NONE" is a parseable entry, next to "GROUND" and "AIR".
    /// </summary>
    private Dictionary<string, PreferEnum> Prefer = new Dictionary<string, PreferEnum>();

    private void InitPrefer()
    {
        Prefer.Add("NONE", PreferEnum.NONE);
        Prefer.Add("GROUND", PreferEnum.GROUND);
        Prefer.Add("AIR", PreferEnum.AIR);
    }
    public PreferEnum jPreferEnumParse(string key)
    {
        if (Prefer.ContainsKey(key) == false)
            throw new Exception();

        return Prefer[key];
    }
    public string ObjectStringParse(PreferEnum type)
    {
        foreach (KeyValuePair<string, PreferEnum> pair in Prefer)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region TF
    /// <summary>
    /// Bool reader that defaults to true. Only the exact text "FALSE" gives false, so "false", "",
    /// null or any other text yields true. Example: "FALSE" gives false, "False" gives true.
    /// </summary>
    public bool TryParseAlwaysTrue(string value)
    {
        if (value == "FALSE")
            return false;

        return true;
    }

    /// <summary>
    /// Mirror of TryParseAlwaysTrue that defaults to false. Only the exact text "TRUE" gives true;
    /// "true", null and anything else yield false.
    /// </summary>
    public bool TryParseBool(string value)
    {
        if (value == "TRUE")
            return true;

        return false;
    }
    /// <summary>
    /// Writes the upper-case form. Text produced here, read back by either TryParseBool or
    /// TryParseAlwaysTrue, returns the original value.
    /// </summary>
    public string ToString(bool value)
    {
        if (value == true)
            return "TRUE";

        return "FALSE";
    }

    /// <summary>
    /// Accepts lower-case "true" as well as "TRUE", but not mixed case such as "True". Everything
    /// else, null included, gives false.
    /// </summary>
    public bool HTryParseBool(string value)
    {
        if (value == "true" || value == "TRUE")
            return true;

        return false;
    }

    /// <summary>
    /// Lower-case writer. Its text round-trips only through HTryParseBool: TryParseBool reads
    /// "true" as false, and TryParseAlwaysTrue reads "false" as true.
    /// </summary>
    public string HToString(bool value)
    {
        if (value == true)
            return "true";

        return "false";
    }

    #endregion
    #region AISkillConditionType
    /// <summary>
    /// Single entry, so jAISkillConditionTypeEnumParse accepts only "DIST".
    /// </summary>
    private Dictionary<string, AISkillConditionType> AISkillConditionTypeDic = new Dictionary<string, AISkillConditionType>();

    private void InitAISkillConditionType()
    {
        AISkillConditionTypeDic.Add("DIST", AISkillConditionType.DIST);
    }
    public AISkillConditionType jAISkillConditionTypeEnumParse(string key)
    {
        if (AISkillConditionTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return AISkillConditionTypeDic[key];
    }
    public string ObjectStringParse(AISkillConditionType type)
    {
        foreach (KeyValuePair<string, AISkillConditionType> pair in AISkillConditionTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region AISkillActionType
    /// <summary>
    /// Skill action codes. Most keys are upper-case, but the last one is mixed-case and must be
    /// supplied with that exact casing.
    /// </summary>
    private Dictionary<string, AISkillActionType> AISkillActionTypeDic = new Dictionary<string, AISkillActionType>();

    private void InitAISkillActionType()
    {
        AISkillActionTypeDic.Add("VOSS_NORMAL", AISkillActionType.VOSS_NORMAL);
        AISkillActionTypeDic.Add("VOSS_OVERLOAD", AISkillActionType.VOSS_OVERLOAD);
        AISkillActionTypeDic.Add("ARTOO_NORMAL", AISkillActionType.ARTOO_NORMAL);
        AISkillActionTypeDic.Add("ARTOO_SHOCK", AISkillActionType.ARTOO_SHOCK);
        AISkillActionTypeDic.Add("KASA_NORMAL", AISkillActionType.KASA_NORMAL);
        AISkillActionTypeDic.Add("KASA_HIDE", AISkillActionType.KASA_HIDE);
        AISkillActionTypeDic.Add("KETH_NORMAL", AISkillActionType.KETH_NORMAL);
        AISkillActionTypeDic.Add("KETH_FORCING", AISkillActionType.KETH_FORCING);
        AISkillActionTypeDic.Add("BASIC_ATTACK", AISkillActionType.BASIC_ATTACK);
        AISkillActionTypeDic.Add("BASIC_SKILL", AISkillActionType.BASIC_SKILL);
        AISkillActionTypeDic.Add("BASIC_SKILL_TARGETING", AISkillActionType.BASIC_SKILL_TARGETING);
        AISkillActionTypeDic.Add("AbilSpecificSpelluR30", AISkillActionType.AbilSpecificSpelluR30);
    }
    public AISkillActionType jAISkillActionTypeEnumParse(string key)
    {
        if (AISkillActionTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return AISkillActionTypeDic[key];
    }
    /// <summary>
    /// Scans the twelve action entries; a member without an entry throws.
    /// </summary>
    public string ObjectStringParse(AISkillActionType type)
    {
        foreach (KeyValuePair<string, AISkillActionType> pair in AISkillActionTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region NormalAbnormalTargetGroupType
    /// <summary>
    /// Target-group codes. This is the only table here where one key differs from its member's
    /// name: "FRIEND" maps to UNIT_HERO.
    /// </summary>
    private Dictionary<string, AIAbnormalTargetGroupType> NormalAbnormalTargetGroupTypeTypeDic = new Dictionary<string, AIAbnormalTargetGroupType>();

    private void InitNormalAbnormalTargetGroupType()
    {
        NormalAbnormalTargetGroupTypeTypeDic.Add("UNIT", AIAbnormalTargetGroupType.UNIT);
        NormalAbnormalTargetGroupTypeTypeDic.Add("HERO", AIAbnormalTargetGroupType.HERO);
        NormalAbnormalTargetGroupTypeTypeDic.Add("BUILDING", AIAbnormalTargetGroupType.BUILDING);
        // Because of this mapping, jAIAbnormalTargetGroupTypeEnumParse("FRIEND") gives UNIT_HERO,
        // and ObjectStringParse(AIAbnormalTargetGroupType.UNIT_HERO) gives "FRIEND". The text
        // "UNIT_HERO" itself does not parse.
        NormalAbnormalTargetGroupTypeTypeDic.Add("FRIEND", AIAbnormalTargetGroupType.UNIT_HERO);
    }

    public AIAbnormalTargetGroupType jAIAbnormalTargetGroupTypeEnumParse(string key)
    {
        if (NormalAbnormalTargetGroupTypeTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return NormalAbnormalTargetGroupTypeTypeDic[key];
    }
    public string ObjectStringParse(AIAbnormalTargetGroupType type)
    {
        foreach (KeyValuePair<string, AIAbnormalTargetGroupType> pair in NormalAbnormalTargetGroupTypeTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region NormalAbnormalAttach
    /// <summary>
    /// Attach-point codes are capitalised words ("Body", not "BODY"), and lookup is case-sensitive.
    /// </summary>
    private Dictionary<string, AIAbnormalAttach> NormalAbnormalAttachDic = new Dictionary<string, AIAbnormalAttach>();

    private void InitNormalAbnormalAttach()
    {
        NormalAbnormalAttachDic.Add("Body", AIAbnormalAttach.Body);
        NormalAbnormalAttachDic.Add("Upper", AIAbnormalAttach.Upper);
        NormalAbnormalAttachDic.Add("Lower", AIAbnormalAttach.Lower);
    }

    public AIAbnormalAttach jAIAbnormalAttachEnumParse(string key)
    {
        if (NormalAbnormalAttachDic.ContainsKey(key) == false)
            throw new Exception();

        return NormalAbnormalAttachDic[key];
    }
    public string ObjectStringParse(AIAbnormalAttach type)
    {
        foreach (KeyValuePair<string, AIAbnormalAttach> pair in NormalAbnormalAttachDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region ShopCategory
    /// <summary>
    /// Shop category codes. Each key matches its ShopCategory member letter for letter, so records
    /// must use exactly these spellings.
    /// </summary>
    private Dictionary<string, ShopCategory> ShopCategoryDic = new Dictionary<string, ShopCategory>();

    private void InitShopCategory()
    {
        ShopCategoryDic.Add("STYLE", ShopCategory.STYLE);
        ShopCategoryDic.Add("FRAME", ShopCategory.FRAME);
        ShopCategoryDic.Add("PORTRAIT", ShopCategory.PORTRAIT);

        ShopCategoryDic.Add("CASTLE_STYLE", ShopCategory.CASTLE_STYLE);
        ShopCategoryDic.Add("BUILDING_STYLE", ShopCategory.BUILDING_STYLE);
        ShopCategoryDic.Add("PROP_STYLE", ShopCategory.PROP_STYLE);
        ShopCategoryDic.Add("DECORATION_STYLE", ShopCategory.DECORATION_STYLE);

        ShopCategoryDic.Add("HERO_ABIL", ShopCategory.HERO_ABIL);
        ShopCategoryDic.Add("HERO_FRAME", ShopCategory.HERO_FRAME);
        ShopCategoryDic.Add("HERO_STYLE", ShopCategory.HERO_STYLE);
        ShopCategoryDic.Add("HERO_EXTENED_ABIL", ShopCategory.HERO_EXTENED_ABIL);

        ShopCategoryDic.Add("UNIT_ABIL", ShopCategory.UNIT_ABIL);
        ShopCategoryDic.Add("UNIT_FRAME", ShopCategory.UNIT_FRAME);
        ShopCategoryDic.Add("UNIT_STYLE", ShopCategory.UNIT_STYLE);
        ShopCategoryDic.Add("UNIT_EXTENED_ABIL", ShopCategory.UNIT_EXTENED_ABIL);
        ShopCategoryDic.Add("RANDOM_PREVIEW", ShopCategory.RANDOM_PREVIEW);       // 좌측 테이블에서만 쓰입니다.. 

        ShopCategoryDic.Add("COSTUME", ShopCategory.COSTUME);
        ShopCategoryDic.Add("CASH", ShopCategory.CASH);
        ShopCategoryDic.Add("LUMBER", ShopCategory.LUMBER);
        ShopCategoryDic.Add("GOLD", ShopCategory.GOLD);
    }
    /// <summary>
    /// Strict lookup over the shop category codes, "RANDOM_PREVIEW" included.
    /// </summary>
    public ShopCategory mItemShopCategoryEnumParse(string key)
    {
        if (ShopCategoryDic.ContainsKey(key) == false)
            throw new Exception();

        return ShopCategoryDic[key];
    }
    public string ObjectStringParse(ShopCategory type)
    {
        foreach (KeyValuePair<string, ShopCategory> pair in ShopCategoryDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion

    #region EventReward
    /// <summary>
    /// Reward codes in mixed case with underscores, such as "Rsc_Cash". "None" is a real entry and
    /// parses to EventRewardTypeEnum.None.
    /// </summary>
    private Dictionary<string, EventRewardTypeEnum> EventRewardDic = new Dictionary<string, EventRewardTypeEnum>();

    private void InitEventReward()
    {
        EventRewardDic.Add("None", EventRewardTypeEnum.None);
        EventRewardDic.Add("Rsc_Cash", EventRewardTypeEnum.Rsc_Cash);
        EventRewardDic.Add("Rsc_Gold", EventRewardTypeEnum.Rsc_Gold);
        EventRewardDic.Add("Rsc_Lumber", EventRewardTypeEnum.Rsc_Lumber);
        EventRewardDic.Add("Medal", EventRewardTypeEnum.Medal);
        EventRewardDic.Add("Gold_Medal", EventRewardTypeEnum.Gold_Medal);
        EventRewardDic.Add("Rsc_Gold_Collect_Boost", EventRewardTypeEnum.Rsc_Gold_Collect_Boost);
        EventRewardDic.Add("Rsc_Lumber_Collect_Boost", EventRewardTypeEnum.Rsc_Lumber_Collect_Boost);
        EventRewardDic.Add("Rsc_Gold_Acquired_Boost", EventRewardTypeEnum.Rsc_Gold_Acquired_Boost);
        EventRewardDic.Add("Rsc_Lumber_Acquired_Boost", EventRewardTypeEnum.Rsc_Lumber_Acquired_Boost);
        EventRewardDic.Add("GachaItem", EventRewardTypeEnum.GachaItem);
        EventRewardDic.Add("GachaProb", EventRewardTypeEnum.GachaProb);
        EventRewardDic.Add("DC_Rsc_Cash", EventRewardTypeEnum.DC_Rsc_Cash);
        EventRewardDic.Add("DC_Rsc_Gold_Lumber", EventRewardTypeEnum.DC_Rsc_Gold_Lumber);
    }
    /// <summary>
    /// Gives the same result as the other strict parsers with the test inverted: a found key
    /// returns at once, and a missing one falls through to the throw.
    /// </summary>
    public EventRewardTypeEnum mEventRewardTypeEnumParse(string key)
    {
        if (EventRewardDic.ContainsKey(key))
            return EventRewardDic[key];

        throw new Exception();
    }

    public string ObjectStringParse(EventRewardTypeEnum type)
    {
        foreach (KeyValuePair<string, EventRewardTypeEnum> pair in EventRewardDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        // Unlike most overloads, an unmapped value returns string.Empty here rather than throwing,
        // so callers get an empty string to check for.
        return string.Empty;
    }
    #endregion
    #region EventRewardMethod
    private Dictionary<string, EventRewardMethodEnum> EventRewardMethodDic = new Dictionary<string, EventRewardMethodEnum>();

    private void InitEventRewardMethod()
    {
        EventRewardMethodDic.Add("Direct", EventRewardMethodEnum.Direct);
        EventRewardMethodDic.Add("Post", EventRewardMethodEnum.Post);
    }
    /// <summary>
    /// As in mEventRewardTypeEnumParse, the found case returns first and any other key throws.
    /// </summary>
    public EventRewardMethodEnum mEventRewardMethodEnumParse(string key)
    {
        if (EventRewardMethodDic.ContainsKey(key))
            return EventRewardMethodDic[key];

        throw new Exception();

    }

    public string ObjectStringParse(EventRewardMethodEnum type)
    {
        foreach (KeyValuePair<string, EventRewardMethodEnum> pair in EventRewardMethodDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        // Returns string.Empty for an unmapped value instead of throwing.
        return string.Empty;
    }
    #endregion

    #region EventType
    /// <summary>
    /// Event type codes, all prefixed "EVT_".
    /// </summary>
    private Dictionary<string, EventTypeEnum> EventDic = new Dictionary<string, EventTypeEnum>();

    private void InitEventType()
    {
        EventDic.Add("EVT_ATTENDANCE", EventTypeEnum.EVT_ATTENDANCE);
        EventDic.Add("EVT_ATTENDANCE_COMBO", EventTypeEnum.EVT_ATTENDANCE_COMBO);
        EventDic.Add("EVT_LEVEL_UP", EventTypeEnum.EVT_LEVEL_UP);
        EventDic.Add("EVT_SPECIAL_LEVEL_UP", EventTypeEnum.EVT_SPECIAL_LEVEL_UP);
        EventDic.Add("EVT_BATTLE_ENTER", EventTypeEnum.EVT_BATTLE_ENTER);
        EventDic.Add("EVT_BATTLE_WIN", EventTypeEnum.EVT_BATTLE_WIN);
        EventDic.Add("EVT_SPECIAL_TIME", EventTypeEnum.EVT_SPECIAL_TIME);
        EventDic.Add("EVT_SHOP_PRICE_DC", EventTypeEnum.EVT_SHOP_PRICE_DC);
        EventDic.Add("EVT_DIA_PRICE_DC", EventTypeEnum.EVT_DIA_PRICE_DC);
        EventDic.Add("EVT_RSC_PRODUCE_UP", EventTypeEnum.EVT_RSC_PRODUCE_UP);
        EventDic.Add("EVT_OPEN_HERO_GACHA_DC", EventTypeEnum.EVT_OPEN_HERO_GACHA_DC);
    }
    /// <summary>
    /// Strict, even though its reverse overload returns an empty string instead of throwing.
    /// </summary>
    public EventTypeEnum mEventTypeEnumParse(string key)
    {
        if (EventDic.ContainsKey(key) == false)
            throw new Exception();

        return EventDic[key];
    }
    public string ObjectStringParse(EventTypeEnum type)
    {
        foreach (KeyValuePair<string, EventTypeEnum> pair in EventDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        // Empty-string result for an unmapped value, matching the other event tables.
        return string.Empty;
    }
    #endregion
    #region EventCondition
    /// <summary>
    /// Condition codes in capitalised form, such as "LevelUp"; "levelup" does not parse.
    /// </summary>
    private Dictionary<string, EventConditionEnum> EvnetConditionDic = new Dictionary<string, EventConditionEnum>();

    private void InitEventConditionType()
    {
        EvnetConditionDic.Add("Provide", EventConditionEnum.Provide);
        EvnetConditionDic.Add("Join", EventConditionEnum.Join);
        EvnetConditionDic.Add("Login", EventConditionEnum.Login);
        EvnetConditionDic.Add("LevelUp", EventConditionEnum.LevelUp);
        EvnetConditionDic.Add("BattleCount", EventConditionEnum.BattleCount);
        EvnetConditionDic.Add("WinCount", EventConditionEnum.WinCount);
    }
    public EventConditionEnum mEventConditionEnumParse(string key)
    {
        if (EvnetConditionDic.ContainsKey(key) == false)
            throw new Exception();

        return EvnetConditionDic[key];
    }
    public string ObjectStringParse(EventConditionEnum type)
    {
        foreach (KeyValuePair<string, EventConditionEnum> pair in EvnetConditionDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        // Returns string.Empty for an unmapped EventConditionEnum value, as the other event tables
        // do.
        return string.Empty;
    }
    #endregion

    #region pve map type
    /// <summary>
    /// Map-type codes. Unlike the event tables, the reverse overload below throws.
    /// </summary>
    private Dictionary<string, PveMapType> PveMapTypeDic = new Dictionary<string, PveMapType>();

    private void InitPveMapType()
    {
        PveMapTypeDic.Add("NORMAL", PveMapType.NORMAL);
        PveMapTypeDic.Add("BOSS", PveMapType.BOSS);
    }
    public PveMapType mPveMapTypeEnumParse(string key)
    {
        if (PveMapTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return PveMapTypeDic[key];
    }
    public string ObjectStringParse(PveMapType type)
    {
        foreach (KeyValuePair<string, PveMapType> pair in PveMapTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion
    #region RarityType
    /// <summary>
    /// Rarity codes, one per RarityType member listed.
    /// </summary>
    private Dictionary<string, RarityType> RarityDic = new Dictionary<string, RarityType>();

    private void InitRarity()
    {
        RarityDic.Add("NORMAL", RarityType.NORMAL);
        RarityDic.Add("RARE", RarityType.RARE);
        RarityDic.Add("UNIQUE", RarityType.UNIQUE);
    }
    public RarityType mRarityTypeEnumParse(string key)
    {
        if (RarityDic.ContainsKey(key) == false)
            throw new Exception();

        return RarityDic[key];
    }
    /// <summary>
    /// Throws for any RarityType member without an entry.
    /// </summary>
    public string ObjectStringParse(RarityType type)
    {
        foreach (KeyValuePair<string, RarityType> pair in RarityDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion

    #region AIAttackAirGroundType
    /// <summary>
    /// Air/ground codes. "ALL" is also a key in GroupDic, where it maps to a different enum type.
    /// </summary>
    private Dictionary<string, AIAttackAirGroundType> AIAttackTypeDic = new Dictionary<string, AIAttackAirGroundType>();
    private void InitAIAttackAirGroundType()
    {
        AIAttackTypeDic.Add("AIR", AIAttackAirGroundType.AIR);
        AIAttackTypeDic.Add("GROUND", AIAttackAirGroundType.GROUND);
        AIAttackTypeDic.Add("ALL", AIAttackAirGroundType.ALL);
    }

    public AIAttackAirGroundType jAIAttackAirGroundTypeEnumParse(string key)
    {
        if (AIAttackTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return AIAttackTypeDic[key];
    }
    public string ObjectStringParse(AIAttackAirGroundType type)
    {
        foreach (KeyValuePair<string, AIAttackAirGroundType> pair in AIAttackTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion

    #region SoundMaterialEnum
    /// <summary>
    /// Sound material codes, with "NONE" as a parseable entry.
    /// </summary>
    private Dictionary<string, SoundMaterialEnum> SoundMaterialDic = new Dictionary<string, SoundMaterialEnum>();
    private void InitMaterial()
    {
        SoundMaterialDic.Add("NONE", SoundMaterialEnum.NONE);
        SoundMaterialDic.Add("SWORD", SoundMaterialEnum.SWORD);
        SoundMaterialDic.Add("MAGIC", SoundMaterialEnum.MAGIC);
    }
    public SoundMaterialEnum jSoundMaterialEnumParse(string key)
    {
        if (SoundMaterialDic.ContainsKey(key) == false)
            throw new Exception();

        return SoundMaterialDic[key];
    }
    public string ObjectStringParse(SoundMaterialEnum type)
    {
        foreach (KeyValuePair<string, SoundMaterialEnum> pair in SoundMaterialDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion

    #region AdviceConditionType
    /// <summary>
    /// Advice condition codes, each matching its AdviceConditionType member.
    /// </summary>
    private Dictionary<string, AdviceConditionType> AdviceConditionTypeDic = new Dictionary<string, AdviceConditionType>();
    private void InitAdviceCondition()
    {
        AdviceConditionTypeDic.Add("LACK_BUILDING_CNT", AdviceConditionType.LACK_BUILDING_CNT);
        AdviceConditionTypeDic.Add("LACK_BUILDING_LV", AdviceConditionType.LACK_BUILDING_LV);
        AdviceConditionTypeDic.Add("EMPTY_HERO", AdviceConditionType.EMPTY_HERO);
        AdviceConditionTypeDic.Add("HERO_GRADE_UP", AdviceConditionType.HERO_GRADE_UP);
        AdviceConditionTypeDic.Add("EMPTY_HERO_BUFF", AdviceConditionType.EMPTY_HERO_BUFF);
        AdviceConditionTypeDic.Add("LACK_ATTACK_UNIT_CNT", AdviceConditionType.LACK_ATTACK_UNIT_CNT);
        AdviceConditionTypeDic.Add("LACK_DEFENCE_UNIT_CNT", AdviceConditionType.LACK_DEFENCE_UNIT_CNT);
        AdviceConditionTypeDic.Add("LACK_UNIT_LV", AdviceConditionType.LACK_UNIT_LV);
        AdviceConditionTypeDic.Add("RUN_GACHA", AdviceConditionType.RUN_GACHA);
        AdviceConditionTypeDic.Add("PLAY_ATTACK", AdviceConditionType.PLAY_ATTACK);
    }

    /// <summary>
    /// Strict lookup over the ten advice codes.
    /// </summary>
    public AdviceConditionType jAdviceConditionTypeEnumParse(string key)
    {
        if (AdviceConditionTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return AdviceConditionTypeDic[key];
    }
    public string ObjectStringParse(AdviceConditionType type)
    {
        foreach (KeyValuePair<string, AdviceConditionType> pair in AdviceConditionTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion

    #region SocialMissionType
    /// <summary>
    /// Social mission codes. Keys must be spelled letter for letter as the enum members.
    /// </summary>
    private Dictionary<string, SocialMissionType> SocialMissionTypeDic = new Dictionary<string, SocialMissionType>();

    private void InitSocialMissionType()
    {
        SocialMissionTypeDic.Add("MY_ZONE_LV", SocialMissionType.MY_ZONE_LV);
        SocialMissionTypeDic.Add("CASTLE_LV", SocialMissionType.CASTLE_LV);
        SocialMissionTypeDic.Add("CLEAR_PVE", SocialMissionType.CLEAR_PVE);
        SocialMissionTypeDic.Add("TRAINNIG_UNIT", SocialMissionType.TRAINNIG_UNIT);
        SocialMissionTypeDic.Add("BUILD_BUILDING", SocialMissionType.BUILD_BUILDING);
    }

    public SocialMissionType mSocialMissionTypeEnumParse(string key)
    {
        if (SocialMissionTypeDic.ContainsKey(key) == false)
            throw new Exception();

        return SocialMissionTypeDic[key];
    }
    public string ObjectStringParse(SocialMissionType type)
    {
        foreach (KeyValuePair<string, SocialMissionType> pair in SocialMissionTypeDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        throw new Exception();
    }
    #endregion

    #region MapLookEnum
    /// <summary>
    /// Two map-look codes.
    /// </summary>
    private Dictionary<string, MapLookEnum> MapLookDic = new Dictionary<string, MapLookEnum>();

    private void InitMapLookType()
    {
        MapLookDic.Add("TERRAIN", MapLookEnum.TERRAIN);
        MapLookDic.Add("GRASS", MapLookEnum.GRASS);
    }

    /// <summary>
    /// Strict lookup; any text other than "TERRAIN" or "GRASS" throws.
    /// </summary>
    public MapLookEnum MapLookEnumParse(string key)
    {
        if (MapLookDic.ContainsKey(key) == false)
            throw new Exception();

        return MapLookDic[key];
    }
    public string ObjectStringParse(MapLookEnum type)
    {
        foreach (KeyValuePair<string, MapLookEnum> pair in MapLookDic)
        {
            if (pair.Value == type)
                return pair.Key;
        }

        // Throws for any MapLookEnum value with no entry.
        throw new Exception();
    }
    #endregion
}
