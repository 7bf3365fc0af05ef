/*
 * Keeps the state of one cell of an isometric grid: a bit mask of terrain, blocking, reservation
 * and slot flags, and the objects standing on the cell. Units are split into one list for the
 * HUMAN relation and one for every other relation, and static objects placed over the cell go in a
 * third list. AddOrUpdateMoveObject and RemoveMoveObject pick the list from the object's relation,
 * and the GetList variants pick one from a unit's relation and confusion. Setters change single
 * bits, while queries test masks that combine several bits, so one flag can change more than one
 * answer. The five bits from 256 to 4096 are both the fog flags and numbered message or
 * attack-position slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
public class IsoObjectCell
{
    public const int NUMBER_OF_MULTI_MESSAGES = 5;
    public const int MAX_MESSAGE_SLOTS = 6;
    public Vector2 Index2d;
    public int CellFlags = 0;
    private static int UNREACHABLE_FLAG = 1;
    private static int BLOCK_FLAG = 2;
    private static int PREBLOCK_FLAG = 4;
    private static int OCCUPIED_FLAG = 8;
    private static int PRERESERVED_FLAG = 16;
    private static int WATER_FLAG = 32;
    private static int FOGGED_IN_FLAG = 256;
    private static int FOGGED_OUT_FLAG = 512;
    private static int PERMANENT_FOGGED_IN_FLAG = 1024;
    private static int PERMANENT_FOGGED_OUT_FLAG = 2048;
    private static int PERMANENT_FOGGED_UNEXPLORED_FLAG = 4096;
    private static int FOGGED_FLAGS = FOGGED_IN_FLAG | FOGGED_OUT_FLAG | PERMANENT_FOGGED_IN_FLAG | PERMANENT_FOGGED_OUT_FLAG | PERMANENT_FOGGED_UNEXPLORED_FLAG;
    private static int OCCUPY_FLAGS = UNREACHABLE_FLAG | PREBLOCK_FLAG | OCCUPIED_FLAG;
    private static int RESERVE_FLAGS = UNREACHABLE_FLAG | BLOCK_FLAG;
    private static int TARGET_PROHIBITED = OCCUPIED_FLAG | PRERESERVED_FLAG;

	/// <summary>
	/// Non-HUMAN units are kept in objects and HUMAN ones in objects_hu, as AddOrUpdateMoveObject
	/// files them.
	/// </summary>
	public BetterList<IsoObject> objects = new BetterList<IsoObject>();
    public BetterList<IsoObject> objects_hu = new BetterList<IsoObject>();
    public IsoObjectCell(Vector2 idx){
        Index2d = idx;
    }


    public BetterList<IsoObject> GetList() { return objects; }

    /// <summary>
    /// An unconfused unit gets its own side's list (a HUMAN unit gets objects_hu); confusion swaps
    /// it to the other side's list.
    /// </summary>
    public BetterList<IsoObject> GetList(AIObject ai)
    {
        if (ai.m_Confused)
        {
            if (ai.m_Relation == Relation.HUMAN)
                return objects;
            else
                return objects_hu;
        }
        else
        {
            if (ai.m_Relation == Relation.HUMAN)
                return objects_hu;
            else
                return objects;
        }
    }
    /// <summary>
    /// The reverse of GetList(ai): here the unconfused unit gets the other side's list.
    /// </summary>
    public BetterList<IsoObject> GetReverseList(AIObject ai)
    {
        if (!ai.m_Confused)
        {
            if (ai.m_Relation == Relation.HUMAN)
                return objects;
            else
                return objects_hu;
        }
        else
        {
            if (ai.m_Relation == Relation.HUMAN)
                return objects_hu;
            else
                return objects;
        }
    }
    /// <summary>
    /// Chooses by the active player's relation alone: objects_hu when that relation is HUMAN, else
    /// objects.
    /// </summary>
    public BetterList<IsoObject> GetReverseList()
    {
        if (MyGameManager.instance.m_ActivePlayer.m_AIO.m_Relation == Relation.HUMAN)
        {
            return objects_hu;
        }
        else
        {
            return objects;
        }
    }
    /// <summary>
    /// Files the object by its own relation and recreates a null list first. An object already on
    /// the list is not added twice, so false means it was already there.
    /// </summary>
    public bool AddOrUpdateMoveObject(IsoObject efh_)
    {
        if (efh_.m_AIO.m_Relation == Relation.HUMAN)
        {
            if (objects_hu == null)
                objects_hu = new BetterList<IsoObject>();
            if (!objects_hu.Contains(efh_))
            {
                objects_hu.Add(efh_);
                return true;
            }
            return false;
        }
        else
        {
            if (objects == null)
                objects = new BetterList<IsoObject>();
            if (!objects.Contains(efh_))
            {
                objects.Add(efh_);
                return true;
            }
            return false;
        }
    }

    public bool RemoveMoveObject(IsoObject efh_)
    {
        // A static object placed over this cell (IsRegisterable) leaves it here too.
        m_StaticList.Remove(efh_);
        // The return value reports only the side list; whether the object was in m_StaticList is
        // not returned.
        if (efh_.m_AIO.m_Relation == Relation.HUMAN)
        {
            if (objects_hu == null)
                return false;
            else
                return objects_hu.Remove(efh_);
        }
        else
        {
            if (objects == null)
                return false;
            else
                return objects.Remove(efh_);
        }
    }

    /// <summary>
    /// Tries the bits 256, 512, 1024, 2048 and 4096 in turn, which are exactly the five
    /// FOGGED_FLAGS, and claims the first clear one. For example, with 256 and 512 set it sets 1024
    /// and returns number 2; with all five set it returns false and -1.
    /// </summary>
    public bool Get_FirstFreeMessageNumber(out int number) {
        int FLAG = FOGGED_IN_FLAG;
        int pow = 1;
        for (int i = 0; i < NUMBER_OF_MULTI_MESSAGES; i++) {
            FLAG = FOGGED_IN_FLAG * pow;
            pow *= 2;
            if ((CellFlags & FLAG) == 0) {
                CellFlags |= FLAG;
                number = i;
                return true;
            }
        }
        number = -1;
        return false;
    }
    /// <summary>
    /// Rebuilds the bit as 256 doubled number times, so number 3 clears 2048. A negative number
    /// skips the loop and clears 256, and the method returns true whatever the bit was.
    /// </summary>
    public bool Reset_MessageNumber(int number) {
        int FLAG = FOGGED_IN_FLAG;
        int pow = 1;
        for (int i = 0; i < number; i++) {
            pow *= 2;            
        }
        FLAG = FOGGED_IN_FLAG * pow;        
        CellFlags &= ~FLAG;
        return true;
    }
    /// <summary>
    /// Frees all five slots at once, which also clears every fog bit.
    /// </summary>
    public void Reset_AllMessageNumber() {
        CellFlags &= ~(FOGGED_FLAGS);
    }
    /// <summary>
    /// True means none of the five slot bits is set, so every slot is free.
    /// </summary>
    public bool Is_Occupied_FOGGED_FLAGS() {
        int checktest = (CellFlags & (FOGGED_FLAGS));
        if (checktest == 0) {
            return true;
        } else {
            return false;
        }
    }
    /// <summary>
    /// True when all five are taken, the case in which Get_FirstFreeMessageNumber returns false.
    /// </summary>
    public bool Is_Occupied_FOGGED_FLAGS_FULL() {        
        int checktest = (CellFlags & (FOGGED_FLAGS));
        if (checktest == (FOGGED_FLAGS)) {
            return true;
        } else {
            return false;
        }
    }
    /// <summary>
    /// Resets every flag, including water, fixed-AI and slot bits, and empties both unit lists;
    /// m_StaticList is left as it is.
    /// </summary>
    public void ClearObject() {
        CellFlags = 0;
        objects.Clear();
        objects_hu.Clear();
    }

    public void Set_waterFag(bool set)
    {
        if(set)
            CellFlags |= (WATER_FLAG);
        else
            CellFlags &= ~(WATER_FLAG);
    }
    public void SetUnwalkable(bool set)
    {
        if (set)
            CellFlags |= (UNREACHABLE_FLAG);
        else
            CellFlags &= ~(UNREACHABLE_FLAG);
    }
    public void SetStaticFlag(bool set)
    {
        if (set)
            CellFlags |= (BLOCK_FLAG);
        else
            CellFlags &= ~(BLOCK_FLAG);
    }
    public void SetUnbuildable(bool set)
    {
        if (set)
            CellFlags |= (PREBLOCK_FLAG);
        else
            CellFlags &= ~(PREBLOCK_FLAG);
    }
    public void SetOccupied(bool set)
    {
        if (set)
            CellFlags |= (OCCUPIED_FLAG);
        else
            CellFlags &= ~(OCCUPIED_FLAG);
    }
    public void SetDeployProtectBitFlag(bool set)
    {
        if (set)
            CellFlags |= (PRERESERVED_FLAG);
        else
            CellFlags &= ~(PRERESERVED_FLAG);
    }

    /// <summary>
    /// Any set bit makes the cell not free, even water or a taken message slot.
    /// </summary>
    public bool IsCellFree() {
        if (CellFlags == 0) {
            return true;
        } else {
            return false;
        }
    }
    public bool Is_Water() {
        if ((CellFlags & WATER_FLAG) == 0) {
            return false;
        } else {
            return true;
        }
    }
    public bool HaveBarrier() {
        if ((CellFlags & UNREACHABLE_FLAG) == 0) {
            return false;
        } else {
            return true;
        }
    }
    public bool HasStatic() {
        if ((CellFlags & BLOCK_FLAG) == 0) {
            return false;
        } else {
            return true;
        }
    }
    /// <summary>
    /// Tests PREBLOCK_FLAG, the bit SetUnbuildable sets, not OCCUPIED_FLAG.
    /// </summary>
    public bool Is_Occupied() {
        if ((CellFlags & PREBLOCK_FLAG) == 0) {
            return false;
        } else {
            return true;
        }
    }
    /// <summary>
    /// True if either SetOccupied or SetDeployProtectBitFlag has set its bit.
    /// </summary>
    public bool IsDeployProtected() {
        if ((CellFlags & TARGET_PROHIBITED) == 0) {
            return false;
        } else {
            return true;
        }
    }
    /// <summary>
    /// Tests UNREACHABLE and BLOCK only. A cell holding only the static bit (2) is reserved here,
    /// yet IsCollision still reports it free.
    /// </summary>
    public bool Is_NavigationReserved() {
        if ((CellFlags & RESERVE_FLAGS) == 0) {
            return false;//free
        } else {
            return true;//not free
        }
    }
    /// <summary>
    /// Tests UNREACHABLE, PREBLOCK and OCCUPIED, so an unbuildable or occupied cell collides even
    /// when it is walkable.
    /// </summary>
    public bool IsCollision() {
        if ((CellFlags & OCCUPY_FLAGS) == 0) {
            return false;//free
        } else {
            return true;//not free
        }
    }

    /// <summary>
    /// Bit 64 lies between the water bit and the slot bits, so slot arithmetic never touches it.
    /// </summary>
    private static int FIXEDAI_FLAG = 64;

    // Static objects (buildings, walls) placed over this cell, bottom first.
    public BetterList<IsoObject> m_StaticList = new BetterList<IsoObject>();

    /// <summary>
    /// Reads and writes the same field as objects; assigning here replaces the list that every
    /// other method uses.
    /// </summary>
    public BetterList<IsoObject> m_ObjList { get { return objects; } set { objects = value; } }

    /// <summary>
    /// Registers a static object placed over this cell; false if it is already there.
    /// </summary>
    public bool IsRegisterable(IsoObject io)
    {
        if (m_StaticList.Contains(io))
            return false;
        m_StaticList.Add(io);
        return true;
    }

    // false: an object built over this cell left it (RemoveMoveObject took it off); the other
    // objects standing here keep the cell, objects gone back to their pool leave no entry.
    public void IsSetHaveNotBuilded(bool bBuilt)
    {
        if (bBuilt)
            return;
        // Walks from the end so that RemoveAt, which shifts later entries down, does not skip any
        // index still to be checked.
        for (int i = m_StaticList.size - 1; i >= 0; i--)
            if (m_StaticList[i] == null || !m_StaticList[i].isStatic())
                m_StaticList.RemoveAt(i);
    }

    /// <summary>
    /// Only the fixed-AI bit is cleared here; BLOCK_FLAG, set by SetStaticFlag, stays on.
    /// </summary>
    public void ClearStatic()
    {
        m_StaticList.Clear();
        SetFixedAI(false);
    }

    // True when no static object with an AI part is left on the cell.
    public bool CheckUnderStaticNoAIO()
    {
        // An empty list gives true, and entries that are null or have no AI part are skipped.
        foreach (IsoObject io in m_StaticList)
        {
            if (io != null && io.m_AIO != null)
                return false;
        }
        return true;
    }

    // Path blocking of a static object's blocking rectangle.
    public void SetFixedAI(bool set)
    {
        if (set)
            CellFlags |= (FIXEDAI_FLAG);
        else
            CellFlags &= ~(FIXEDAI_FLAG);
    }
    public bool HasFixedAI() { return (CellFlags & FIXEDAI_FLAG) != 0; }
    public bool HasNoFixedAI() { return !HasFixedAI(); }

    public IsoObject GetUnderStaticObject(int index)
    {
        // An out-of-range index, including any index on an empty list, gives null instead of
        // throwing.
        if (index < 0 || index >= m_StaticList.size)
            return null;
        return m_StaticList[index];
    }
    public IsoObject GetStaticIO() { return GetUnderStaticObject(0); }

    /// <summary>
    /// Returns the first static whose AI record has the given class type; entries without an AI
    /// part never match.
    /// </summary>
    public IsoObject GetStatic(ObjectClassTypeEnum type)
    {
        foreach (IsoObject io in m_StaticList)
        {
            if (io != null && io.m_AIO != null && io.m_AIO.m_AIRecord.m_ObjectClassType == type)
                return io;
        }
        return null;
    }

    // An outer wall or its gate stands on the cell: nothing is built, aimed or flown over it.
    public bool IsWall() { return GetStatic(ObjectClassTypeEnum.OUTERWALL) != null || GetStatic(ObjectClassTypeEnum.WALLGATE) != null; }
    public bool HasFlyBlocking() { return IsWall(); }

    // A static object other than uniqueId is on the cell.
    public bool IsOccupied(ulong uniqueId)
    {
        // An empty list gives false, and the object with the given id does not count against
        // itself.
        foreach (IsoObject io in m_StaticList)
        {
            if (io != null && io.m_UniqueId != uniqueId)
                return true;
        }
        return false;
    }

    // PvE approach cells are the deploy-protected ones.
    public bool IsApproach() { return IsDeployProtected(); }
    // A building covers the cell, so units on it are not drawn apart.
    public bool FIsoSkipRender() { return HasStatic(); }
    // Units cannot stand here (unreachable or a static block).
    public bool dkr() { return Is_NavigationReserved(); }
    public bool NoCollisionPush() { return !IsCollision(); }

    // Attack positions around a target use the cell's message slots.
    public bool AddTargetForAttackWithCheckRange(out int posIndex) { return Get_FirstFreeMessageNumber(out posIndex); }
    public bool RemoveTarget(int posIndex) { return Reset_MessageNumber(posIndex); }

    // Static objects first, then the units of both sides.
    public BetterList<IsoObject> GetIOList()
    {
        // A new list is built on each call, so adding to or removing from the result leaves the
        // cell's own lists unchanged.
        BetterList<IsoObject> list = new BetterList<IsoObject>();
        foreach (IsoObject io in m_StaticList)
            list.Add(io);
        foreach (IsoObject io in objects)
            list.Add(io);
        foreach (IsoObject io in objects_hu)
            list.Add(io);
        return list;
    }

    public IsoObject GetIO(int index)
    {
        BetterList<IsoObject> list = GetIOList();
        return index >= 0 && index < list.size ? list[index] : null;
    }

    // The object with uniqueId if it is on the cell, else the first one.
    public IsoObject GetIO(ulong uniqueId)
    {
        // Searches statics first, then non-HUMAN units, then HUMAN units.
        BetterList<IsoObject> list = GetIOList();
        foreach (IsoObject io in list)
        {
            if (io != null && io.m_UniqueId == uniqueId)
                return io;
        }
        // With no match this falls back to the first object, or null on an empty cell, and builds
        // the combined list a second time.
        return GetIO(0);
    }

    public IsoObject GetLast()
    {
        BetterList<IsoObject> list = GetIOList();
        // This is the last HUMAN unit when objects_hu has any, because that list is copied last.
        return list.size > 0 ? list[list.size - 1] : null;
    }

    public IsoObject GetValidIsoObject()
    {
        // Statics come first in the order searched, so a living static object wins over any unit.
        foreach (IsoObject io in GetIOList())
        {
            if (io != null && io.m_AIO != null && !io.m_AIO.IsDead())
                return io;
        }
        return null;
    }
}
