/*
 * Classifies game objects by their type, class or group enums, either by fixed numeric ranges of
 * the enum value or by the object's AI record, looked up in the XML database that MyGameManager
 * holds. Other methods act on the active player's objects. They spawn a unit beside the player's
 * single castle and announce it to the server, check whether a building may be spawned given the
 * player's idle huts, and assign or clear a hut worker's target. Resource helpers convert between
 * object types and resource types by fixed offsets. ObjectTypeDecided adds extension tests on
 * ObjectTypeEnum for player units, bosses and NPC monsters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

/// <summary>
/// AI 관련된 여러가지 Enum정보를 참조하여 게임 내에 필요한 연산을 수행하는 Util Class
/// </summary>
public class AIHelper
{
    /// <summary>
    /// Reads the group from the type's AI record. The record is used without a null check, unlike
    /// IsMoveUnit and IsEnvType below.
    /// </summary>
    public static ObjectGroupEnum GetObjectGroup(ObjectTypeEnum _objectTypeEnum)
    {
        return MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(_objectTypeEnum).m_ObjectGroupEnum;
    }

    /// <summary>
    /// Plain offset from the enum value; for example, a type whose value is 1403 gives 1.
    /// </summary>
    public static int UnitIdSequence(ObjectTypeEnum _objectTypeEnum)
    {
        return (int) _objectTypeEnum - 1402;
    }

    // 유닛인지 체크
    public static bool IsObjecGrouptUnit(ObjectGroupEnum _objectGroupEnum)
    {
        // Only the HERO and MOVEUNIT groups count as units; every other group gives false.
        if (_objectGroupEnum == ObjectGroupEnum.HERO
            || _objectGroupEnum == ObjectGroupEnum.MOVEUNIT)
        {
            return true;
        }

        return false;
    }

    public static bool IsUnitType(ObjectTypeEnum _objectTypeEnum)
    {
        // Inclusive numeric range: values 1000 through 1099 are unit types, so 1099 passes and
        // 1100 does not.
        if(1000 <= (int)_objectTypeEnum 
            && (int)_objectTypeEnum <= 1099)
        {
            return true;
        }

        return false;
    }

    public static bool IsBuilding(ObjectTypeEnum _objectTypeEnum)
    {
        // Inclusive range 2400 through 2599 on the type value; it does not consult the AI record.
        if (2400 <= (int)_objectTypeEnum
            && (int)_objectTypeEnum <= 2599)
        {
            return true;
        }

        return false;
    }

    // Object Class Unit 체크
    public static bool IsObjectClassUnit(ObjectClassTypeEnum _objectClassType)
    {
        // Class values 1 through 999 are unit classes; NONE or any value of 1000 and up gives
        // false.
        if (1 <= (int)_objectClassType
            && (int)_objectClassType <= 999)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Class values 1000 through 1999 inclusive; this range does not overlap the unit class range
    /// checked above.
    /// </summary>
    public static bool IsBuildingObject(ObjectClassTypeEnum _objectClassType)
    {
        if (1000 <= (int)_objectClassType
            && (int)_objectClassType <= 1999)
        {
            return true;
        }

        return false;
    }

    public static bool IsMoveUnit(ObjectTypeEnum _objectType)
    {
        AIRecordXml _aiRecordXml
            = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(_objectType);

        // A type with no AI record is treated as not a moving unit instead of failing.
        if (_aiRecordXml != null)
        {
            return _aiRecordXml.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT;
        }
        return false;
    }

    public static bool IsWorkerHouseType(ObjectTypeEnum _objectType)
    {
        // Returns the record's m_NeedWorkerHouse flag, which IsPossibleToRespawnAllObject also
        // uses to decide whether a building needs an idle hut.
        return MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(_objectType).m_NeedWorkerHouse;
    }

    /// <summary>
    /// Spawns a copy of _object on a free point inside the castle's area. It marks the new object
    /// as waiting for the server and sends the server its type, unique id, position and the given
    /// resource type and count. It returns false when the castle lookup fails and throws when no
    /// free point exists.
    /// </summary>
    public static bool RespawnPlayerActiveArmy(IsoObject _object, RscTypeEnum rscType, int rscCount)
    {
        Dictionary<ulong, IsoObject> dicObject = MyGameManager.instance.m_ActivePlayer.m_objectOwnDic[ObjectTypeEnum.CASTLE];

        if (dicObject == null)
            return false;

        // 이곳에 CASTLE이 1 이상일 경우는 없다.
        if (dicObject.Count != 1)
            return false;

        // 캐슬 정보를 얻어온다.
        AIObject castle = null;

        // The record's type is checked again, so an entry whose AI record is not CASTLE is skipped
        // and leaves castle null.
        foreach(var data in dicObject)
        {
            if( data.Value.m_AIO.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.CASTLE)
            {
                castle = data.Value.m_AIO;
                break;
            }
        }

        if (castle == null)
            return false;

        bool isCollisionException = true;

        // 생성할 공간을 찾는다.
        Vector2 randomFreePoint = IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimension(castle.m_IO);

        // A coordinate of -1 on either axis is how the object layer reports that no free point was
        // found.
        if (randomFreePoint.x == -1 || randomFreePoint.y == -1)
        {
            throw new Exception();
        }

        IsoObject createdIsoObject = null;

        bool isUiInteraction = false;
        // The spawn uses Relation.ENEMY and a count of 1, and passes false as the last argument.
        bool result = IsoMapManager.m_ObjectLayer.SpawnObject(_object.gameObject, randomFreePoint, out createdIsoObject, 0, Relation.ENEMY, 1, isUiInteraction);

        // The object is put into its server-wait state before the packet announcing it is sent.
        createdIsoObject.m_AIO.SetSpawnWaitFromServer();

        // 서버 통신
        GamePacketSend.Instance.Send_I_Come_To_World( createdIsoObject.m_AIO.m_AIRecord.m_ObjectTypeEnum, createdIsoObject.m_UniqueId, randomFreePoint, true, rscType, rscCount);
        
        if (createdIsoObject == null)
        {
            throw new Exception();
        }


        return true;
    }


    /// <summary>
    /// True as soon as any object in the client's list belongs to the HERO group; an empty list
    /// gives false.
    /// </summary>
    public static bool CheckHeroListState( GameClient _client )
    {
        foreach(var data in _client.m_gameObjectList)
        {
            if(data.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Non-buildings and buildings that need no worker house may always be spawned. Otherwise at
    /// least one of the active player's huts must be in the BIdle state. Having no HUT entry, or a
    /// null list, gives false.
    /// </summary>
    public static bool IsPossibleToRespawnAllObject(IsoObject _io)
    {
        if (_io.Def.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING)
        {
            return true;
        }
        else
        {
            // Object 정보 조회
            AIRecordXml _xmlInfo = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(_io.Def.m_ObjectTypeEnum);

            // 작업자를 필요로 하지 않는다면 생성 가능
            if (!_xmlInfo.m_NeedWorkerHouse)
            {
                return true;
            }
            else
            {

                if (!MyGameManager.instance.m_ActivePlayer.m_IncludeObjectClassOwn.ContainsKey(ObjectClassTypeEnum.HUT))
                {
                    return false;
                }

                Dictionary<ulong, IsoObject> objList = MyGameManager.instance.m_ActivePlayer.m_IncludeObjectClassOwn[ObjectClassTypeEnum.HUT];

                if (objList == null)
                {
                    return false;
                }

                foreach (var data in objList)
                {
                    // Entries whose record class is not HUT are skipped even though they sit under
                    // the HUT key.
                    if (data.Value.m_AIO.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.HUT)
                    {
                        continue;
                    }
                    else
                    {
                        // 생성 가능 상태인 건물이 있는가 없는가.
                        if (data.Value.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BIdle))
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    // 두발자가 타깃이 되는 목표물이 지정하고 있는가 리셋시켜준다.
    public static bool SetAIObjectToTarget(AIObject _aio, AIHut hut)
    {
        if( _aio == null )
            return false;

        AIHut _aiHut = null;

        if(hut == null)
        {
            return false;
        }

        _aiHut = hut;

        if (_aiHut.m_AIRecord.m_ObjectClassType != ObjectClassTypeEnum.HUT)
        {
            return false;
        }

        // An idle hut acts now; a busy hut only records the target id so the work can start later.
        if (_aiHut.IsComprehensiveIdleState())
        {
            // 일을 시킨다.
            _aiHut.SetToOrderWorker(_aio);
        }
        else
        {
            // 나중에 추가적인 주문이 들어 올수 있으니
            _aiHut.SetWorkerTofWork(_aio.m_IO.m_UniqueId);
        }

        return true;
    }
    
    /// <summary>
    /// Finds the first of the active player's huts whose TargetGuid equals _aio's unique id, resets
    /// it to 0 and puts that hut back to idle. At most one hut is changed, because of the break.
    /// </summary>
    public static void SetAIObjectToTarget(AIObject _aio)
    {
        if( _aio == null )
            return;

        if (!MyGameManager.instance.m_ActivePlayer.m_IncludeObjectClassOwn.ContainsKey(ObjectClassTypeEnum.HUT))
        {
            return;
        }

        Dictionary<ulong, IsoObject> objList = MyGameManager.instance.m_ActivePlayer.m_IncludeObjectClassOwn[ObjectClassTypeEnum.HUT];

        if (objList == null)
        {
            return;
        }

        foreach (var data in objList)
        {
            if (data.Value.m_AIO.TargetGuid == _aio.m_IO.m_UniqueId)
            {
                data.Value.m_AIO.TargetGuid = 0;
                data.Value.m_AIO.SetIdle();
                break;
            }
        }

        return;
    }

    public static bool IsResource(AIObject target)
    {
        return IsResource(target.m_AIRecord.m_ObjectTypeEnum);
    }

    public static bool IsResourceMine(AIObject target)
    {
        return IsResourceMine(target.m_AIRecord.m_ObjectTypeEnum);
    }

    /// <summary>
    /// The resource range is tested before the mine range. For example, type value 1103 gives
    /// resource 3, 1203 also gives resource 3, and anything outside both ranges gives RSC_NONE.
    /// </summary>
    public static RscTypeEnum TargetRsrcType(AIObject target)
    {
        if (IsResource(target))
        {
            return (RscTypeEnum)((int)target.m_AIRecord.m_ObjectTypeEnum - 1100);
        }
        else if( IsResourceMine(target))
        {
            return (RscTypeEnum)((int)target.m_AIRecord.m_ObjectTypeEnum - 1200);
        }

        return RscTypeEnum.RSC_NONE;
    }

    /// <summary>
    /// Inclusive range 1100 through 1199; it does not overlap the mine range of 1200 through 1299
    /// below.
    /// </summary>
    public static bool IsResource(ObjectTypeEnum target)
    {
        if (1100 <= (int) target
            &&
            (int) target <= 1199)
        {
            return true;
        }

        return false;
    }

    public static bool IsResourceMine(ObjectTypeEnum target)
    {
        if (1200 <= (int)target
            &&
            (int)target <= 1299)
        {
            return true;
        }        

        return false;
    }

    /// <summary>
    /// Same mapping as the AIObject overload, done on the type value directly; for example, 1150
    /// gives resource 50.
    /// </summary>
    public static RscTypeEnum TargetRsrcType( ObjectTypeEnum target)
    {
        // 일반 자원
        if(IsResource( target ))
        {
            return ( RscTypeEnum ) ( (int)target - 1100 );
        }
        // 광산 자원
        else if(IsResourceMine(target ))
        {
            return ( RscTypeEnum ) ( (int)target - 1200 );
        }

        return RscTypeEnum.RSC_NONE;
    }


    /// <summary>
    /// These offsets are the reverse of TargetRsrcType: the "resource" helper adds the resource
    /// base 1100, and the "mine" helper adds the mine base 1200.
    /// </summary>
    public static ObjectTypeEnum GetObjectTypeByRscType( RscTypeEnum target)
    {
        return (ObjectTypeEnum)((int)target + 1100);
    }

    /// <summary>
    /// For example, resource 3 gives type value 1203, which TargetRsrcType maps back to 3.
    /// </summary>
    public static ObjectTypeEnum GetResourceMineTypeEnum( RscTypeEnum target)
    {
        return (ObjectTypeEnum)((int)target + 1200);
    }

    // 데코시설인지 체크
    public static bool IsDecoType(ObjectTypeEnum _objectTypeEnum)
    {
        // Dereferences the record directly, whereas IsEnvType below returns false when no record
        // exists.
        return MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(_objectTypeEnum).m_ObjectGroupEnum == ObjectGroupEnum.DECO;
    }

    // 환경오브젝트인지 체크
    public static bool IsEnvType(ObjectTypeEnum _objectTypeEnum)
    {
        AIRecordXml _aiRecordXml
            = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(_objectTypeEnum);

        if (_aiRecordXml != null)
        {
            return _aiRecordXml.m_ObjectGroupEnum == ObjectGroupEnum.ENV;
        }
        return false;
    }

    public static ObjectClassTypeEnum GetObjectClassEnum(ObjectTypeEnum aTypeEnum)
    {
        return ObjectClassTypeEnum.NONE;
    }

    public static bool IsCheckTrap(ObjectClassTypeEnum _objectClassType)
    {
        // Inclusive class range 3000 through 3999.
        return (3000 <= (int)_objectClassType
            && (int)_objectClassType <= 3999);
    }

    // Class and group tests the callers use.
    public static bool IsAttackTower(ObjectClassTypeEnum type)
    {
        // Exactly these seven tower classes count; every other class gives false.
        return type == ObjectClassTypeEnum.CANNON || type == ObjectClassTypeEnum.WATCHTOWER || type == ObjectClassTypeEnum.STONETOWER ||
            type == ObjectClassTypeEnum.CATAPULT || type == ObjectClassTypeEnum.LASERTOWER || type == ObjectClassTypeEnum.DISPELTOWER ||
            type == ObjectClassTypeEnum.BALLISTAR;
    }
    // The hut's worker is sent to work on target (e.g. removing an environment object).
    public static bool SendMoveObject(AIObject target, AIHut hut)
    {
        // Unlike SetAIObjectToTarget, this always stores the target on the hut, whatever the hut's
        // state, and does not check the hut's class.
        if (hut == null)
            return false;
        hut.SetWorkerTofWork(target.m_IO.m_UniqueId);
        return true;
    }
    // Only mines produce by time: their production so far is credited now.
    public static void UpdatePlayerResourcesByPassTimeOnThisObject(AIBuilding building)
    {
        // The as-cast gives null for any building that is not an RscMine, so such buildings are
        // left unchanged.
        RscMine mine = building as RscMine;
        if (mine != null)
            mine.CreditPassedTime();
    }
    // A withdrawal from a silo also reports the owner's other silos of that class.
    public static bool fjx(AIObject aio) { return aio is RscSilo; }
    public static bool IsDecoClass(ObjectClassTypeEnum type) { return type == ObjectClassTypeEnum.DECO_CLASS || type == ObjectClassTypeEnum.DECO_INITIAL; }
    public static bool IsCircleEffect(ObjectClassTypeEnum type) { return type == ObjectClassTypeEnum.MINE_CIRCLE_LIGHTING; }
    public static bool IsMistObject(ObjectTypeEnum type) { return type == ObjectTypeEnum.MIST_STATUE || type == ObjectTypeEnum.MIST_STATUE_ENCHANT; }
    /// <summary>
    /// Only the GOLDMINE and FOREST classes count as producers.
    /// </summary>
    public static bool IsRscProducer(ObjectClassTypeEnum type) { return type == ObjectClassTypeEnum.GOLDMINE || type == ObjectClassTypeEnum.FOREST; }
    // Objects of the system (experience pickups, the worker hand) are never targets.
    public static bool IsSystemTypeClass(ObjectClassTypeEnum type)
    {
        return type == ObjectClassTypeEnum.HERO_EXP_UP || type == ObjectClassTypeEnum.BUFF_EXP_UP || type == ObjectClassTypeEnum.ITEM_EXP_UP ||
            type == ObjectClassTypeEnum.WORKERHAND;
    }
    public static bool IsStructureGroup(ObjectGroupEnum group)
    {
        // Four groups count as structures: BUILDING, WALL, OBSTACLE and BUILDING_DEFENSE.
        return group == ObjectGroupEnum.BUILDING || group == ObjectGroupEnum.WALL || group == ObjectGroupEnum.OBSTACLE || group == ObjectGroupEnum.BUILDING_DEFENSE;
    }
    public static bool IsBattleObjectGroup(ObjectGroupEnum group) { return AttackHelper.IsEnemyClass(group); }
    /// <summary>
    /// IsHero, IsHeroAI and IsGachaHero make the same HERO group test, so they always agree.
    /// </summary>
    public static bool IsHero(ObjectTypeEnum type) { return IsoObjectHelper.IsGroup(type, ObjectGroupEnum.HERO); }
    public static bool IsHeroAI(ObjectTypeEnum type) { return IsoObjectHelper.IsGroup(type, ObjectGroupEnum.HERO); }
    public static bool IsGachaHero(ObjectTypeEnum type) { return IsoObjectHelper.IsGroup(type, ObjectGroupEnum.HERO); }
    // Environment objects and decorations can be removed by the player.
    public static bool CanDestroyObject(ObjectTypeEnum type) { return IsEnvType(type) || IsDecoType(type); }
    // Buildings that store resources (gold, lumber, the bank).
    public static bool IsStorageBuildingType(AIObject target)
    {
        // The silo classes are decided by IsoObjectHelper, and BANK is added on top of them.
        ObjectClassTypeEnum type = target.m_AIRecord.m_ObjectClassType;
        return IsoObjectHelper.IsResourceSilo(type) || type == ObjectClassTypeEnum.BANK;
    }
    public static bool IsAIStorageType(AIObject target) { return IsStorageBuildingType(target); }
}

// Kinds GenerateID gives their own id range.
public static class ObjectTypeDecided
{
    // A unit the player deploys (soldier or hero).
    public static bool AiAgent_Player_Decided(this ObjectTypeEnum type) { return IsoObjectHelper.IsGroup(type, ObjectGroupEnum.MOVEUNIT) || IsoObjectHelper.IsGroup(type, ObjectGroupEnum.HERO); }
    /// <summary>
    /// A type with no AI record is never a boss.
    /// </summary>
    public static bool AiGroup_Boss_Decided(this ObjectTypeEnum type)
    {
        AIRecordXml record = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(type);
        return record != null && record.m_Boss;
    }
    /// <summary>
    /// Only the NPC group counts as a monster.
    /// </summary>
    public static bool PlayerGroup_Monster_Decided(this ObjectTypeEnum type) { return IsoObjectHelper.IsGroup(type, ObjectGroupEnum.NPC); }
}
