/*
 * Hands out numeric object ids and converts ids between two offset schemes. GenerateObjectUniqueId
 * builds an id from three parts: a per-team, per-type byte counter, a team base and a type offset,
 * all derived from the shared seed. GenerateMonsterAINextID instead draws from one global counter
 * above the seed. GetObjectIdSeedIDFromObjID and GetTeamSeedIDFromObjID add or subtract a second
 * set of team bases plus the type offset, and each undoes the other. Most of the one-line wrappers
 * forward to one of these, and the static counters are shared by all callers until CleanupId
 * resets them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GenerateID
{
    /// <summary>
    /// Every derived value starts from this seed: divided by 256 (1048576) it steps the team bases,
    /// divided by 4096 (65536) it steps the type offsets, and the seed itself is the floor of
    /// monster-AI ids. It is static and not readonly, so changing it shifts every id.
    /// </summary>
    private static ulong DUniqueIDSeed = 268435456;
    /// <summary>
    /// Counter for GenerateMonsterAINextID. It is incremented before use, so after start or
    /// CleanupId the first id is seed + 2 = 268435458.
    /// </summary>
    private static int _UserObjectID = 1;
    /// <summary>
    /// Keyed by team, then by type key (type offset &gt;&gt; 8). The value is the last sequence
    /// byte handed out; a missing entry counts as 0.
    /// </summary>
    private static Dictionary<Relation, Dictionary<ushort, byte>> _ObjectGenerateList = new Dictionary<Relation, Dictionary<ushort, byte>>();

    /// <summary>
    /// 모두 초기화
    /// </summary>
    public static void CleanupId() 
    {
        // Clearing the counters restarts every team/type pair at sequence 1, so ids issued before
        // this call will be issued again.
        _ObjectGenerateList.Clear();
        _UserObjectID = 1;
    }


    public static ulong GenerateObjectUniqueId(Relation team, ObjectTypeEnum ObjType)
    {
        ulong objectOffset = GetObjectTypeUniqueID(ObjType);
        // Every type offset is a multiple of 256 (OUTERFENCE's 1280 = 5 × 256), so the shift loses
        // no bits and distinct offsets get distinct keys: FENCE 262144 → 1024, OUTERFENCE → 5.
        ushort objectSeq = (ushort)(objectOffset >> 8);
        if (!_ObjectGenerateList.ContainsKey(team))
        {
            // Team and type entries are created at 0 on first use, so the first id of a pair gets
            // sequence 1.
            byte newSeq = 0;
            Dictionary<ushort, byte> cnew = new Dictionary<ushort, byte>();
            cnew.Add(objectSeq, newSeq);
            _ObjectGenerateList.Add(team, cnew);
        }
        else
        {
            Dictionary<ushort, byte> objectType;
            objectType = _ObjectGenerateList[team];
            if (!objectType.ContainsKey(objectSeq))
            {
                byte newSeq = 0;
                objectType.Add(objectSeq, newSeq);
            }

        }

        byte newObjectSeq = _ObjectGenerateList[team][objectSeq];
        // A byte wraps from 255 to 0, so a pair gets at most 255 ids. The throw happens before the
        // store, so the entry stays 255 and every further call for that pair throws until
        // CleanupId.
        newObjectSeq++;

        //Overflow Test
        if (newObjectSeq == 0)
        {
            Debug.Log("alloc localid :" + newObjectSeq + " " + ObjType);
            Debug.Log("overflow");
            throw new System.Exception();
        }

        _ObjectGenerateList[team][objectSeq] = newObjectSeq;



        ulong newId = 0;

        // Sequences 1–255 fill the low byte because team bases and type offsets are multiples of
        // 256. Example: the first PLAYER_SIDE FENCE id is 1 + 4194304 + 262144 = 4456449.
        newId = (ulong)newObjectSeq + GetTeamIdSeed(team) + objectOffset; 

        return newId;
    }

    /// <summary>
    /// The id depends only on the shared counter, seed + counter, so consecutive calls give
    /// 268435458, 268435459 and so on, whatever team and type are passed.
    /// </summary>
    public static ulong GenerateMonsterAINextID(Relation team, ObjectTypeEnum ObjType)
    {
        _UserObjectID++;
        ulong newId = DUniqueIDSeed + (ulong)_UserObjectID;

        return newId;
    }

    /// <summary>
    /// Team bases for generated ids, in steps of 1048576: NATURE 3145728, PLAYER_SIDE 4194304,
    /// ENEMY_SIDE 6291456, any other team 7340032.
    /// </summary>
    private static ulong GetTeamIdSeed(Relation team)
    {
        ulong Returnvalue = 0;
        switch (team)
        {
            case Relation.NATURE:
                Returnvalue = (DUniqueIDSeed / 256) * 3;
                break;
            case Relation.PLAYER_SIDE:
                Returnvalue = (DUniqueIDSeed / 256) * 4;
                break;
            case Relation.ENEMY_SIDE:
                Returnvalue = (DUniqueIDSeed / 256) * 6;
                break;
            default:
                Returnvalue = (DUniqueIDSeed / 256) * 7;
                break;
        }

        return Returnvalue;
    }

    /// <summary>
    /// Second set of team bases, read only by the conversion pair and GetTeam: NATURE 1048576,
    /// PLAYER_SIDE 2097152, ENEMY_SIDE 5242880, any other team 8388608.
    /// </summary>
    private static ulong GetTeamIdSeedReverse(Relation team)
    {
        ulong Returnvalue = 0;
        switch (team)
        {
            case Relation.NATURE:
                Returnvalue = DUniqueIDSeed / 256;
                break;
            case Relation.PLAYER_SIDE:
                Returnvalue = (DUniqueIDSeed / 256) * 2;
                break;
            case Relation.ENEMY_SIDE:
                Returnvalue = (DUniqueIDSeed / 256) * 5;
                break;
            default:
                Returnvalue = (DUniqueIDSeed / 256) * 8;
                break;
        }

        return Returnvalue;
    }

    /// <summary>
    /// Tests run in order, so a type caught by an earlier test never reaches the grouped checks.
    /// Offsets: ITEM_GACHA 65536, WATERCANAL 131072, ARCHERONWALL 196608, FENCE 262144, OUTERFENCE
    /// 1280, DECO 393216, then 458752, boss 524288 + type × 256, 589824, and 655360 for the rest.
    /// </summary>
    private static ulong GetObjectTypeUniqueID(ObjectTypeEnum ot)
    {
        if (ot == ObjectTypeEnum.ITEM_GACHA)
        {
            return DUniqueIDSeed / 4096;
        }
        else if (ot == ObjectTypeEnum.WATERCANAL)
        {
            return DUniqueIDSeed / 2048;
        }
        else if (ot == ObjectTypeEnum.ARCHERONWALL)
        {
            return (DUniqueIDSeed / 4096) * 3;
        }
        else if (ot == ObjectTypeEnum.FENCE)
        {
            return DUniqueIDSeed / 1024;
        }
        else if (ot == ObjectTypeEnum.OUTERFENCE)
        {
            return 1280;
        }
        else if (ot == ObjectTypeEnum.DECO)
        {
            return (DUniqueIDSeed / 4096) * 6;
        }
        else if (ot.AiAgent_Player_Decided())
        {
            return (DUniqueIDSeed / 4096) * 7;
        }
        else if (ot.AiGroup_Boss_Decided())
        {
            // Each boss type gets its own offset and therefore its own counter key: 524288 + enum
            // value × 256 gives key 2048 + enum value.
            uint ReturnValue = (uint)ot;
            ReturnValue = ReturnValue * 256;
            ulong SelectType = (DUniqueIDSeed / 4096) * 8;
            return SelectType + ReturnValue;
        }
        else if (ot.PlayerGroup_Monster_Decided())
        {
            return (DUniqueIDSeed / 4096) * 9;
        }
        else
        {
            return (DUniqueIDSeed / 4096) * 10;
        }
    }

	/// <summary>
	/// Four types map to group values, and every other type gets SAME_OBJECT_TYPE_ENUM_SIZE.
	/// </summary>
	private static GenerateID.AIObjectGroupTypeEnum GetAIObjectGroupType(ObjectTypeEnum ot)
	{
		GenerateID.AIObjectGroupTypeEnum result;
		switch (ot)
		{
		case ObjectTypeEnum.WATERCANAL:
			result = GenerateID.AIObjectGroupTypeEnum.SAME_OBJECT_TYPE_WATERCANAL;
			return result;
		case ObjectTypeEnum.FENCE:
			result = GenerateID.AIObjectGroupTypeEnum.SAME_OBJECT_TYPE_FENCE;
			return result;
		case ObjectTypeEnum.OUTERFENCE:
			result = GenerateID.AIObjectGroupTypeEnum.SAME_OBJECT_TYPE_OUTERFENCE;
			return result;
		case ObjectTypeEnum.DECO:
			result = GenerateID.AIObjectGroupTypeEnum.SAME_OBJECT_TYPE_DECO;
			return result;
		default:
			result = GenerateID.AIObjectGroupTypeEnum.SAME_OBJECT_TYPE_ENUM_SIZE;
			return result;
		}
	}

    public static ulong GetUnitOnWallIDFromOuterWallUniqueId(ulong outerwallid, Relation r)
    {
        // The team base cancels out, and the result is outerwallid − 1280 + 196608 = outerwallid +
        // 195328 for any r.
        ulong outerseedid = GetTeamSeedIDFromObjID(outerwallid, r, (int)ObjectTypeEnum.OUTERFENCE);
        ulong unitonwallid = GetObjectIdSeedIDFromObjID(outerseedid, r, (int)ObjectTypeEnum.ARCHERONWALL);
        return unitonwallid;
    }

    public static ulong GetObjectIdSeedIDFromObjID(ulong Objectid, Relation r, int objid)
    {
        ulong returnId = 0;

        // Adds the second team base and the type offset; GetTeamSeedIDFromObjID with the same r
        // and objid subtracts them. Example: 10 with PLAYER_SIDE and FENCE gives 10 + 2097152 +
        // 262144 = 2359306.
        returnId = Objectid + GetTeamIdSeedReverse(r) + GetObjectTypeUniqueID((ObjectTypeEnum)objid);
        return returnId;
    }

    public static ulong GetTeamSeedIDFromObjID(ulong Objectid, Relation r ,int objid)
    {
        ulong returnId = 0;
        // objid is cast to ObjectTypeEnum, so a value matching none of the offset tests falls to
        // the 655360 default.
        returnId = Objectid - GetObjectTypeUniqueID((ObjectTypeEnum)objid) - GetTeamIdSeedReverse(r);
        return returnId;
    }

    /// <summary>
    /// 고유 ID로 진영 찾기
    /// </summary>
    // The other names callers use: from a server id to the client id (GetObjectIdSeedIDFromObjID) and back (GetTeamSeedIDFromObjID).
    public static ulong MakeGuid(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong MakeObjectGenerateID(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong ItemID(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong GenerateKey(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong Generate(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong CreateId(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong MakeUtilityId(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong Make(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong GenerateIndex(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong MakeIsoObjID(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong GetClientIsoId(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong CreateObjectID(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong GetID(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong CreateIsoObjectID(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong Create(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong TheBaseGID(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong dxk(ulong Objectid, Relation r, int objid) { return GetObjectIdSeedIDFromObjID(Objectid, r, objid); }
    public static ulong dxl(ulong Objectid, Relation r, int objid) { return GetTeamSeedIDFromObjID(Objectid, r, objid); }
    public static ulong GenerateRequestID(ulong Objectid, Relation r, int objid) { return GetTeamSeedIDFromObjID(Objectid, r, objid); }
    // The building an enchant item is equipped on or taken off, named to the server (ItemChangeTabWindow, ItemInfoTabWindow).
    public static ulong GetHotObjectId(ulong Objectid, Relation r, int objid) { return GetTeamSeedIDFromObjID(Objectid, r, objid); }
    public static ulong MakeUID(ulong Objectid, Relation r, int objid) { return GetTeamSeedIDFromObjID(Objectid, r, objid); }
    // An object of the map named to the server (remove an obstacle, its hut): back from the client id, as dxl.
    public static ulong MakeTargetId(ulong Objectid, Relation r, int objid) { return GetTeamSeedIDFromObjID(Objectid, r, objid); }
    // An altar or wall named to the server (wake its hero now, at the end of its sleep; upgrade walls): back from the client id, as dxl.
    public static ulong GenerateClientItemId(ulong Objectid, Relation r, int objid) { return GetTeamSeedIDFromObjID(Objectid, r, objid); }
    public static ulong MakeID(ulong Objectid, Relation r, int objid) { return GetTeamSeedIDFromObjID(Objectid, r, objid); }
    /// <summary>
    /// Overloads split by parameter list: dxk with an id converts it, while dxk with a team and
    /// type allocates a new id and advances that pair's counter.
    /// </summary>
    public static ulong dxk(Relation team, ObjectTypeEnum ObjType) { return GenerateObjectUniqueId(team, ObjType); }
    public static ulong GetUniqueID(Relation team, ObjectTypeEnum ObjType) { return GenerateObjectUniqueId(team, ObjType); }
    public static ulong GenerateUniqueIDDependOnObjectType(Relation team, ObjectTypeEnum ObjType) { return GenerateObjectUniqueId(team, ObjType); }
    /// <summary>
    /// This wrapper takes its id from the monster-AI counter, not the per-type counters that its
    /// neighbours advance.
    /// </summary>
    public static ulong SimGenerateUniqueIDDependOnObjectType(Relation team, ObjectTypeEnum ObjType) { return GenerateMonsterAINextID(team, ObjType); }
    public static void Reset() { CleanupId(); }
    // The side of an object the replay makes by its recorded id: the enemy's ids lie above its seed, the others are the player's (GenerateObjectUniqueId).
    public static Relation GetRelationOfExistentationID(ulong id) { return GetTeam(id) == Relation.ENEMY_SIDE ? Relation.ENEMY_SIDE : Relation.PLAYER_SIDE; }

    /// <summary>
    /// Only ids above ENEMY_SIDE's second base (5242880) count as enemy, and PLAYER_SIDE is never
    /// returned. Generated ENEMY_SIDE ids (above 6291456), other-team ids and monster-AI ids land
    /// above the threshold; NATURE ids and non-boss PLAYER_SIDE ids (at most 4194304 + 655360 + 255
    /// = 4849919) fall below it.
    /// </summary>
    public static Relation GetTeam(ulong id)
    {
        //Enemy
        if (id > GetTeamIdSeedReverse(Relation.ENEMY_SIDE))
        {
            return Relation.ENEMY_SIDE;
        }
        else
        {
            return Relation.NATURE;
        }
    }

	/// <summary>
	/// Values are explicit and not in declaration order: FENCE 1, OUTERFENCE 2, DECO 3, WATERCANAL
	/// 5, ENUM_SIZE 4.
	/// </summary>
	public enum AIObjectGroupTypeEnum
	{
		SAME_OBJECT_TYPE_FENCE = 1,
		SAME_OBJECT_TYPE_OUTERFENCE,
		SAME_OBJECT_TYPE_DECO,
		SAME_OBJECT_TYPE_WATERCANAL = 5,
		SAME_OBJECT_TYPE_ENUM_SIZE = 4
	}
}
