/*
 * AIObject is the shared base for objects on the isometric map, including buildings, units, heroes
 * and skill objects, and it runs on the AIFsm state machine it extends. It keeps per-object
 * runtime state such as level, relation, health, cooldowns, buffs and the kill/heal links used
 * when the object dies. It looks up level data from the XML database, swaps render objects through
 * ResourceManager when the level changes or the object goes into the edit-mode slot, and drives
 * the move-grid widget during placement. It also holds the combat math: damage and heal amounts,
 * skill trigger checks with cooldowns, TrySkillAdjust followed by TryBuffAdjust, and the hooks
 * that run when the object dies. Most virtual members are empty or return a default here so that
 * subclasses can override them. SetInitValue must run before anything reads m_AIRecord, m_IO or
 * m_Health, and SetResetValue puts the runtime fields back to their defaults.
 */
using ObraRo;
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Debug=UnityEngine.Debug;

/// <summary>
/// Subclasses override the empty virtuals below; the non-virtual helpers rely on m_AIRecord, m_IO
/// and m_Health being set by SetInitValue.
/// </summary>
public class AIObject : AIFsm
{
    public AIObject()
    {
    }

    /// <summary>
    /// Returns true for every group except HERO, MOVEUNIT and ARMOUREDUNIT, so a BUILDING or ENV
    /// record gives true.
    /// </summary>
    public bool IsCrawl()
    {
        if (m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO &&
            (m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.MOVEUNIT &&
            m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.ARMOUREDUNIT))
            return true;
        return false;
    }

    /// <summary>
    /// Reads the rotate count from the type record; subclasses may override the property.
    /// </summary>
    virtual public int m_RotateCount
    {
        get { return m_AIRecord.m_RotateCount; }
    }

    // The replay command being run on this object; StateCommand sets it before each handler.
    [NonSerialized]
    public GameProtocol.__n14c85afd45ee6028313acea4 m_TempStateCommand;

    /// <summary>
    /// Changing Level makes the next read of m_ObjectLevelRecord fetch the row for the new level.
    /// </summary>
    [NonSerialized]
    public int Level = 1;
    /// <summary>
    /// Defaults to ENEMY and SetResetValue sets it back to ENEMY. MakeHeal and FindAIObjectOnTile
    /// compare it to tell allies from enemies.
    /// </summary>
    [NonSerialized]
    public Relation m_Relation = Relation.ENEMY;
    private int _Heath;

    //----------------------------------------
    [NonSerialized]
    public HealthProperty m_Health;
    [NonSerialized]
    public MyAni m_Ani = new MyAni();
    //----------------------------------------
    [NonSerialized]
    public bool AIEnable = true;

    [NonSerialized]
    public bool FromSpawnStartFlag = true;

    [NonSerialized]
    public int m_PosIndex = -1;

    [NonSerialized]
    public bool m_FirstIdle = true;
    [NonSerialized]
    public bool m_FirstTargetForAttackMove = true;
    
    [NonSerialized]
    public bool m_BossFollowEnable = true;
    /// <summary>
    /// One flag per skill slot, matching the two m_SkillType entries of a level record. While a
    /// slot's flag is true, CanAutoTriggerSkill refuses that slot.
    /// </summary>
    [NonSerialized]
    public bool[] CoolFlag = new bool[2];
    /// <summary>
    /// Cooldown length per skill slot, set by CanAutoTriggerSkill from the skill's
    /// m_CoolTimeInObject, or 0 for WALLBREAKER objects.
    /// </summary>
    [NonSerialized]
    public int[] CoolTimer = new int[2];

    /// <summary>
    /// Countdown value in seconds, read against m_fLastUpdateRealTime by GetRealRemainedTime.
    /// </summary>
    [NonSerialized]
    private int m_RemainedTime;

    /// <summary>
    /// realtimeSinceStartup at the last SetRemainedTime call. It is unscaled time, so pausing or
    /// slowing the game does not stop the countdown.
    /// </summary>
    [NonSerialized]
    public float m_fLastUpdateRealTime;
    [NonSerialized]
    public int m_Counter;
    /// <summary>
    /// IsSkillConditionPassed looks this id up to check the current target before allowing
    /// BEANBULLET or DRAGONFORCE skills.
    /// </summary>
    [NonSerialized]
    public ulong TargetGuid;
    [NonSerialized]
    public UnityEngine.Vector2 TargetLoc;
    [NonSerialized]
    public bool WantToDespawn;

    [NonSerialized]
    public ulong m_UniqueChildIdFromServer;
    [NonSerialized]
    public ushort m_LevelFromServer;
    [NonSerialized]
    public CommanderRelation m_CommanderRelation;
    [NonSerialized]
    public ulong m_BossId;
    [NonSerialized]
    public EnchantResultItem m_EnchantRetItem;
    [NonSerialized]
    public bool m_CreatedFromServer;

    [NonSerialized]
    public bool m_MovingSelection;

    //----------------------------------------------
    [NonSerialized]
    public bool m_Invinsible;
    [NonSerialized]
    public bool m_Confused;

    [NonSerialized]
    public AlphaEnum m_AlphaState = AlphaEnum.NORMAL;
    [NonSerialized]
    public bool m_CreateFromDeploy = false;
    [NonSerialized]
    public int m_SkillMax = 0;
    [NonSerialized]
    public int TempSkillIndex = -1;
    /// <summary>
    /// The object that landed the killing hit. TryRunSkillWhenDead passes its id to the killer's
    /// and this object's death-triggered instant skills.
    /// </summary>
    [NonSerialized]
    public AIObject m_WhoKillMe = null;
    /// <summary>
    /// When it is SENDTORESURRECT, TryRunSkillWhenDead spawns a copy of this unit. Both the copy
    /// and this object are set back to NONE afterwards.
    /// </summary>
    [NonSerialized]
    public AIResurrectionState m_ResurrectionState = AIResurrectionState.NONE;
    /// <summary>
    /// Unique id of the last HEALER that healed this object, stored by MemorizeHealer. On death it
    /// lets that healer run its TARGET_DEAD skill, and then it is cleared to 0.
    /// </summary>
    [NonSerialized]
    public ulong m_HealBufferId;

    /// <summary>
    /// Fraction of outgoing damage that heals this object when it is the attacker in
    /// TrySkillAdjust. For example, 0.2 on a 50-point hit restores 10 hp, capped at base health.
    /// </summary>
    [NonSerialized]
    public float m_DrainPercent = 0;

    [NonSerialized]
    public ulong NotWallTarget;

    [NonSerialized]
    public bool m_MoveSpeedUp = false;
    /// <summary>
    /// Switches TrySkillAdjust from scaling the damage by m_PassiveInfluenceMultiPlier to
    /// subtracting the scaled part.
    /// </summary>
    [NonSerialized]
    public bool m_IceSkin = false;
    [NonSerialized]
    public bool m_Immune = false;
    [NonSerialized]
    public ulong m_ParentCampId = 0;
    [NonSerialized]
    public int m_ParentCampType = 0;
    [NonSerialized]
    public bool m_Polymorphed = false;

    //-----------------
    [NonSerialized]
    public ulong m_TempId2 = 0;

    [NonSerialized]
    public bool m_DespawnedCall;
    //-----------------
    [NonSerialized]
    public IsoObject m_Shadow;
    //-----------------
    [NonSerialized]
    public ObjectTypeEnum m_CurrentAbnormal = ObjectTypeEnum.NONE;
    //-----------------

    [NonSerialized]
    public bool m_MoveEnableFlag = true;
    [NonSerialized]
    public bool m_FlyingExtinguish = false;

    [NonSerialized]
    public bool m_UnitAttackEnableFlag = true;
    [NonSerialized]
    public bool m_BuildingAttackEnableFlag = true;

    //-----------------
    [NonSerialized]
    public float m_PassiveInfluenceMultiPlier = 1.0f;
    [NonSerialized]
    public float m_SpeedMultiPlier = 1.0f;

    [NonSerialized]
    public float hiteffecttime;
    [NonSerialized]
    public float hitduration;
    /// <summary>
    /// The IsoObject on the same GameObject. SetInitValue fetches it when it is null and links its
    /// m_AIO back to this object.
    /// </summary>
    [NonSerialized]
    public IsoObject m_IO = null;
    [NonSerialized]
    public bool ShowHitFlag = false;
    [NonSerialized]
    public int ShowHitTimer = 0;

    /// <summary>
    /// Per-type static data (group, class, sounds, effects, speed, skill settings). SetResetValue
    /// does not clear it.
    /// </summary>
    [NonSerialized]
    public AIRecordXml m_AIRecord = null;

    [NonSerialized]
    public int m_iGachaItemID;
    /// <summary>
    /// While true, ChangeRenderObject and UpgradeRenderObject do nothing because no render object
    /// is attached. OnMoveToArrangeSlot sets it and OnDrawFromArrangeSlot clears it.
    /// </summary>
    [NonSerialized]
    public bool m_bInSlotInEditMode;


    /// <summary>
    /// Cache for m_ObjectLevelRecord. SetResetValue sets it to null so the next read fetches it
    /// again.
    /// </summary>
    private ObjectLevelXml _ObjectLevelRecord = null;
    /// <summary>
    /// Fetches the level row for m_IO.Def's object type at Level on first use and again whenever
    /// the cached row's m_Level differs from Level. On each fetch, m_SkillMax goes up by one for
    /// every non-NONE entry among the two m_SkillType slots. SetResetValue zeroes both the cache
    /// and m_SkillMax.
    /// </summary>
    public ObjectLevelXml m_ObjectLevelRecord
    {
        get
        {
            if (_ObjectLevelRecord == null)
            {
                _ObjectLevelRecord = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(m_IO.Def.m_ObjectTypeEnum, Level);
                for (int i = 0; i < 2; ++i)
                {
                    if (_ObjectLevelRecord.m_SkillType[i] != ObjectTypeEnum.NONE)
                        ++m_SkillMax;
                }
            }
            else
            {
                if (_ObjectLevelRecord.m_Level != Level)
                {
                    _ObjectLevelRecord = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(m_IO.Def.m_ObjectTypeEnum, Level);
                    for (int i = 0; i < 2; ++i)
                    {
                        if (_ObjectLevelRecord.m_SkillType[i] != ObjectTypeEnum.NONE)
                            ++m_SkillMax;
                    }
                }
            }
            return _ObjectLevelRecord;
        }
    }

    /// <summary>
    /// Base objects report not polymorphed; overrides may use m_Polymorphed.
    /// </summary>
    virtual public bool IsPolymorphed()
    {
        return false;
    }

    /// <summary>
    /// Coroutine that yields one frame at a time until `second` seconds of scaled Time.time have
    /// passed since it started.
    /// </summary>
    public IEnumerator Waiting(float second)
    {
        float ts = UnityEngine.Time.time;
        while (UnityEngine.Time.time - ts < second)
        {
            yield return null;
        }
    }

    /// <summary>
    /// True during the attacked-town tutorial, or when the game stage is NowWar, NowReplay or
    /// NowPveAttack.
    /// </summary>
    public bool IsGeneralInWarState()
    {

        if (MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial())
            return true;
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowWar) ||
            MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowReplay) ||
            MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttack))
            return true;
        return false;
    }

    /// <summary>
    /// Destroys the render object for the current type and Level and attaches the level-1 LAMB
    /// object. ReturnFromLambImage reverses this using the same Level, so Level must not change in
    /// between.
    /// </summary>
    public void ChangeToLambImage()
    {

        ResourceManager.instance.Destroy(m_AIRecord.m_ObjectTypeEnum, Level, m_IO.gameObject, this);
        GameObject o = ResourceManager.instance.Create(ObjectTypeEnum.LAMB, 1, m_IO.gameObject, this);
    }
    public void ReturnFromLambImage()
    {
        ResourceManager.instance.Destroy(ObjectTypeEnum.LAMB, 1, m_IO.gameObject, this);
        GameObject o = ResourceManager.instance.Create(m_AIRecord.m_ObjectTypeEnum, Level, m_IO.gameObject, this);
    }

    //  RObject는 선말한 상태에서, 
    //  curlevel == newlevel이면 암것도 안함
    //  curlevel != newlevel이면, curlevel RObject Clear후, newlevel RObject Set
    virtual public void ChangeRenderObject(int curlevel, int newlevel)
    {
        if (curlevel == newlevel)
        {
            return;
        }
        if (m_bInSlotInEditMode)
            return;

        if (curlevel >= 1)
        {
            ResourceManager.instance.Destroy(m_AIRecord.m_ObjectTypeEnum, curlevel, m_IO.gameObject, this);
        }
        if (newlevel >= 1)
        {
            GameObject o = ResourceManager.instance.Create(m_AIRecord.m_ObjectTypeEnum, newlevel, m_IO.gameObject, this);
        }
    }

    /// <summary>
    /// Assumes the object is going up exactly one level. For example, 4 destroys the level-3 render
    /// object and creates the level-4 one. A value of 1 or less returns because there is no lower
    /// level to remove.
    /// </summary>
    virtual public void UpgradeRenderObject(int newlevel)
    {
        if (newlevel <= 1)
            return;
        if (m_bInSlotInEditMode)
            return;
        ResourceManager.instance.Destroy(m_AIRecord.m_ObjectTypeEnum, newlevel - 1, m_IO.gameObject, this);

        GameObject o =  ResourceManager.instance.Create(m_AIRecord.m_ObjectTypeEnum, newlevel, m_IO.gameObject, this);
    }

    /// <summary>
    /// Sets Level, refills hp to base health and swaps the render object for a one-step upgrade. If
    /// the new level maps to a tutorial condition, it sends a message with the type name.
    /// </summary>
    public void LevelUp(int newlevel)
    {
        Level = newlevel;
        m_Health.SetDamagedHp(m_Health.GetBaseHealth());
        //Create Current Level RObject //Destroy Old Level RObject

        UpgradeRenderObject(newlevel);

        ProcConditionType proctype = ProcConditionHelper.GetProcConditionTypeFromLevel(newlevel);
        if (proctype != ProcConditionType.NONE)
        {
            MyUIManager.instance.SendTutorialMessage(new ProcCondition(proctype, m_AIRecord.m_ObjectTypeEnum.ToString()));
        }        
    }
    

    /// <summary>
    /// Same as LevelUp but handles any jump. For example, 2→5 destroys the level-2 object and
    /// creates the level-5 one, and an equal pair returns before anything changes.
    /// </summary>
    public void LevelChange(int curlevel, int newlevel)
    {
        if (curlevel == newlevel)
        {
            return;
        }
        Level = newlevel;
        m_Health.SetDamagedHp(m_Health.GetBaseHealth());
        
        //Create Current Level RObject //Destroy Old Level RObject
        ChangeRenderObject(curlevel, newlevel);

        ProcConditionType proctype = ProcConditionHelper.GetProcConditionTypeFromLevel(newlevel);
        if (proctype != ProcConditionType.NONE)
        {
            MyUIManager.instance.SendTutorialMessage(new ProcCondition(proctype, m_AIRecord.m_ObjectTypeEnum.ToString()));
        }

    }

    /// <summary>
    /// Stores the countdown and stamps the current unscaled time so GetRealRemainedTime can
    /// subtract the elapsed seconds.
    /// </summary>
    public void SetRemainedTime(int iRemainedTime)
    {
        m_RemainedTime = iRemainedTime;
        m_fLastUpdateRealTime = UnityEngine.Time.realtimeSinceStartup;
    }

    public int GetRemainedTime()
    {
        return m_RemainedTime;
    }

    /// <summary>
    /// Whole elapsed seconds are truncated before subtracting. For example, 60 set 12.7 s ago gives
    /// 60 - 12 = 48. The result goes negative once the time has run out.
    /// </summary>
    public int GetRealRemainedTime()
    {
        float fElapsedRealTime = UnityEngine.Time.realtimeSinceStartup - m_fLastUpdateRealTime;
        return (m_RemainedTime - (int)fElapsedRealTime);
    }

    /// <summary>
    /// Changes the level and refills hp without touching render objects or tutorial messages.
    /// Levels below 1 are ignored.
    /// </summary>
    public void SetLevelAndHealth(int newlevel)
    {
        if (newlevel < 1)
            return;

        Level = newlevel;
        m_Health.SetDamagedHp(m_Health.GetBaseHealth());
    }

    //MoveToArrangeSlot 이후, 타일없이 트리객체로 화면에 나타낼때 쓰인다.
    public void SetInitValue()
    {
        // Binds m_IO first because the record lookups below read m_IO.Def.
        if (m_IO == null)
        {
            m_IO = this.gameObject.GetComponent<IsoObject>();
            if (m_IO.m_AIO == null)
            {
                m_IO.m_AIO = this;
            }
        }
        Level = 1;
        m_AIRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(m_IO.Def.m_ObjectTypeEnum);
        // Reading the property fills the level cache and m_SkillMax before HealthProperty is
        // created.
        ObjectLevelXml obj = m_ObjectLevelRecord;

        //new hp
        m_Health = new HealthProperty(this);
        m_Health.SetDamagedHp(m_Health.GetBaseHealth());
        
        SetRemainedTime(m_AIRecord.m_BuildTime);

        // Watch towers, stone towers and wall gates get no animation setup.
        if (m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.WATCHTOWER &&
            m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.STONETOWER &&
            m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.WALLGATE
            )
        {
            m_Ani.InitAnimation(this);
        }

        switch (m_AIRecord.m_ObjectGroupEnum)
        {
            case ObjectGroupEnum.BUILDING:
            case ObjectGroupEnum.MOVEUNIT:
            case ObjectGroupEnum.HERO:
                if (m_Health.GetCurrentHp() <= 0)
                {
                    Process.GetCurrentProcess().Kill();
                    return;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Puts the runtime flags, timers, ids and cooldown slots back to their defaults and drops the
    /// level cache. m_AIRecord, m_IO, m_Health, m_AlphaState and m_Shadow keep their current
    /// values.
    /// </summary>
    public void SetResetValue()
    {
        m_TempId2 = 0;
        m_Polymorphed = false;
        m_ParentCampId = 0;
        m_ParentCampType = 0;
        m_Immune = false;

        //-----------
        m_IceSkin = false;
        m_MoveSpeedUp = false;
        m_BossFollowEnable = true;
        //-----------
        m_Invinsible = false;
        m_Confused = false;
        m_FirstTargetForAttackMove = true;
        //-----------
        m_Ani.ResetAnimation();

        m_CreatedFromServer = false;
        m_CommanderRelation = CommanderRelation.NONE;
        m_BossId = 0;

        m_Counter = 0;

        m_FirstIdle = true;

        //-----------
        m_PosIndex = -1;
        m_LevelFromServer = 0;
        m_UniqueChildIdFromServer = 0;
        m_Relation = Relation.ENEMY;
        AIEnable = true;

        FromSpawnStartFlag = true;
        ShowHitFlag = false;
        ShowHitTimer = 0;

        Level = 1;
        m_RemainedTime = 0;
        TargetGuid = 0;
        WantToDespawn = false;
        m_EnchantRetItem = null;
        m_MovingSelection = false;
        
        _ObjectLevelRecord = null;
        m_CreateFromDeploy = false;
        m_iGachaItemID = 0;
        m_bInSlotInEditMode = false;

        m_SkillMax = 0;
        TempSkillIndex = -1;

        // Both skill slots are cleared so no cooldown carries over.
        for (int i = 0; i < 2; ++i)
        {
            CoolFlag[i] = false;
            CoolTimer[i] = 0;
        }
        m_CurrentAbnormal = ObjectTypeEnum.NONE;
        m_WhoKillMe = null;
        m_ResurrectionState = AIResurrectionState.NONE;
        m_MoveEnableFlag = true;
        m_UnitAttackEnableFlag = true;
        m_BuildingAttackEnableFlag = true;
        m_PassiveInfluenceMultiPlier = 1.0f;
        m_SpeedMultiPlier = 1.0f;
        m_HealBufferId = 0;
        m_DrainPercent = 0;
        NotWallTarget = 0;
    }
    
    //-----------------

    public virtual void SetAlphaValue(float fval)
    {
    }

    /// <summary>
    /// A repeat of the current state returns early. The base class only stores the state.
    /// </summary>
    public virtual void SetAlpha(AlphaEnum alphaenum)
    {
        if (m_AlphaState == alphaenum)
            return;

        m_AlphaState = alphaenum;
    }
    
    /// <summary>
    /// index에 따라서 프로듀스 유닛타입과 프로듀스에 필요한 재료의 종류와 양을 돌려준다
    /// </summary>
    /// <param name="index">중요도순으로 0, 1, 2</param>
    public ProduceUnitBuffer GetProduceUnitInfo(int index)
    {
        // Throws when the type/level has no produce list, or when index is past its end. The
        // buffer carries only the unit type, and its count is set to 0.
        List<ProduceUnitXml> teams = MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.GetData(m_AIRecord.m_ObjectTypeEnum, Level);
        if (teams == null)
            throw new Exception();

        if (teams.Count <= index)
            throw new Exception();

        ProduceUnitBuffer buffer = new ProduceUnitBuffer();

        //gachaitem은 않넣어줬음.
        ProduceUnitXml unit = teams[index];
        buffer.UnitType = unit.m_UnitName;

        int count = MyGameManager.instance.m_ActivePlayer.CurrentZone.GetObjectCount(buffer.UnitType);

        buffer.CurrentUnitCount = 0;
        return buffer;
    }

    /// <summary>
    /// Picks the first entry in the produce list whose unit name equals objtype. Throws when the
    /// list is missing or nothing matches.
    /// </summary>
    public ProduceUnitBuffer GetProduceUnitInfoWithObjtype(ObjectTypeEnum objtype)
    {
        List<ProduceUnitXml> teams = MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.GetData(m_AIRecord.m_ObjectTypeEnum,Level);
        if (teams == null)
            throw new Exception();

        ProduceUnitXml unit = null;
        for (int i=0;i< teams.Count;++i)
        {
            if(teams[i].m_UnitName== objtype)
            {
                unit = teams[i];
                break;
            }
        }
        if (unit == null)
            throw new Exception();

        ProduceUnitBuffer buffer = new ProduceUnitBuffer();

        //gachaitem은 않넣어줬음.
        buffer.UnitType = unit.m_UnitName;

        buffer.CurrentUnitCount = 0;
        return buffer;
    }


    /// <summary>
    /// Number of produce entries for the current type and level, or 0 when there is no list.
    /// </summary>
    public int GetProduceCount()
    {
        List<ProduceUnitXml> teams = MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.GetData(m_AIRecord.m_ObjectTypeEnum, Level);
        if (teams == null)
            return 0;

        return teams.Count;
    }

    virtual public void OnZoneEditMode(bool bEditMode)
    {

    }

    /// <summary>
    /// Frees the object's current static cell placement ahead of OnResetPos.
    /// </summary>
    virtual public void PrepareResetPos()
    {
        m_IO.RemoveCurrentStatic();
    }

    /// <summary>
    /// Replays the start-move, move and post-move steps of a drag, with no user input. The "before"
    /// index is tileindex plus (1, 1), as the OnBuildMove notes require. For example, tile (5, 7)
    /// is passed as (6, 8).
    /// </summary>
    virtual public void OnResetPos(UnityEngine.Vector2 tileindex)
    {
        UnityEngine.Vector2 beforetileindex = tileindex;
        beforetileindex.x++;
        beforetileindex.y++;
        OnStartMove(beforetileindex, false);
        bool canset = false;
        m_IO.MoveStatic(tileindex, true,false,canset);
        OnMove(beforetileindex, tileindex, true);
        OnPostMove(tileindex, true);
    }

    virtual public void OnMoveToArrangeSlot()
    {
        // The ground, the static placement and the position bits are all released before the
        // render object is destroyed.
        m_IO.TryRemoveIsoGround();
        m_IO.RemoveCurrentStatic();

        m_IO.ReleaseOldPosBit(false);

        //Create Current Level RObject //Destroy Old Level RObject
        ResourceManager.instance.Destroy(m_AIRecord.m_ObjectTypeEnum, Level, m_IO.gameObject, this);
        m_bInSlotInEditMode = true;
    }

    //트리객체로 전화하기
    virtual public void OnDrawFromArrangeSlot()
    {
        GameObject o = ResourceManager.instance.Create(m_AIRecord.m_ObjectTypeEnum, Level, m_IO.gameObject, this);
        m_bInSlotInEditMode = false;
    }

    /// <summary>
    /// Marks the object as being dragged and builds the move-grid widget on the object layer at
    /// tileindex.
    /// </summary>
    virtual public void OnStartMove(UnityEngine.Vector2 tileindex, bool canset)
    {
        m_MovingSelection = true;
        m_IO.TryRemoveIsoGround();
        MoveWidget.CreateMoveGridTileXY(IsoMapManager.m_ObjectLayer, m_IO, tileindex, true);
    }

    /// <summary>
    /// 타일인덱스를 넘겨줄때, vector2(x+1, y+1)로 넘겨줘야한다.
    /// 이 이유는 첫 입력지점을 더하기하는 부분에 쓰이는데, 그값에 따라서 isovec2.x 가 0.0인경우 처리하는데 문제가 생겨서이다.
    /// </summary>
    /// <param name="beforetileindex"></param>
    /// <param name="tileindex"></param>
    /// <param name="canset"></param>
    virtual public void OnBuildMove(UnityEngine.Vector2 beforetileindex, UnityEngine.Vector2 tileindex, bool canset)
    {
    }

    /// <summary>
    /// Moves the current grid widget, if one exists, along with the object. Without a widget the
    /// call does nothing.
    /// </summary>
    virtual public void OnMove(UnityEngine.Vector2 beforetileindex, UnityEngine.Vector2 tileindex, bool canset)
    {
        if (IsoMoveGridTile.m_Current != null)
        {
            IsoMoveGridTile.m_Current.Move(m_IO, tileindex, canset);
        }
    }

    /// <summary>
    /// Ends a drag: optionally asks for a depth re-sort, puts the ground tile back, moves only the
    /// arrow to the final tile, and then removes the widget.
    /// </summary>
    virtual public void OnPostMove(UnityEngine.Vector2 tileindex, bool recaldepth)
    {
        if (recaldepth)
            IsoObjectManager.needDepthRecalcFlag = true;
        m_MovingSelection = false;
        m_IO.TryCreateTileGround();
        if (IsoMoveGridTile.m_Current != null)
        {
            IsoMoveGridTile.m_Current.MoveArrowOnly(m_IO, tileindex);
        }

        MoveWidget.DestroyMoveWidget();

    }

    virtual public void OnBeforeSet()
    {

    }

    virtual public void OnBuildingUpgrade(int newlevel)
    {
    }

    virtual public void GetProperModule(UnityEngine.Vector2 curindex, bool main)
    {
    }

    virtual public UnityEngine.Vector2 GetSpawnPoint(ObjectTypeEnum type)
    {
        return UnityEngine.Vector2.zero;
    }

    virtual public void SetFrozen(bool frozen)
    {
    }

    virtual public void TrySocial()
    {
    }

    /// <summary>
    /// The base class only activates the newly attached render GameObject.
    /// </summary>
    virtual public void OnAddRenderObject(GameObject rendergameobject)
    {
        rendergameobject.SetActive(true);
    }

    virtual public void OnRemoveRenderObject()
    {
    }

    virtual public bool CanManualTriggerSkill()
    {
        return false;
    }


    virtual public void RewardTouched()
    {
    }

#region new state
    virtual public void SetUpgradeState()
    {
    }
    virtual public void SetSpawn()
    {
    }
    virtual public void SetSpawnWaitFromServer()
    {
    }
    virtual public void SetJustDead()
    {
    }

    virtual public void SetDead()
    {
    }
    virtual public void SetDisappear(bool removeground)
    {
    }
    virtual public void SetForceDisappear()
    {
    }

    virtual public void TryLateInit()
    {
    }
    virtual public void TakeHeal(AIObject src, int p)
    {
    }
    virtual public void SetEndWar()
    {
    }

    virtual public void OnSelected()
    {
    }
    virtual public void Produce(int index)
    {
    }
    virtual public void TrySell(int rsc, RscTypeEnum rsctype)
    {
    }
    virtual public bool TryUpgrade()
    {
        return false;
    }

    virtual public AIMoveAgent GetAgent()
    {
        return null;
    }
    virtual public void ReturnToIdle()
    {
    }
    virtual public void SetReplayIdle()
    {
    }
    virtual public void SetIdle()
    {
    }
    virtual public void SetSkillToRun()
    {
    }
    virtual public void SetSkillToExecute()
    {
    }
    virtual public void SetCursorState()
    {
    }
    virtual public void SetFloatForBuild()
    {
    }

    virtual public void ChangeToManualOrderedState()
    {
    }

    virtual public void ChangeToSimDeadState()
    {
    }
    virtual public void ChangeToSimMoveState()
    {
    }
    virtual public void ChangeToSimShortAttackState()
    {
    }
    virtual public void ChangeToSimRotateTurretState()
    {
    }
    virtual public void ChangeToSimTowerAttackState()
    {
    }
    virtual public void ChangeToSimLongAttackState()
    {
    }
    virtual public void ChangeToSimFlyState()
    {
    }
    virtual public void ChangeToSimMoveOnWallState()
    {
    }
    virtual public void ChangeToSimTowerSkillExecuteState()
    {
    }
    virtual public void ChangeToSimSkillExecuteState()
    {
    }
    virtual public void ChangeToSimReturnToBase()
    {
    }

    virtual public void SetWall(int index)
    {
    }
    virtual public void ChangeRscFromServer(int Collectr, int Totalr)
    {
    }
    virtual public void ResetRewardCount()
    {
    }

    virtual public bool IsRealAttackState()
    {
        return false;
    }
    virtual public void ResetAttackFence(AIObject realtarget, UnityEngine.Vector3 targetpos)
    {
    }
    virtual public void SetToOrderWorker(AIObject target)
    {
    }
    virtual public bool IsDeadEffectState()
    {
        return false;
    }
    virtual public void ChangeToMineBombExplodeState()
    {
    }
    // A building whose upgrade the server took: a new kind shows the transform effect, and the
    // upgrade starts.
    public void ShowUpgradeEffect(ObjectTypeEnum beforeType, ObjectTypeEnum afterType)
    {
        AIBuilding building = this as AIBuilding;
        if (building == null)
            return;
        if (beforeType != afterType)
            building.CreateTransformEffect();
        // The server took the upgrade: the building waiting for it (BUpgradeWaitFromServer) starts
        // its upgrade time.
        int lastTime;
        SetRemainedTime(MyUIManager.instance.GetUpgradeTime(m_AIRecord.m_ObjectTypeEnum, Level, out lastTime));
        SetUpgradeState();
    }
    // A mine's blast reaches this object: bombs go off (others have no reaction).
    public void OnBombImpact(AIBuilding.BombNoitceType kind, int count)
    {
        if (kind == AIBuilding.BombNoitceType.MINE && count > 0)
            ChangeToMineBombExplodeState();
    }
    virtual public bool IsIdleState()
    {
        return false;
    }
    virtual public bool IsComprehensiveIdleState()
    {
        return false;
    }
    virtual public bool IsWorkEndState()
    {
        return false;
    }
    virtual public void ResetAttack()
    {
    }
    virtual public void SetSearchEnemy()
    {
    }
    virtual public void SetAttackForce(AIObject target)
    {
    }
    virtual public void TryWithdraw(UnityEngine.GameObject evtReceiver, string sucessMsg)
    {
    }
    virtual public void OnReleaseUnitItem(UsingGachaItem item)
    {
    }
    virtual public void OnEquipUnitItem(UsingGachaItem item)
    {
    }
    virtual public void OnChangeEquipBuffSkill(List<BuffSkillXml> list)
    {
    }
    virtual public void SetIdleMoveImm()
    {
    }
    virtual public void AfterMoveForce()
    {
    }
    virtual public void SetGotoShelter()
    {
    }
    virtual public void SetFlyingExtinguish()
    {
    }
    virtual public void OnEquipBuildingEnchantItem(UsingGachaItem item)
    {
    }


    //---------------------------------------
    //used To DTGET
    virtual public int GetCurrentStateToInt()
    {
        return -1;
    }
    virtual public void TryUpdateShadow(float l)
    {
    }

    //---------------------------------------
    //used To DTGET
    virtual public void SetCurrentStateFromInt(int i)
    {
    }



    /// <summary>
    /// In the base rule, armoured units, ENV objects, circle-effect classes and skill objects are
    /// never dead. Every other object is dead once its hp is zero.
    /// </summary>
    virtual public bool IsDead()
    {
        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ARMOUREDUNIT)
            return false;
        else if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ENV)
            return false;
        else if (AIHelper.IsCircleEffect(m_AIRecord.m_ObjectClassType))
            return false;
        else if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL)
            return false;

        if (m_Health.IsZeroHp())
            return true;
        return false;
    }

    public bool IsProxyState()
    {
        if (GetCurrentStateToInt() == 0)
            return true;
        return false;
    }
    /// <summary>
    /// Based on the active player's current zone: war-type zones (WAR, PVE_ATTACK, REPLAY_ONLINE,
    /// TUTORIAL_WAR) give ENEMY, home-type zones (NORMAL, TUTORIAL_TOWNATTACK, REPLAY_VIEW) give
    /// FRIEND, and any other zone gives NEUTRAL.
    /// </summary>
    public Relation GetWorkerRelation()
    {
        if (MyGameManager.instance.m_ActivePlayer.CurrentZone.m_ZoneType == ZoneType.WAR ||
            MyGameManager.instance.m_ActivePlayer.CurrentZone.m_ZoneType == ZoneType.PVE_ATTACK ||
            MyGameManager.instance.m_ActivePlayer.CurrentZone.m_ZoneType == ZoneType.REPLAY_ONLINE ||
            MyGameManager.instance.m_ActivePlayer.CurrentZone.m_ZoneType == ZoneType.TUTORIAL_WAR)
            return Relation.ENEMY;
        if (MyGameManager.instance.m_ActivePlayer.CurrentZone.m_ZoneType == ZoneType.NORMAL ||
            MyGameManager.instance.m_ActivePlayer.CurrentZone.m_ZoneType == ZoneType.TUTORIAL_TOWNATTACK ||
            MyGameManager.instance.m_ActivePlayer.CurrentZone.m_ZoneType == ZoneType.REPLAY_VIEW)
            return Relation.FRIEND;
        return Relation.NEUTRAL;
    }
#endregion


    /// <summary>
    /// The destruct sound plays even when the record has no effect prefab.
    /// </summary>
    virtual public void CreateDestructEffect()
    {
        MyAudioManager.PlaySoundType(m_AIRecord.m_Sound2, false);

        GameObject o = IsoMapManager.instance.db.GetEffectObject(m_AIRecord.m_EffectEnum);
        

        if (o == null)
            return;
        Vector3 pos = m_IO.gameObject.transform.position;
        // The y coordinate is replaced with the object layer's pixel depth, which sets the
        // effect's draw depth.
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetPixelDepth(IsoMapManager.m_ObjectLayer);
        GameObject ins = PoolManager.localObjectPools["p"].Spawn(o, pos, o.transform.localRotation);
    }
    /// <summary>
    /// Uses the attacker's own level row: building damage against BUILDING targets and unit damage
    /// otherwise. Skill and buff changes are applied later by TrySkillAdjust and TryBuffAdjust.
    /// </summary>
    public int GetTotalDamage(AIObject target)
    {
        int attackdmg = 0;
        if (target.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
        {
            attackdmg = m_ObjectLevelRecord.m_BuildingDamagePerHit;
        }
        else
        {
            attackdmg = m_ObjectLevelRecord.m_UnitDamagePerHit;
        }
        return attackdmg;
    }

    /// <summary>
    /// Adds the enchant item's ADDDAMAGE value to the level row's heal per hit. For example, 30 + 5
    /// gives 35.
    /// </summary>
    public int GetTotalHeal(AIObject target)
    {
        int healdmg = 0;
        healdmg = m_ObjectLevelRecord.m_HealPerHit;
        int gachadmg = 0;
        if (m_EnchantRetItem != null)
            gachadmg = m_EnchantRetItem.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);

        return healdmg + gachadmg;
    }
    private bool IsAbnormalTryInMakeDamageOrHeal()
    {
        if (m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.DAMAGE ||
            m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.CURE)
            return true;
        return false;
    }

    /// <summary>
    /// Hits target, or with no target the enemy standing on tileIndex, for GetTotalDamage (the
    /// target's TakeDamage applies skill adjustments). A DAMAGE-attach record also puts its
    /// abnormal on the target.
    /// </summary>
    public void MakeDamage(AIObject target, Vector2 tileIndex)
    {
        if (target == null)
            target = FindAIObjectOnTile(tileIndex, false);
        // A dead target is skipped, so no damage or abnormal is applied.
        if (target == null || target.IsDead())
            return;
        target.TakeDamage(this, GetTotalDamage(target));
        // The abnormal goes on after TakeDamage has run.
        if (IsAbnormalTryInMakeDamageOrHeal() && m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.DAMAGE)
            AbnormalManager.instance.Decorate(this, target, this);
    }

    /// <summary>
    /// Heals target for GetTotalHeal. bZone (a cure zone, target null) heals every living ally
    /// within m_InfluencedRange tiles of tileIndex instead. A CURE-attach record also puts its
    /// abnormal on each healed unit.
    /// </summary>
    public void MakeHeal(AIObject target, Vector2 tileIndex, bool bZone = false)
    {
        List<AIObject> targets = new List<AIObject>();
        if (!bZone)
        {
            if (target == null)
                target = FindAIObjectOnTile(tileIndex, true);
            if (target != null)
                targets.Add(target);
        }
        else
        {
            // Compares squared distances to avoid a square root. For example, range 3 gives 9, so
            // an offset of (2, 2) (8) is healed and (3, 1) (10) is not. This object itself can be
            // included when it is in range.
            float range = m_AIRecord.m_InfluencedRange * m_AIRecord.m_InfluencedRange;
            foreach (IsoObject io in IsoMapManager.instance.m_IsoObjectManager.GetObjectDict().Values)
            {
                if (io.m_AIO != null && io.m_AIO.m_Relation == m_Relation && (io.m_CurrentMapLocIndex - tileIndex).sqrMagnitude <= range)
                    targets.Add(io.m_AIO);
            }
        }
        foreach (AIObject t in targets)
        {
            // Dead allies are skipped, so a zone heal never revives anyone.
            if (t.IsDead())
                continue;
            t.TakeHeal(this, GetTotalHeal(t));
            if (IsAbnormalTryInMakeDamageOrHeal() && m_AIRecord.m_AbnormalAttach == AIAbnormalAttach.CURE)
                AbnormalManager.instance.Decorate(this, t, this);
        }
    }

    // The first living object on tileIndex that is on this side (bAlly) or not.
    private AIObject FindAIObjectOnTile(Vector2 tileIndex, bool bAlly)
    {
        foreach (IsoObject io in IsoMapManager.instance.m_IsoObjectManager.GetObjectDict().Values)
        {
            if (io.m_AIO != null && !io.m_AIO.IsDead() && io.m_CurrentMapLocIndex == tileIndex && (io.m_AIO.m_Relation == m_Relation) == bAlly)
                return io.m_AIO;
        }
        return null;
    }

    virtual public AISkill TryRunPassiveSkill(AISkillConditionType skillcondition,bool real,ulong targetguid = 0)
    {
        return null;
    }

    virtual public void OnItemChange()
    {
        if (m_EnchantRetItem == null)
        {
            return;
        }
        else
        {
            int additionalhp = 0;
            int additionaldamage = 0;
            if (m_EnchantRetItem.m_dicEffect.ContainsKey(ObjectTypeEnum.ADDHP) == true)
            {
                additionalhp = m_EnchantRetItem.m_dicEffect[ObjectTypeEnum.ADDHP];
            }
            if (m_EnchantRetItem.m_dicEffect.ContainsKey(ObjectTypeEnum.ADDDAMAGE) == true)
            {
                additionaldamage = m_EnchantRetItem.m_dicEffect[ObjectTypeEnum.ADDDAMAGE];
            }
        }
    }

    /// <summary>
    /// Spawns the heart effect from pool "p" over the object's head, at the object layer's pixel
    /// depth.
    /// </summary>
    protected void TryHealEffect()
    {
        GameObject o = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.HEARTONHEAD_EFFECT);
        if (o == null)
            return;
        Vector3 effectpos = AttackHelper.GetOverHeadPos(m_IO, 2);
        effectpos.y = IsoMapManager.instance.m_IsoObjectManager.GetPixelDepth(IsoMapManager.m_ObjectLayer);
        GameObject eff = PoolManager.localObjectPools["p"].Spawn(o, effectpos, o.transform.localRotation);
    }

    virtual public AISkill TryRunInstantSkill(AISkillConditionType skillcondition,bool real, ulong targetguid)
    {
        return null;
    }

    /// <summary>
    /// Asks for an instant skill under the given condition (real run) and adjusts point by its
    /// type. DRAGONHEART heals this object and leaves point unchanged, BITEBREAKER scales point,
    /// and POLYMORPH_MAGE zeroes it. Without a skill, point comes back as it went in.
    /// </summary>
    public virtual int TryInstantSkillDamage(int point, ulong targetguid, AISkillConditionType skilltype)
    {
        AISkill iskill = TryRunInstantSkill(skilltype, true, targetguid);
        if(iskill != null)
        {
            switch (iskill.m_AIRecord.m_ObjectTypeEnum)
            {
                case ObjectTypeEnum.DRAGONHEART_CANNON_SKILL:
                    {
                        // Heal is the caster's max hit points times the skill's ratio, capped at
                        // base health. For example, 1000 × 0.1 = 100 at 950/1000 hp caps at 1000,
                        // and the 50 actually gained is shown as a bonus.
                        int tohpbeforerecovery = (int)(m_ObjectLevelRecord.m_HitPoints * iskill.m_ObjectLevelRecord.m_AbnormalValue2);
                        int hpbeforeheal = m_Health.GetCurrentHp();
                        int hpafterheal = m_Health.GetCurrentHp() + tohpbeforerecovery;
                        if (hpafterheal > m_Health.GetBaseHealth())
                            hpafterheal = m_Health.GetBaseHealth();
                        m_Health.SetDamagedHp(hpafterheal);
                        int diffhp = hpafterheal - hpbeforeheal;
                        if (diffhp > 0)
                            MyUIManager.instance.m_DamageManager.RegisterHpAddBonus(m_IO, diffhp);

                    }
                    break;
                case ObjectTypeEnum.BITEBREAKER_SKILL:
                    point = (int)(point * iskill.m_ObjectLevelRecord.m_AbnormalValue2);
                    break;
                case ObjectTypeEnum.POLYMORPH_MAGE_SKILL:
                    point = 0;
                    break;
            }
        }
        return point;
    }

    /// <summary>
    /// Spawns the skill object on the caster's tile, or on the target's tile when the skill is not
    /// a source-side effect and the target exists. It sets the skill's level from the caster's
    /// level row for that slot and plays its first sound.
    /// </summary>
    virtual protected IsoObject CreateSkill(int skillindex,ObjectTypeEnum skilltype, ulong targetg, AIRecordXml skillxml, UnityEngine.Vector3 targetpos)
    {
        
        UnityEngine.Vector2 srcindex = m_IO.m_CurrentMapLocIndex;
        //targetguid를 이용해서 targetindex를 구한다.
        IsoObject target = null;
        if (targetg != 0)
            target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetg);
        
        if (skillxml.m_IsSkillEffectInSource == false)
        {
            if (target != null)
            {
                srcindex = target.m_CurrentMapLocIndex;
            }
        }

        // A -1 index means the tile could not be resolved, and the method throws instead of
        // spawning.
        if (srcindex.x == -1 || srcindex.y == -1)
        {
            throw new Exception();
        }

        IsoDefObjectSet curset = IsoMapManager.m_ObjectLayer.GetObjectSet();
        IsoObject io = curset.GetPrefab(skilltype).GetComponent<IsoObject>();
        IsoObject createdobject;
        bool arrangeimmediately = false;
        bool setedObject = IsoMapManager.m_ObjectLayer.SpawnObject(io.gameObject,
                                                                                srcindex, out createdobject,
                                                                                0, m_Relation, 
                                                                                -1, arrangeimmediately);

        // Short-range skill objects are turned to face from the caster toward the target, and only
        // when a target exists.
        if(createdobject.m_AIO.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT)
        {
            if(target != null)
            {
                //shorrange일때 target이 잇을때만 defense의 방항으로 attack으로 조정해줌.
                UnityEngine.Vector3 dir = AttackHelper.GetDirection(m_IO, target);
                AttackHelper.SetDirectionWithoutState(createdobject.m_AIO, dir);
            }
        }
        int level = 1;
        level = m_ObjectLevelRecord.m_SkillLevel[skillindex];
        createdobject.m_AIO.LevelUp(level);

        AISkill skill = createdobject.m_AIO as AISkill;
        if (skill != null)
        {
            skill.m_TargetPosForZoneEffect = targetpos;
        }

        MyAudioManager.PlaySoundType(createdobject.m_AIO.m_AIRecord.m_Sound1, false);

        return createdobject;
    }

    /// <summary>
    /// DUMMY_ASSASSIN never passes. BEANBULLET and DRAGONFORCE fail when the current TargetGuid
    /// target has ProperActionAI NONE. Otherwise the condition must match exactly, or a
    /// building/unit short-range hurt condition also accepts a skill set to
    /// SHORTRANGE_HURT_FORSHORTRANGE.
    /// </summary>
    public bool IsSkillConditionPassed(AIRecordXml skillaixml, AISkillConditionType skillcondition)
    {
        if (skillaixml.m_ObjectTypeEnum == ObjectTypeEnum.DUMMY_ASSASSIN_SKILL)
            return false;

        if (skillaixml.m_ObjectTypeEnum == ObjectTypeEnum.BEANBULLET_SKILL ||
            skillaixml.m_ObjectTypeEnum == ObjectTypeEnum.DRAGONFORCE_SKILL)
        {
            IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(TargetGuid);
            if (target != null)
            {
                if (target.m_AIO.m_AIRecord.m_ProperActionAI == ProperActionAI.NONE)
                {
                    return false;
                }
            }
        }

        if (skillaixml.m_SkillCondition == skillcondition)
            return true;
        if (skillcondition == AISkillConditionType.BUILDING_HURT_FORSHORTRANGE ||
            skillcondition == AISkillConditionType.UNIT_HURT_FORSHORTRANGE)
        {
            if (skillaixml.m_SkillCondition == AISkillConditionType.SHORTRANGE_HURT_FORSHORTRANGE)
                return true;
        }


        return false;
    }


    /// <summary>
    /// Checks run in order: cooldown flag, action type, condition. Once those pass, the cooldown
    /// starts before the success roll, so a later refusal still costs the slot its cooldown and
    /// shows the fail effect.
    /// </summary>
    virtual public bool CanAutoTriggerSkill(int skillindex,AISkillConditionType skillcondition, ObjectLevelXml skillxml, AIRecordXml skillaixml,bool real, IsoObject target,AISkillActionType actiontype)
    {
        if(CoolFlag[skillindex])
        {
            return false;
        }

        if (skillaixml.m_SkillActionType != actiontype)
            return false;

        if (!IsSkillConditionPassed(skillaixml, skillcondition))
            return false;
        
        CoolTimer[skillindex] = (int)(skillxml.m_CoolTimeInObject);
        if (this.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
        {
            CoolTimer[skillindex] = 0;
        }

        Coroutine o = StartCoroutine("CoolTime", skillindex);
        // Only FRIEND objects or records with m_AutoSkill can succeed here; others fall through to
        // the fail effect.
        if (m_Relation == Relation.FRIEND || m_AIRecord.m_AutoSkill)
        {
            if (CanSkillExecute(skillcondition, skillxml, skillaixml, real, target))
            {
                // Simulated runs skip the roll. Real runs need a 1–100 roll at or below
                // m_SkillSuccess, so 30 passes on rolls 1–30 and fails on 31.
                if (real == false || DRandom.instance.RandomInt(1, 100) <= skillxml.m_SkillSuccess)
                {
                    TryCreateSkillSuccessEffect();
                    return true;
                }
            }
        }
        TryCreateSkillFailEffect();
        return false;
    }

    /// <summary>
    /// The fail effect sits 40 units up on z and is not parented to the object, so it stays where
    /// it spawned.
    /// </summary>
    private void TryCreateSkillFailEffect()
    {
        GameObject o = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.SKILLFAIL_EFFECT);
        if (o == null)
            return;
        Vector3 pos = m_IO.m_CurrentMapLoc;
        pos.z += 40;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetPixelDepth(IsoMapManager.m_ObjectLayer);

        GameObject ins = PoolManager.localObjectPools["p"].Spawn(o, pos, o.transform.rotation);
    }

    /// <summary>
    /// The success effect sits 25 units up on z and is parented to this object, so it follows it.
    /// </summary>
    private void TryCreateSkillSuccessEffect()
    {
        GameObject o = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.SKILLSUCCESS_EFFECT);
        if (o == null)
            return;
        Vector3 pos = m_IO.m_CurrentMapLoc;
        pos.z += 25;
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetPixelDepth(IsoMapManager.m_ObjectLayer);

        GameObject ins = PoolManager.localObjectPools["p"].Spawn(o, pos, o.transform.rotation);
        ins.transform.parent = gameObject.transform;

    }

    /// <summary>
    /// Simulated runs always pass. Real runs check the grade limit only against targets of another
    /// relation, where -1 means no limit. RANGE_ENEMY skills also need GetEnemyAroundList to return
    /// a list.
    /// </summary>
    protected bool CanSkillExecute(AISkillConditionType skillcondition, ObjectLevelXml skillxml, AIRecordXml skillaixml, bool real, IsoObject target)
    {
        if (!real)
            return true;

        if (target != null)
        {
            if (target.m_AIO.m_Relation != this.m_Relation)
            {
                if (skillxml.m_SkillTargetGradeLimit != -1)
                {
                    if (target.m_AIO.m_ObjectLevelRecord.m_iObjectGrade > skillxml.m_SkillTargetGradeLimit)
                        return false;
                }
            }
        }

        if (skillxml.m_DamageOrHealTypeEnum == AIDamageRangeType.RANGE_ENEMY)
        {
            int InfluencedRange = skillaixml.m_InfluencedRange;
            BetterList<BetterList<IsoObject>> rescList = IsoMapManager.m_ObjectLayer.GetEnemyAroundList(m_IO, m_IO.m_CurrentMapLocIndex, InfluencedRange);
            if (rescList == null)
                return false;
        }

        return true;
    }

    /// <summary>
    /// The base class takes no damage; subclasses implement it.
    /// </summary>
    virtual public void TakeDamage(AIObject src, int point) //damage machanic
    {
    }

    /// <summary>
    /// Adjusts a hit from src on this object. JUMPINGBREAKER_1_HERO returns right away with only
    /// its ratio applied. Otherwise the steps run in order: source drain heal, this object's
    /// passive multiplier (or ice-skin reduction), lancer bonus, one-kill bonus, and finally both
    /// sides' instant skills.
    /// </summary>
    public int TrySkillAdjust(AIObject src, int point)
    {
        if (src.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.JUMPINGBREAKER_1_HERO)
        {
            ObjectLevelXml skillratio = src.GetSkillLevelXml(0);
            // The float ratio multiplies first and the result is truncated to int, so a ratio of
            // 1.5 turns 40 into 60.
            return (int)(point * skillratio.m_AbnormalValue2);
        }
        // The drain heal uses the point before this object's reductions are applied.
        if (src.m_DrainPercent != 0)
        {
            float heal = src.m_DrainPercent * point;

            int tohpbeforerecovery = (int)heal;
            int hpbeforeheal = src.m_Health.GetCurrentHp();
            int hpafterheal = src.m_Health.GetCurrentHp() + tohpbeforerecovery;
            if (hpafterheal > src.m_Health.GetBaseHealth())
                hpafterheal = src.m_Health.GetBaseHealth();
            src.m_Health.SetDamagedHp(hpafterheal);
            int diffhp = hpafterheal - hpbeforeheal;
            if (diffhp > 0)
                MyUIManager.instance.m_DamageManager.RegisterHpAddBonus(src.m_IO, diffhp);

        }
        // With ice skin the scaled part is subtracted instead of kept. For example, 100 at
        // multiplier 0.3 gives 100 - 30 = 70, while without ice skin it gives 30.
        if (m_IceSkin)
        {
            int tlt = (int)(point * m_PassiveInfluenceMultiPlier);
            point -= tlt;
            if (point < 0)
                point = 0;
        }
        else
        {
            point = (int)(point * m_PassiveInfluenceMultiPlier);
        }
        // Lancer heroes multiply by their own passive multiplier after the target's multiplier has
        // been applied.
        if (src.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LANCER_1_HERO)
        {
            point = (int)(point * src.m_PassiveInfluenceMultiPlier);
        }

        if (src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL)
        {
            // Adding the target's max hp to the hit makes it lethal, whatever reductions came
            // before.
            if (IsOneKillSkill(src.m_AIRecord.m_ObjectTypeEnum))
            {
                point = m_Health.GetMaxHp() + point;
            }
        }
        {
            // The attacker's TARGET_DAMAGE_BEING_COMPLETED skill runs first, then this object's
            // SELF_DAMAGE_BEING_COMPLETED skill on the result.
            point = src.TryInstantSkillDamage(point, m_IO.m_UniqueId, AISkillConditionType.TARGET_DAMAGE_BEING_COMPLETED);
            point = this.TryInstantSkillDamage(point, src.m_IO.m_UniqueId, AISkillConditionType.SELF_DAMAGE_BEING_COMPLETED);
        }
        return point;


    }

    /// <summary>
    /// Types whose hits TrySkillAdjust raises past the target's max hp.
    /// </summary>
    public bool IsOneKillSkill(ObjectTypeEnum type)
    {
        if (type == ObjectTypeEnum.DRAGONBREATH_TOWER_SKILL ||
            type == ObjectTypeEnum.SNIPE_TOWER_SKILL ||
            type == ObjectTypeEnum.SNIPE_SKILL)
            return true;
        return false;
    }

    /// <summary>
    /// Skipped during the attacked-town tutorial. Attacker-side buffs add the flat value and then
    /// the percent. Defender-side buffs subtract the percent and then the flat value, and the
    /// result cannot go below 0.
    /// </summary>
    public int TryBuffAdjust(AIObject src, int point)
    {
        if(MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial())
        {
            return point;
        }

        ItemManager itemmanager = MyGameManager.instance.m_ActivePlayer.CurrentZone.GetBF(src.m_Relation).m_ItemManager;

        int additionaldamage = 0;
        int additionaldamagepercent = 0;
        if (itemmanager != null)
        {
            if (src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
            {
                additionaldamage = itemmanager.GetBuffSkillValue(BuffSkillTypeEnum.BUILDING_DAMAGE_PLUS, false);
                additionaldamagepercent = itemmanager.GetBuffSkillValue(BuffSkillTypeEnum.BUILDING_DAMAGE_UP, false);
            }
            else
            {
                additionaldamage = itemmanager.GetBuffSkillValue(BuffSkillTypeEnum.UNIT_DAMAGE_PLUS, false);
                additionaldamagepercent = itemmanager.GetBuffSkillValue(BuffSkillTypeEnum.UNIT_DAMAGE_UP, false);
            }
        }
        // For example, 100 with +10 and +20% gives (110) × 1.2 = 132.
        point = (int)((point + additionaldamage) * ((100 + additionaldamagepercent) / 100.0f));
        ItemManager itemmanager2 = MyGameManager.instance.m_ActivePlayer.CurrentZone.GetBF(m_Relation).m_ItemManager;

        int additionalreceivedhp = 0;
        int additionalreceivedhppercent = 0;
        if (itemmanager2 != null)
        {
            if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
            {
                additionalreceivedhp = itemmanager2.GetBuffSkillValue(BuffSkillTypeEnum.BUILDING_HITPOINT_PLUS, false);
                additionalreceivedhppercent = itemmanager2.GetBuffSkillValue(BuffSkillTypeEnum.BUILDING_HITPOINT_UP, false);
            }
            else
            {
                additionalreceivedhp = itemmanager2.GetBuffSkillValue(BuffSkillTypeEnum.UNIT_HITPOINT_PLUS, false);
                additionalreceivedhppercent = itemmanager2.GetBuffSkillValue(BuffSkillTypeEnum.UNIT_HITPOINT_UP, false);
            }
        }
        // Continuing the example, a 25% defence buff removes 33 to give 99, then a flat 9 gives
        // 90.
        point -= (int)(point * (additionalreceivedhppercent / 100.0f));
        point -= additionalreceivedhp;
        if (point < 0)
            point = 0;
        return point;
    }

    /// <summary>
    /// Only real runs and only HERO, MOVEUNIT or ARMOUREDUNIT objects are resurrected, on a free
    /// cell around the current tile. The method throws when no free cell is found.
    /// </summary>
    private void TryResurrectionNow(bool real)
    {
        if (!real)
            return;
        if (m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO &&
            m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.MOVEUNIT &&
            m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.ARMOUREDUNIT)
            return;

        UnityEngine.Vector2 currentindex = m_IO.m_CurrentMapLocIndex;
        currentindex = IsoMapManager.m_ObjectLayer.GetFreeCellAround((int)currentindex.x, (int)currentindex.y);
        if (currentindex.x == -1 || currentindex.y == -1)
        {
            Debug.Log("CreateSkill srcindex error");
            throw new Exception();
        }

        IsoObject heroio = null;
        {
            int level = 1;
            // The copy is created at level 1 and then raised to this object's Level with LevelUp.
            heroio = IsoObjectHelper.CreateAndLoadAIObject(m_AIRecord.m_ObjectTypeEnum, level, m_Relation,currentindex);
            heroio.m_AIO.LevelUp(Level);
        }
        heroio.m_AIO.SetSearchEnemy();
        heroio.m_AIO.m_ResurrectionState = AIResurrectionState.NONE;
        m_ResurrectionState = AIResurrectionState.NONE;
        // A replay message records the new object's unique id, its type and level packed by
        // MakeShiftIntFrom2Int, and its cell index, with the other fields set to 0.
        GameProtocol.__n14c85afd45ee6028313acea4 msg = new GameProtocol.__n14c85afd45ee6028313acea4();
        msg.__ndbc1b4c900ffe48d575b5da5 = 0;
        msg.__n051e035252be9931151b6eb5 = (uint)heroio.m_UniqueId;
        msg.__n084fed08b978af4d7d196a74 = 0;
        msg.__ne52d9c508c502347344d8c07 = IsoMapManager.m_ObjectLayer.MakeShiftIntFrom2Int((int)m_AIRecord.m_ObjectTypeEnum, Level);
        msg.__ne77b9a9ae9e30b0dbdb6f510 = IsoMapManager.m_ObjectLayer.GetCellIndexFromVector2(heroio.m_CurrentMapLocIndex);

        bool re = ReplayManager.Instance.Add(msg);
        

        GameObject o = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.RESURRECTION_EFFECT);

        Vector3 effectpos = IsoObjectHelper.GetEffectPosOnHead(this);
        GameObject eff = PoolManager.localObjectPools["p"].Spawn(o, effectpos, o.transform.localRotation);
    }

    /// <summary>
    /// Runs on death in order: pending resurrection, then the remembered healer's TARGET_DEAD skill
    /// if that healer is alive, then the killer's TARGET_HITTED_DEAD skill and this object's
    /// SELF_DEAD skill. Without a killer, SELF_DEAD gets target id 0.
    /// </summary>
    public void TryRunSkillWhenDead(bool real)
    {

        if (m_ResurrectionState == AIResurrectionState.SENDTORESURRECT)
        {
            TryResurrectionNow(real);
        }
        if (m_HealBufferId != 0)
        {
            IsoObject healer = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_HealBufferId);
            if (healer != null)
            {
                if (healer.m_AIO.IsDead() == false)
                {
                    AISkill instantskill = healer.m_AIO.TryRunInstantSkill(AISkillConditionType.TARGET_DEAD, true, m_IO.m_UniqueId);
                }
            }
            // Cleared even when the healer is gone or dead, so it fires at most once.
            m_HealBufferId = 0;
        }

        if (m_WhoKillMe != null)
        {
            AISkill instantskill = m_WhoKillMe.TryRunInstantSkill(AISkillConditionType.TARGET_HITTED_DEAD, true, m_IO.m_UniqueId);
            AISkill instantskill2 = TryRunInstantSkill(AISkillConditionType.SELF_DEAD, true, m_WhoKillMe.m_IO.m_UniqueId);
        }
        else
        {
            AISkill instantskill2 = TryRunInstantSkill(AISkillConditionType.SELF_DEAD, true, 0);
        }
    }

    /// <summary>
    /// Only HEALER-class sources are stored, and the latest one overwrites the previous.
    /// </summary>
    public void MemorizeHealer(AIObject src)
    {
        if (src == null)
            return;
        if (src.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.HEALER)
            return;
        m_HealBufferId = src.m_IO.m_UniqueId;

    }

    /// <summary>
    /// The skill's level row uses the skill level listed for that slot in this object's current
    /// level row.
    /// </summary>
    public ObjectLevelXml GetSkillLevelXml(int index)
    {
        ObjectLevelXml skillaixml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(GetSkillType(index), m_ObjectLevelRecord.m_SkillLevel[index]);

        return skillaixml;
    }

    public AIRecordXml GetSkillXml(int index)
    {
        AIRecordXml skillaixml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(GetSkillType(index));

        return skillaixml;
    }



    public ObjectTypeEnum GetSkillType(int skillindex)
    {
        return m_ObjectLevelRecord.m_SkillType[skillindex];
    }
#region Effect
    /// <summary>
    /// Clamps the count to 1–10000 so that Math.Log never sees 0 or less. Combat returns min(3, ln
    /// n + 1) and otherwise min(10, ln n + 2). For example, 20 gives 3 in combat and about 5.0
    /// outside it, and 10000 gives 3 and 10.
    /// </summary>
    public float CalRscEmissionRate(float rsccount, bool combat)
    {
        if (rsccount <= 0)
        {
            //스피드 0 , 무한대 에러
            rsccount = 1;
        }
        else if (rsccount > 10000)
        {
            rsccount = 10000;
        }
        if (combat)
            return Mathf.Min(3 , (float)(Math.Log(rsccount) )+ 1);
        else
            return Mathf.Min(10, (float)(Math.Log(rsccount) + 2));
    }

    public void TryCreateHeroOrSkillHitEffect(IsoObject src, IsoObject target)
    {
        
        // Only hero and skill sources make this hit effect.
        if (!(src.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO || src.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL))
            return;
        ObjectTypeEnum hiteffect = src.m_AIO.m_AIRecord.m_HitEffect2;
        // With no hit effect in the record, heroes use PIERCEHIT, and skills use it only when
        // AttackHelper.IsNoErase is false for them.
        if (hiteffect == ObjectTypeEnum.NONE)
        {
            if (src.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL)
            {
                AISkill iskill = src.m_AIO as AISkill;

                if (iskill)
                {
                    if (!AttackHelper.IsNoErase(iskill))
                        hiteffect = ObjectTypeEnum.PIERCEHIT_EFFECT;
                }
            }
            else
            {
                hiteffect = ObjectTypeEnum.PIERCEHIT_EFFECT;
            }
        }

        GameObject o = IsoMapManager.instance.db.GetEffectObject(hiteffect);
        if (o == null)
        {
            return;
        }
        Vector3 pos = Vector3.zero;

        // Hero effects spawn at the hero's shot point. Skill effects spawn at the centre of the
        // hit tile, at the object layer's pixel depth.
        if (src.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
        {
            pos = src.m_AIO.GetShotPoint();
            GameObject ins = PoolManager.localObjectPools["p"].Spawn(o, pos, o.transform.localRotation);
        }
        else
        {
            UnityEngine.Vector2 hitpos = AttackHelper.GetHitIndex(target, src.m_CurrentMapLocIndex);
            pos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(hitpos.x, hitpos.y);

            pos.y = IsoMapManager.instance.m_IsoObjectManager.GetPixelDepth(IsoMapManager.m_ObjectLayer);
            GameObject ins = PoolManager.localObjectPools["p"].Spawn(o, pos, o.transform.localRotation);
        }
    }

    /// <summary>
    /// Throws when the PIERCEFIREHIT prefab is missing. It spawns at GetShotPoint, which is the
    /// origin unless a subclass overrides it.
    /// </summary>
    public void TryCreateTestHit()
    {
        GameObject o = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.PIERCEFIREHIT_EFFECT);
        if (o == null)
        {
            throw new Exception();
        }
        Vector3 pos = Vector3.zero;

        pos = GetShotPoint();

        GameObject ins = PoolManager.localObjectPools["p"].Spawn(o, pos, o.transform.localRotation);
    }




    #endregion
    /// <summary>
    /// Returns the record speed, doubled for an armoured unit in the GotoShelter state or when
    /// m_MoveSpeedUp is set. The doubling does not stack, so 1.5 becomes 3 in either case.
    /// </summary>
    public float GetMoveSpeed()
    {
        if (currentState == null)
            return m_AIRecord.m_MoveSpeed;
        if (m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ARMOUREDUNIT)
        {
            if (currentState.Equals(AIMan.AIManStates.GotoShelter))
            {
                return m_AIRecord.m_MoveSpeed * 2;
            }
        }
        if (m_MoveSpeedUp)
            return m_AIRecord.m_MoveSpeed * 2;

        return m_AIRecord.m_MoveSpeed;
    }

    #region Audio
    /// <summary>
    /// With a TARGET sound material it plays the target record's m_Sound3; with SELF it plays the
    /// target record's m_Sound4. Any other material plays nothing.
    /// </summary>
    public void TryHitSound(IsoObject src, IsoObject target)
    {
        if (src.m_AIO.m_AIRecord.m_AttackSoundMaterial == SoundMaterialEnum.TARGET)
        {
            MyAudioManager.PlaySoundType(target.m_AIO.m_AIRecord.m_Sound3, false);
        }
        else if (src.m_AIO.m_AIRecord.m_AttackSoundMaterial == SoundMaterialEnum.SELF)
        {
            MyAudioManager.PlaySoundType(target.m_AIO.m_AIRecord.m_Sound4, false);
        }
    }
    #endregion

    /// <summary>
    /// Maps the target's group to the short-range hurt condition that IsSkillConditionPassed also
    /// accepts for SHORTRANGE_HURT_FORSHORTRANGE skills.
    /// </summary>
    public AISkillConditionType GetAttackSkillCondition(AIObject target)
    {
        if (target.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
            return AISkillConditionType.BUILDING_HURT_FORSHORTRANGE;
        else
            return AISkillConditionType.UNIT_HURT_FORSHORTRANGE;
    }

    virtual public void SetDemoAttackDirectionInner(int direction)
    {
    }

    virtual public void SetDemoAttackDirectionStopInner()
    {
    }


    virtual public Vector3 GetShotPoint()
    {
        return Vector3.zero;
    }
    virtual public void FireDemoProjectileInner(ObjectTypeEnum type)
    {
    }


    virtual public void FuncSearchEnemy(bool moveani)
    {
    }

    /// <summary>
    /// Spawns the skill-damaged effect from pool "p" at the head position given by IsoObjectHelper.
    /// </summary>
    public void CreateSkillDamagedEffect()
    {
        GameObject o = IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.SKILLDAMAGED_EFFECT);
        if (o == null)
            return;
        Vector3 effectpos = IsoObjectHelper.GetEffectPosOnHead(this);

        GameObject eff = PoolManager.localObjectPools["p"].Spawn(o, effectpos, o.transform.localRotation);
    }


}
