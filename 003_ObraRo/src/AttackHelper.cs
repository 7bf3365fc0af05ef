/*
 * Chooses attack targets and move destinations for units on an isometric tile map, and answers the
 * range, validity and aim-point questions the unit AI asks around an attack. The main retarget
 * routine, the seven-argument RETargetSetPos, branches by unit kind: tutorial, unit on wall,
 * ground enemy, wall breaker, and the rest. For the rest it gathers candidates from the active
 * player's per-type object lists, filters them through the validity checks, and ranks them by
 * squared tile distance to each target's nearest attackable tile. It then asks FormManager.Add for
 * a slot near the winner and falls back to the runner-up. Every field is static and shared: a
 * two-slot result cache that InitAttackInfo must create before use, a period retarget counter and
 * wait queue that CleraReTargetMoveOnAttackEnable snapshots, resets and rebudgets, and per-frame
 * counters that OnLateUpdate clears. The short wrappers at the end route many call sites onto
 * these few routines, so they share the same counters.
 */
using UnityEngine;
using System.Collections.Generic;


public partial class AttackHelper
{
    //target이동 검색 최대 거리, 타일 사이즈
    const int ATTACK_MOVING_RANGE_Z_TILE = 2;
    const float MOVE_RANGE_Z_TILE = 2.0f;

    /// <summary>
    /// Units that asked to start a move-on-attack while the period's retarget count was over its
    /// cap. Entries are keyed by the unit's IsoObject unique id, so a unit is held at most once.
    /// MovementTargetCountCheck adds and removes entries, and ClearCheckMoveOnAttackEnable removes
    /// them.
    /// </summary>
    public  static Dictionary<ulong, AIObject> m_MovementAttackTargetList = new Dictionary<ulong, AIObject>();

    /// <summary>
    /// Zeroed by CleraReTargetMoveOnAttackEnable together with the other period counters.
    /// </summary>
    public static int m_MoveOnAttackCounter = 0;
    /// <summary>
    /// Per-frame cap read by IsAttackCountUnderLimit and CheckDoNextAfterAniFinish.
    /// CleraReTargetMoveOnAttackEnable rewrites it from the unit count, so this initial 5 holds
    /// only until that method first runs.
    /// </summary>
    public static int m_MaxMoveOnAttackCounter = 5;
    /// <summary>
    /// Raised once for each target that survives FormManager.Add on the general path of the
    /// seven-argument RETargetSetPos. MoveOnAIAttackEnable_RealTime and MovementTargetCountCheck
    /// compare it with the cap during the current period.
    /// </summary>
    public static int m_MoveOnAttackCalculateCount = 0;
    /// <summary>
    /// Cap for both the live counter and its snapshot. A check fails only when a counter is
    /// strictly greater than the cap, so with a cap of 7 the counter reaches 8 on the eighth
    /// success and later checks in that period fail.
    /// </summary>
    public static int m_MaxMoveOnAttackCalculateCount = 10;
    /// <summary>
    /// Copy of the live counter taken just before CleraReTargetMoveOnAttackEnable zeroes it.
    /// MoveOnAIAttackEnable therefore judges the previous period, not the one in progress.
    /// </summary>
    public static int m_PreMoveOnAttackCalculateCount = 0;
    /// <summary>
    /// Number of target searches per frame that IsMaxCalTickLeft hands out; it is rescaled from the
    /// unit count at each period reset.
    /// </summary>
    public static int m_MaxCalculMovementTileInProgress = 10;
    /// <summary>
    /// Compared with a fixed 5 in IsForceStopMoveAtTargetMove and zeroed at each period reset.
    /// </summary>
    public static int m_MoveOnAttackCounter_RealTime = 0;

    /// <summary>
    /// Two result slots for long-range attackers. The array starts with null entries, so
    /// InitAttackInfo must run before the lookup or save methods index into it.
    /// </summary>
    public static CalAttackCache[] m_Cache = new CalAttackCache[2];

    //적을 감지해서 가까운 적 공격하게하는 코드
    #region retarget

    
    public static bool IsEnemyClass(ObjectGroupEnum e)
    {
        // Only these five groups can ever be targets. Each of the three validity checks calls this
        // test, so any other group value, SKILL for example, fails all of them.
        if(e == ObjectGroupEnum.BUILDING || e == ObjectGroupEnum.MOVEUNIT ||
            e == ObjectGroupEnum.HERO || e == ObjectGroupEnum.UNITONWALL || e == ObjectGroupEnum.DECO)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Judges the target's own state and class only, with no side test. The target must differ from
    /// the owner, must not be a system-type or rubble class, must have a proper action AI, and must
    /// be neither dead nor disappearing. When skip is false it must also be a structure group, and
    /// in every case a targetable group. Calls with three arguments land here; two-argument calls
    /// resolve to the overload below, because C# prefers a candidate that needs no optional
    /// parameter.
    /// </summary>
    public static bool RETargetValidityCheck(IsoObject owner, IsoObject target, bool skip = false)
    {
        if(owner == target)
        {
            return false;
        }

        if(AIHelper.IsSystemTypeClass(target.m_AIO.m_AIRecord.m_ObjectClassType))
        {
            return false;
        }
        if (IsoObjectHelper.IsRubbleTypeClass(target.m_AIO.m_AIRecord.m_ObjectClassType))
        {
            return false;
        }
        if (target.m_AIO.m_AIRecord.m_ProperActionAI == ProperActionAI.NONE)
        {
            return false;
        }

        //이미 죽거나 죽는 중일 때 skip
        if (target.m_AIO.IsDead() == true)
        {
            return false;
        }

        //지뢰에 걸려서 블라스트 사라지는 중
        if (target.m_AIO.m_Health.isDisappear() == true)
        {
            return false;
        }
        // skip defaults to false, so the structure-group rule applies unless a caller opts out.
        // Both callers in this class pass false explicitly.
        if(false == skip)
        {
            if (AIHelper.IsStructureGroup(target.m_AIO.m_AIRecord.m_ObjectGroupEnum) == false)
            {
                return false;
            }
        }
        if (IsEnemyClass(target.m_AIO.m_AIRecord.m_ObjectGroupEnum) == false)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Side-aware validity used by every two-argument call, including the CanAttack wrappers. An
    /// unconfused owner accepts only the opposite side: MAN against ENEMY or ENEMY against MAN. A
    /// confused owner accepts only its own side. In both cases a short-range owner cannot take a
    /// UNITONWALL target, a ground-only attacker skips AIR movers, an air-only attacker accepts
    /// only AIR movers, and immune targets are refused. Any other pairing of relations falls
    /// through to false.
    /// </summary>
    public static bool RETargetValidityCheck(IsoObject owner, IsoObject target)
    {
        if (AIHelper.IsSystemTypeClass(target.m_AIO.m_AIRecord.m_ObjectClassType))
        {
            return false;
        }
        if (IsEnemyClass(target.m_AIO.m_AIRecord.m_ObjectGroupEnum) == false)
        {
            return false;
        }
        if (owner == target)
        {
            return false;
        }

        //혼동상태일 때는 무조건적으로 적이 될 수 있음
        if (owner.m_AIO.m_Confused == false)
        {
            // Example: an unconfused MAN owner against an ENEMY target enters this block. The same
            // pair with the owner confused fails the same-side test in the else branch and returns
            // false.
            if ((owner.m_AIO.m_Relation == Relation.ENEMY &&
                target.m_AIO.m_Relation == Relation.MAN)
                ||
                (owner.m_AIO.m_Relation == Relation.MAN &&
                target.m_AIO.m_Relation == Relation.ENEMY)
                )
            {
                if (owner.m_AIO.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT &&
                    target.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
                {
                    return false;
                }

                // An attack type that is neither GROUND nor AIR passes both tests, so such an
                // owner can take ground and air targets alike.
                if (owner.m_AIO.m_AIRecord.m_AttackAirGround == AIAttackAirGroundType.GROUND && 
                    target.m_AIO.m_AIRecord.m_MoveTypeEnum == MOVETYPE.AIR)
                {
                    return false;
                }
                else if (owner.m_AIO.m_AIRecord.m_AttackAirGround == AIAttackAirGroundType.AIR && 
                    target.m_AIO.m_AIRecord.m_MoveTypeEnum != MOVETYPE.AIR)
                {
                    return false;
                }

                if (target.m_AIO.m_Health.IsImmune() == true)
                {
                    return false;
                }
                return true;
            }


        }
        else
        {
            if ((owner.m_AIO.m_Relation == Relation.ENEMY &&
                target.m_AIO.m_Relation == Relation.ENEMY)
                ||
                (owner.m_AIO.m_Relation == Relation.MAN &&
                target.m_AIO.m_Relation == Relation.MAN)
                )
            {
                if (owner.m_AIO.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT &&
                    target.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
                {
                    return false;
                }

                if (owner.m_AIO.m_AIRecord.m_AttackAirGround == AIAttackAirGroundType.GROUND &&
                    target.m_AIO.m_AIRecord.m_MoveTypeEnum == MOVETYPE.AIR)
                {
                    return false;
                }
                else if (owner.m_AIO.m_AIRecord.m_AttackAirGround == AIAttackAirGroundType.AIR &&
                    target.m_AIO.m_AIRecord.m_MoveTypeEnum != MOVETYPE.AIR)
                {
                    return false;
                }
                if (target.m_AIO.m_Health.IsImmune() == true)
                {
                    return false;
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same rules as the two-argument RETargetValidityCheck without the system-type rejection, so
    /// system-class objects stay eligible. The general scan in the seven-argument RETargetSetPos
    /// uses it after it has already dropped wall and unattackable type lists.
    /// </summary>
    public static bool RETargetValidityCheckExceptSystemType(IsoObject owner, IsoObject target)
    {
        if (IsEnemyClass(target.m_AIO.m_AIRecord.m_ObjectGroupEnum) == false)
        {
            return false;
        }
        if (owner == target)
        {
            return false;
        }

        //혼동상태일 때는 무조건적으로 적이 될 수 있음
        if (owner.m_AIO.m_Confused == false)
        {
            if ((owner.m_AIO.m_Relation == Relation.ENEMY &&
                target.m_AIO.m_Relation == Relation.MAN)
                ||
                (owner.m_AIO.m_Relation == Relation.MAN &&
                target.m_AIO.m_Relation == Relation.ENEMY)
                )
            {
                if (owner.m_AIO.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT &&
                    target.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
                {
                    return false;
                }

                if (owner.m_AIO.m_AIRecord.m_AttackAirGround == AIAttackAirGroundType.GROUND && 
                    target.m_AIO.m_AIRecord.m_MoveTypeEnum == MOVETYPE.AIR)
                {
                    return false;
                }
                else if (owner.m_AIO.m_AIRecord.m_AttackAirGround == AIAttackAirGroundType.AIR && 
                    target.m_AIO.m_AIRecord.m_MoveTypeEnum != MOVETYPE.AIR)
                {
                    return false;
                }

                if (target.m_AIO.m_Health.IsImmune() == true)
                {
                    return false;
                }
                return true;
            }


        }
        else
        {
            //혼동상태에 걸리면.. 적도 아군이됩니다.
            if ((owner.m_AIO.m_Relation == Relation.ENEMY &&
                target.m_AIO.m_Relation == Relation.ENEMY)
                ||
                (owner.m_AIO.m_Relation == Relation.MAN &&
                target.m_AIO.m_Relation == Relation.MAN)
                )
            {
                if (owner.m_AIO.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT &&
                    target.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
                {
                    return false;
                }

                if (owner.m_AIO.m_AIRecord.m_AttackAirGround == AIAttackAirGroundType.GROUND && 
                    target.m_AIO.m_AIRecord.m_MoveTypeEnum == MOVETYPE.AIR)
                {
                    return false;
                }
                else if (owner.m_AIO.m_AIRecord.m_AttackAirGround == AIAttackAirGroundType.AIR && 
                    target.m_AIO.m_AIRecord.m_MoveTypeEnum != MOVETYPE.AIR)
                {
                    return false;
                }
                if (target.m_AIO.m_Health.IsImmune() == true)
                {
                    return false;
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Short search used when the seven-argument RETargetSetPos is told to attack a wall. The
    /// nearest valid target within two tiles is chosen, and the tile of it nearest to startpos's
    /// tile is offered to FormManager.Add. The position Add returns is used only when Add reports
    /// success through its ref flag. Otherwise target is set to null and startpos comes back
    /// unchanged. This path never raises the move-on-attack counter.
    /// </summary>
    public static Vector3 RETargetSetPos(IsoObject owner, ref IsoObject target, IsoObjectLayer objlayer, Vector3 startpos, ulong targetguid)
    {
        Vector2 centerindex = objlayer.GetTileIndexFromWorldPos(startpos);
        // The radius is measured between the owner's current tile and each candidate's centre
        // tile. centerindex decides only which tile of the chosen target is aimed at on the next
        // line.
        AIObject aio = RETargetSearch(owner, centerindex, objlayer, 2);
        if(null != aio)
        {
            target = aio.m_IO;
            bool bEvasionMove = false;
            Vector2 targetindex = GetAttackableNearIndex(target, centerindex);
            Vector3 tileIsoCenter = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(targetindex.x, targetindex.y);
            bool bForce = false;
            // bForce false lets FormManager refuse the slot; bEvasionMove receives Add's success
            // flag.
            Vector3 newPos = FormManager.instance.Add(owner, target.m_UniqueId, tileIsoCenter, ref bEvasionMove, bForce);
            if(bEvasionMove == true)
            {
                return newPos;
            }
        }
        target = null;
        return startpos;
    }

    public static bool RETargetValidityCheckForUnitOnWall(AIObject owner)
    {
        // True only for units on the MAN side.
        if (owner.m_Relation != Relation.MAN)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Retarget for a unit standing on a wall. m_AttackRangeValidTile must be positive, or an
    /// exception is thrown before any search. The search covers all groups, buildings included,
    /// within that many tiles between centres. The returned position is the point on the unit's
    /// base fence nearest to the target's tile. It is produced only when that fence exists, has a
    /// non-zero archer-on-wall id, and that id resolves to an object. Every other outcome clears
    /// minio and returns startpos.
    /// </summary>
    public static Vector3 GetAttackTargetableMovePosForUnitOnWall(IsoObject self, ref IsoObject minio, IsoObjectLayer m_Layer, Vector3 startpos, bool mustattackwall, ulong targetguid, ulong skipid)
    {
        if (self.m_AIO.m_AIRecord.m_AttackRangeValidTile <= 0)
        {
            throw new System.Exception();
        }
        AIObject aio = RETargetSearchForUnitOnWall(self, m_Layer, self.m_AIO.m_AIRecord.m_AttackRangeValidTile, true);
        if (null != aio)
        {
            minio = aio.m_IO;
            AIUnitOnWall unitOnWall = self.m_AIO as AIUnitOnWall;

            IsoObject baseFenceIO = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(unitOnWall.m_BaseFenceId);
            AIOuterFence baseFenceAio = null;
            if (null != baseFenceIO)
            {
                baseFenceAio = baseFenceIO.m_AIO as AIOuterFence;
            }
            // Finding a target is not enough to move: both the fence and its archer-on-wall object
            // must be found.
            if(baseFenceAio && 0ul != baseFenceAio.m_ArcherOnWallId)
            {
                IsoObject baseArcherONWallIO = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(baseFenceAio.m_ArcherOnWallId);
                if (baseArcherONWallIO)
                {
                    return baseFenceAio.GetNearVector3Point(minio.m_CurrentMapLocIndex);
                }
            }
        }
        minio = null;
        return startpos;
    }

    /// <summary>
    /// Picks the nearest target from the full usable list among objects that pass the
    /// three-argument validity check with the structure rule, skipping skipid when it is non-zero.
    /// The distance is squared and runs from startpos's tile to a target tile that is itself chosen
    /// nearest to the owner's current tile. FormManager.Add is tried for the winner and then for
    /// the runner-up. If both refuse, target is cleared and startpos returned.
    /// </summary>
    public static Vector3 GetNearestAttackTargetMovePos(IsoObject owner, ref IsoObject target, IsoObjectLayer objlayer, Vector3 startpos, bool mustattackwall, ulong targetguid, ulong skipid)
    {
        Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objList = null;
        objList = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.UsableAllObjectListInAI(owner, mustattackwall);
        IsoObject secondTarget = null;
        float secondTargetDist = -1;
        if (objList == null)
        {
            target = null;
            return startpos;
        }

        // A wall-attack request gets no target here; it is answered before any candidate is
        // examined.
        if (mustattackwall == true)
        {
            target = null;
            return startpos;
        }

        float minDist = -1;
        Vector2 startIndex = objlayer.GetTileIndexFromWorldPos(startpos);
        Vector2 targetindex = startIndex;
        Vector2 secondnearloc = startIndex;
        if (objList.Count == 0)
        {
            target = null;
            return startpos;
        }

        foreach (Dictionary<ulong, IsoObject> objects in objList.Values)
        {
            if (objects.Count == 0)
            {
                continue;
            }

            foreach (IsoObject io in objects.Values)
            {
                if (skipid > 0ul && io.m_UniqueId == skipid)
                {
                    continue;
                }

                if (RETargetValidityCheck(owner, io, false) == false)
                {
                    continue;
                }

                Vector2 nearIndex = GetAttackableNearIndex(io, owner.m_CurrentMapLocIndex);
                // Squared distance avoids a square root and keeps the same order, since squaring
                // preserves order for non-negative values.
                float dist = (nearIndex - startIndex).sqrMagnitude;

                // -1 means nothing has been ranked yet. A new best takes first place without
                // pushing the old best into second, so the runner-up only ever holds objects that
                // failed to beat the best when they were seen. Example: distances 9, 4, 1 in that
                // order leave best 1 and no runner-up, while 1, 4, 9 leave best 1 and runner-up 4.
                if (minDist == -1 || minDist > dist)
                {
                    target = io;
                    minDist = dist;
                    targetindex = nearIndex;
                }
                else if (secondTargetDist == -1 || secondTargetDist > dist)
                {
                    secondTargetDist = dist;
                    secondTarget = io;
                    secondnearloc = nearIndex;
                }
            }
        }

        if (minDist == -1)
        {
            target = null;
            return startpos;
        }

        bool bMoveSuccess = false;
        bool bForce = false;
        // The target tile's centre is the requested slot; Add may return a different position, and
        // bMoveSuccess reports whether the owner can go there.
        Vector3 nearObjPos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(targetindex.x, targetindex.y);
        Vector3 outPos = FormManager.instance.Add(owner, target.m_UniqueId, nearObjPos, ref bMoveSuccess, bForce);
        if (bMoveSuccess == false)
        {
            if (secondTargetDist != -1)
            {
                Vector3 secondnearpos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(secondnearloc.x, secondnearloc.y);
                outPos = FormManager.instance.Add(owner, secondTarget.m_UniqueId, secondnearpos, ref bMoveSuccess, bForce);
                if (bMoveSuccess == false)
                {
                    target = null;
                    outPos = startpos;
                }
                else
                {
                    target = secondTarget;
                }
            }
            else
            {
                target = null;
                outPos = startpos;
            }
        }
        return outPos;
    }

    /// <summary>
    /// Wall-breaker search. It casts four rays from startpos to the map edge along both tile axes
    /// with GetRaycastFirstEnemyWithWallGroup. Of the hits, it keeps the one whose ground-plane
    /// world distance from the owner is smallest. It then asks FormManager.Add, with force set, for
    /// a slot at that object's nearest tile. The result is Add's success flag, with the slot
    /// written to outPos. target is only assigned on a hit, so whatever the caller passed in
    /// remains the candidate when all four rays miss.
    /// </summary>
    public static bool RETargetSetPosAllEnemy(IsoObject owner, ref IsoObject target, IsoObjectLayer objlayer, Vector3 startpos, ref Vector3 outPos)
    {
        float minDist = -1;
        Vector2 startIndex = objlayer.GetTileIndexFromWorldPos(startpos);

        //네 방향 맵 끝까지 광선을 쏴서 벽을 포함한 가장 가까운 적을 찾음
        Vector2[] rayEndIndexes = new Vector2[]
        {
            new Vector2(startIndex.x, objlayer.TILE_COUNT.y),
            new Vector2(startIndex.x, 0),
            new Vector2(objlayer.TILE_COUNT.x, startIndex.y),
            new Vector2(0, startIndex.y)
        };

        // Ray ends, in order: the start tile's column at the top and bottom edges, then its row at
        // the right and left edges.
        for (int i = 0; i < rayEndIndexes.Length; ++i)
        {
            Vector3 rayEnd = objlayer.GetTilePixelIsoCenter(rayEndIndexes[i].x, rayEndIndexes[i].y);
            IsoObject hitObject = objlayer.GetRaycastFirstEnemyWithWallGroup(owner, startpos, rayEnd);
            if (null == hitObject)
            {
                continue;
            }

            Vector3 diff = hitObject.m_CurrentMapLoc - owner.m_CurrentMapLoc;
            // y is zeroed so only the distance on the ground plane is compared.
            diff.y = 0;
            float dist = diff.magnitude;
            if (minDist == -1 || minDist > dist)
            {
                target = hitObject;
                minDist = dist;
            }
        }

        if (null != target)
        {
            // Force is true on this path, while the other retarget paths pass false.
            bool bForce = true;
            bool bMoveSuccess = false;
            Vector2 targetIndex = GetAttackableNearIndex(target, startIndex);
            Vector3 tileIsoCenter = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(targetIndex.x, targetIndex.y);
            outPos = FormManager.instance.Add(owner, target.m_UniqueId, tileIsoCenter, ref bMoveSuccess, bForce);
            return bMoveSuccess;
        }
        return false;
    }

    /// <summary>
    /// World aim point for target. A moving object or a one-tile static object yields its current
    /// location. A larger static object yields the centre of the footprint tile nearest to
    /// fromIndex.
    /// </summary>
    public static Vector3 GetAttackableNearPos(IsoObject target, Vector2 fromIndex)
    {
        if (target.isStatic() == false)
        {
            return target.m_CurrentMapLoc;
        }
        if (target.m_BlockMinX == target.m_BlockMaxX && target.m_BlockMinY == target.m_BlockMaxY)
        {
            return target.m_CurrentMapLoc;
        }

        Vector2 nearIndex = GetNearestIndexInArea(target.m_BlockMinX, target.m_BlockMaxX, target.m_BlockMinY, target.m_BlockMaxY, fromIndex);
        return IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(nearIndex.x, nearIndex.y);
    }

    /// <summary>
    /// Tile form of GetAttackableNearPos with one extra case: a moving HERO is treated as the 3x3
    /// block around its tile. Example: a static footprint spanning x 4..6 and y 10..11, seen from
    /// (2,12), gives (4,11) at squared distance 5.
    /// </summary>
    public static Vector2 GetAttackableNearIndex(IsoObject target, Vector2 fromIndex)
    {
        if (target.isStatic() == false)
        {
            if (target.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
            {
                return GetHeroNearIndex(target, fromIndex);
            }
            return target.m_CurrentMapLocIndex;
        }
        if (target.m_BlockMinX == target.m_BlockMaxX && target.m_BlockMinY == target.m_BlockMaxY)
        {
            return target.m_CurrentMapLocIndex;
        }

        return GetNearestIndexInArea(target.m_BlockMinX, target.m_BlockMaxX, target.m_BlockMinY, target.m_BlockMaxY, fromIndex);
    }

    /// <summary>
    /// Box from x-1 to x+1 and y-1 to y+1 around the hero's tile, not clamped to the map. Example:
    /// a hero at (5,5) seen from (9,5) gives (6,5); seen from (5,5) itself it gives (5,5).
    /// </summary>
    public static Vector2 GetHeroNearIndex(IsoObject target, Vector2 fromIndex)
    {
        int minX = (int)(target.m_CurrentMapLocIndex.x - 1);
        int maxX = (int)(target.m_CurrentMapLocIndex.x + 1);
        int minY = (int)(target.m_CurrentMapLocIndex.y - 1);
        int maxY = (int)(target.m_CurrentMapLocIndex.y + 1);
        return GetNearestIndexInArea(minX, maxX, minY, maxY, fromIndex);
    }

    public static Vector2 GetAttackTargetTileForNone(IsoObject target, Vector2 fromIndex)
    {
        return GetAttackableNearIndex(target, fromIndex);
    }

    /// <summary>
    /// Returns an offset vector, not a length.
    /// </summary>
    public static Vector2 GetHeroMinDistance(IsoObject target, Vector2 fromIndex)
    {
        return GetHeroNearIndex(target, fromIndex) - fromIndex;
    }

    /// <summary>
    /// Offset from fromIndex to target's nearest attackable tile. The searches below take its
    /// sqrMagnitude to rank candidates.
    /// </summary>
    public static Vector2 GetMinDistance(IsoObject target, Vector2 fromIndex)
    {
        return GetAttackableNearIndex(target, fromIndex) - fromIndex;
    }

    /// <summary>
    /// Checks every tile of the inclusive rectangle. The strict comparison keeps the first tile
    /// found at the minimum distance, and the scan runs x ascending then y ascending, so ties go to
    /// the smaller x and then the smaller y. If minX &gt; maxX or minY &gt; maxY, nothing is
    /// scanned and (-1, -1) is returned. Example: the area x 0..2, y 0..0 seen from (1,5) gives
    /// (1,0) at squared distance 25.
    /// </summary>
    private static Vector2 GetNearestIndexInArea(int minX, int maxX, int minY, int maxY, Vector2 fromIndex)
    {
        Vector2 nearIndex = new Vector2(-1, -1);
        float minDist = -1;
        Vector2 offset = Vector2.zero;
        for (int x = minX; x <= maxX; x++)
        {
            offset.x = x - fromIndex.x;
            for (int y = minY; y <= maxY; y++)
            {
                offset.y = y - fromIndex.y;
                float dist = offset.sqrMagnitude;
                if (minDist == -1 || minDist > dist)
                {
                    nearIndex.Set(x, y);
                    minDist = dist;
                }
            }
        }
        return nearIndex;
    }

    /// <summary>
    /// Main retarget routine, reached directly and through ConvertPosition and the other
    /// forwarders. It returns the world position the owner should move to and sets target to the
    /// chosen object. When nothing can be reached it returns startpos with target null. Only the
    /// general scan at the end raises m_MoveOnAttackCalculateCount. The tutorial, wall-unit,
    /// ground-enemy, wall-breaker ray, cache and wall-attack branches all return before that
    /// increment.
    /// </summary>
    public static Vector3 RETargetSetPos(IsoObject owner, ref IsoObject target, IsoObjectLayer objlayer, Vector3 startpos, bool mustattackwall, ulong targetguid, ulong skipid)
    {
        //공격타겟을 설정함
        if (null != MyUIManager.instance.m_NewTutorialMgr)
        {
            // During the attacked-town tutorial, the target is fixed to the tutorial's attacker
            // and startpos goes straight to FormManager.Add. With no attacker, the world origin is
            // returned rather than startpos.
            if (MyUIManager.instance.m_NewTutorialMgr.IsAttackedTownTutorial() == true)
            {
                target = MyUIManager.instance.m_NewTutorialMgr.GetViliageAttakcer();
                bool bEvasionMove = false;
                bool RESULT = false;
                if(null != target)
                {
                    // The fifth argument is Add's force flag, false here.
                    return FormManager.instance.Add(owner, target.m_UniqueId, startpos, ref RESULT, bEvasionMove);
                }
                target = null;
                return new Vector3(0, 0);
            }
        }

        // Units on walls and ground-moving ENEMY units leave here for their own radius searches.
        // The list scan below therefore serves MAN-side units, ENEMY air units and any other
        // relation.
        if (owner.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
        {
            return GetAttackTargetableMovePosForUnitOnWall(owner, ref target, objlayer, startpos, mustattackwall, targetguid, skipid);
        }

        if (owner.m_AIO.m_Relation == Relation.ENEMY &&
            owner.m_AIO.m_AIRecord.m_MoveTypeEnum != MOVETYPE.AIR)
        {
            return GetAttackableTargetMovePosAsTileCell(owner, ref target, objlayer, startpos, mustattackwall, targetguid, skipid);
        }        

        //현재위치에서 가까운 적 찾아서 공격하게함
        Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objList = null;
        objList = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.UsableObjectListInAI (owner, mustattackwall);
        // WALLBREAKER units try the four-ray search first. If it fails, the candidate lists are
        // replaced by UsableBreakerObjListInAI before the general scan.
        if(owner.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.WALLBREAKER)
        {
            Vector3 outPos = startpos;
            //마을공격병은 벽파괴하도록
            if(RETargetSetPosAllEnemy(owner, ref target, objlayer, startpos, ref outPos))
            {
                return outPos;
            }
            else
            {
                objList = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.UsableBreakerObjListInAI(owner);
            }
        }
        IsoObject secondTarget = null;
        float secondTargetDist = -1;
        if (objList == null)
        {
            target = null;
            return startpos;
        }

        //적을 찾아야 할 때
        if (mustattackwall == true)
        {
            // A wall-attack request switches to the two-tile search of the five-argument overload,
            // which leaves the move-on-attack counter alone.
            return RETargetSetPos(owner, ref target, objlayer, startpos, targetguid);
        }

        float minDist = -1;
        Vector3 nearObjPos = startpos;
        Vector3 secondnearpos = startpos;
        Vector2 nearObjLoc = objlayer.GetTileIndexFromWorldPos(startpos);
        Vector2 secondnearloc = nearObjLoc;
        Vector2 targetindex = nearObjLoc;
        if (objList.Count == 0)
        {
            target = null;
            return startpos;
        }
        Vector3 Outpos = startpos;
        // The cache is looked up with the start tile, and a hit skips the whole scan. The cached
        // position still goes through FormManager.Add. If Add refuses, target is cleared and
        // startpos returned; there is no fallback to a scan.
        if (GetAttackTargetMovePosCacheForLongRangeAttacker(owner, nearObjLoc, ref target, ref Outpos) == true)
        {
            bool bEvasionMove = false;
            bool bResult = false;
            Outpos = FormManager.instance.Add(owner, target.m_UniqueId, Outpos, ref bResult, bEvasionMove);
            if (bResult == false)
            {
                target = null;
                return startpos;
            }
            return Outpos;
        }

        foreach (KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objectType in objList)
        {
            if(objectType.Value.Count == 0)
            {
                continue;
            }

            // Whole type lists are dropped before their objects are examined, so wall types and
            // unattackable types never become candidates on this path.
            if(IsoObjectHelper.IsWallType(objectType.Key) == true)
            {
                continue;
            }

            if(IsoObjectHelper.IsUnattackableTypeObject(objectType.Key) == true)
            {
                continue;
            }

            foreach (IsoObject io in objectType.Value.Values)
            {
                if(skipid > 0ul)
                {
                    if(io.m_UniqueId == skipid)
                    {
                        continue;
                    }
                }

                // Side-aware check without the system-type rule.
                if (RETargetValidityCheckExceptSystemType(owner, io) == false)
                {
                    continue;
                }

                // nearObjLoc is startpos's tile, so both the chosen footprint tile and the
                // distance are measured from where the move would start.
                Vector2 targetpos = GetAttackableNearIndex(io, nearObjLoc);
                Vector2 nearpos = targetpos - nearObjLoc;

                float dist = nearpos.sqrMagnitude;

                // Same ranking as GetNearestAttackTargetMovePos: a new best does not demote the
                // old best into the runner-up slot.
                if (minDist == -1)
                {
                    target = io;
                    minDist = dist;
                    targetindex = targetpos;
                }
                else
                {
                    if (minDist > dist)
                    {
                        target = io;
                        minDist = dist;
                        targetindex = targetpos;
                    }
                    else
                    {
                        if (secondTargetDist == -1)
                        {
                            secondTargetDist = dist;
                            secondTarget = io;
                            secondnearloc = targetpos;
                        }
                        else if (secondTargetDist > dist)
                        {
                            secondTargetDist = dist;
                            secondTarget = io;
                            secondnearloc = targetpos;
                        }
                    }
                }
            }
        }

        if (minDist == -1)
        {
            target = null;
            return startpos;
        }

        // The chosen tile's centre is the requested slot; btehpmove receives Add's success flag.
        nearObjPos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(targetindex.x, targetindex.y);
        bool btehpmove = false;
        bool bEvasion = false;
        Outpos = FormManager.instance.Add(owner, target.m_UniqueId, nearObjPos, ref btehpmove, bEvasion);
        if (btehpmove == false)
        {
            // The runner-up is tried only when one was recorded, and target switches to it only if
            // Add accepts.
            if (secondTargetDist != -1)
            {
                secondnearpos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(secondnearloc.x, secondnearloc.y);
                Outpos = FormManager.instance.Add(owner, secondTarget.m_UniqueId, secondnearpos, ref btehpmove, bEvasion);
                if (btehpmove == false)
                {
                    target = null;
                    Outpos = startpos;
                }
                else
                {
                    target = secondTarget;
                }
            }
            else
            {
                target = null;
                Outpos = startpos;
            }
        }

        // Counted only when a target survived FormManager.Add, whether it was the first or the
        // second choice.
        if (target != null)
        {
            //오브젝트이동타겟설정이 완료될때 값을 증가시킨다.
            m_MoveOnAttackCalculateCount++;
        }

        return Outpos;
    }

    /// <summary>
    /// Reads the snapshot from the previous period, so a unit asking early in a period is judged by
    /// how many retargets the whole last period made. Example: 9 successes last period against a
    /// cap of 7 gives 9 &gt; 7, and the check fails until a period ends with 7 or fewer.
    /// </summary>
    public static bool MoveOnAIAttackEnable(AIObject owner)
    {
        //강제적으로 초이스가 멈춰져있을때는 무브온어택 사용 불가능.
        if (m_PreMoveOnAttackCalculateCount > m_MaxMoveOnAttackCalculateCount)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Live form: reads the count of the period in progress, so it starts failing as soon as that
    /// period goes over the cap.
    /// </summary>
    public static bool MoveOnAIAttackEnable_RealTime(AIObject owner)
    {
        // 실시간 어택초이스에서 무한루프를 방지하기위해 최대N회로 한정지었읍니다.
        if (m_MoveOnAttackCalculateCount > m_MaxMoveOnAttackCalculateCount)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Same live threshold with queue bookkeeping. Over the cap, the owner is recorded in
    /// m_MovementAttackTargetList, once thanks to the key test, and false is returned. Under the
    /// cap, the owner is taken off the queue if present and true is returned.
    /// </summary>
    public static bool MovementTargetCountCheck(AIObject owner)
    {
        // 무브타겟은 N명 이상인상황에선 선점하지 못하고 큐처리
        if (m_MoveOnAttackCalculateCount > m_MaxMoveOnAttackCalculateCount)
        {
            if(!m_MovementAttackTargetList.ContainsKey(owner.m_IO.m_UniqueId))
            {
                m_MovementAttackTargetList.Add(owner.m_IO.m_UniqueId, owner);
            }
            return false;
        }
        else
        {
            if(m_MovementAttackTargetList.ContainsKey(owner.m_IO.m_UniqueId))
            {
                bool bRem = m_MovementAttackTargetList.Remove(owner.m_IO.m_UniqueId);
            }
            return true;
        }
    }

    /// <summary>
    /// Drops the owner from the wait queue without touching any counter; RemoveAttacker and
    /// SetFocusArrowToZero forward here.
    /// </summary>
    public static void ClearCheckMoveOnAttackEnable( AIObject Owner )
    {
        // 만약 현재 대기중인 아이오브젝트가 이 오브젝트라면, 대기리스트에서 뺀다.
        if (m_MovementAttackTargetList.ContainsKey(Owner.m_IO.m_UniqueId))
        {
            bool bRem = m_MovementAttackTargetList.Remove(Owner.m_IO.m_UniqueId);
        }
    }

    /// <summary>
    /// True while the real-time counter is 5 or less, false from 6 on.
    /// </summary>
    public static bool IsForceStopMoveAtTargetMove()
    {
        if(m_MoveOnAttackCounter_RealTime > 5)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Ends a budgeting period. It first rescales the three caps from the number of FENCER_SOLDIER
    /// and BASIC_ARCHER objects, then snapshots the live retarget count, then zeroes the period
    /// counters. The snapshot must come before the zeroing, or MoveOnAIAttackEnable would always
    /// read 0. Above 50 such units the caps follow integer division: 120 units give 12 attacks per
    /// frame, 30 searches per frame and a retarget cap of 20, and 51 units give 5, 12 and 8. At 50
    /// or fewer, or without an active player or environment, the fixed 4, 7 and 6 apply.
    /// </summary>
    public static void CleraReTargetMoveOnAttackEnable()
    {
        if(null != MyGameManager.instance.m_ActivePlayer)
        {
            if(null != MyGameManager.instance.m_ActivePlayer.m_PlayerEnv)
            {
                int count = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.GetNumberOfIsoObject(ObjectTypeEnum.FENCER_SOLDIER);
                count += MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.GetNumberOfIsoObject(ObjectTypeEnum.BASIC_ARCHER);
                if(count > 50)
                {
                    m_MaxMoveOnAttackCounter = count / 10;
                    m_MaxCalculMovementTileInProgress = count / 4;
                    m_MaxMoveOnAttackCalculateCount = count / 6;
                }
                else
                {
                    m_MaxMoveOnAttackCounter = 4;
                    m_MaxMoveOnAttackCalculateCount = 7;
                    m_MaxCalculMovementTileInProgress = 6;
                }
            }
            else
            {
                m_MaxMoveOnAttackCounter = 4;
                m_MaxMoveOnAttackCalculateCount = 7;
                m_MaxCalculMovementTileInProgress = 6;
            }
        }
        else
        {
            m_MaxMoveOnAttackCounter = 4;
            m_MaxMoveOnAttackCalculateCount = 7;
            m_MaxCalculMovementTileInProgress = 6;
        }
        //이 숫자에 따라서 병사배치가 잘못될수 있는 조건이 생김.(무브온 유닛이 도착틸과 가까운 애들부터 세팅되기때문)
        m_PreMoveOnAttackCalculateCount = m_MoveOnAttackCalculateCount;
        m_MoveOnAttackCounter_RealTime = 0;
        m_MoveOnAttackCounter = 0;
        m_MoveOnAttackCalculateCount = 0;
    }

    /// <summary>
    /// Creates the two cache slots on first use and clears them on later calls. Lookup and save
    /// index the slots without null checks, so this must run first.
    /// </summary>
    public static void InitAttackInfo()
    {
        for (int i = 0; i < m_Cache.Length; ++i)
        {
            if (null == m_Cache[i])
            {
                m_Cache[i] = new CalAttackCache();
            }
            else
            {
                m_Cache[i].Clear();
            }
        }
    }

    /// <summary>
    /// Cache lookup for the general retarget path. target and resultpos are reset first, so a miss
    /// always leaves them null and zero. Confused owners skip the cache, because confusion flips
    /// which targets are valid. A slot matches when CalAttackCache.Check accepts the owner and
    /// start tile. On a hit, the stored target id is resolved through the object manager and the
    /// stored world position is returned.
    /// </summary>
    public static bool GetAttackTargetMovePosCacheForLongRangeAttacker(IsoObject owner, Vector2 nearObjLoc, ref IsoObject target, ref Vector3 resultpos)
    {
        target = null;
        resultpos = Vector3.zero;

        if(true == owner.m_AIO.m_Confused)
        {
            return false;
        }

        for (int i = 0; i < m_Cache.Length; ++i)
        {
            if (true == m_Cache[i].Check(owner, nearObjLoc))
            {
                target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_Cache[i].targetId);
                resultpos = m_Cache[i].cursorTilePos;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Stores a result for later lookups, and only for FENCER_SOLDIER and BASIC_ARCHER owners. A
    /// slot whose cursorIndex.x is -1 counts as free, and the first free slot is taken. With both
    /// slots used, an owner type that has no slot overwrites slot 0; otherwise the first slot of
    /// its own type is overwritten. Example: with archer and archer stored, a fencer result
    /// replaces slot 0; with fencer and archer stored, an archer result replaces slot 1.
    /// </summary>
    public static void SaveAttackCacheForLongRangeAttacker(IsoObject owner, Vector2 cursorIndex, IsoObject target, Vector3 cursorTilePos)
    {
        if(owner.m_AIO.m_AIRecord.m_ObjectTypeEnum != ObjectTypeEnum.FENCER_SOLDIER &&
            owner.m_AIO.m_AIRecord.m_ObjectTypeEnum != ObjectTypeEnum.BASIC_ARCHER)
        {
            return;
        }
        int countFencerSoldier = 0;
        int countBasicArcher = 0;
        for (int i = 0; i < m_Cache.Length; ++i)
        {
            if(m_Cache[i].cursorIndex.x == -1)
            {
                m_Cache[i].Save(owner, cursorIndex, target, cursorTilePos);
                return;
            }

            // The counts cover only slots seen before a free one, and every slot that is not a
            // fencer counts as an archer.
            if(m_Cache[i].ownerTypeEunm == ObjectTypeEnum.FENCER_SOLDIER)
            {
                countFencerSoldier++;
            }
            else
            {
                countBasicArcher++;
            }
        }

        if(owner.m_AIO.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.FENCER_SOLDIER)
        {
            if(countFencerSoldier == 0)
            {
                m_Cache[0].Save(owner, cursorIndex, target, cursorTilePos);
                return;
            }
            for (int i = 0; i < m_Cache.Length; ++i)
            {
                if (m_Cache[i].ownerTypeEunm == ObjectTypeEnum.FENCER_SOLDIER)
                {
                    m_Cache[i].Save(owner, cursorIndex, target, cursorTilePos);
                    return;
                }
            }
        }
        else
        {
            if (countBasicArcher == 0)
            {
                m_Cache[0].Save(owner, cursorIndex, target, cursorTilePos);
                return;
            }
            for (int i = 0; i < m_Cache.Length; ++i)
            {
                if (m_Cache[i].ownerTypeEunm == ObjectTypeEnum.BASIC_ARCHER)
                {
                    m_Cache[i].Save(owner, cursorIndex, target, cursorTilePos);
                    return;
                }
            }
        }
    }
    #endregion


    /// <summary>
    /// 무브 온 어택 적 선정을 위해 사용되는 타일 거리 수 
    /// </summary>
    /// <param name="owner">Owner.</param>
    /// <param name="target">Target.</param>
    /// <param name="objlayer">Objlayer.</param>
    /// <param name="startpos">Startpos.</param>
    /// <param name="mustattackwall">If set to <c>true</c> mustattackwall.</param>
    /// <param name="targetguid">Targetguid.</param>
    /// <param name="skipid">Skipid.</param>
    public static Vector3 GetAttackableTargetMovePosAsTileCell(IsoObject owner, ref IsoObject target, IsoObjectLayer objlayer, Vector3 startpos, bool mustattackwall, ulong targetguid, ulong skipid)
    {
        // Retarget for ground ENEMY units. m_AttackRangeSensorTile must be positive, or an
        // exception is thrown. The search excludes building groups, and the target is aimed at
        // through its footprint tile nearest to the owner's current tile. The FormManager slot is
        // returned only on success; otherwise target is cleared and startpos returned.
        if (owner.m_AIO.m_AIRecord.m_AttackRangeSensorTile <= 0)
        {
            throw new System.Exception();
        }

        bool bMoveSuccess = false;
        AIObject aio = RETargetSearchForUnitOnWall(owner, objlayer, owner.m_AIO.m_AIRecord.m_AttackRangeSensorTile, false);
        if (null != aio)
        {
            target = aio.m_IO;
            Vector2 targetloc = GetAttackableNearIndex(target, owner.m_CurrentMapLocIndex);
            Vector3 tileIsoCenter = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(targetloc.x, targetloc.y);
            bool bForce = false;
            Vector3 attackedPos = FormManager.instance.Add(owner, target.m_UniqueId, tileIsoCenter, ref bMoveSuccess, bForce);
            if (bMoveSuccess == true)
            {
                return attackedPos;
            }
        }
        target = null;
        return startpos;
    }
    
    
    /// <summary>
    /// Finds a unit on owner's side to follow. It scans that relation's object list in stored order
    /// and returns the first living, unconfused AIMan whose m_HeroFollowRange exceeds the straight
    /// tile distance between the two tiles. Example: with range 4, offset (3,2) at about 3.61
    /// qualifies, but (3,3) at about 4.24 does not. It returns null when the list is null or nobody
    /// qualifies.
    /// </summary>
    public static AIObject GetLeaderInSegment(AIObject owner)
    {
        List<IsoObject> segmentList = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.GetIsoObjectList(owner.m_Relation);
        if (segmentList == null)
        {
            return null;
        }

        foreach (IsoObject io in segmentList)
        {
            AIMan man = io.m_AIO as AIMan;
            if(man.IsDead() == true)
            {
                continue;
            }
            if(man.m_Confused)
            {
                continue;
            }

            Vector2 centerDist = owner.m_IO.m_CurrentMapLocIndex - man.m_IO.m_CurrentMapLocIndex;
            if (man.m_AIRecord.m_HeroFollowRange > centerDist.magnitude)
            {
                return man;
            }
        }
        return null;
    }

    /// <summary>
    /// True for a living unit of the same class in the MEMBER commander relation. A unit with no
    /// current state is never counted, and either side being confused excludes it.
    /// </summary>
    public static bool IsGroupMember(AIObject owner, AIObject role)
    {
        if(role.currentState == null)
        {
            return false;
        }
        if(owner.m_Confused || role.m_Confused)
        {
            return false;
        }

        if(role.m_AIRecord.m_ObjectClassType == owner.m_AIRecord.m_ObjectClassType &&
            role.m_CommanderRelation == CommanderRelation.MEMBER)
        {
            if(role.IsDead() == false)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Like IsGroupMember but for commander relation NONE. It is true only while the unit is in the
    /// Move state with a successful path and a far-distance search under way.
    /// </summary>
    public static bool IsGroupIdleMember(AIObject owner, AIObject role)
    {
        if(role.currentState == null)
        {
            return false;
        }
        if(owner.m_Confused || role.m_Confused)
        {
            return false;
        }

        if(role.m_AIRecord.m_ObjectClassType == owner.m_AIRecord.m_ObjectClassType &&
            role.m_CommanderRelation == CommanderRelation.NONE)
        {
            if(role.IsDead() == false)
            {
                    //[보스원거리병버그]<추격된 보스를 따라가던 원거리 병사들이 멈추던 버그>
                    if(role.currentState.Equals(AIMan.AIManStates.Move) == true)
                    {
                        if(role.GetAgent().m_PathCalSuccess == true)
                        {
                            if(role.GetAgent().IsFarDistanceSearch() == true)
                            {
                                return true;
                            }
                        }
                    }
            }
        }

        return false;
    }

    /// <summary>
    /// Decides whether bossMember may follow the owner as boss. The member must be a different,
    /// unconfused unit with a state, have boss-follow enabled and not be in WaitBoss. It must also
    /// share the owner's class, have commander relation NONE and a zero boss id, and be neither
    /// moving nor really attacking. Owner and member must share a relation; a mismatch throws
    /// instead of returning false.
    /// </summary>
    public static bool IsBossLeaderFollowMenObjectType(AIObject owner, AIObject bossMember)
    {
        if(owner == bossMember)
        {
            return false;
        }
        if(owner.m_Confused || bossMember.m_Confused)
        {
            return false;
        }
        if(bossMember.currentState == null)
        {
            return false;
        }
        if(owner.m_Relation != bossMember.m_Relation)
        {
            throw new System.Exception();
        }
        if(bossMember.m_BossFollowEnable == false)
        {
            return false;
        }
        if(bossMember.currentState.Equals(AIMan.AIManStates.WaitBoss) == true)
        {
            return false;
        }

        if(bossMember.m_AIRecord.m_ObjectClassType == owner.m_AIRecord.m_ObjectClassType &&
            bossMember.m_CommanderRelation == CommanderRelation.NONE && bossMember.m_BossId == 0ul )
        {
            if(bossMember.currentState.Equals(AIMan.AIManStates.Move) == false)
            {
                if(bossMember.IsRealAttackState() == false)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Collects every valid target whose centre lies within dist tiles of targetObj's centre,
    /// comparing squared distances. Example: dist 3 gives a limit of 9, so offset (2,2) at 8 is
    /// kept and (3,1) at 10 is left out. It returns null, not an empty list, when there are no
    /// lists or nothing qualifies.
    /// </summary>
    public static BetterList<AIObject> GetAIObjectListOnDistanceFromAStarSetter(IsoObject targetObj, IsoObjectLayer objlayer, int dist)
    {
        Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objList = null;
        objList = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.UsableObjectListInAI(targetObj, false);
        if (objList == null)
        {
            return null;
        }
        if(objList.Count == 0)
        {
            return null;
        }

        BetterList<AIObject> resultList = null;
        float fDist = dist * dist;
        Vector2 centerDist = Vector2.zero;
        foreach (KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objectType in objList)
        {
            if (objectType.Value.Count == 0)
            {
                continue;
            }

            foreach (IsoObject io in objectType.Value.Values)
            {
                if(RETargetValidityCheck(targetObj, io) == false)
                {
                    continue;
                }

                centerDist = targetObj.m_CurrentMapLocIndex - io.m_CurrentMapLocIndex;
                if(centerDist.sqrMagnitude > fDist)
                {
                    continue;
                }
                if(resultList == null)
                {
                    resultList = new BetterList<AIObject>();
                }

                // The Contains test keeps any object from being added twice.
                if(resultList.Contains(io.m_AIO) == false)
                {
                    resultList.Add(io.m_AIO);
                }
            }
        }
        return resultList;
    }


    /// <summary>
    /// Nearest valid target within dist tiles. The radius is tested between centres, but the
    /// ranking uses the squared offset to the target's nearest attackable tile. A large building
    /// whose edge is close can therefore beat a unit whose centre is closer. The side-aware check
    /// runs only for candidates that would become the new best, and ties keep the earlier object.
    /// </summary>
    public static AIObject GetAIObjectFromAStarSetter(IsoObject targetObj, IsoObjectLayer objlayer, int dist)
    {        
        Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objList = null;
        objList = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.UsableObjectListInAI(targetObj, false);
        if (objList == null)
        {
            return null;
        }

        IsoObject minTarget = null;
        float minDist = -1;
        if(objList.Count == 0)
        {
            return null;
        }

        float tempDist;
        float fDist = dist * dist;
        foreach (KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objectType in objList)
        {
            if (objectType.Value.Count == 0)
            {
                continue;
            }

            foreach (IsoObject io in objectType.Value.Values)
            {
                IsoObject target_IDX = io;
                Vector2 centerDist = targetObj.m_CurrentMapLocIndex - target_IDX.m_CurrentMapLocIndex;

                if (centerDist.sqrMagnitude > fDist)
                {
                    continue;
                }
                tempDist = GetMinDistance(target_IDX, targetObj.m_CurrentMapLocIndex).sqrMagnitude;
                if (minDist == -1)
                {
                    if (RETargetValidityCheck(targetObj, target_IDX) == false)
                    {
                        continue;
                    }
                    minTarget = target_IDX;
                    minDist = tempDist;
                }
                else
                {
                    if (tempDist < minDist)// 최소거리 이내에 작은게 있을때 
                    {
                        if (RETargetValidityCheck(targetObj, target_IDX) == false)
                        {
                            continue;
                        }
                        minTarget = target_IDX;
                        minDist = tempDist;
                    }
                }
            }
        }

        if(minTarget == null)
        {
            return null;
        }
        else
        {
            return minTarget.m_AIO;
        }
    }

    /// <summary>
    /// Returns the first valid target within dist tiles in list iteration order, not the nearest;
    /// it stops at the first match instead of scanning every list.
    /// </summary>
    public static AIObject GetFirstAIObjectFromAStarSetter(IsoObject targetObj, IsoObjectLayer objlayer, int dist)
    {
        Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objList = null;
        objList = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.UsableObjectListInAI(targetObj, false);
        if (objList == null)
        {
            return null;
        }

        if (objList.Count == 0)
        {
            return null;
        }

        float fDist = dist * dist;
        foreach (KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objectType in objList)
        {
            if (objectType.Value.Count == 0)
            {
                continue;
            }

            foreach (IsoObject io in objectType.Value.Values)
            {
                Vector2 centerDist = io.m_CurrentMapLocIndex - targetObj.m_CurrentMapLocIndex;

                if (centerDist.sqrMagnitude > fDist)
                {
                    continue;
                }

                if (RETargetValidityCheck(targetObj, io) == false)
                {
                    continue;
                }
                return io.m_AIO;
            }
        }
        return null;
    }

    /// <summary>
    /// Nearest valid object of class enumclass, taken from the list looked up by the owner's own
    /// relation, with no radius. A null list throws. Ranking and validity order follow the radius
    /// version above.
    /// </summary>
    public static AIObject GetAIObjectFromAStarSetter(IsoObject owner, ObjectClassTypeEnum enumclass)
    {
        Dictionary<ulong, IsoObject> objList = null;
        objList = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.LookUp_ObjectListInAI(owner.m_AIO.m_Relation, enumclass);
        if (objList == null)
        {
            throw new System.Exception();
        }
        IsoObject minTarget = null;
        float minDist = -1;
        float tempDist;
        foreach (IsoObject io in objList.Values)
        {
            IsoObject target_IDX = io;
            tempDist = GetMinDistance(target_IDX, owner.m_CurrentMapLocIndex).sqrMagnitude;
            if (minDist == -1)
            {
                if (RETargetValidityCheck(owner, target_IDX) == false)
                {
                    continue;
                }
                minTarget = target_IDX;
                minDist = tempDist;
            }
            else
            {
                if (tempDist < minDist)
                {
                    if (RETargetValidityCheck(owner, target_IDX) == false)
                    {
                        continue;
                    }
                    minTarget = target_IDX;
                    minDist = tempDist;
                }
            }
        }

        if(minTarget == null)
        {
            return null;
        }
        else
        {
            return minTarget.m_AIO;
        }
    }

    /// <summary>
    /// Nearest valid target over every usable object. It skips whole type lists whose group is
    /// BUILDING and objects that fail the three-argument check with the structure rule. Here each
    /// candidate is validated before its distance is compared.
    /// </summary>
    public static AIObject GetAIObjectFromAStarSetterExceptBuilding(IsoObject targetObj, IsoObjectLayer objlayer, int dist)
    {
        Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objList = null;
        objList = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.UsableAllObjectListInAI(targetObj, false);
        if (objList == null)
        {
            return null;
        }

        IsoObject minTarget = null;
        float minDist = -1;
        if (objList.Count == 0)
        {
            return null;
        }

        float tempDist;
        foreach (KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> objectType in objList)
        {
            if (objectType.Value.Count == 0)
            {
                continue;
            }

            if (AIHelper.GetObjectGroup(objectType.Key) == ObjectGroupEnum.BUILDING)
            {
                continue;
            }

            foreach (IsoObject io in objectType.Value.Values)
            {
                IsoObject target_IDX = io;
                if (RETargetValidityCheck(targetObj, target_IDX, false) == false)
                {
                    continue;
                }
                tempDist = GetMinDistance(target_IDX, targetObj.m_CurrentMapLocIndex).sqrMagnitude;
                if (minDist == -1)
                {
                    minTarget = target_IDX;
                    minDist = tempDist;
                }
                else
                {
                    if (tempDist < minDist)// 최소거리 이내에 작은게 있을때 
                    {
                        minTarget = target_IDX;
                        minDist = tempDist;
                    }
                }
            }
        }

        if (minTarget == null)
        {
            return null;
        }
        return minTarget.m_AIO;
    }

    /// <summary>
    /// Places the object at mapLoc in the object layer, passing its agent. It then copies
    /// GetAddOffWorldPos into the transform's localPosition so the rendered object matches the new
    /// map location.
    /// </summary>
    public static void SetPumpCharacterToMapLoc( AIObject targetAIO, Vector3 mapLoc )
    {
        if(null == targetAIO.GetAgent())
        {
            targetAIO.m_IO.SetCurrentObjectLoc(mapLoc, IsoMapManager.m_ObjectLayer, null);
        }
        targetAIO.m_IO.SetCurrentObjectLoc(mapLoc, IsoMapManager.m_ObjectLayer, targetAIO.GetAgent());
        targetAIO.m_IO.gameObject.transform.localPosition = targetAIO.m_IO.GetAddOffWorldPos();
    }

    public static Vector3 GetOffsetPos( IsoObject io,  int halfImageIndex )
    {
        // The shot point for the object's image level is added to its transform position in x and
        // z; y is replaced by the object layer's height, not added to.
        Vector2 shotPoint = io.GetShotPoint(io.m_AIO.m_ObjectLevelRecord.m_ImageLevel, halfImageIndex);
        Vector3 returnPos = io.transform.localPosition;
        returnPos.x += shotPoint.x;
        returnPos.y = IsoMapManager.instance.m_IsoObjectManager.GetHeightFromLayerIndex(IsoMapManager.m_ObjectLayer);
        returnPos.z += shotPoint.y;
        
        return returnPos;
    }

    /// <summary>
    /// Catapult launch point. It starts m_ShootZ steps along +z from the owner. With a target, it
    /// then slides along the ground-plane direction toward the target's aim point by GRID_SIZEX
    /// times m_ShootX, a distance in tile widths. If both points coincide on the ground plane,
    /// Unity's Normalize leaves a zero vector and there is no slide. y is set to the layer height
    /// last, so neither step affects it.
    /// </summary>
    public static Vector3 GetFixedFirePointOfCataPult(IsoObject owner, IsoObject target)
    {
        Vector3 startPos = GetAttackMovePosLeft(owner, owner.m_AIO.m_AIRecord.m_ShootZ);
        
        if (target != null)
        {
            Vector3 fireLine = GetFirePos(target.m_AIO) - startPos;
            fireLine.y = 0;
            fireLine.Normalize();
            float xOffset = IsoMapManager.m_ObjectLayer.GRID_SIZEX * owner.m_AIO.m_AIRecord.m_ShootX;
            startPos += fireLine * xOffset;
        }
        
        startPos.y = IsoMapManager.instance.m_IsoObjectManager.GetHeightFromLayerIndex(IsoMapManager.m_ObjectLayer);
        return startPos;
    }

    public static Vector3 GetShootLine( IsoObject io,  float gapX, float gapY )
    {
        // Offsets the current map location by a tile-space gap converted to world units by
        // GetTilePixelWithZeroOrigin.
        Vector3 currPos = io.m_CurrentMapLoc;
        currPos += IsoMapManager.m_ObjectLayer.GetTilePixelWithZeroOrigin(gapX, gapY);
        return currPos;
    }

    public static Vector3 GetAttackMovePosUp(IsoObject io , float gap)
    {
        // Lowers z by two grid heights per unit of gap, leaving x and y as they were. With
        // GRID_SIZEY 16 and gap 1.5 that is 48.
        Vector3 currPos = io.m_CurrentMapLoc;
        currPos.z -= IsoMapManager.m_ObjectLayer.GRID_SIZEY * 2 * gap;
        return currPos;
    }

    public static Vector3 GetAttackMovePosLeft(IsoObject io, float gap)
    {
        // Mirror of GetAttackMovePosUp: z grows by two grid heights per unit of gap.
        Vector3 currPos = io.m_CurrentMapLoc;
        currPos.z += IsoMapManager.m_ObjectLayer.GRID_SIZEY * 2 * gap;
        return currPos;
    }
    
    /// <summary>
    /// 움직이는 타겟의 다음 장소 위치 구하고
    /// </summary>
    /// <returns>The target moved position.</returns>
    /// <param name="owner">Owner.</param>
    public static Vector3 GetTargetMovedPos(AIObject owner)
    {
        if (null == owner)
        {
            return Vector3.zero;
        }
        // One step along +z from the owner, with y set to the layer height.
        Vector3 currPos = GetAttackMovePosLeft(owner.m_IO, 1);
        currPos.y = IsoMapManager.instance.m_IsoObjectManager.GetHeightFromLayerIndex(IsoMapManager.m_ObjectLayer);
        return currPos;
    }

    /// <summary>
    /// 회피동작 타겟의 다음 장소 위치 구하기
    /// </summary>
    /// <returns>The target moved position.</returns>
    /// <param name="owner">Owner.</param>
    public static Vector3 GetEvasionMovePos(AIObject owner, int ZGap )
    {
        if (null == owner)
        {
            return Vector3.zero;
        }
        // ZGap steps along -z, with y set to the layer height.
        Vector3 currPos = GetAttackMovePosUp(owner.m_IO, ZGap);
        currPos.y = IsoMapManager.instance.m_IsoObjectManager.GetHeightFromLayerIndex(IsoMapManager.m_ObjectLayer);
        return currPos;
    }
    /// <summary>
    /// MovePoint works when the target moves.
    /// </summary>
    /// <returns>The target moved point.</returns>
    /// <param name="owner">Owner.</param>
    public static Vector3 GetFirePos( AIObject owner )
    {
        if (owner == null)
        {
            return Vector3.zero;
        }
        Vector3 currPos;

        // Ground movers are aimed at one step along +z from their map location; every other move
        // type at the location itself. y is left as stored.
        if (owner.m_AIRecord.m_MoveTypeEnum == MOVETYPE.GROUND)
        {
            currPos = GetAttackMovePosLeft(owner.m_IO, 1);
        }
        else
        {
            currPos = owner.m_IO.m_CurrentMapLoc;
        }
        return currPos;
    }

    /// <summary>
    /// On each axis, draws a random index on the side of pos with more room, then passes pos and
    /// the random index to GetNearestFreeCellCenterFromIndex. Example with 40 tiles in x: pos.x 30
    /// is past the middle, so x is drawn with bounds 0 and 30; pos.x 10 uses bounds 10 and 39.
    /// </summary>
    public static Vector3 getNearTilingPosition(Vector2 pos)
    {
        int randomX = 0;
        if(pos.x > IsoMapManager.m_ObjectLayer.TILE_COUNT.x / 2.0f)
        {
            randomX = ObraRo.DRandom.Instance.Next(0, (int)pos.x);
        }
        else
        {
            randomX = ObraRo.DRandom.Instance.Next((int)pos.x, (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x - 1);
        }

        int randomY = 0;
        if (pos.y > IsoMapManager.m_ObjectLayer.TILE_COUNT.y / 2.0f)
        {
            randomY = ObraRo.DRandom.Instance.Next(0, (int)pos.y);
        }
        else
        {
            randomY = ObraRo.DRandom.Instance.Next((int)pos.y, (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.y - 1);
        }

        return IsoMapManager.m_ObjectLayer.GetNearestFreeCellCenterFromIndex(pos.x, pos.y, randomX, randomY);
    }

    
    /// <summary>
    /// Clamps a square of range tiles around pos to the map, draws a random index inside it, and
    /// passes pos and that index to GetNearestFreeCellCenterFromIndex. Example on a 40 by 40 map
    /// with pos (1,38) and range 3: the x bounds become 0 and 4, the y bounds 35 and 39.
    /// </summary>
    public static Vector3 GetFreeTileWorldPosFromMapLoc(Vector2 pos, int range)
    {
        int randomX = 0;
        int randomY = 0;
        int minX = (int)pos.x - range;
        if(minX < 0)
        {
            minX = 0;
        }
        int maxX = (int)pos.x + range;
        if(maxX >= (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x)
        {
            maxX = (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x - 1;
        }

        int minY = (int)pos.y - range;
        if(minY < 0)
        {
            minY = 0;
        }
        int maxY = (int)pos.y + range;
        if(maxY >= (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.y)
        {
            maxY = (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.y - 1;
        }

        randomX = ObraRo.DRandom.Instance.Next(minX, maxX);
        randomY = ObraRo.DRandom.Instance.Next(minY, maxY);
       
        return IsoMapManager.m_ObjectLayer.GetNearestFreeCellCenterFromIndex(pos.x, pos.y, randomX, randomY);
    }

    public static int GetRandomDirCase()
    {
        return ObraRo.DRandom.Instance.Next(0, 4);
    }

    public static int getRandomInversionCaseNone()
    {
        return -1;
    }

    public static bool IsInAttackRange(AIObject owner, AIObject target)
    {
        // Short-range units get the squared adjacency test. Every other unit compares the straight
        // tile distance from its own tile with m_AttackRangeValidTile.
        if (owner.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.SHORT)
        {
            return IsShortRangeTargetable(owner, target);
        }

        return IsInAttackRange(owner.m_IO.m_CurrentMapLocIndex, owner, target);
    }

    public static bool IsInAttackRange(Vector2 startPoint, AIObject target)
    {
        Vector2 targetTileVec = GetAttackTargetTileForNone(target.m_IO, startPoint);
        
        // The start tile must be on the target's nearest attackable tile or one of the eight tiles
        // around it, diagonals included.
        if ((startPoint - targetTileVec).sqrMagnitude <= ATTACK_MOVING_RANGE_Z_TILE)
        {
            return true;
        }    
        return false;
    }

    public static bool IsShortRangeTargetable(AIObject owner, AIObject target)
    {
        Vector2 targetTileVec = GetAttackTargetTileForNone(target.m_IO, owner.m_IO.m_CurrentMapLocIndex);

        // Same squared-distance test as IsInAttackRange(Vector2, AIObject): diagonal
        // neighbours pass at 2, anything two tiles away fails at 4.
        if ((owner.m_IO.m_CurrentMapLocIndex - targetTileVec).sqrMagnitude <= ATTACK_MOVING_RANGE_Z_TILE)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Long-range test with a true Euclidean distance. Example: with range 3, offset (2,2) at about
    /// 2.83 is in range, while (3,1) at about 3.16 is not.
    /// </summary>
    public static bool IsInAttackRange(Vector2 startPoint, AIObject owner, AIObject target)
    {
        Vector2 targetTileVec = GetAttackTargetTileForNone(target.m_IO, startPoint);
        Vector2 tempDistance = startPoint - targetTileVec;
        float dist = tempDistance.magnitude;
        float limitDistance = owner.m_AIRecord.m_AttackRangeValidTile;
        if (dist <= limitDistance)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same test with an explicit limit in tiles instead of the owner's record.
    /// </summary>
    public static bool IsInAttackRange(Vector2 startPoint, float limitDistance, AIObject target)
    {
        Vector2 targetTileVec = GetAttackTargetTileForNone(target.m_IO, startPoint);
        if ((startPoint - targetTileVec).magnitude <= limitDistance)
        {
            return true;
        }
        return false;
    }

    public static bool IsUnInfluenceFlameRaySkillObject(AIObject ai)
    {
        // True for exactly these ten skill types.
        if(ai.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.FLAME_RAY_SKILL ||
            ai.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LAVAAREA_SKILL || 
            ai.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LAVA_CATAPULT_SKILL ||
            ai.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.BLAZINGBREATH_SKILL ||
            ai.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.DETONATION_MAGE_SKILL ||
            ai.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.FLAME_HARPOON_SKILL ||
            ai.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.LAVERUPT_SKILL ||
            ai.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.FURYHIT ||
            ai.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.SMASH_SKILL ||
            ai.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.ICESKIN_SKILL)
        {
            return true;
        }

        return false;
    }

    #region caller names
    // Attack vectors found in a search; emptied with the map.
    public static BetterList<Vector3> AttackVectorResult = new BetterList<Vector3>();
    // Per-frame budgets, reset by OnLateUpdate: units finishing an attack, skill men moving on to
    // the next enemy, and target searches.
    public static int m_AttackCountInFrame = 0;
    /// <summary>
    /// Compared with m_MaxMoveOnAttackCounter in CheckDoNextAfterAniFinish and zeroed by
    /// OnLateUpdate.
    /// </summary>
    public static int gFirstEnemyNum = 0;
    private static int s_CalTickCount = 0;
    /// <summary>
    /// Rotation counter for GeneratePosDiffIndex. OnLateUpdate leaves it alone, so the rotation
    /// carries on across frames.
    /// </summary>
    private static int s_PosDiffCounter = 0;

    /// <summary>
    /// The per-frame budgets refill only here; until this runs, a spent budget stays spent.
    /// </summary>
    public static void OnLateUpdate()
    {
        m_AttackCountInFrame = 0;
        gFirstEnemyNum = 0;
        s_CalTickCount = 0;
    }

    /// <summary>
    /// Both tests pass while their counter is strictly below the cap. With a cap of 4, counts 0 to
    /// 3 pass and 4 fails.
    /// </summary>
    public static bool IsAttackCountUnderLimit() { return m_AttackCountInFrame < m_MaxMoveOnAttackCounter; }
    public static bool CheckDoNextAfterAniFinish() { return gFirstEnemyNum < m_MaxMoveOnAttackCounter; }

    // Takes one target search from this frame's budget; false when it is used up.
    public static bool IsMaxCalTickLeft(AIObject owner)
    {
        // Checks and spends in one call. With a budget of 6, the first six calls in a frame return
        // true and count; the seventh returns false without counting.
        if (s_CalTickCount >= m_MaxCalculMovementTileInProgress)
            return false;
        s_CalTickCount++;
        return true;
    }

    // Path offset slots 0..4 (the tile centre and four half-tile offsets), handed out in turn so
    // units sent to one tile spread out.
    public static int GeneratePosDiffIndex()
    {
        // Increments first, then takes the remainder, so the sequence runs 1, 2, 3, 4, 0, 1 and
        // the first call returns 1.
        s_PosDiffCounter = (s_PosDiffCounter + 1) % 5;
        return s_PosDiffCounter;
    }
    /// <summary>
    /// Every wrapper here draws from the same rotation, so calls through different names advance
    /// one shared counter.
    /// </summary>
    public static int GetPosIndex() { return GeneratePosDiffIndex(); }
    public static int AttackFilter_Empty() { return GeneratePosDiffIndex(); }
    public static int GetMaxCalSearch() { return GeneratePosDiffIndex(); }
    public static int GetMaxHitWeight() { return GeneratePosDiffIndex(); }
    public static int GetSaluteWalkMask() { return GeneratePosDiffIndex(); }
    public static int GetWanderWalkMask() { return GeneratePosDiffIndex(); }
    public static int IsoObjectDefaultBodyType() { return GeneratePosDiffIndex(); }
    public static int MovecalIndex() { return GeneratePosDiffIndex(); }
    public static int GetSearchRadiusData() { return GeneratePosDiffIndex(); }
    public static int GetHero() { return GeneratePosDiffIndex(); }

    // Groups kept in the per-type object lists are the ones that can be targeted.
    public static bool IsTrackableGroup(ObjectGroupEnum e) { return IsEnemyClass(e); }
    // Heal and buff skills leave no mark on what they reach (no hit effect).
    public static bool IsNoErase(AISkill skill) { return skill.m_AIRecord.m_SkillActionType == AISkillActionType.Heal || skill.m_AIRecord.m_SkillActionType == AISkillActionType.Buff; }

    /// <summary>
    /// With two arguments these resolve to the side-aware RETargetValidityCheck.
    /// </summary>
    public static bool CanAttack(AIObject owner, AIObject target) { return RETargetValidityCheck(owner.m_IO, target.m_IO); }
    public static bool CanAttack(IsoObject owner, IsoObject target) { return RETargetValidityCheck(owner, target); }
    public static bool CanAttackWaveAdd(AIObject owner, AIObject target) { return RETargetValidityCheck(owner.m_IO, target.m_IO); }
    public static bool _CanIAttackWithAC(IsoObject owner, IsoObject target) { return RETargetValidityCheck(owner, target); }

    // Range tests.
    public static bool IsInShortAttackDoorArea(AIObject owner, AIObject target) { return IsShortRangeTargetable(owner, target); }
    /// <summary>
    /// A short-range owner gets the squared adjacency test through IsInAttackRange's first branch;
    /// other owners get the Euclidean range test.
    /// </summary>
    public static bool IsInAttackDoorArea(AIObject owner, AIObject target) { return IsInAttackRange(owner, target); }
    public static bool isValidCircleTarget(AIObject owner, AIObject target) { return IsInAttackRange(owner, target); }
    public static bool IsInLongAttackDoorArea(Vector2 startPoint, AIObject owner, AIObject target) { return IsInAttackRange(startPoint, owner, target); }
    public static bool IsEnabledRange(Vector2 startPoint, AIObject owner, AIObject target) { return IsInAttackRange(startPoint, owner, target); }
    public static bool IsInSkillArea(Vector2 startPoint, AIObject owner, AIObject target) { return IsInAttackRange(startPoint, owner, target); }
    public static bool IsInSkillArea(Vector2 startPoint, float limitDistance, AIObject target) { return IsInAttackRange(startPoint, limitDistance, target); }
    public static bool isValidLineTarget(Vector2 startPoint, AIObject owner, AIObject target) { return IsInAttackRange(startPoint, owner, target); }
    public static bool IsAvailableUseSkillWithHeal(Vector2 startPoint, AIObject owner, AIObject target) { return IsInAttackRange(startPoint, owner, target); }
    public static bool bzj(Vector2 startPoint, AIObject owner, AIObject target) { return IsInAttackRange(startPoint, owner, target); }
    // A unit hit by src strikes back if src is within its range.
    public static bool bzj(IsoObject owner, IsoObject src) { return IsInAttackRange(owner.m_AIO, src.m_AIO); }
    public static bool FFrameIsAttackable(Vector2 startPoint, float limitDistance, AIObject target) { return IsInAttackRange(startPoint, limitDistance, target); }
    public static bool IsIndexInRange(Vector2 startPoint, float limitDistance, AIObject target) { return IsInAttackRange(startPoint, limitDistance, target); }
    public static bool IsTileCanMelleAttack(Vector2 startPoint, AIObject target) { return IsInAttackRange(startPoint, target); }

    // Targets near owner (bAll false leaves buildings out).
    public static AIObject bzj(IsoObject owner, IsoObjectLayer objlayer, int dist, bool bAll)
    {
        // bAll true searches all groups within dist; false goes to the nearest search that
        // excludes buildings.
        return bAll ? GetAIObjectFromAStarSetter(owner, objlayer, dist) : GetAIObjectFromAStarSetterExceptBuilding(owner, objlayer, dist);
    }
    // The nearest valid target within dist tiles (centerindex is the searcher's own tile).
    public static AIObject RETargetSearch(IsoObject owner, Vector2 centerindex, IsoObjectLayer objlayer, int dist) { return GetAIObjectFromAStarSetter(owner, objlayer, dist); }
    /// <summary>
    /// Units on walls call this with bAll true, and ground ENEMY units with bAll false.
    /// </summary>
    public static AIObject RETargetSearchForUnitOnWall(IsoObject owner, IsoObjectLayer objlayer, int dist, bool bAll) { return bzj(owner, objlayer, dist, bAll); }
    public static AIObject GetEnemyContainALL(IsoObject owner, IsoObjectLayer objlayer, int dist, bool bAll) { return bzj(owner, objlayer, dist, bAll); }
    public static AIObject GetNearestEnemyInRange(IsoObject owner, IsoObjectLayer objlayer, int dist, bool bAll) { return bzj(owner, objlayer, dist, bAll); }
    public static AIObject FindTagAiObject(IsoObject owner, IsoObjectLayer objlayer, int dist) { return GetAIObjectFromAStarSetter(owner, objlayer, dist); }
    public static AIObject FindTankBuildingObject(IsoObject owner, IsoObjectLayer objlayer, int dist) { return GetAIObjectFromAStarSetter(owner, objlayer, dist); }
    /// <summary>
    /// Returns the first valid target within dist in list order, not the nearest.
    /// </summary>
    public static AIObject FindObstacleAround(IsoObject owner, Vector2 index, IsoObjectLayer objlayer, int dist) { return GetFirstAIObjectFromAStarSetter(owner, objlayer, dist); }
    /// <summary>
    /// The result comes from GetLeaderInSegment on owner's AI object.
    /// </summary>
    public static AIObject FindFollowableObject(IsoObject owner, IsoObjectLayer objlayer, int dist) { return GetLeaderInSegment(owner.m_AIO); }
    public static AIObject FindHeroObjectForDetectInAI(AIObject owner) { return GetLeaderInSegment(owner); }

    // Another target than except within dist, or null.
    public static AIObject SecondTargetSearch(IsoObject owner, IsoObjectLayer objlayer, int dist, IsoObject except)
    {
        // The list keeps lookup order, so this returns the first valid target within dist other
        // than except, not the nearest. A null except takes the first entry.
        BetterList<AIObject> list = GetAIObjectListOnDistanceFromAStarSetter(owner, objlayer, dist);
        if (list == null)
            return null;
        foreach (AIObject aio in list)
        {
            if (except == null || aio != except.m_AIO)
                return aio;
        }
        return null;
    }
    public static AIObject GetUniqueBlockerCandidate(IsoObject owner, IsoObjectLayer objlayer, int dist, IsoObject except) { return SecondTargetSearch(owner, objlayer, dist, except); }

    // An ally of owner already stands on target's tile (so it is being fought).
    public static bool findAllyInCurrentCell(AIObject owner, AIObject target)
    {
        // Reads only the cell under target's tile. Any object of owner's relation there, other
        // than owner itself, counts whatever its state.
        IsoObjectCell cell = IsoMapManager.m_ObjectLayer.GetCell((int)target.m_IO.m_CurrentMapLocIndex.x, (int)target.m_IO.m_CurrentMapLocIndex.y);
        foreach (IsoObject io in cell.GetIOList())
        {
            if (io != null && io.m_AIO != null && io.m_AIO != owner && io.m_AIO.m_Relation == owner.m_Relation)
                return true;
        }
        return false;
    }

    // Something (a static object or an enemy) stands on a tile next to owner.
    public static bool CheckAdjacency(AIObject owner)
    {
        // Scans the eight neighbouring cells, skipping owner's own tile and indexes outside the
        // map. A static object, or any object of a different relation, returns true at once.
        IsoObjectLayer layer = IsoMapManager.m_ObjectLayer;
        int cx = (int)owner.m_IO.m_CurrentMapLocIndex.x;
        int cy = (int)owner.m_IO.m_CurrentMapLocIndex.y;
        for (int x = cx - 1; x <= cx + 1; x++)
        {
            for (int y = cy - 1; y <= cy + 1; y++)
            {
                if ((x == cx && y == cy) || x < 0 || y < 0 || x >= layer.TILE_COUNT.x || y >= layer.TILE_COUNT.y)
                    continue;
                IsoObjectCell cell = layer.GetCell(x, y);
                if (cell.HasStatic())
                    return true;
                foreach (IsoObject io in cell.GetIOList())
                {
                    if (io != null && io.m_AIO != null && io.m_AIO.m_Relation != owner.m_Relation)
                        return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// These forwarders run the full seven-argument retarget, so a success on its general path also
    /// raises m_MoveOnAttackCalculateCount.
    /// </summary>
    public static Vector3 ConvertPosition(IsoObject owner, ref IsoObject target, IsoObjectLayer objlayer, Vector3 startpos, bool mustattackwall, ulong targetguid, ulong skipid) { return RETargetSetPos(owner, ref target, objlayer, startpos, mustattackwall, targetguid, skipid); }
    public static Vector3 ConvertPositionHealTarget(IsoObject owner, ref IsoObject target, IsoObjectLayer objlayer, Vector3 startpos, bool mustattackwall, ulong targetguid, ulong skipid) { return RETargetSetPos(owner, ref target, objlayer, startpos, mustattackwall, targetguid, skipid); }
    public static Vector3 CanSkipAttackingBlockObjectCell(IsoObject owner, ref IsoObject target, IsoObjectLayer objlayer, Vector3 startpos, bool mustattackwall, ulong targetguid, ulong skipid) { return RETargetSetPos(owner, ref target, objlayer, startpos, mustattackwall, targetguid, skipid); }
    public static Vector3 MakeSureheisNotFrontAreaSim(IsoObject owner, ref IsoObject target, IsoObjectLayer objlayer, Vector3 startpos, bool mustattackwall, ulong targetguid, ulong skipid) { return RETargetSetPos(owner, ref target, objlayer, startpos, mustattackwall, targetguid, skipid); }

    // In range already: the attack starts on the spot.
    public static void DirectAttack(IsoObject owner, Vector2 fromIndex, IsoObject target, Vector3 targetPos) { owner.m_AIO.SetAttackForce(target.m_AIO); }

    // A despawning or idle unit leaves the move-on-attack queue.
    public static void RemoveAttacker(AIObject owner) { ClearCheckMoveOnAttackEnable(owner); }
    public static void SetFocusArrowToZero(AIObject owner) { ClearCheckMoveOnAttackEnable(owner); }

    // Hits from heroes and skills show their damage number.
    public static bool bzn(AIObject src) { return src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO || src.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SKILL; }

    // Points above an object (gap steps up), for effects, counters and hit marks.
    public static Vector3 bzk(IsoObject io, float gap) { return GetAttackMovePosUp(io, gap); }
    public static Vector3 GetCenterOfBuilding(IsoObject io, float gap) { return GetAttackMovePosUp(io, gap); }
    public static Vector3 GetCenterPoint(IsoObject io, float gap) { return GetAttackMovePosUp(io, gap); }
    public static Vector3 GetOverHeadPos(IsoObject io, float gap) { return GetAttackMovePosUp(io, gap); }
    public static Vector3 GetRandomPosForRscCounter(IsoObject io, float gap)
    {
        Vector3 pos = GetAttackMovePosUp(io, gap);
        // Spreads the point sideways by a random x offset of up to one grid width each way, drawn
        // from UnityEngine.Random.
        pos.x += Random.Range(-IsoMapManager.m_ObjectLayer.GRID_SIZEX, IsoMapManager.m_ObjectLayer.GRID_SIZEX);
        return pos;
    }

    // The skill's own shot point; diff (time since the cast) does not move it.
    public static Vector3 CurrentSkillShotPos(IsoObject io, float diff) { return GetOffsetPos(io, 0); }
    public static Vector3 IsAvailableUseSkillWithPos(IsoObject io, float gapX, float gapY) { return GetShootLine(io, gapX, gapY); }
    /// <summary>
    /// Both projectile start helpers return the owner's AI shot point.
    /// </summary>
    public static Vector3 GetProjectileStartPos(IsoObject owner, IsoObject target) { return owner.m_AIO.GetShotPoint(); }
    public static Vector3 AttackInProjectileShootPosFromSkill(IsoObject owner, IsoObject target) { return owner.m_AIO.GetShotPoint(); }

    // Where a shot at target lands.
    public static Vector3 GetAttackPos(IsoObject owner, IsoObject target) { return GetFirePos(target.m_AIO); }
    // Where owner's shot at target starts.
    public static Vector3 GetFirePos(IsoObject owner, IsoObject target) { return owner.m_AIO.GetShotPoint(); }
    /// <summary>
    /// An AIObject argument selects the one-argument GetFirePos, which gives the target's aim
    /// point.
    /// </summary>
    public static Vector3 GetRealPos(AIObject target) { return GetFirePos(target); }
    public static Vector3 GetProjectileTargetHitPoint(AIObject target)
    {
        Vector3 pos = GetFirePos(target);
        // Same aim point as GetFirePos, with y replaced by the layer's object height instead of
        // the layer height used by the helpers above.
        pos.y = IsoMapManager.instance.m_IsoObjectManager.GetObjectHeight(IsoMapManager.m_ObjectLayer);
        return pos;
    }
    public static Vector3 GetProjectileTargetPoint(AIObject target) { return GetProjectileTargetHitPoint(target); }

    public static Vector3 GetDirection(IsoObject owner, IsoObject target)
    {
        // Ground-plane offset from owner to target, not normalised; its length is their distance
        // on that plane.
        Vector3 dir = target.m_CurrentMapLoc - owner.m_CurrentMapLoc;
        dir.y = 0f;
        return dir;
    }

    public static void SetDirectionWithoutState(AIObject aio, Vector3 dir)
    {
        // Does nothing when the unit has no agent; the unit's state is not changed either way.
        if (aio.GetAgent() != null)
            aio.GetAgent().MoveDir = dir;
    }

    // The tile next to target closest to fromIndex.
    public static Vector2 GetHitIndex(IsoObject target, Vector2 fromIndex) { return GetAttackableNearIndex(target, fromIndex); }
    public static Vector2 GetPointAround(IsoObject target, Vector2 fromIndex) { return GetAttackableNearIndex(target, fromIndex); }
    public static Vector2 GetBestPositionFromAttackRange(IsoObject target, Vector2 fromIndex) { return GetAttackableNearIndex(target, fromIndex); }

    // A free tile within three tiles of index.
    public static Vector3 GetRandomWanderPos(Vector2 index) { return GetFreeTileWorldPosFromMapLoc(index, 3); }
    /// <summary>
    /// range defaults to one tile.
    /// </summary>
    public static Vector3 FindEmptyPoint(Vector2 pos, int range = 1) { return GetFreeTileWorldPosFromMapLoc(pos, range); }
    #endregion
}
