/*
 * Groups static checks and lookups over map objects. A comparer orders objects by how far their
 * map location lies from an origin object, and the helper uses it to return the active player's
 * objects of one class sorted nearest first. Other methods test an object's type or class against
 * integer ranges, fixed sets or the AI record database, and map worker types to their home class.
 * Others spawn a levelled object through the object layer or place an effect position above an
 * object. The one-line tests near the end delegate to the fuller checks above them, so changing a
 * base check also changes the shortcuts built on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Orders items by the length of the vector from m_Origin's map location to theirs, so nearer items
/// sort first and equal distances tie. Both items are read through an IsoObject cast, and m_Origin
/// must be set before any comparison.
/// </summary>
public class IsoObjectNearCompare<T> : IComparer<T>
{
    public IsoObject m_Origin;

    public int Compare(T i, T o)
    {
        IsoObject obj = i as IsoObject;
        IsoObject other = o as IsoObject;

        // Example: with origin at (0,0), obj at (3,4) gives distA 5 and other at (1,1) gives about
        // 1.41, so Compare returns 1 and obj sorts after other.
        float distA = (this.m_Origin.m_CurrentMapLoc - obj.m_CurrentMapLoc).magnitude;
        float distB = (this.m_Origin.m_CurrentMapLoc - other.m_CurrentMapLoc).magnitude;

        if(distA > distB)
            return 1;
        else if(distA < distB)
            return -1;
        return 0;
    }
}

internal sealed class IsoObjectHelper
{

    //==================================================< IsoObject >===========================================//
    public static IsoObject[] GetObjectsSortedByDistance(IsoObject isoObj, ObjectClassTypeEnum classType)
    {
        // A null or empty dictionary yields null rather than an empty array, so callers must check
        // for null.
        Dictionary<ulong, IsoObject> dictObjCamp = MyGameManager.instance.m_ActivePlayer.czx.__nf299791cddd3d6664f667084().dbf(classType);
        
        if(dictObjCamp == null)
            return null;

        int num = dictObjCamp.Count;
        if(num == 0)
            return null;

        IsoObject[] camps = new IsoObject[num];

        int i = 0;
        // Copies the values in dictionary enumeration order, and i ends equal to num.
        foreach(KeyValuePair<ulong, IsoObject> obj in dictObjCamp)
        {
            camps[i] = obj.Value;
            i++;
        }

        // A single object needs no sort, so the origin is never read on this path.
        if(num == 1)
            return camps;

        IsoObjectNearCompare<IsoObject> comparer = new IsoObjectNearCompare<IsoObject>();
        comparer.m_Origin = isoObj;
        // Array.Sort is not stable, so objects at equal distance may come back in any order.
        Array.Sort(camps, comparer);

        return camps;
    }

    public static bool IsGroundType(ObjectTypeEnum type)
    {
        // Treats the enum's integer value as a range code with both ends inclusive: 4700 and 4799
        // pass, 4800 fails.
        if(4700 <= (int)type && (int)type <= 4799)
            return true;
        return false;
    }

    public static bool IsRockType(ObjectTypeEnum type)
    {
        if(4400 <= (int)type && (int)type <= 4699)
            return true;
        return false;
    }

    public static bool IsMineRangeType(ObjectTypeEnum type)
    {
        if(2700 <= (int)type && (int)type <= 2799)
            return true;
        return false;
    }

    public static bool IsIncomeType(ObjectTypeEnum type)
    {
        if(2600 <= (int)type && (int)type <= 2699)
            return true;
        return false;
    }

    public static bool IsSpecialType(ObjectTypeEnum type)
    {
        if(9000 <= (int)type && (int)type <= 9999)
            return true;
        return false;
    }

    public static bool IsLumberStorehouseType(ObjectTypeEnum type)
    {
        // This range covers 200 codes and ends where the income range begins, so 2599 counts here
        // and 2600 counts as income.
        if(2400 <= (int)type && (int)type <= 2599)
            return true;
        return false;
    }

    /// <summary>
    /// Checks whether count is a home for target. A worker needs a hut, a gold worker a gold mine,
    /// a lumber worker a forest, and any other moving unit needs count to be a unit type. Specific
    /// worker types are tested before the MOVEUNIT group, so a worker is matched by its type first,
    /// and any other target returns false.
    /// </summary>
    public static bool IsHomeBuilding(AIObject count, AIObject target)
    {
        if(target.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.WORKER)
        {
            if(count.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.HUT)
                return true;
            return false;
        }
        else if(target.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.GOLDWORKER)
        {
            if(count.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.GOLDMINE)
                return true;
            return false;
        }
        else if(target.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LUMBERWORKER)
        {
            if(count.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.FOREST)
                return true;
            return false;
        }
        else if(target.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT)
        {
            if(AIHelper.IsUnitType(count.m_AIRecord.m_ObjectTypeEnum))
                return true;
            return false;
        }
        return false;
    }

    public static bool IsWallType(ObjectTypeEnum type)
    {
        if(type == ObjectTypeEnum.FENCE || type == ObjectTypeEnum.OUTERFENCE || type == ObjectTypeEnum.WALLGATE ||
            type == ObjectTypeEnum.WATERCANAL)
            return true;
        return false;
    }

    public static bool IsWallClass(ObjectClassTypeEnum type)
    {
        if(type == ObjectClassTypeEnum.INNERWALL || type == ObjectClassTypeEnum.OUTERWALL || type == ObjectClassTypeEnum.WALLGATE ||
            type == ObjectClassTypeEnum.CANAL)
            return true;
        return false;
    }

    public static bool IsMineClass(ObjectClassTypeEnum type)
    {
        if(type == ObjectClassTypeEnum.MINE_SMALL || type == ObjectClassTypeEnum.MINE_LARGE ||			
			type == ObjectClassTypeEnum.MINE_AIR || type == ObjectClassTypeEnum.MINE_FAN ||
			type == ObjectClassTypeEnum.MINE_CIRCLE_LIGHTING)			
            return true;
        return false;
    }

    public static bool IsMineType(ObjectTypeEnum type)
    {
        if(type == ObjectTypeEnum.MINE_SMALL || type == ObjectTypeEnum.MINE_LARGE ||
			type == ObjectTypeEnum.MINE_AIR ||type == ObjectTypeEnum.MINE_FAN ||
			type == ObjectTypeEnum.MINE_CIRCLE_LIGHTING)
            return true;
        return false;
    } 

    /// <summary>
    /// Follows the same branch order as IsHomeBuilding but returns the class itself. Moving units
    /// map to CAMP and anything else to NONE.
    /// </summary>
    public static ObjectClassTypeEnum GetHomeClassType(AIObject aio)
    {
        if(aio.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.WORKER)
            return ObjectClassTypeEnum.HUT;
        else if(aio.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.GOLDWORKER)
            return ObjectClassTypeEnum.GOLDMINE;
        else if(aio.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LUMBERWORKER)
            return ObjectClassTypeEnum.FOREST;
        else if(aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT)
            return ObjectClassTypeEnum.CAMP;
        return ObjectClassTypeEnum.NONE;
    }

    public static ObjectClassTypeEnum GetObjectClassTypeByResType(RscTypeEnum type)
	{
		// Resource value 0 is matched by its integer value and maps to BANK. Lumber maps to
		// LUMBERHOUSE and every other resource to NONE.
		if((int)type == 0)
			return ObjectClassTypeEnum.BANK;
		else if(type == RscTypeEnum.RSC_LUMBER)
			return ObjectClassTypeEnum.LUMBERHOUSE;
		return ObjectClassTypeEnum.NONE;
	}

    public static bool IsEnvironment(IsoObject isoObj)
    {
        // An object counts as environment if its record's group is ENV or its class passes
        // AIHelper.IsDecoClass. isoObj must carry an AI object.
        if(isoObj.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.ENV || AIHelper.IsDecoClass(isoObj.m_AIO.m_AIRecord.m_ObjectClassType))
            return true;
        return false;
    }

    public static IsoObject CreateAndLoadAIObject(ObjectTypeEnum type, int level, Relation rela, Vector2 mapLoc)
    {
        IsoDefObjectSet defSet = IsoMapManager.m_ObjectLayer.GetObjectSet();
        // Returns null when the object set has no prefab for type, before any id is generated.
        GameObject go = defSet.GetPrefab(type);
        if(go == null) //Error! 맵에 저장된 오브젝트중 메모리매니저에 등록되지 않은 오브젝트가 있다..
            return null;

        IsoObject isoObj = go.GetComponent<IsoObject>();
        IsoObject itemIsoObject = null;
        
        int eiLevel = level;
        // Clamps the requested level to the type's maximum: level 12 with a maximum of 10 spawns
        // at 10, while a lower level passes unchanged.
        int max = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetMaxLevel(type);
        if(eiLevel > max)
            eiLevel = max;

        ulong uid = GenerateID.dxk(rela, type);
        bool primary = false;
        // Spawns from the prefab's IsoObject with primary set to false. If the layer produces
        // nothing, itemIsoObject stays null and null is returned.
        IsoMapManager.m_ObjectLayer.SpawnObject(isoObj.gameObject, mapLoc, out itemIsoObject, uid, rela, eiLevel, primary);
        if(itemIsoObject != null)
        {
            // Only AIMan objects record a birth location, read from the spawned object's map
            // location index after spawning.
            AIMan aiMan = itemIsoObject.m_AIO as AIMan;
			if(aiMan != null)
				aiMan.m_BornLoc = itemIsoObject.m_CurrentMapLocIndex;

			// Levelling and enemy search happen only after a successful spawn, using the clamped
			// level.
			itemIsoObject.m_AIO.LevelUp(eiLevel);
			itemIsoObject.m_AIO.SetSearchEnemy();
        }
        return itemIsoObject;
    }

    public static Vector3 GetEffectPosOnHead(AIObject aio)
	{
		Vector3 pos;		
		
		// Picks the float passed to AttackHelper.bzk by testing in order: heroes 4, outer walls 2,
		// inner walls 1, buildings 4, golems 3, anything else 2. Earlier branches win, so a wall
		// also in the BUILDING group keeps its wall value.
		if(aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
		{
			pos = AttackHelper.bzk(aio.m_IO, 4f);
		
		}
		else if(aio.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.OUTERWALL)
		{
			pos = AttackHelper.bzk(aio.m_IO, 2f);
		}
		else if(aio.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.INNERWALL)
		{
			pos = AttackHelper.bzk(aio.m_IO, 1f);
		}
		else if(aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
		{
			pos = AttackHelper.bzk(aio.m_IO, 4f);
		}
		else if(aio.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.GOLEM)
		{
			pos = AttackHelper.bzk(aio.m_IO, 3f);
		}
		else
		{
			pos = AttackHelper.bzk(aio.m_IO, 2f);
		}
		
		// Only y is overwritten, with the object manager's value for the object layer, so x and z
		// alone depend on the branch chosen.
		pos.y = IsoMapManager.instance.m_IsoObjectManager.dmp(IsoMapManager.m_ObjectLayer);
		return pos;
	}
    //===========================================================================================================//

	// Class and type tests the callers use.
	public static bool IsOuterWallObject(ObjectClassTypeEnum type) { return type == ObjectClassTypeEnum.OUTERWALL || type == ObjectClassTypeEnum.WALLGATE; }
	/// <summary>
	/// Objects without an AI part are reported as not outer walls instead of being dereferenced.
	/// </summary>
	public static bool IsOuterWallObject(IsoObject io) { return io.m_AIO != null && IsOuterWallObject(io.m_AIO.m_AIRecord.m_ObjectClassType); }
	public static bool IsFence(ObjectClassTypeEnum type) { return IsWallClass(type); }
	public static bool IsFence(IsoObject io) { return io.m_AIO != null && IsWallClass(io.m_AIO.m_AIRecord.m_ObjectClassType); }
	// Objects lying on the ground: mines and traps.
	public static bool isGroundObject(ObjectClassTypeEnum type) { return IsMineClass(type) || type == ObjectClassTypeEnum.TRAP_BOMB; }
	public static bool IsGround(ObjectClassTypeEnum type) { return isGroundObject(type); }
	public static bool IsLand(ObjectClassTypeEnum type) { return isGroundObject(type); }
	// Walls, mines, traps and decorations take no abnormal effects.
	public static bool _CheckNoNeedCheckType(ObjectClassTypeEnum type)
	{
		// DECO_CLASS and DECO_INITIAL are listed directly here rather than through
		// AIHelper.IsDecoClass.
		return IsWallClass(type) || isGroundObject(type) || type == ObjectClassTypeEnum.DECO_CLASS || type == ObjectClassTypeEnum.DECO_INITIAL;
	}
	/// <summary>
	/// IsBuilding and IsFacilityClass run the same AIHelper test.
	/// </summary>
	public static bool IsBuilding(ObjectClassTypeEnum type) { return AIHelper.IsBuildingObject(type); }
	public static bool IsFacilityClass(ObjectClassTypeEnum type) { return AIHelper.IsBuildingObject(type); }
	// Gold and lumber storages.
	public static bool IsResourceSilo(ObjectClassTypeEnum type) { return type == ObjectClassTypeEnum.WAREHOUSE || type == ObjectClassTypeEnum.LUMBERHOUSE; }
	/// <summary>
	/// False for objects without an AI part; otherwise AIHelper.IsAttackTower decides by class.
	/// </summary>
	public static bool CheckIsMissileTower(IsoObject io) { return io.m_AIO != null && AIHelper.IsAttackTower(io.m_AIO.m_AIRecord.m_ObjectClassType); }
	// Objects that never move (everything but units and heroes).
	public static bool _CheckAINotMove(ObjectTypeEnum type) { return !IsGroup(type, ObjectGroupEnum.MOVEUNIT) && !IsGroup(type, ObjectGroupEnum.HERO); }
	// Rubble: the decorations and the initial map debris, never attack targets.
	public static bool IsRubbleTypeClass(ObjectClassTypeEnum type) { return AIHelper.IsDecoClass(type); }
	/// <summary>
	/// Unlike IsRubbleTypeClass, this tests the object type, not its class.
	/// </summary>
	public static bool IsUnattackableTypeObject(ObjectTypeEnum type) { return AIHelper.IsEnvType(type) || AIHelper.IsDecoType(type); }
	public static bool IsHero(ObjectTypeEnum type) { return IsGroup(type, ObjectGroupEnum.HERO); }
	public static bool IsBuffSkill(ObjectTypeEnum type) { return IsGroup(type, ObjectGroupEnum.BUFFSKILL); }
	/// <summary>
	/// Three names share one BUFFSKILL group test, and each call does a database lookup.
	/// </summary>
	public static bool IsBuffSkillType(ObjectTypeEnum type) { return IsGroup(type, ObjectGroupEnum.BUFFSKILL); }
	public static bool IsValidBuffSkillObj(ObjectTypeEnum type) { return IsGroup(type, ObjectGroupEnum.BUFFSKILL); }

	// The record of type is in group (false for a type with no record).
	public static bool IsGroup(ObjectTypeEnum type, ObjectGroupEnum group)
	{
		// Looks up the record on every call. Because a missing record gives false, _CheckAINotMove
		// returns true for a type with no record, since neither group test passes.
		AIRecordXml xml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(type);
		return xml != null && xml.m_ObjectGroupEnum == group;
	}
}
