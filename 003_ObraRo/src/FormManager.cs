/*
 * Coordinates which units gather around a shared attack target and where each one stands.
 * FormManager keeps, per target id, one Form per attack-range key, plus a reverse map from each
 * member unit to the Form it joined. Add routes a unit to the matching Form, which drops any
 * earlier slot of that unit, computes a standing point through FindLoc, and registers the unit
 * only if a usable point was found. FindLoc spreads members sideways in five slots chosen by a
 * running counter: flying units go on a ring at attack range, and ground units go through the
 * object layer's empty-cell searches. A round-robin FindTarget lets a unit pick another live,
 * attackable member of the same Form, while RemoveTarget, ResetTarget and Clear tear the maps
 * down.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Group of units sharing one target and range key. m_LocDic and m_UserDataList hold the same ids,
/// and Add and Remove keep them in step.
/// </summary>
public class Form
{
    // 已经分配了点位的目标
    public Dictionary<ulong, Vector3> m_LocDic = new Dictionary<ulong, Vector3>();
    /// <summary>
    /// Member ids in join order, indexed by FindTarget; a unit that rejoins moves to the end.
    /// </summary>
    public List<ulong> m_UserDataList = new List<ulong>();

    /// <summary>
    /// Running slot counter. Every FindLoc attempt in Add consumes one value, so successive joins
    /// and retries walk through slots 0 to 4 in turn.
    /// </summary>
    private int m_AssignCount = 0;

    /// <summary>
    /// Round-robin cursor for FindTarget. It only grows and is reduced modulo the current member
    /// count when used.
    /// </summary>
    private int m_FindOtherCount = 0;

    public IsoObject FindTarget(AIObject ai)
    {
        // An empty form throws instead of returning null, so this needs at least one member.
        if (m_UserDataList.Count == 0)
        {
            throw new Exception();
        }

        // At most three entries are examined per call. Example: with two members and cursor 5, it
        // checks index 1, then 0, then 1 again.
        int tryFindCount = 3;

        while (tryFindCount > 0)
        {
            tryFindCount--;

            int index = m_FindOtherCount % m_UserDataList.Count;
            m_FindOtherCount++;

            ulong unique = m_UserDataList[index];

            IsoObject findObj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(unique);
            // A missing or dead member still uses up one of the three tries.
            if (findObj == null || findObj.m_AIO.IsDead())
            {
                continue;
            }

            // Either the normal attack check or the wave-add check is enough to pick the member.
            if (AttackHelper.CanAttack(ai, findObj.m_AIO))
            {
                return findObj;
            }

            if (AttackHelper.CanAttackWaveAdd(ai, findObj.m_AIO))
            {
                return findObj;
            }
        }

        return null;
    }

    public Vector3 Add(IsoObject io, ulong targetUnique, Vector3 mapLoc, ref bool add, bool removeWhenMove)
    {
        // Removing first lets a unit rejoin this form without a duplicate-key exception from
        // m_LocDic.Add. It also means a failed rejoin leaves the unit out of this form.
        Remove(io);

        // On the early return below, add is left as the caller passed it; FormManager.Add sets it
        // to false beforehand.
        IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(targetUnique);
        if (target == null || target.m_AIO.IsDead())
        {
            // 1. target 不存在​（目标单位已被销毁/未初始化）
            // 2. target已经死亡  
            return Vector3.zero;
        }

        Vector3 setLoc = Vector3.zero;

        // Up to three slots are tried, each taking the next counter value, so a failed slot is
        // skipped rather than retried. Example: counter 4 tries slots 4, 0, then 1.
        for (int i = 3; i > 0; i--)
        {
            setLoc = FindLoc(mapLoc, m_AssignCount++, io, target, out add, removeWhenMove);
            if (add)
            {
                break;
            }
        }

        // Only a successful placement registers the unit; otherwise setLoc is whatever the last
        // attempt returned.
        if (add)
        {
            m_LocDic.Add(io.m_UniqueId, setLoc);
            m_UserDataList.Add(io.m_UniqueId);
        }

        return setLoc;
    }

    public void Remove(IsoObject io)
    {
        // Both removals return false without error when the id is absent.
        bool bRLoc = m_LocDic.Remove(io.m_UniqueId);

        bool bRUser = m_UserDataList.Remove(io.m_UniqueId);
    }

    public int Count()
    {
        return m_LocDic.Count;
    }

    public bool IsFull()
    {
        // Full means exactly three members; Add in this class does not consult it.
        if (Count() == 3)
        {
            return true;
        }

        return false;
    }

    public bool IsFormTarget(IsoObject io)
    {
        // The loop leaves after the first enumerated entry, so only that member counts; an empty
        // form returns false.
        int atIndex = 0;
        foreach (KeyValuePair<ulong, Vector3> p in m_LocDic)
        {
            if (atIndex == 0)
            {
                if (p.Key == io.m_UniqueId)
                {
                    return true;
                }
            }

            break;
        }

        return false;
    }

    public void ResetTarget()
    {
        // Calls ResetAttack on each member still alive; the entries themselves stay in the form.
        foreach (KeyValuePair<ulong, Vector3> p in m_LocDic)
        {
            IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(p.Key);
            if (io == null || io.m_AIO.IsDead())
            {
                continue;
            }

            io.m_AIO.ResetAttack();
        }
    }

    /// <summary>
    /// Ring placement for flying units. targetLoc holds the placing unit's own position, and mapLoc
    /// is the point being surrounded.
    /// </summary>
    public Vector3 FindLoc(Vector3 mapLoc, int index, IsoObject ai, IsoObject toAtkAi, out bool add)
    {
        Vector3 result = Vector3.zero;

        Vector3 targetLoc = ai.m_CurrentMapLoc;

        index = index % 5;

        // Target to AI 方向
        Vector3 towardAI = targetLoc - mapLoc;
        towardAI.y = 0f;

        Vector3 up = new Vector3(0, 1, 0);
        // dir is the horizontal perpendicular of the mapLoc-to-unit direction. If the unit stands
        // exactly on mapLoc, Unity's normalized gives zero and all five slots collapse onto
        // mapLoc.
        Vector3 dir = Vector3.Cross(towardAI.normalized, up);
        dir.y = 0f;
        dir.Normalize();

        towardAI.Normalize();

        // Range is clamped to at least one tile. Example: a range of 3 puts slot 0 at 3 *
        // GRID_SIZEX from mapLoc toward the unit, and slot 4 a further 8 * GRID_SIZEY along dir.
        float attackDisTileNum = ai.m_AIO.m_AIRecord.m_AttackRangeValidTile;

        if (attackDisTileNum < 1.0f)
        {
            attackDisTileNum = 1.0f;
        }

        towardAI *= attackDisTileNum * IsoMapManager.m_ObjectLayer.GRID_SIZEX;
        towardAI += mapLoc;

        switch (index)
        {
            case 0:
                result = towardAI;
                break;
            case 1:
                result = towardAI - dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 4;
                break;
            case 2:
                result = towardAI + dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 4;
                break;
            case 3:
                result = towardAI - dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 8;
                break;
            case 4:
                result = towardAI + dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 8;
                break;
            default:
                break;
        }

        // GetFlyEnablePos adjusts the slot point using the unclamped range, and that adjusted
        // point, not result, is wall-checked and returned.
        towardAI = IsoMapManager.m_ObjectLayer.GetFlyEnablePos(toAtkAi, result, mapLoc, ai.m_AIO.m_AIRecord.m_AttackRangeValidTile);

        Vector2 sourceTileIndex = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(towardAI);
        // Here add depends only on whether the returned point's tile is a wall.
        if (IsoMapManager.m_ObjectLayer.GetCell((int)sourceTileIndex.x, (int)sourceTileIndex.y).IsWall())
        {
            // 像素上没问题，但是如果这个格子不能走，也返回为false
            // 之前没有判断这个，导致选择墙上的点位
            add = false;
        }
        else
        {
            add = true;
        }

        return towardAI;
    }

    /// <summary>
    /// Entry point used by Form.Add. Flying units go to the ring overload, ground units use
    /// empty-cell searches, and any other move type throws below.
    /// </summary>
    public Vector3 FindLoc(Vector3 mapLoc, int index, IsoObject ai, IsoObject toAtkAi, out bool add, bool removeWhenMove)
    {
        if (ai.m_AIO.m_AIRecord.m_MoveTypeEnum == MOVETYPE.FLY)
        {
            return FindLoc(mapLoc, index, ai, toAtkAi, out add);
        }

        Vector3 result = Vector3.zero;
        add = true;

        Vector3 firstMapLoc = ai.m_CurrentMapLoc;

        // With removeWhenMove the slot index is ignored, and one search from the unit's position
        // toward mapLoc decides both the point and add.
        if (removeWhenMove)
        {
           result = mapLoc;
  
           result = IsoMapManager.m_ObjectLayer.GetEmptyCellInAttackRange(ai, firstMapLoc, result, out add);
           return result;
        }

        index = index % 5;

        // Target to AI 方向
        Vector3 towardAI = mapLoc - firstMapLoc;
        towardAI.y = 0f;

        Vector3 up = new Vector3(0, 1, 0);
        Vector3 dir = Vector3.Cross(towardAI.normalized, up);
        dir.y = 0f;
        dir.Normalize();

        // Each side slot shifts both the destination and the search start by 3 or 6 GRID_SIZEY
        // along dir, so the later search runs parallel to the straight approach. Slot 0 keeps
        // result equal to mapLoc.
        switch (index)
        {
            case 0:
                result = mapLoc;
                break;
            case 1:
                result = mapLoc - dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 3;
                
                firstMapLoc -= dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 3;
                break;
            case 2:
                result = mapLoc + dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 3;

                firstMapLoc += dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 3;
                break;
            case 3:
                result = mapLoc - dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 6;

                firstMapLoc -= dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 6;
                break;
            case 4:
                result = mapLoc + dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 6;

                firstMapLoc += dir * (float)IsoMapManager.m_ObjectLayer.GRID_SIZEY * 6;
                break;
            default:
                break;
        }

        if (ai.m_AIO.m_AIRecord.m_MoveTypeEnum == MOVETYPE.GROUND)
        {
            // Melee units use two hops: from the shifted start to the shifted point, then from the
            // found cell toward mapLoc, with the second hop run only if the first found a cell.
            // Either branch of the building test runs this same search.
            if (ai.m_AIO.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.MELLE)
            {
                if (toAtkAi.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING && result != mapLoc)
                {
                    result = IsoMapManager.m_ObjectLayer.GetEmptyCellInAttackRange(ai, firstMapLoc, result, out add);
                    if (add)
                    {
                        result = IsoMapManager.m_ObjectLayer.GetEmptyCellInAttackRange(ai, result, mapLoc, out add);
                    }
                }
                else
                {
                    result = IsoMapManager.m_ObjectLayer.GetEmptyCellInAttackRange(ai, firstMapLoc, result, out add);
                    if (add)
                    {
                        result = IsoMapManager.m_ObjectLayer.GetEmptyCellInAttackRange(ai, result, mapLoc, out add);
                    }
                }

                // If the final tile cannot melee-hit the target, result falls back to mapLoc while
                // add keeps the value from the last search.
                Vector2 sourceTileIndex = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(result);
                if (!AttackHelper.IsTileCanMelleAttack(sourceTileIndex, toAtkAi.m_AIO))
                {
                    result = mapLoc;
                }
            }
            else
            {
                // A ranged unit in a side slot against a building first tries GetFarEmptyCell and
                // returns at once on success. Otherwise, the result of that call feeds the general
                // search below.
                if (toAtkAi.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
                {
                    if (result != mapLoc)
                    {
                        result = IsoMapManager.m_ObjectLayer.GetFarEmptyCell(ai, mapLoc, result, out add);
                        if (add)
                        {
                            return result;
                        }
                    }
                }

                result = IsoMapManager.m_ObjectLayer.GetEmptyCellInAttackRange(ai, firstMapLoc, result, out add);

                // If the shifted search fails, one more search aims straight at mapLoc from the
                // same shifted start.
                if (!add)
                {
                    result = IsoMapManager.m_ObjectLayer.GetEmptyCellInAttackRange(ai, firstMapLoc, mapLoc, out add);
                }
            }
        }
        else 
        {
            throw new Exception();
        }

        return result;
    }
}

/// <summary>
/// Global registry reached through the static instance; Clear empties both maps.
/// </summary>
public class FormManager
{
    public static FormManager instance = new FormManager();

    // Resister 在世界上的哪个 Form
    public Dictionary<ulong, Form> m_ResisterFormList = new Dictionary<ulong, Form>();
    /// <summary>
    /// Target id, then range key, then Form. The key is computed the same way in FindCountInWorld
    /// and Add.
    /// </summary>
    public Dictionary<ulong, Dictionary<float, Form>> m_Array = new Dictionary<ulong, Dictionary<float, Form>>();

    public int FindCountInWorld(IsoObject ai, ulong tarUnique, Vector3 mapLoc)
    {
        // Returns the member count of the form this unit would join, or 0 when none exists yet.
        if (!m_Array.ContainsKey(tarUnique))
        {
            return 0;
        }

        Dictionary<float, Form> dic = m_Array[tarUnique];

        float key = 0f;

        // WAVE_ADD units use their valid range minus one, clamped to 0, and all other units use 0.
        // Example: range 3 gives key 2, while range 1 or 0.5 gives key 0, the same form as
        // non-WAVE_ADD attackers.
        if(ai.m_AIO.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.WAVE_ADD)
        {
            key = ai.m_AIO.m_AIRecord.m_AttackRangeValidTile - 1;
        }

        if (key < 0)
        {
            key = 0;
        }

        if (!dic.ContainsKey(key))
        {
            return 0;
        }

        return dic[key].Count();
    }
       
    public Vector3 Add(IsoObject io, ulong targetUnique, Vector3 mapLoc, ref bool add, bool removeWhenMove)
    {
        // add starts false so that every early return reports no placement.
        add = false;

        if (targetUnique == 0)
        {
            return Vector3.zero;
        }

        if(io.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL)
        {
            return Vector3.zero;
        }
        
        // The target map and the form are created on demand and remain even if the placement below
        // fails.
        if (!m_Array.ContainsKey(targetUnique))
        {
            Dictionary<float, Form> add1 = new Dictionary<float, Form>();
            m_Array.Add(targetUnique, add1);
        }

        Dictionary<float, Form> dic = m_Array[targetUnique];
      
        float key = 0f;

        if (io.m_AIO.m_AIRecord.m_AttackRangeEnum == ATTACKRANGE.WAVE_ADD)
        {
            key = io.m_AIO.m_AIRecord.m_AttackRangeValidTile - 1;
        }

        if(key < 0)
        {
            key = 0;
        }

        if (!dic.ContainsKey(key))
        {
            Form form = new Form();
            dic.Add(key, form);
        }

        Form tar = dic[key];

        Vector3 result = tar.Add(io, targetUnique, mapLoc, ref add, removeWhenMove);

        // On success, a unit registered to a different form is taken out of that form, so it
        // belongs to one form at a time. If it is the same form, Form.Add has already
        // re-registered it.
        if (add)
        {
            if (m_ResisterFormList.ContainsKey(io.m_UniqueId))
            {
                if (m_ResisterFormList[io.m_UniqueId] != tar)
                {
                    m_ResisterFormList[io.m_UniqueId].Remove(io);
                    bool b1 = m_ResisterFormList.Remove(io.m_UniqueId);
                    m_ResisterFormList.Add(io.m_UniqueId, tar);
                }
            }
            else
            {
                m_ResisterFormList.Add(io.m_UniqueId, tar);
            }
        }
        else if (m_ResisterFormList.ContainsKey(io.m_UniqueId) && m_ResisterFormList[io.m_UniqueId] == tar)
        {
            // On failure Form.Add has already removed the unit from tar, so the mapping is dropped
            // only when it pointed at tar; membership in another form is kept.
            m_ResisterFormList.Remove(io.m_UniqueId);
        }

        return result;
    }


    public IsoObject FindTarget(AIObject ai, AIObject targetAi)
    {
        // targetAi is looked up as a member, and the pick comes round-robin from the units in its
        // form. Returns null when targetAi belongs to no form.
        if (!m_ResisterFormList.ContainsKey(targetAi.m_IO.m_UniqueId))
        {
            return null;
        }

        return m_ResisterFormList[targetAi.m_IO.m_UniqueId].FindTarget(ai);
    }

    public bool IsFull(ulong unique)
    {
        // A unit that belongs to no form is reported as full.
        if (!m_ResisterFormList.ContainsKey(unique))
        {
            return true;
        }

        return m_ResisterFormList[unique].IsFull();
    }

    /// <summary>
    /// unique is a target id. Every member of its forms is unregistered, then the forms are dropped
    /// as a whole without calling Remove on each.
    /// </summary>
    public void RemoveTarget(ulong unique)
    {
        if (!m_Array.ContainsKey(unique))
        {
            return;
        }

        Dictionary<float, Form> dic = m_Array[unique];

        foreach (KeyValuePair<float, Form> p in dic)
        {
            Form form = p.Value;

            foreach (KeyValuePair<ulong, Vector3> p1 in form.m_LocDic)
            {
                bool r1 = m_ResisterFormList.Remove(p1.Key);
            }
        }

        bool r2 = m_Array.Remove(unique);
    }

    public void Clear()
    {
        m_ResisterFormList.Clear();
        m_Array.Clear();
    }

    public bool IsFormTarget(IsoObject io, ulong fromObject)
    {
        // fromObject is the target id. Returns true when io is the first enumerated member of any
        // of that target's forms.
        if(!m_Array.ContainsKey(fromObject))
        {
            return false;
        }

        Dictionary<float, Form> dic = m_Array[fromObject];

        foreach (KeyValuePair<float, Form> p in dic)
        {
            Form form = p.Value;

            if (form.IsFormTarget(io))
            {
                return true;
            }
        }

        return false;
    }

    public void ResetTarget(ulong unique)
    {
        // Members get ResetAttack and the target's forms are dropped, but their m_ResisterFormList
        // entries stay; RemoveTarget also clears those.
        if (!m_Array.ContainsKey(unique))
        {
            return;
        }

        Dictionary<float, Form> dic = m_Array[unique];

        foreach (KeyValuePair<float, Form> p in dic)
        {
            Form form = p.Value;

            form.ResetTarget();
        }

        bool r = m_Array.Remove(unique);        
    }
    // A unit that stays stuck on its tile this many seconds is removed (AIMan).
    public float avgReleaseSec = 2f;

    // Other names callers use for the calls above.
    public Vector3 DoubleAttack(IsoObject io, ulong targetUnique, Vector3 mapLoc, ref bool add, bool removeWhenMove) { return Add(io, targetUnique, mapLoc, ref add, removeWhenMove); }
    public Vector3 FormationTargetAround(IsoObject io, ulong targetUnique, Vector3 mapLoc, ref bool add, bool removeWhenMove) { return Add(io, targetUnique, mapLoc, ref add, removeWhenMove); }
    public Vector3 GetFreeStartPosList(IsoObject io, ulong targetUnique, Vector3 mapLoc, ref bool add, bool removeWhenMove) { return Add(io, targetUnique, mapLoc, ref add, removeWhenMove); }
    /// <summary>
    /// Checks membership only, so an id that has joined no form as a member returns false.
    /// </summary>
    public bool IsFormationMember(ulong unique) { return m_ResisterFormList.ContainsKey(unique); }
    /// <summary>
    /// Treats unique as a target id and forwards to RemoveTarget.
    /// </summary>
    public void RemoveUniqueFromAllForm(ulong unique) { RemoveTarget(unique); }
    public void DeleteFormsAsStopWar() { Clear(); }
    public void ReleasePoolMemory() { Clear(); }
}
