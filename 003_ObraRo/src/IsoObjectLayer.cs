/*
 * Keeps a flat grid of IsoObjectCell, one per map tile, indexed x + y * TILE_COUNT.x, that records
 * where objects stand, which tiles block paths, which tiles are deploy-protected and which objects
 * occupy each tile. Boot and Load rebuild the grid from saved data; SpawnObject takes an instance
 * from a pool and RegisterPosGrid writes its footprint into the cells and into the A* graph. Most
 * query methods step along a straight line in GRID_SIZEY world units, skip a tile they just
 * sampled, and return the first tile center that passes a test, or a fallback position with a
 * found flag left false. Several methods fill static scratch lists and return them, so each result
 * is only valid until the next call that reuses the same list; Delete empties all of them. Setting
 * rectangles (where an object stands) and blocking rectangles (the tiles it blocks) both come from
 * the object's Def and are inclusive on every edge.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Vectrosity;
using ObraRo;

/// <summary>
/// A Unity component (it has Awake, Start, Update and coroutines) that also serves as the map's
/// single object layer: Awake stores it in IsoMapManager.m_ObjectLayer, which other code reads to
/// reach it.
/// </summary>
public class IsoObjectLayer : IsoMapLayer
{
    /// <summary>
    /// Width times height of the tile grid, set in Awake. It is static, so it reflects the most
    /// recently awakened layer and is 0 before any Awake.
    /// </summary>
    public static int TOTALTILECOUNT = 0;
    /// <summary>
    /// Serialized text form of the object-set id; m_GuidObjectSet parses it only on first use.
    /// </summary>
    public string m_GuidObjectSetString;
    /// <summary>
    /// Parsed id cache. While it still equals MyGuid.Empty the getter parses the string again on
    /// every access.
    /// </summary>
    private MyGuid _ObjectSetGuid;
    /// <summary>
    /// Object set looked up through the prefab database on first use. A null lookup is not cached,
    /// so the next call tries again.
    /// </summary>
    private IsoDefObjectSet _ObjectSet;
    [NonSerialized]
    public ObjectEditModeEnum m_ObjectEditMode;
    /// <summary>
    /// Flat row-major cell array of TILE_COUNT.x * TILE_COUNT.y entries. It is null until Build
    /// runs, and Boot sets it back to null so that Load builds a fresh array.
    /// </summary>
    public IsoObjectCell[] m_ObjectCell;
    [NonSerialized]
    public bool m_DeleteAll = false;
    /// <summary>
    /// Cursor created in Awake, like m_BlockingCursor. ToggleVisible and ResetObjectCursor show and
    /// hide them together with the base class's m_TileCursor.
    /// </summary>
    public IsoGridCursor m_SettingCursor;
    public IsoGridCursor m_BlockingCursor;
    [NonSerialized]
    public FloatResourceManager m_FloatResourceManager;

    [NonSerialized]
    public Int32 m_OuterZoneBlockWidth = 6;
    [NonSerialized]
    public Int32 m_DeployBlockSize = 2;
    /// <summary>
    /// Copied into the active player's level by SetPvePlayerLevel.
    /// </summary>
    public Int32 m_PveEditPlayerLevel = 1;

    public Vector3 m_EditPivot = new Vector3(45f, 45f, 0);

    public IsoObjectLayer()
    {
    }

    /// <summary>
    /// Eight neighbour offsets, read in pairs as (X[i], Y[i]): the first four are the orthogonal
    /// steps (0,-1), (1,0), (0,1), (-1,0), the last four the diagonals. Methods that return the
    /// first free neighbour follow this order, so an orthogonal neighbour wins over a diagonal one.
    /// </summary>
    private static int[] neighbourXOffsets = { 0, 1, 0, -1, 1, 1, -1, -1 };
    private static int[] neighbourYOffsets = { -1, 0, 1, 0, -1, 1, 1, -1 };

    /// <summary>
    /// Shared scratch containers. Methods clear them, refill them and hand them to callers, so a
    /// caller must finish with one result before making another call that uses the same container.
    /// Delete clears all of them.
    /// </summary>
    public static BetterList<AIObject> StaticBetterAioRet = new BetterList<AIObject>();
    public static BetterList<IsoObject> StaticBetterIsoRet = new BetterList<IsoObject>();
    public static List<Vector2> StaticVector2List = new List<Vector2>();
    public static List<Vector3> StaticVector3List = new List<Vector3>();

    /// <summary>
    /// Lazily parsed object-set id. On first access it builds a MyGuid from m_GuidObjectSetString.
    /// </summary>
    public MyGuid m_GuidObjectSet
    {
        get
        {
            if (_ObjectSetGuid == MyGuid.Empty)
                _ObjectSetGuid = new MyGuid(m_GuidObjectSetString);
            return _ObjectSetGuid;
        }
    }

    /// <summary>
    /// Returns the object set matching m_GuidObjectSet, fetched from the map manager's database on
    /// the first call and cached after that.
    /// </summary>
    public IsoDefObjectSet GetObjectSet()
    {
        if (_ObjectSet == null)
        {
            _ObjectSet = IsoMapManager.instance.db.GetObjectSetWithUniqueId(m_GuidObjectSet);
        }
        return _ObjectSet;
    }

    /// <summary>
    /// Shortcut to the map manager's prefab database. It is read on every access, not cached.
    /// </summary>
    public IsoPrefabDB db
    {
        get { return IsoMapManager.instance.db; }
    }

    /// <summary>
    /// Every line drawn by StaticDisplay is added here, which keeps a reference to it.
    /// </summary>
    private List<VectorLine> m_TestVectorLine = new List<VectorLine>();
    /// <summary>
    /// Draws a two-point 3D line from src to target in color c. Both ends get the object layer's
    /// line height as their y, so the line lies flat at one height whatever heights the inputs had.
    /// </summary>
    public void StaticDisplay(Vector3 src, Vector3 target, Color c)
    {
        Vector3[] ls = new Vector3[2] { src, target };
        ls[0].y = IsoMapManager.instance.m_IsoObjectManager.GetLineYOffset(IsoMapManager.m_ObjectLayer);
        ls[1].y = IsoMapManager.instance.m_IsoObjectManager.GetLineYOffset(IsoMapManager.m_ObjectLayer);
        VectorLine vl = new VectorLine("spathline", ls, null, 2.0f);
        vl.SetColor(c);
        vl.Draw3D();
        m_TestVectorLine.Add(vl);
    }

    public void CheckValid()
    {
        VectorLine vl;
        foreach (var v in m_TestVectorLine)
        {
            for (int i = 0; i < v.points3.Count - 1; ++i)
            {
                var diff = v.points3[i + 1] - v.points3[i];
                var c = v.points3[i + 1];
                var b = v.points3[i];
                var y = c.y;
            }
        }
    }

    /// <summary>
    /// Allocates one cell per tile, each with an empty object list and an empty static list, then
    /// lets the base class make its grid. If cells already exist it returns at once and keeps the
    /// current grid and its contents.
    /// </summary>
    public override void Build()
    {
        if (m_ObjectCell != null)
            return;
        // The loops run x outside and y inside, but each cell is stored at x + y * width, so the
        // array is row-major. On a 40-wide map, cell (3,2) goes to index 83.
        m_ObjectCell = new IsoObjectCell[(int)(TILE_COUNT.x * TILE_COUNT.y)];
        for (int x = 0; x < TILE_COUNT.x; x++)
        {
            for (int y = 0; y < TILE_COUNT.y; y++)
            {
                Vector2 loc = new Vector2(x, y);
                IsoObjectCell o = new IsoObjectCell(loc);
                Int32 index = x + y * (int)TILE_COUNT.x;
                m_ObjectCell[index] = o;
                m_ObjectCell[index].m_ObjList = new BetterList<IsoObject>();
                m_ObjectCell[index].m_StaticList = new BetterList<IsoObject>();
            }
        }
        MakeGrid();
    }

    /// <summary>
    /// Order matters: Delete destroys live objects and empties the existing cells, Build allocates
    /// cells only if the array is null, then the serializer restores saved content into this layer.
    /// Called directly, it reuses the emptied array; Boot nulls the array first so a new one is
    /// built. Returns the serializer's success flag.
    /// </summary>
    public bool Load()
    {
        Delete();
        Build();
        return MySerializer.Load<IsoObjectLayer>(this);
    }


    /// <summary>
    /// Writes this layer through MySerializer and returns its success flag.
    /// </summary>
    public bool Save()
    {
        return MySerializer.Save<IsoObjectLayer>(this);

    }

    /// <summary>
    /// Removes the saved file of this layer type through MySerializer.
    /// </summary>
    public void DeleteObjectFile()
    {
        MySerializer.DeleteFile<IsoObjectLayer>();
    }

    /// <summary>
    /// Shows or hides the tile, blocking and setting cursors and the shared object cursor. Each is
    /// null-checked because the layer's cursors exist only after Awake and the object cursor
    /// belongs to the map manager.
    /// </summary>
    public override void ToggleVisible(bool on)
    {
        if (m_TileCursor != null)
            m_TileCursor.ToggleVisible(on);
        if (m_BlockingCursor != null)
            m_BlockingCursor.ToggleVisible(on);
        if (m_SettingCursor != null)
            m_SettingCursor.ToggleVisible(on);
        if (IsoMapManager.instance.m_ObjCursor != null)
            IsoMapManager.instance.m_ObjCursor.toggleVisibility(on);
    }

    /// <summary>
    /// Registers this layer globally, creates the float resource manager and the three grid
    /// cursors, and tints the blocking cursor. TOTALTILECOUNT takes whatever TILE_COUNT holds at
    /// this moment.
    /// </summary>
    void Awake()
    {
        IsoMapManager.m_ObjectLayer = this;
        m_FloatResourceManager = new FloatResourceManager();
        m_TileCursor = new IsoGridCursor(this);
        m_BlockingCursor = new IsoGridCursor(this);
        m_SettingCursor = new IsoGridCursor(this);
        Color c1 = new Color(0, 0f, 1f);
        Color c2 = new Color(0.5f, 0f, 0);
        m_BlockingCursor.ChangeColorAndThickness(c1, c2);

        // The casts make the ratio fractional, e.g. sizes 64 and 32 give 2.0 instead of an integer
        // quotient. NEWGRIDSIZE is TILE_SIZE.x divided by ANGLE_45, then halved.
        INSINA = (float)GRID_SIZEX / (float)GRID_SIZEY;
        NEWGRIDSIZE = TILE_SIZE.x / ANGLE_45;
        NEWGRIDSIZE /= 2.0f;

        TOTALTILECOUNT = (int)(TILE_COUNT.x * TILE_COUNT.y);
    }

    void Start()
    {

    }

    /// <summary>
    /// Boots the A* pathfinding component on the scene object named "A*". It does nothing if the
    /// object or its AstarPath component is missing.
    /// </summary>
    public void BootPath()
    {
        GameObject go = GameObject.Find("A*");
        if (go == null)
            return;
        AstarPath astar = go.GetComponent<AstarPath>();
        if (astar == null)
            return;
        astar.Boot();
    }


    /// <summary>
    /// Full startup sequence: set dimension values, load summed cell data, drop the cell array so
    /// Load builds a fresh one, load saved objects, then boot pathfinding so it starts after the
    /// map content exists.
    /// </summary>
    public void Boot()
    {
        SetDimValue();
        LoadSummedCell();
        // Without this, Build inside Load would keep the old array instead of allocating a new
        // one.
        m_ObjectCell = null;
        Load();
        BootPath();
    }

    /// <summary>
    /// Tears down all map content and shared state. It destroys every object known to the object
    /// manager, resets each cell, clears the scratch lists, resets the id sets and pools, and
    /// releases resources and sounds.
    /// </summary>
    public void Delete()
    {
        m_DeleteAll = true;

        var dict = IsoMapManager.instance.m_IsoObjectManager.GetObjectDict();
        // Objects are first copied into a separate list, so destruction does not run while the
        // manager's dictionary is still being enumerated.
        List<IsoObject> mis = new List<IsoObject>();
        foreach (var v in dict)
        {
            var o = v.Value;
            mis.Add(o);
        }
        bool forspawn = true;
        bool adaption = true;
        foreach (var v in mis) v.DestroyMe(forspawn, adaption);
        mis.Clear();

        // Each cell loses its deploy protection, object list and static list. A plain Exception is
        // thrown if a cell still reports something under its static or a fixed AI flag afterwards,
        // which stops Delete partway through.
        if (m_ObjectCell != null)
        {
            for (Int32 x = 0; x < TILE_COUNT.x; x++)
            {
                for (Int32 y = 0; y < TILE_COUNT.y; y++)
                {
                    IsoObjectCell c = m_ObjectCell[x + (y * (int)TILE_COUNT.x)];
                    c.SetDeployProtectBitFlag(false);
                    c.ClearObject();
                    c.ClearStatic();
                    if (c.CheckUnderStaticNoAIO() != true)
                        throw new Exception();
                    if (c.HasNoFixedAI() != true)
                        throw new Exception();
                }
            }
        }
        // Clearing the scratch lists drops references to objects that were just destroyed.
        StaticVector2List.Clear();
        StaticVector3List.Clear();
        StaticBetterIsoRet.Clear();
        StaticBetterRet.Clear();
        StaticBetterAioRet.Clear();
        AttackHelper.AttackVectorResult.Clear();
        // Order: reset static ids, flush pending A* updates, despawn everything in pool "p", reset
        // dynamic ids and set the delete restriction, then destroy the pooled objects of pools
        // "p", "o", "d" and "s".
        IsoMapManager.instance.m_IsoObjectManager.R_GuidSetStatic();
        if (AstarPath.active != null)
            AstarPath.active.FlushGraphUpdates();
        PoolManager.Pools["p"].DespawnAll();
        IsoMapManager.instance.m_IsoObjectManager.R_GuidSetDynamic();
        IsoObjectManager.m_RestrictByDelete = true;

        PoolManager.Pools["p"].DestroyObjects();
        PoolManager.Pools["o"].DestroyObjects();
        PoolManager.Pools["d"].DestroyObjects();
        PoolManager.Pools["s"].DestroyObjects();
        m_DeleteAll = false;
        // The damage manager is reached only when a UI manager instance exists.
        if(MyUIManager.instance)
            if (MyUIManager.instance.m_DamageManager != null)
                MyUIManager.instance.m_DamageManager.Unregiser();
        ResourceManager.instance.ClearResources();
        MyAudioManager.StopAllSoundsNoBgm();
        GC.Collect();
    }

    /// <summary>
    /// Tries up to four tiles diagonally down-right of the producer's tile and returns the first
    /// without a static object, or (-1,-1) when all four are taken. From (5,5) it tests (6,6),
    /// (7,7), (8,8) and (9,9).
    /// </summary>
    public Vector2 GetAISpawnPoint(IsoObject producer)
    {
        Vector2 tile = producer.m_CurrentMapLocIndex;
        int iTryCount = 4;
        while (iTryCount-- > 0)
        {
            tile.x += 1;
            tile.y += 1;
            Int32 index = (int)tile.x + ((int)tile.y * (int)TILE_COUNT.x);
            if (m_ObjectCell[index].HasStatic() != true)
                return tile;
        }
        return new Vector2(-1f, -1f);
    }

    /// <summary>
    /// Returns the cell at column x, row y from the row-major array.
    /// </summary>
    public IsoObjectCell GetCell(int x, int y)
    {
        return m_ObjectCell[x + (y * (int)TILE_COUNT.x)];
    }

    /// <summary>
    /// Computes the inclusive setting rectangle an object would cover if its base tile were
    /// baseindex. With base (10,4), SettingTileStart (-1,-1) and dimension (3,3), the result is
    /// (9,3) to (11,5).
    /// </summary>
    public void GetSetCellDimByBaseIndex(IsoObject io, Vector2 baseindex, out Int32 sx, out Int32 sy, out Int32 ex, out Int32 ey)
    {
        Vector2 ss = baseindex;
        ss.x += io.Def.SettingTileStart.x;
        ss.y += io.Def.SettingTileStart.y;
        sx = (int)ss.x;
        sy = (int)ss.y;
        ex = (int)(sx + io.Def.SettingTileDimension.x - 1);
        ey = (int)(sy + io.Def.SettingTileDimension.y - 1); ;
    }

    /// <summary>
    /// True when tile (x,y) lies inside the object's setting rectangle grown by overflow tiles on
    /// every side. With the rectangle (9,3)-(11,5) and overflow 1, tiles (8,2) through (12,6)
    /// count.
    /// </summary>
    public bool IsUnderSettingDimensionPlus(IsoObject src, Vector2 baseindex, int x, int y, int overflow)
    {
        Int32 formerx, formery, latterx, lattery;
        GetSetCellDimByBaseIndex(src, baseindex, out formerx, out formery, out latterx, out lattery);
        formerx -= overflow;
        formery -= overflow;
        latterx += overflow;
        lattery += overflow;
        if (formerx <= x && x <= latterx && formery <= y && y <= lattery)
            return true;
        return false;
    }

    /// <summary>
    /// Returns the tile offset from the far corner of the object's setting rectangle. It throws
    /// when a static object occupies that tile, so callers must pass an offset known to be free.
    /// </summary>
    public Vector2 GetMaxSettingDimensionPoint(IsoObject src, int offsetx, int offsety)
    {
        Int32 formerx, formery, latterx, lattery;
        GetSetCellDim(src, out formerx, out formery, out latterx, out lattery);
        Vector2 vRes = new Vector2(latterx + offsetx, lattery + offsety);
        if (GetCell(latterx + offsetx, lattery + offsety).HasStatic() != false)
            throw new Exception();
        return vRes;
    }

    /// <summary>
    /// Makes three random draws inside the setting rectangle and returns the first tile without a
    /// static object. If all three fail it returns the far corner, which may be occupied.
    /// </summary>
    public Vector2 GetRandomFreePointInsideSettingDimension(IsoObject src)
    {
        Int32 formerx, formery, latterx, lattery;
        GetSetCellDim(src, out formerx, out formery, out latterx, out lattery);
        Vector2 vRes = new Vector2(latterx, lattery);
        for (int ki = 3; ki > 0; ki--)
        {
            Vector2 vtry;
            vtry.x = DRandom.instance.Next(formerx, latterx);
            vtry.y = DRandom.instance.Next(formery, lattery);
            if (GetCell((int)vtry.x, (int)vtry.y).HasStatic() != true)
                return vtry;
        }
        return vRes;
    }

    /// <summary>
    /// One random draw inside the setting rectangle, with no occupancy test.
    /// </summary>
    public Vector2 GetRandomAnyPointInsideSettingDimension(IsoObject src)
    {
        Int32 formerx, formery, latterx, lattery;
        GetSetCellDim(src, out formerx, out formery, out latterx, out lattery);
        Vector2 vRes = new Vector2((float)DRandom.instance.Next(formerx, latterx), (float)DRandom.instance.Next(formery, lattery));
        return vRes;
    }

    /// <summary>
    /// Picks a tile near the far side of the object's setting area. When the setting rectangle does
    /// not reach past the blocking rectangle on x or y, it searches outward from the far corner.
    /// Otherwise it returns a random tile on either the far row or the far column of the setting
    /// rectangle.
    /// </summary>
    public Vector2 GetRandomFreePointInsideSettingDimensionWithViewingGood(IsoObject src, IsoObject target)
    {
        Int32 formerx, formery, latterx, lattery;
        GetSetCellDim(src, out formerx, out formery, out latterx, out lattery);

        Int32 formerx1, formery1, latterx1, lattery1;
        GetBlockSetCellDim(src, out formerx1, out formery1, out latterx1, out lattery1);

        // Fallback order: the tile diagonally past the far corner, then any free neighbour of the
        // corner, then the first free tile on the line from the corner toward the target, and
        // finally the corner itself.
        if (latterx <= latterx1 || lattery <= lattery1)
        {
            // Clamping keeps latter+1 on the map: on a 40-wide map a far edge of 39 becomes 38, so
            // the tested tile is column 39.
            if (latterx + 1 >= TILE_COUNT.x)
                latterx = (Int32)TILE_COUNT.x - 2;
            if (lattery + 1 >= TILE_COUNT.y)
                lattery = (Int32)TILE_COUNT.y - 2;
            if (GetCell(latterx + 1, lattery + 1).HasStatic() != true)
                return new Vector2(latterx + 1, lattery + 1);

            Vector2 goodguy0 = GetFreeCellAround(latterx, lattery);
            // GetFreeCellAround returns its input when no neighbour is free, so a different result
            // means a free neighbour was found.
            if (goodguy0.x != latterx || goodguy0.y != lattery)
                return goodguy0;

            if (target != null)
            {
                // The search starts at the corner (ex,ey), walks toward the target's tile (sx,sy),
                // and returns a world position. That position is turned back into a tile index.
                Vector3 goodguy1 = GetNearestFreeCellCenterFromIndex(target.m_CurrentMapLocIndex.x, target.m_CurrentMapLocIndex.y, (float)latterx, (float)lattery);
                return GetTileIndexFromWorldPos(goodguy1);
            }

            return new Vector2(latterx, lattery);
        }

        Vector2 vRes = new Vector2(latterx, lattery);
        // wt selects between the two outer edges: one branch keeps the far row and draws x, the
        // other keeps the far column and draws y.
        int wt = DRandom.instance.Next(0, 1);
        if (wt == 1)
        {
            vRes.y = lattery;
            vRes.x = DRandom.instance.Next(formerx, latterx);
        }
        else
        {
            vRes.x = latterx;
            vRes.y = DRandom.instance.Next(formery, lattery);
        }
        return vRes;
    }

    /// <summary>
    /// Same edge choice as above, but one tile inside the setting rectangle: the row lattery-1 or
    /// the column latterx-1, with the other coordinate drawn between former+1 and latter-1.
    /// Occupancy is not checked.
    /// </summary>
    public Vector2 GetRandomFreePointInsideAttackArmyCampSettingDimensionWithViewingGood(IsoObject src, IsoObject target)
    {
        Int32 formerx, formery, latterx, lattery;
        GetSetCellDim(src, out formerx, out formery, out latterx, out lattery);

        Vector2 vRes = new Vector2(latterx, lattery);
        int wt = DRandom.instance.Next(0, 1);
        if (wt == 1)
        {
            vRes.y = lattery - 1;
            vRes.x = DRandom.instance.Next(formerx + 1, latterx - 1);
        }
        else
        {
            vRes.x = latterx - 1;
            vRes.y = DRandom.instance.Next(formery + 1, lattery - 1);
        }
        return vRes;
    }

    /// <summary>
    /// Requires the setting rectangle to extend past the blocking rectangle on all four sides, and
    /// otherwise returns the setting rectangle's near corner. It then draws either from the band
    /// past the blocking rectangle's far y edge or from the band past its far x edge, one tile
    /// inside the setting rectangle's far edges.
    /// </summary>
    public Vector2 GetSimRandomFreeGoodViewPointInsideSettingDimensionWithoutBlocking(IsoObject src)
    {
        Int32 formerx, formery, latterx, lattery;
        GetSetCellDim(src, out formerx, out formery, out latterx, out lattery);

        Int32 formerx1, formery1, latterx1, lattery1;
        GetBlockSetCellDim(src, out formerx1, out formery1, out latterx1, out lattery1);
        if (formerx >= formerx1 || formery >= formery1 || latterx <= latterx1 || lattery <= lattery1)
            return new Vector2(formerx, formery);

        int wt = DRandom.instance.Next(1, 2);
        Vector2 vRes = new Vector2(formerx, formery);
        if (wt == 1)
        {
            vRes.x = DRandom.instance.Next(formerx1 + 1, latterx - 1);
            vRes.y = DRandom.instance.Next(lattery1 + 1, lattery - 1);
        }
        else if (wt == 2)
        {
            vRes.x = DRandom.instance.Next(latterx1 + 1, latterx - 1);
            vRes.y = DRandom.instance.Next(formery1 + 1, lattery - 1);
        }
        return vRes;
    }

    /// <summary>
    /// Draws a point from the ring between the setting and blocking rectangles by picking one of
    /// four bands: 1 before the blocking rectangle on y, 2 after it on x, 3 after it on y, 4 before
    /// it on x. With setting (0,0)-(5,5) and blocking (1,1)-(4,4), band 1 draws y between 0 and 0
    /// and band 2 draws x between 5 and 5.
    /// </summary>
    public Vector2 GetSimRandomFreePointInsideSettingDimensionWithoutBlocking(IsoObject src)
    {
        Int32 formerx, formery, latterx, lattery;
        GetSetCellDim(src, out formerx, out formery, out latterx, out lattery);

        Int32 formerx1, formery1, latterx1, lattery1;
        GetBlockSetCellDim(src, out formerx1, out formery1, out latterx1, out lattery1);
        // If the setting rectangle does not surround the blocking rectangle on every side, one
        // band would be empty, so the near corner is returned instead.
        if (formerx >= formerx1 || formery >= formery1 || latterx <= latterx1 || lattery <= lattery1)
            return new Vector2(formerx, formery);

        int wt = DRandom.instance.Next(1, 4);
        Vector2 vRes = new Vector2(formerx, formery);
        if (wt == 1)
        {
            vRes.x = DRandom.instance.Next(formerx, latterx);
            vRes.y = DRandom.instance.Next(formery, formery1 - 1);
        }
        else if (wt == 2)
        {
            vRes.x = DRandom.instance.Next(latterx1 + 1, latterx);
            vRes.y = DRandom.instance.Next(formery, lattery);
        }
        else if (wt == 3)
        {
            vRes.x = DRandom.instance.Next(formerx, latterx);
            vRes.y = DRandom.instance.Next(lattery1 + 1, lattery);
        }
        else if (wt == 4)
        {
            vRes.x = DRandom.instance.Next(formerx, formerx1 - 1);
            vRes.y = DRandom.instance.Next(formery, lattery);
        }
        return vRes;
    }

    /// <summary>
    /// Limits random placement to the part of the setting rectangle past the blocking rectangle's
    /// far edges. With setting (2,2)-(8,8) and blocking (3,3)-(6,6), the near edges move to 7,
    /// leaving (7,7)-(8,8). It throws if the far corner holds a static object, then makes three
    /// random tries and falls back to that corner.
    /// </summary>
    public Vector2 GetRandomFreePointInsideSettingDimensionExceptBlockingMax(IsoObject src)
    {
        Int32 formerx, formery, latterx, lattery;
        GetSetCellDim(src, out formerx, out formery, out latterx, out lattery);

        Int32 formerx1, formery1, latterx1, lattery1;
        GetBlockSetCellDim(src, out formerx1, out formery1, out latterx1, out lattery1);
        if (formerx <= latterx1)
            formerx = latterx1 + 1;
        if (formery <= lattery1)
            formery = lattery1 + 1;

        Vector2 vRes = new Vector2(latterx, lattery);
        if (GetCell(latterx, lattery).HasStatic() != false)
        {
            throw new Exception();
        }
        for (int ki = 3; ki > 0; ki--)
        {
            Vector2 vtry;
            vtry.x = DRandom.instance.Next(formerx, latterx);
            vtry.y = DRandom.instance.Next(formery, lattery);
            if (GetCell((int)vtry.x, (int)vtry.y).HasStatic() != true)
                return vtry;
        }
        return vRes;
    }

    /// <summary>
    /// Stores the target's setting rectangle in the static fields before the typed search runs.
    /// With FreeCellType.NormalSetting, tiles inside that rectangle are then rejected through
    /// IsOutsideSettingPos.
    /// </summary>
    public Vector3 GetNearestFreeCellCenterFromIndexPos(FreeCellType freetype, IsoObject target, float sx, float sy, float ex, float ey, ref bool found)
    {
        GetSetCellDim(target, out setPossx, out setPossy, out setPosex, out setPosey);
        return GetNearestFreeCellCenterFromIndexWithType(freetype, sx, sy, ex, ey, ref found);
    }
    /// <summary>
    /// Shared by all instances and set only by GetNearestFreeCellCenterFromIndexPos. A direct call
    /// to the typed search reads whatever rectangle was stored last.
    /// </summary>
    private static int setPossx;
    private static int setPossy;
    private static int setPosex;
    private static int setPosey;
    /// <summary>
    /// Inclusive bounds test against the stored rectangle; returns true for tiles outside it.
    /// </summary>
    private bool IsOutsideSettingPos(int indexx, int indexy)
    {
        if (setPossx <= indexx && indexx <= setPosex && setPossy <= indexy && indexy <= setPosey)
            return false;
        return true;
    }

    /// <summary>
    /// Inclusive setting rectangle at the object's current tile: start = location +
    /// SettingTileStart, end = start + dimension - 1.
    /// </summary>
    public void GetSetCellDim(IsoObject io, out Int32 sx, out Int32 sy, out Int32 ex, out Int32 ey)
    {
        Vector2 ss = io.m_CurrentMapLocIndex;
        ss.x += io.Def.SettingTileStart.x;
        ss.y += io.Def.SettingTileStart.y;
        sx = (int)ss.x;
        sy = (int)ss.y;
        ex = (int)(sx + io.Def.SettingTileDimension.x - 1);
        ey = (int)(sy + io.Def.SettingTileDimension.y - 1); ;
    }
    /// <summary>
    /// Inclusive blocking rectangle at the object's current tile, built from BlockingTileStart and
    /// BlockingTileDimension the same way.
    /// </summary>
    public void GetBlockSetCellDim(IsoObject io, out Int32 sx, out Int32 sy, out Int32 ex, out Int32 ey)
    {
        sx = (int)(io.m_CurrentMapLocIndex.x + io.Def.BlockingTileStart.x);
        sy = (int)(io.m_CurrentMapLocIndex.y + io.Def.BlockingTileStart.y);
        ex = (int)(sx + io.Def.BlockingTileDimension.x - 1);
        ey = (int)(sy + io.Def.BlockingTileDimension.y - 1); ;
    }

    /// <summary>
    /// First tests tile (ex,ey) and its neighbours through GetFreeCell. Then it steps from (ex,ey)
    /// toward (sx,sy) in the XZ plane, testing each new tile the same way, and returns the center
    /// of the first acceptable tile. If nothing qualifies it returns the start tile's center with
    /// found false.
    /// </summary>
    public Vector3 GetNearestFreeCellCenterFromIndexWithType(FreeCellType freetype, float sx, float sy, float ex, float ey, ref bool found)
    {
        found = false;
        float lineByline = GRID_SIZEY;
        Vector3 retv = GetTilePixelIsoCenter(ex, ey);
        Int32 retindexx = 0, retindexy = 0;
        if (GetFreeCell(freetype, (int)ex, (int)ey, (int)ex, (int)ey, out retindexx, out retindexy) == true)
        {
            found = true;
            return GetTilePixelIsoCenter(retindexx, retindexy);
        }

        Vector3 startpos = GetTilePixelIsoCenter(sx, sy);
        Vector3 diff = startpos - retv;
        diff.y = 0;
        // The step count is the distance divided by GRID_SIZEY, rounded up: with distance 100 and
        // step 32 the samples lie 32, 64, 96 and 128 units from (ex,ey). Only repeats of the
        // previous tile are skipped, not earlier ones.
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;
        Int32 beforevalue = -1;
        while (dist > 0f)
        {
            retv += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(retv);
            Int32 temp = (int)aroundindex.x + (int)(aroundindex.y * TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;

            if (GetFreeCell(freetype, (int)aroundindex.x, (int)aroundindex.y, (int)ex, (int)ey, out retindexx, out retindexy) == true)
            {
                found = true;
                return GetTilePixelIsoCenter(retindexx, retindexy);
            }
        }
        return startpos;
    }

    /// <summary>
    /// A tile with a static object fails outright and its neighbours are not searched. A tile
    /// without one is returned itself when it also has no fixed AI and, for NormalSetting, lies
    /// outside the stored rectangle; otherwise the neighbour closest to (originx,originy) is tried.
    /// </summary>
    private bool GetFreeCell(FreeCellType freetype, int centerx, int centery, int originx, int originy, out Int32 retindexx, out Int32 retindexy)
    {
        retindexx = 0;
        retindexy = 0;
        bool buraby = true;
        if (freetype == FreeCellType.NormalSetting)
        {
            if (IsOutsideSettingPos(centerx, centery) != true)
                buraby = false;
        }
        IsoObjectCell cel = m_ObjectCell[centerx + ((int)centery * (int)TILE_COUNT.x)];
        if (cel.HasStatic() != true)
        {
            if (cel.HasFixedAI() != true && buraby == true)
            {
                retindexx = centerx;
                retindexy = centery;
                return true;
            }
            if (GetAroundFreeCell(freetype, centerx, centery, originx, originy, out retindexx, out retindexy) == true)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the first on-map neighbour without a static object, in offset order, or (x,y) itself
    /// when every neighbour is occupied or off the map.
    /// </summary>
    public Vector2 GetFreeCellAround(int x, int y)
    {
        Vector2 retv = new Vector2(x, y);
        int i = 0;
        int targetx = 0;
        int targety = 0;
        while (i < 8)
        {

            targetx = x + neighbourXOffsets[i];
            targety = y + neighbourYOffsets[i];
            if (targetx < 0 || targety < 0 ||
            targetx >= TILE_COUNT.x || targety >= TILE_COUNT.y)
            {
                ++i;
                continue;
            }

            if (GetCell(targetx, targety).HasStatic() != true)
            {
                return new Vector2(targetx, targety);
            }
            ++i;
        }
        return retv;
    }

    /// <summary>
    /// Up to three random tries. The x and y offsets are drawn from independent indices, so the
    /// candidate can be any tile of the 3x3 block including (x,y) itself: i=0 (x offset 0) with j=1
    /// (y offset 0) gives the center. Returns the first candidate whose cell reports IsCellFree,
    /// else (x,y).
    /// </summary>
    public Vector2 GetRandomAroundAllFreeBitCell(int x, int y)
    {
        Vector2 retv = new Vector2(x, y);
        int ik = 3;
        while (ik > 0)
        {
            int i = DRandom.instance.Next(0, 8);
            int j = DRandom.instance.Next(0, 8);
            if (i == 8 || j == 8)
                return retv;
            i = x + neighbourXOffsets[i];
            j = y + neighbourYOffsets[j];
            if (i < 0 || j < 0 ||
                i >= TILE_COUNT.x || j >= TILE_COUNT.y)
            {
                --ik;
                continue;
            }

            if (GetCell(i, j).IsCellFree() == true)
            {
                return new Vector2(i, j);
            }
            --ik;
        }
        return retv;
    }

    /// <summary>
    /// Same random scheme, but a candidate only needs to lack a static object.
    /// </summary>
    public Vector2 GetRandomAroundFreeCell(int x, int y)
    {
        Vector2 retv = new Vector2(x, y);
        int ik = 3;
        while (ik > 0)
        {
            int i = DRandom.instance.Next(0, 8);
            int j = DRandom.instance.Next(0, 8);
            if (i == 8 || j == 8)
                return retv;
            i = x + neighbourXOffsets[i];
            j = y + neighbourYOffsets[j];
            if (i < 0 || j < 0 ||
                i >= TILE_COUNT.x || j >= TILE_COUNT.y)
            {
                --ik;
                continue;
            }

            if (GetCell(i, j).HasStatic() != true)
            {
                return new Vector2(i, j);
            }
            --ik;
        }
        return retv;
    }

    /// <summary>
    /// Among on-map neighbours with no static object and no fixed AI (and, for NormalSetting,
    /// outside the stored rectangle), picks the one with the smallest squared distance to the
    /// origin. The comparison is strict, so on a tie the earlier offset wins. With center (5,5) and
    /// origin (7,5), (6,5) scores 1 and beats (6,4) and (6,6) at 2.
    /// </summary>
    public bool GetAroundFreeCell(FreeCellType freetype, int centerx, int centery, int originx, int originy, out Int32 retindexx, out Int32 retindexy)
    {
        retindexx = 0;
        retindexy = 0;
        int bestmag = -1;
        int bestIndex = -1;
        for (int i = 0; i < 8; ++i)
        {
            Int32 nX = centerx + neighbourXOffsets[i];
            if (nX < 0 || nX >= (int)TILE_COUNT.x)
                continue;
            Int32 nY = centery + neighbourYOffsets[i];
            if (nY < 0 || nY >= (int)TILE_COUNT.y)
                continue;
            IsoObjectCell cell = m_ObjectCell[nX + (nY * (int)TILE_COUNT.x)];
            if (cell.HasStatic() == true)
                continue;
            if (cell.HasFixedAI() == true)
                continue;
            if (freetype == FreeCellType.NormalSetting)
            {
                if (IsOutsideSettingPos(nX, nY) != true)
                    continue;
            }
            int mag = ((nX - originx) * (nX - originx)) + ((nY - originy) * (nY - originy));
            if (bestmag == -1)
            {
                bestmag = mag;
                bestIndex = i;
            }
            else if (bestmag > mag)
            {
                bestmag = mag;
                bestIndex = i;
            }
        }
        if (bestIndex == -1)
            return false;
        retindexx = centerx + neighbourXOffsets[bestIndex];
        retindexy = centery + neighbourYOffsets[bestIndex];
        return true;
    }

    /// <summary>
    /// The loops span exactly one tile. The tile is deployable only when it is neither
    /// deploy-protected nor occupied by a static object.
    /// </summary>
    public bool CheckPureDeploy(Vector2 tileindex)
    {
        int sx = (int)tileindex.x;
        int sy = (int)tileindex.y;
        for (int i = sx; i < sx + 1; i++)
        {
            for (int j = sy; j < sy + 1; j++)
            {
                Int32 index = i + (j * (int)TILE_COUNT.x);
                if (m_ObjectCell[index].IsDeployProtected() == true)
                    return false;
                if (m_ObjectCell[index].HasStatic() == true)
                    return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Steps from src toward target and returns the center of the first tile that is free and
    /// deployable. The src tile is never tested because the first step comes before the first test.
    /// With no hit it returns the final stepped position and found stays false.
    /// </summary>
    public Vector3 GetEmptyCellInDeployRange(IsoObject iso, Vector3 src, Vector3 target, out bool found)
    {
        found = false;
        float lineByline = GRID_SIZEY;
        Vector3 diff = target - src;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;

        Int32 beforevalue = -1;
        while (dist > 0f)
        {
            src += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(src);
            Int32 temp = (int)aroundindex.x + ((int)aroundindex.y * (int)TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            if (m_ObjectCell[temp].HasStatic() != true)
            {
                if (CheckPureDeploy(aroundindex) == true)
                {
                    found = true;
                    return GetTilePixelIsoCenter(aroundindex.x, aroundindex.y);
                }
            }
        }
        return src;
    }

    /// <summary>
    /// Walks from src toward target, remembering the last free tile, and stops at the first static
    /// tile. With tiles A and B free and C occupied it returns B's center. If the first new tile is
    /// already occupied it returns the current raw position and found stays false.
    /// </summary>
    public Vector3 GetFarEmptyCell(IsoObject iso, Vector3 src, Vector3 target, out bool found)
    {
        found = false;
        Vector2 startindex = GetTileIndexFromWorldPos(src);
        Vector2 lastfree = Vector2.zero;
        float lineByline = GRID_SIZEY;
        Vector3 diff = target - src;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;

        // Starting with the src tile's index means the starting tile is never tested.
        Int32 beforevalue = (int)startindex.x + ((int)startindex.y * (int)TILE_COUNT.x);
        while (dist > 0f)
        {
            src += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(src);
            Int32 temp = (int)aroundindex.x + ((int)aroundindex.y * (int)TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            if (m_ObjectCell[temp].HasStatic() != true)
            {
                found = true;
                lastfree = aroundindex;
            }
            else
            {
                if (found)
                    return GetTilePixelIsoCenter(lastfree.x, lastfree.y);
                return src;
            }
        }
        if (found)
            return GetTilePixelIsoCenter(lastfree.x, lastfree.y);
        return src;
    }

    /// <summary>
    /// Returns target itself, not its tile center, when its tile is free. Otherwise it walks back
    /// from target toward src and returns the center of the first free tile.
    /// </summary>
    public Vector3 GetEmptyCellInAttackRange(IsoObject iso, Vector3 src, Vector3 target, out bool found)
    {
        found = false;
        Vector2 targetindex = GetTileIndexFromWorldPos(target);
        if (GetCell((int)targetindex.x, (int)targetindex.y).HasStatic() != true)
        {
            found = true;
            return target;
        }

        float lineByline = GRID_SIZEY;
        Vector3 diff = src - target;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;

        Int32 beforevalue = -1;
        while (dist > 0f)
        {
            target += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(target);
            Int32 temp = (int)aroundindex.x + ((int)aroundindex.y * (int)TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            if (m_ObjectCell[temp].HasStatic() != true)
            {
                found = true;
                return GetTilePixelIsoCenter(aroundindex.x, aroundindex.y);
            }
        }
        return target;
    }

    /// <summary>
    /// Like GetEmptyCellInAttackRange, but target's own tile is not tested first: the walk from
    /// target toward src starts one step away.
    /// </summary>
    public Vector3 GetEmptyCellInNearing(IsoObject iso, Vector3 src, Vector3 target, out bool found)
    {
        found = false;
        float lineByline = GRID_SIZEY;
        Vector3 diff = src - target;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;

        Int32 beforevalue = -1;
        while (dist > 0f)
        {
            target += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(target);
            Int32 temp = (int)aroundindex.x + ((int)aroundindex.y * (int)TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            if (m_ObjectCell[temp].HasStatic() != true)
            {
                found = true;
                return GetTilePixelIsoCenter(aroundindex.x, aroundindex.y);
            }
        }
        return target;
    }

    /// <summary>
    /// Returns src when the source is already in attack range on its own free tile. Otherwise it
    /// walks from target back toward src, keeping the latest free sample still in range as best. At
    /// the first free sample out of range it returns best, or that sample when best is unset.
    /// Occupied tiles are passed over without ending the walk.
    /// </summary>
    public Vector3 GetFarEmptyCellInLongAttackRange(IsoObject srcobj, IsoObject targetobj, Vector3 src, Vector3 target, out bool found)
    {
        found = false;
        Vector2 srcindex = GetTileIndexFromWorldPos(src);
        Vector2 targetindex = GetTileIndexFromWorldPos(target);
        float lineByline = GRID_SIZEY;
        Vector3 diff = src - target;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        Int32 beforevalue = -1;

        if (AttackHelper.IsInAttackRange(srcindex, srcobj.m_AIO, targetobj.m_AIO) == true)
        {
            if (GetCell((int)srcindex.x, (int)srcindex.y).HasStatic() != true)
            {
                found = true;
                return src;
            }
        }

        // Vector3.zero marks "no best yet", so a candidate that really is the world origin counts
        // as unset.
        Vector3 best = Vector3.zero;
        if (GetCell((int)targetindex.x, (int)targetindex.y).HasStatic() != true)
        {
            found = true;
            best = target;
        }
        while (dist > 0f)
        {
            // diff stays a unit vector here and the step length is applied on each move, which
            // gives the same GRID_SIZEY steps as the other walks.
            target += diff * lineByline;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(target);
            Int32 temp = (int)aroundindex.x + ((int)aroundindex.y * (int)TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            if (m_ObjectCell[temp].HasStatic() != true)
            {
                if (AttackHelper.IsInAttackRange(aroundindex, srcobj.m_AIO, targetobj.m_AIO) != true)
                {
                    if (best != Vector3.zero)
                        return best;
                    return target;
                }
                found = true;
                best = target;
            }
        }
        if (found && best != Vector3.zero)
            return best;
        return target;
    }

    /// <summary>
    /// Walks from start toward end, testing each tile before stepping past it. Among tiles within
    /// attacklength of the target it returns the first one free of fly blocking, or the second
    /// fly-blocked one. If neither is found it returns the end tile's center.
    /// </summary>
    public Vector3 GetFlyEnablePos(IsoObject target, Vector3 start, Vector3 end, float attacklength)
    {
        float lineByline = GRID_SIZEY;
        Vector2 startindex = GetTileIndexFromWorldPos(start);
        Vector2 endindex = GetTileIndexFromWorldPos(end);
        Vector3 diff = end - start;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;

        // Seeding with the start tile's index means the start tile itself is skipped.
        Int32 beforevalue = (int)startindex.x + (int)(startindex.y * TILE_COUNT.x);
        int blockedcount = 0;
        while (dist > 0f)
        {
            Vector2 aroundindex = GetTileIndexFromWorldPos(start);
            Int32 temp = (int)aroundindex.x + (int)(aroundindex.y * TILE_COUNT.x);
            if (beforevalue != temp)
            {
                beforevalue = temp;
                if (AttackHelper.IsInAttackRange(aroundindex, attacklength, target.m_AIO) == true)
                {
                    if (m_ObjectCell[temp].HasFlyBlocking() != true)
                        return GetTilePixelIsoCenter(aroundindex.x, aroundindex.y);
                    blockedcount++;
                    if (blockedcount == 2)
                        return GetTilePixelIsoCenter(aroundindex.x, aroundindex.y);
                }
            }
            start += diff;
            dist -= lineByline;
        }
        return GetTilePixelIsoCenter(endindex.x, endindex.y);
    }

    /// <summary>
    /// Appends start, then the center of each free tile along the line. It returns true as soon as
    /// the list holds size entries, and false at the first static tile or when the line ends.
    /// Entries already in the list count too: with an empty list and size 3, start plus two free
    /// tiles give true.
    /// </summary>
    public bool GetRaycastFreeCellList(ref List<Vector3> list, Vector3 start, Vector3 end, Int32 size)
    {
        float lineByline = GRID_SIZEY;
        Vector2 targetindex = GetTileIndexFromWorldPos(start);
        Vector3 diff = end - start;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;

        Int32 beforevalue = (int)targetindex.x + (int)(targetindex.y * TILE_COUNT.x);
        list.Add(start);
        while (dist > 0f)
        {
            start += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(start);
            Int32 temp = (int)aroundindex.x + (int)(aroundindex.y * TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            if (m_ObjectCell[temp].HasStatic() != true)
            {
                list.Add(GetTilePixelIsoCenter(aroundindex.x, aroundindex.y));
                if (list.Count == size)
                    return true;
            }
            else
            {
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// Considers only neighbours whose offset does not point against dir (dot product at least
    /// zero), so perpendicular steps are allowed. For dir (1,0) the candidates are (0,-1), (1,0),
    /// (0,1), (1,-1) and (1,1). Returns the first without a static object.
    /// </summary>
    public Vector2 GetEmptyCellWithPositiveDirection(IsoObject self, int x, int y, Vector2 dir, out bool found)
    {
        found = false;
        Vector2 retv = new Vector2(x, y);
        int d0 = 0;
        while (d0 < 8)
        {
            int nX = x + neighbourXOffsets[d0];
            int nY = y + neighbourYOffsets[d0];
            if (nX < 0 || nY < 0 ||
                nX >= TILE_COUNT.x || nY >= TILE_COUNT.y)
            {
                ++d0;
                continue;
            }
            float result = neighbourXOffsets[d0] * dir.x + neighbourYOffsets[d0] * dir.y;
            if (result >= 0)
            {
                if (GetCell(nX, nY).HasStatic() != true)
                {
                    found = true;
                    return new Vector2(nX, nY);
                }
            }
            ++d0;
        }

        return retv;
    }

    /// <summary>
    /// Walks from end toward start and reports true at the first occupied tile that is neither
    /// endpoint's tile, so objects standing on the endpoints do not count.
    /// </summary>
    public bool HaveBlockingCellBetween(Vector3 start, Vector3 end)
    {
        float lineByline = GRID_SIZEY;
        Vector2 targetindex = GetTileIndexFromWorldPos(start);
        Vector2 originindex = GetTileIndexFromWorldPos(end);
        Vector3 diff = start - end;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;

        Int32 beforevalue = -1;
        while (dist > 0f)
        {
            end += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(end);
            Int32 temp = (int)aroundindex.x + (int)(aroundindex.y * TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            if (m_ObjectCell[temp].HasStatic() == true)
            {
                if (aroundindex != targetindex &&
                    aroundindex != originindex)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same walk as HaveBlockingCellBetween, but blockage comes from the A* graph's IsBlockedCell,
    /// with pathinclude passed through unchanged.
    /// </summary>
    public bool HaveBlockingPathBetween(Vector3 start, Vector3 end, bool pathinclude)
    {
        float lineByline = GRID_SIZEY;
        Vector2 targetindex = GetTileIndexFromWorldPos(start);
        Vector2 originindex = GetTileIndexFromWorldPos(end);
        Vector3 diff = start - end;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        Int32 beforevalue = -1;
        diff *= lineByline;
        while (dist > 0f)
        {
            end += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(end);
            Int32 temp = (int)aroundindex.x + (int)(aroundindex.y * TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            bool value = Pathfinding.IsoGridGraph.TheGraph.IsBlockedCell((int)aroundindex.x, (int)aroundindex.y, pathinclude);
            if (value == true)
            {
                if (aroundindex != targetindex &&
                    aroundindex != originindex)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Appends one raw sample position, not a tile center, for each new tile between start and end,
    /// leaving out both endpoint tiles. The list is not cleared first.
    /// </summary>
    public void SetSamplingCellBetween(Vector3 start, Vector3 end, List<Vector3> list)
    {
        float lineByline = GRID_SIZEY;
        Vector2 targetindex = GetTileIndexFromWorldPos(start);
        Vector2 originindex = GetTileIndexFromWorldPos(end);
        Vector3 diff = end - start;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;

        Int32 beforevalue = -1;
        while (dist > 0f)
        {
            start += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(start);
            Int32 temp = (int)aroundindex.x + (int)(aroundindex.y * TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            if (aroundindex != targetindex &&
                aroundindex != originindex)
            {
                list.Add(start);
            }
        }
    }

    /// <summary>
    /// With FreeCellType.None it defers to the plain search. Otherwise (ex,ey) is returned when
    /// free even if it lies in the target's setting rectangle; along the line toward (sx,sy) only
    /// free tiles outside that rectangle are accepted. Fixed AI and neighbours are not considered,
    /// and the rectangle is computed locally rather than read from the static fields.
    /// </summary>
    public Vector3 GetNearestFreeCellCenterFromIndex(FreeCellType freetype, IsoObject target, float sx, float sy, float ex, float ey)
    {
        if (freetype == FreeCellType.None)
            return GetNearestFreeCellCenterFromIndex(sx, sy, ex, ey);
        float lineByline = GRID_SIZEY;
        Vector3 retv = GetTilePixelIsoCenter(ex, ey);
        if (m_ObjectCell[(int)ex + (int)(ey * TILE_COUNT.x)].HasStatic() != true)
        {
            return retv;
        }

        Int32 formerx, formery, latterx, lattery;
        GetSetCellDim(target, out formerx, out formery, out latterx, out lattery);

        Vector3 startpos = GetTilePixelIsoCenter(sx, sy);
        Vector3 diff = startpos - retv;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;

        Int32 beforevalue = -1;
        while (dist > 0f)
        {
            retv += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(retv);
            Int32 temp = (int)aroundindex.x + (int)(aroundindex.y * TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            if (m_ObjectCell[temp].HasStatic() != true)
            {
                if (aroundindex.x < formerx || aroundindex.x > latterx ||
                    aroundindex.y < formery || aroundindex.y > lattery)
                    return GetTilePixelIsoCenter(aroundindex.x, aroundindex.y);
            }
        }
        return startpos;
    }

    /// <summary>
    /// Returns the center of (ex,ey) if free, else the first free tile on the line from it toward
    /// (sx,sy), else the center of (sx,sy).
    /// </summary>
    public Vector3 GetNearestFreeCellCenterFromIndex(float sx, float sy, float ex, float ey)
    {
        float lineByline = GRID_SIZEY;
        Vector3 retv = GetTilePixelIsoCenter(ex, ey);
        if (m_ObjectCell[(int)ex + (int)(ey * TILE_COUNT.x)].HasStatic() != true)
        {
            return retv;
        }

        Vector3 startpos = GetTilePixelIsoCenter(sx, sy);
        Vector3 diff = startpos - retv;
        diff.y = 0;
        float dist = diff.magnitude;
        diff = diff.normalized;
        diff *= lineByline;

        Int32 beforevalue = -1;
        while (dist > 0f)
        {
            retv += diff;
            dist -= lineByline;
            Vector2 aroundindex = GetTileIndexFromWorldPos(retv);
            Int32 temp = (int)aroundindex.x + (int)(aroundindex.y * TILE_COUNT.x);
            if (beforevalue == temp)
                continue;
            beforevalue = temp;
            if (m_ObjectCell[temp].HasStatic() != true)
                return GetTilePixelIsoCenter(aroundindex.x, aroundindex.y);
        }
        return startpos;
    }

    /// <summary>
    /// Collects every tile without a static object in the square of radius depth around center,
    /// clipped to the map, and returns the one nearest to center, or (-1,-1) if there is none. Rows
    /// are scanned first, and the strict comparison makes the earliest row-major tile win a tie.
    /// </summary>
    public Vector2 GetNearFreeCell(Vector2 center, int depth)
    {
        StaticVector2List.Clear();
        var list = StaticVector2List;
        int value = (int)(center.x + (center.y * TILE_COUNT.x));
        int tx = (int)(center.x);
        int ty = (int)(center.y);
        int fx = (int)TILE_COUNT.x;
        int fy = (int)TILE_COUNT.y;
        for (int i = ty - depth; i <= ty + depth; i++)
        {
            if (i < 0 || i >= fy)
                continue;
            for (int j = tx - depth; j <= tx + depth; j++)
            {
                if (j < 0 || j >= fx)
                    continue;
                int p = j + (i * fx);
                if (m_ObjectCell[p].HasStatic() != true)
                    list.Add(new Vector2(j, i));
            }
        }
        if (list.Count == 0)
            return new Vector2(-1f, -1f);

        // -1 works as the "none yet" marker because a real distance is never negative.
        float mag = -1f;
        Vector2 minV = new Vector2(-1f, -1f);
        foreach (var v in list)
        {
            if (mag == -1f)
            {
                minV = v;
                mag = (minV - center).magnitude;
                continue;
            }
            Vector2 diffv = v - center;
            if (diffv.magnitude < mag)
            {
                minV = v;
                mag = diffv.magnitude;
            }
        }
        return minV;
    }

    /// <summary>
    /// The one result list shared by GetNormalList, both GetMyAroundList overloads and
    /// GetEnemyAroundList; each call clears it, so a later call replaces an earlier call's result.
    /// </summary>
    public static BetterList<BetterList<IsoObject>> StaticBetterRet = new BetterList<BetterList<IsoObject>>();
    /// <summary>
    /// Gathers each cell's GetList result over the square of radius depth around center, row by
    /// row. Depth 1 yields nine lists, fewer at the map edge.
    /// </summary>
    public BetterList<BetterList<IsoObject>> GetNormalList(Vector2 center, int depth)
    {
        BetterList<BetterList<IsoObject>> retv = StaticBetterRet;
        retv.Clear();

        int value = (int)(center.x + (center.y * TILE_COUNT.x));
        int tx = (int)(center.x);
        int ty = (int)(center.y);
        int fx = (int)TILE_COUNT.x;
        int fy = (int)TILE_COUNT.y;
        for (int i = ty - depth; i <= ty + depth; i++)
        {
            if (i < 0 || i >= fy)
                continue;
            for (int j = tx - depth; j <= tx + depth; j++)
            {
                if (j < 0 || j >= fx)
                    continue;
                int p = j + (i * fx);
                BetterList<IsoObject> l = m_ObjectCell[p].GetList();
                retv.Add(l);
            }
        }
        return retv;
    }

    /// <summary>
    /// Same square gathering around self's current tile, asking each cell for GetList filtered by
    /// self's AI object.
    /// </summary>
    public BetterList<BetterList<IsoObject>> GetMyAroundList(IsoObject self, int depth)
    {
        Vector2 center = self.m_CurrentMapLocIndex;

        BetterList<BetterList<IsoObject>> retv = StaticBetterRet;
        retv.Clear();

        int value = (int)(center.x + (center.y * TILE_COUNT.x));
        int tx = (int)(center.x);
        int ty = (int)(center.y);
        int fx = (int)TILE_COUNT.x;
        int fy = (int)TILE_COUNT.y;
        for (int i = ty - depth; i <= ty + depth; i++)
        {
            if (i < 0 || i >= fy)
                continue;
            for (int j = tx - depth; j <= tx + depth; j++)
            {
                if (j < 0 || j >= fx)
                    continue;
                int p = j + (i * fx);
                BetterList<IsoObject> l = m_ObjectCell[p].GetList(self.m_AIO);
                retv.Add(l);
            }
        }
        return retv;
    }
    /// <summary>
    /// Returns center's tile when it has neither a static object nor a fixed AI. Otherwise it scans
    /// the square row-major for the first such tile and writes its offset from center into diff:
    /// with center (5,5) blocked and (4,4) free at depth 1, diff becomes (-1,-1). With no hit it
    /// returns center's tile and diff stays (0,0).
    /// </summary>
    public Vector3 GetPosAround(Vector2 center, int depth, ref Vector2 diff)
    {
        Int32 value = (int)(center.x + (center.y * TILE_COUNT.x));
        Int32 tx = (int)(center.x);
        Int32 ty = (int)(center.y);
        Int32 fx = (int)TILE_COUNT.x;
        Int32 fy = (int)TILE_COUNT.y;
        Int32 address = tx + (ty * fx);
        diff.x = diff.y = 0;
        if (m_ObjectCell[address].HasStatic() != true)
        {
            if (m_ObjectCell[address].HasNoFixedAI() == true)
                return GetTilePixelIsoCenter(center.x, center.y);
        }
        for (int i = ty - depth; i <= ty + depth; i++)
        {
            if (i < 0 || i >= fy)
                continue;
            for (int j = tx - depth; j <= tx + depth; j++)
            {
                if (j < 0 || j >= fx)
                    continue;
                int p = j + (i * fx);
                {
                    if (m_ObjectCell[p].HasStatic() != true)
                    {
                        if (m_ObjectCell[p].HasNoFixedAI() != true)
                            continue;
                        diff.x = j - tx;
                        diff.y = i - ty;
                        return GetTilePixelIsoCenter(j, i);
                    }
                }
            }
        }
        return GetTilePixelIsoCenter(center.x, center.y);
    }

    /// <summary>
    /// Like GetPosAround, but center's tile is never returned as a hit, so the result with a
    /// non-zero diff is always another tile.
    /// </summary>
    public Vector3 GetPosAroundExceptMe(Vector2 center, int depth, ref Vector2 diff)
    {
        Int32 value = (int)(center.x + (center.y * TILE_COUNT.x));
        Int32 tx = (int)(center.x);
        Int32 ty = (int)(center.y);
        Int32 fx = (int)TILE_COUNT.x;
        Int32 fy = (int)TILE_COUNT.y;
        Int32 address = tx + (ty * fx);
        diff.x = diff.y = 0;
        for (int i = ty - depth; i <= ty + depth; i++)
        {
            if (i < 0 || i >= fy)
                continue;
            for (int j = tx - depth; j <= tx + depth; j++)
            {
                if (j < 0 || j >= fx)
                    continue;
                int p = j + (i * fx);
                if (p == value)
                    continue;
                {
                    if (m_ObjectCell[p].HasStatic() != true)
                    {
                        if (m_ObjectCell[p].HasNoFixedAI() != true)
                            continue;
                        diff.x = j - tx;
                        diff.y = i - ty;
                        return GetTilePixelIsoCenter(j, i);
                    }
                }
            }
        }
        return GetTilePixelIsoCenter(center.x, center.y);
    }

    /// <summary>
    /// Same as the other GetMyAroundList, with an explicit center instead of self's tile.
    /// </summary>
    public BetterList<BetterList<IsoObject>> GetMyAroundList(IsoObject self, Vector2 center, int depth)
    {
        BetterList<BetterList<IsoObject>> retv = StaticBetterRet;
        retv.Clear();

        int value = (int)(center.x + (center.y * TILE_COUNT.x));
        int tx = (int)(center.x);
        int ty = (int)(center.y);
        int fx = (int)TILE_COUNT.x;
        int fy = (int)TILE_COUNT.y;
        for (int i = ty - depth; i <= ty + depth; i++)
        {
            if (i < 0 || i >= fy)
                continue;
            for (int j = tx - depth; j <= tx + depth; j++)
            {
                if (j < 0 || j >= fx)
                    continue;
                int p = j + (i * fx);
                BetterList<IsoObject> l = m_ObjectCell[p].GetList(self.m_AIO);
                retv.Add(l);
            }
        }
        return retv;
    }
    /// <summary>
    /// Gathers each cell's GetReverseList for self's AI object over the square around center, using
    /// the shared result list.
    /// </summary>
    public BetterList<BetterList<IsoObject>> GetEnemyAroundList(IsoObject self, Vector2 center, int depth)
    {
        BetterList<BetterList<IsoObject>> retv = StaticBetterRet;
        retv.Clear();

        int value = (int)(center.x + (center.y * TILE_COUNT.x));
        int tx = (int)(center.x);
        int ty = (int)(center.y);
        int fx = (int)TILE_COUNT.x;
        int fy = (int)TILE_COUNT.y;
        for (int i = ty - depth; i <= ty + depth; i++)
        {
            if (i < 0 || i >= fy)
                continue;
            for (int j = tx - depth; j <= tx + depth; j++)
            {
                if (j < 0 || j >= fx)
                    continue;
                int p = j + (i * fx);
                BetterList<IsoObject> l = m_ObjectCell[p].GetReverseList(self.m_AIO);
                retv.Add(l);
            }
        }
        return retv;
    }

    void Update()
    {
    }
    #region single important logic

    /// <summary>
    /// Moves the object to the tile center plus its Def offset, with y set to the layer's base
    /// height plus the object's depth offset. It touches no cell, so grid occupancy stays as it
    /// was.
    /// </summary>
    public void JustTransformForMoving(IsoObject io, Vector2 tileindex)
    {
        Vector3 center = GetTilePixelIsoCenter(tileindex.x, tileindex.y);
        (io).transform.localPosition = center;
        Vector3 corrector = new Vector3(io.Def.Offset.x, 0f, io.Def.Offset.y);
        corrector.y = IsoMapManager.instance.m_IsoObjectManager.GetBaseYOffset(this);
        corrector.y += io.m_fDepthOffset;
        io.transform.localPosition += corrector;
    }

    /// <summary>
    /// Places the object at the tile center and reports that center, without the offset, through
    /// SetCurrentObjectLoc, then adds the Def offset in x and z. The height is not adjusted here.
    /// </summary>
    public void ObjectTransform(IsoObject io, Vector2 tileindex, AIMoveAgent agent)
    {
        Vector3 center = GetTilePixelIsoCenter(tileindex.x, tileindex.y);
        io.transform.localPosition = center;
        io.SetCurrentObjectLoc(center, this, agent);
        Vector3 corrector = new Vector3(io.Def.Offset.x, 0f, io.Def.Offset.y);
        io.transform.localPosition += corrector;
    }

    /// <summary>
    /// Places an object and, for static objects, writes its footprint into the grid. When buildnow
    /// is set and the cursor rejects the spot, it returns after positioning but before any cell is
    /// marked. Objects with an agent are handed to the layer as movers and leave the cells alone.
    /// </summary>
    public void RegisterPosGrid(IsoObject io, Vector2 mp, AIMoveAgent agent, bool tileground, bool setok, bool buildnow)
    {
        Vector2 ss = mp;
        ss.x += io.Def.SettingTileStart.x;
        ss.y += io.Def.SettingTileStart.y;
        int sx = (int)ss.x;
        int sy = (int)ss.y;
        int w = (int)io.Def.SettingTileDimension.x;
        int h = (int)io.Def.SettingTileDimension.y;
        ObjectTransform(io, mp, agent);
        if (buildnow == true)
        {
            float baseOffset = IsoMapManager.instance.m_IsoObjectManager.GetBaseYOffset(IsoMapManager.m_ObjectLayer);
            Vector3 corrector0 = io.gameObject.transform.localPosition;
            corrector0.y = baseOffset;
            corrector0.y += io.m_fDepthOffset;
            io.gameObject.transform.localPosition = corrector0;
            if (agent == null)
                io.SetStatic(true);
            bool resultYah = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(io, ss, (int)io.Def.SettingTileDimension.x, (int)io.Def.SettingTileDimension.y);
            if (resultYah == false)
                return;
        }
        if (setok)
            io.m_AIO.OnBeforeSet();
        if (agent != null)
        {
            agent.SetLayer(this);
            io.SetStatic(false);
        }
        else
        {
            // Only the base tile gets the occupied flag; every tile of the setting rectangle gets
            // the static flag.
            int index = (int)mp.x + ((int)mp.y * (int)TILE_COUNT.x);
            m_ObjectCell[index].SetOccupied(true);
            for (int i = sx; i < sx + w; i++)
            {
                for (int j = sy; j < sy + h; j++)
                {
                    Int32 aindex = i + (j * (int)TILE_COUNT.x);
                    if (io.m_AIO != null)
                    {
                        bool registered = m_ObjectCell[aindex].IsRegisterable(io);
                    }
                    m_ObjectCell[aindex].SetStaticFlag(true);
                }
            }
            // With deploy protection on, every non-fence static object protects its footprint plus
            // m_DeployBlockSize tiles on each side, clamped to the map edges.
            if (MyGameManager.instance.m_ActivePlayer.m_PveWorldPlayer.UseDeployProtection() == true)
            {
                if (IsoObjectHelper.IsFence(io) != true)
                {
                    int stpx = sx - m_DeployBlockSize;
                    int stpy = sy - m_DeployBlockSize;
                    int edx = sx + w + m_DeployBlockSize - 1;
                    int edy = sy + h + m_DeployBlockSize - 1;
                    if (stpx < 0)
                        stpx = 0;
                    if (stpy < 0)
                        stpy = 0;
                    if (edx >= TILE_COUNT.x)
                        edx = (int)TILE_COUNT.x - 1;
                    if (edy >= TILE_COUNT.y)
                        edy = (int)TILE_COUNT.y - 1;
                    for (int i = stpx; i <= edx; i++)
                    {
                        for (int j = stpy; j <= edy; j++)
                        {
                            Int32 aindex = i + (j * (int)TILE_COUNT.x);
                            m_ObjectCell[aindex].SetDeployProtectBitFlag(true);
                        }
                    }
                }
            }
            io.SetStatic(true);
            if (tileground)
                io.TryCreateTileGround();
            // The blocking rectangle, which can differ from the setting rectangle, becomes
            // fixed-AI tiles and an A* obstacle.
            Vector2 tx = mp;
            tx.x += io.Def.BlockingTileStart.x;
            tx.y += io.Def.BlockingTileStart.y;
            PathBlockSet(io, (int)tx.x, (int)tx.y, (int)(tx.x + io.Def.BlockingTileDimension.x - 1), (int)(tx.y + io.Def.BlockingTileDimension.y - 1));
        }
    }

    /// <summary>
    /// Takes an instance from pool "d" for prefabs carrying an AIMoveAgent and from pool "s"
    /// otherwise, parents it under the layer, gives it an id and a clamped level, registers it, and
    /// places it through RegisterPosGrid. Always returns true.
    /// </summary>
    public bool SpawnObject(GameObject prefab, Vector2 mp, out IsoObject io, UInt64 external, Relation r, int level, bool forbuild)
    {
        GameObject go = null;
        AIMoveAgent me = prefab.GetComponent<AIMoveAgent>();
        if (me != null)
        {
            go = PoolManager.Pools["d"].Spawn(prefab, new Vector3(0f, 0f, 0f), prefab.transform.localRotation);
        }

        else
        {
            go = PoolManager.Pools["s"].Spawn(prefab, new Vector3(0f, 0f, 0f), prefab.transform.localRotation);
        }

        go.transform.parent = gameObject.transform;
        io = go.GetComponent<IsoObject>();
        io.m_BuildProxy = forbuild;
        // A non-zero external id is used as is. Otherwise a server item that is not a build proxy
        // takes an id from the AI id pool when the database is in use, and every other object gets
        // an id generated for its object group.
        if (external == 0)
        {
            if (MyDefinition.HasDBUsing != false)
            {
                if (io.IsServerItem() != false && forbuild != true)
                    io.m_UniqueId = IdGenerator.instance.PopAIidFromPool();
                else
                    io.m_UniqueId = IdGenerator.instance.supplyUnsigned(io.Def.m_ObjectGroupEnum);
            }
            else
                io.m_UniqueId = IdGenerator.instance.supplyUnsigned(io.Def.m_ObjectGroupEnum);
        }
        else
            io.m_UniqueId = external;
        // level correction
        int nMaxLevel = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetMaxLevel(io.m_AIO.m_AIRecord.m_ObjectTypeEnum);
        // Levels above the table's maximum for this object type are clamped down to it.
        if (level > nMaxLevel)
        {
            level = nMaxLevel;
        }
        // Registering the id here, before RegisterPosGrid, lets the object be looked up by its id
        // while it is being placed.
        IsoMapManager.instance.m_IsoObjectManager.RegisterObjectToGuidData(io.m_UniqueId, io);
        AIMoveAgent agent = go.GetComponent<AIMoveAgent>();
        // Register relation before everyevent
        RegisterRelation(io, r);
        bool isgroundable = true;
        bool isHideObject = false;
        if (io.m_AIO != null)
        {
            int kk = (int)io.m_AIO.m_AIRecord.m_ObjectTypeEnum;
            // Object types numbered 5000 to 5999 get no ground tile and are not rendered.
            if (5000 <= kk && kk <= 5999)
            {
                isgroundable = false;
                isHideObject = true;
            }
            // For a positive level, the level record's build time becomes the object's remaining
            // time.
            if (level > 0)
            {
                var lvrecord = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(io.m_AIO.m_AIRecord.m_ObjectTypeEnum, level);
                if (lvrecord != null)
                    io.m_AIO.SetRemainedTime(lvrecord.m_BuildTime);
            }
        }
        RegisterPosGrid(io, mp, agent, isgroundable, false, forbuild);
        // Objects at level 0 or below, or hidden by type, are not rendered, and resources are
        // created only for a positive level.
        if (level <= 0 || isHideObject)
            io.m_RenderObjectEnable = false;
        if (io.m_AIO != null)
            if (level > 0)
                ResourceManager.instance.Create((io.m_AIO.m_AIRecord.m_ObjectTypeEnum), level, io.gameObject, io.m_AIO);
        // Gives the instance its prefab's name.
        go.name = prefab.name;
        AbnormalManager.instance.TryEnableWarnIcon(io.m_AIO);
        io.m_AIO.SetLevelAndHealth(level);
        return true;
    }

    /// <summary>
    /// Same steps as SpawnObject, except the instance always comes from pool "s" and the gate's
    /// blocking definition is flipped when the tile calls for it.
    /// </summary>
    public bool SpawnWallGateForLoading(GameObject prefab, Vector2 mp, out IsoObject io, UInt64 external, Relation r, int level, bool forbuild)
    {
        GameObject go = null;
        go = PoolManager.Pools["s"].Spawn(prefab, new Vector3(0f, 0f, 0f), prefab.transform.localRotation);

        go.transform.parent = gameObject.transform;
        io = go.GetComponent<IsoObject>();
        io.m_BuildProxy = forbuild;
        if (external == 0)
        {
            if (MyDefinition.HasDBUsing != false)
            {
                if (io.IsServerItem() != false && forbuild != true)
                    io.m_UniqueId = IdGenerator.instance.PopAIidFromPool();
                else
                    io.m_UniqueId = IdGenerator.instance.supplyUnsigned(io.Def.m_ObjectGroupEnum);
            }
            else
                io.m_UniqueId = IdGenerator.instance.supplyUnsigned(io.Def.m_ObjectGroupEnum);
        }
        else
            io.m_UniqueId = external;
        // level correction
        int nMaxLevel = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetMaxLevel(io.m_AIO.m_AIRecord.m_ObjectTypeEnum);
        if (level > nMaxLevel)
        {
            level = nMaxLevel;
        }
        IsoMapManager.instance.m_IsoObjectManager.RegisterObjectToGuidData(io.m_UniqueId, io);
        AIMoveAgent agent = go.GetComponent<AIMoveAgent>();
        // Register relation before everyevent
        RegisterRelation(io, r);
        bool isgroundable = true;
        bool isHideObject = false;
        if (io.m_AIO != null)
        {
            int kk = (int)io.m_AIO.m_AIRecord.m_ObjectTypeEnum;
            if (5000 <= kk && kk <= 5999)
            {
                isgroundable = false;
                isHideObject = true;
            }
            if (level > 0)
            {
                var lvrecord = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetData(io.m_AIO.m_AIRecord.m_ObjectTypeEnum, level);
                if (lvrecord != null)
                    io.m_AIO.SetRemainedTime(lvrecord.m_BuildTime);
            }
        }
        // gate flipping corrector
        bool okay = AIWallGate.IsFlipping(mp);
        if (okay)
            io.SetJustFlippingBlockDef();
        RegisterPosGrid(io, mp, agent, isgroundable, false, forbuild);
        if (level <= 0 || isHideObject)
            io.m_RenderObjectEnable = false;
        if (io.m_AIO != null)
            if (level > 0)
                ResourceManager.instance.Create((io.m_AIO.m_AIRecord.m_ObjectTypeEnum), level, io.gameObject, io.m_AIO);
        go.name = prefab.name;
        AbnormalManager.instance.TryEnableWarnIcon(io.m_AIO);
        io.m_AIO.SetLevelAndHealth(level);
        return true;
    }

    /// <summary>
    /// Adds the object's AI to the PVE world player under relation r. Objects without an AI object
    /// are skipped.
    /// </summary>
    void RegisterRelation(IsoObject io, Relation r)
    {
        if (io.m_AIO == null)
            return;
        bool isok = MyGameManager.instance.m_ActivePlayer.m_PveWorldPlayer.AddObjectWithRelation(io.m_AIO, r);
    }

    /// <summary>
    /// Returns the bottom static object on the tile only if its object type equals type; null when
    /// the tile holds none or another type.
    /// </summary>
    public IsoObject GetSelectableStaticUnder(ObjectTypeEnum type, Vector2 tileindex)
    {
        Int32 index = (int)tileindex.x + ((int)tileindex.y * (int)TILE_COUNT.x);
        IsoObject bottomone = m_ObjectCell[index].GetUnderStaticObject(0);
        if (bottomone == null)
            return null;
        if (bottomone.m_AIO.m_AIRecord.m_ObjectTypeEnum == type)
            return bottomone;
        return null;
    }
    /// <summary>
    /// Asks the tile's cell for its static object of the given class type.
    /// </summary>
    public IsoObject GetStaticUnder(ObjectClassTypeEnum type, Vector2 tileindex)
    {
        Int32 index = (int)tileindex.x + ((int)tileindex.y * (int)TILE_COUNT.x);
        return m_ObjectCell[index].GetStatic(type);
    }
    /// <summary>
    /// Returns the bottom static object on the tile, or whatever the cell returns when it holds
    /// none.
    /// </summary>
    public IsoObject GetStaticUnderIndex(Vector2 tileindex)
    {
        Int32 index = (int)tileindex.x + ((int)tileindex.y * (int)TILE_COUNT.x);
        IsoObject bottomone = m_ObjectCell[index].GetUnderStaticObject(0);
        return bottomone;
    }

    // The wall pieces standing on tile (x, y), or null when the tile is off the map or holds none;
    // wall, fence and canal pieces look up their neighbours with these to pick their shape.
    public IsoObject GetOuterWallGroup(float x, float y)
    {
        return GetStaticUnderInMap(ObjectClassTypeEnum.OUTERWALL, x, y);
    }
    public IsoObject GetFence(float x, float y)
    {
        return GetStaticUnderInMap(ObjectClassTypeEnum.INNERWALL, x, y);
    }
    public IsoObject GetCanal(float x, float y)
    {
        return GetStaticUnderInMap(ObjectClassTypeEnum.CANAL, x, y);
    }
    /// <summary>
    /// Rejects coordinates off the map before indexing. Fractional values are truncated to whole
    /// tiles only after this test, so -0.5 is rejected instead of being read as tile 0.
    /// </summary>
    IsoObject GetStaticUnderInMap(ObjectClassTypeEnum type, float x, float y)
    {
        if (x < 0 || y < 0 || x >= TILE_COUNT.x || y >= TILE_COUNT.y)
            return null;
        return GetStaticUnder(type, new Vector2(x, y));
    }

    /// <summary>
    /// Marks every tile of the inclusive rectangle as fixed AI and pushes a graph update over it to
    /// A*; an empty rectangle is ignored. The bounds use tile indices directly as x and z. Physics
    /// is re-checked only for fences. The flush applies the update before the method returns, so
    /// later path queries see the new obstacle.
    /// </summary>
    private void PathBlockSet(IsoObject io, Int32 sx, Int32 sy, Int32 ex, Int32 ey)
    {
        if (sx > ex || sy > ey)
            return;
        AIObject isoobj = io.m_AIO;
        for (Int32 i = sx; i <= ex; ++i)
        {
            for (Int32 j = sy; j <= ey; ++j)
            {
                int value = i + (j * (int)TILE_COUNT.x);
                m_ObjectCell[value].SetFixedAI(true);
            }
        }

        Pathfinding.GraphUpdateObject guo = new Pathfinding.GraphUpdateObject(
            new Bounds
            {
                min = new Vector3(sx, 0, sy),
                max = new Vector3(ex, 0, ey)
            }
        );
        guo.updatePhysics = false;
        if (IsoObjectHelper.IsFence(io.m_AIO.m_AIRecord.m_ObjectClassType) == true)
            guo.updatePhysics = true;
        guo.resetPenaltyOnPhysics = true;
        guo.modifyTag = false;
        // update astar grid structure
        AstarPath.active.UpdateGraphs(guo);
        AstarPath.active.FlushGraphUpdates();
    }

    /// <summary>
    /// In build mode during war, with an object cursor present, the cursor is reset only when its
    /// prefab differs from the attack menu's active object. In every other case it is reset unless
    /// wall-type building can continue.
    /// </summary>
    public void OnSpawned()
    {
        if (IsoObjectCursor.m_CursorMode == CursorMode.CursorModeBuild)
        {
            if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowWar) != false)
            {
                if (IsoMapManager.instance.m_ObjCursor != null)
                {
                    if (IsoMapManager.instance.m_ObjCursor.m_Prefab != MyUIManager.instance.m_AttackMenuManager.m_ActiveObject)
                        ResetObjectCursor();
                    return;
                }
            }
        }
        if (CanItBeContinuingBuild() != true)
            ResetObjectCursor();
    }

    /// <summary>
    /// Building continues only in build mode, in the NormalMyWorld stage, when the object being
    /// built has class INNERWALL, OUTERWALL or CANAL, so those pieces can be placed one after
    /// another.
    /// </summary>
    private bool CanItBeContinuingBuild()
    {
        if (IsoObjectCursor.m_CursorMode != CursorMode.CursorModeBuild)
            return false;
        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld) == false)
            return false;
        IsoObject buildo = IsoObjectCursor.m_BuildObject;
        if (buildo.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.INNERWALL ||
            buildo.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.OUTERWALL ||
            buildo.m_AIO.m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.CANAL)
            return true;
        return false;
    }

    /// <summary>
    /// False when no object cursor exists; otherwise the cursor's own answer.
    /// </summary>
    public bool IsObjectCursorSet()
    {
        if (IsoMapManager.instance.m_ObjCursor != null)
            return IsoMapManager.instance.m_ObjCursor.IsCursorSet();
        return false;
    }

    /// <summary>
    /// Hides the layer's three cursors, removes the object cursor's proxy and clears the temporary
    /// cursor object. It does nothing when no object cursor exists.
    /// </summary>
    public void ResetObjectCursor()
    {
        if (IsoMapManager.instance.m_ObjCursor != null)
        {
            m_TileCursor.ToggleVisible(false);
            m_SettingCursor.ToggleVisible(false);
            m_BlockingCursor.ToggleVisible(false);
            IsoMapManager.instance.m_ObjCursor.RemoveProxy();
            IsoObjectCursor.m_TempObject = null;
        }
    }
    #endregion
    #region further 64mapsize upgrade
    // little endian
    public UInt32 MakeShiftIntFrom2Int(Int32 i1, Int32 i2)
    {
        // Puts i1 in the high 16 bits and adds i2 to the low part: (3,5) gives 3 * 65536 + 5 =
        // 196613. The halves stay separate only while each value is between 0 and 65535.
        UInt32 ui1 = (UInt32)i1;
        UInt32 ui2 = (UInt32)i2;
        UInt32 s = (ui1 << 16) + ui2;
        return s;
    }
    public void Make2IntFromShiftInt(UInt32 ui, out Int32 i1, out Int32 i2)
    {
        // Inverse of MakeShiftIntFrom2Int: 196613 yields i1 = 3 and i2 = 5.
        UInt32 s1 = (ui & (0xffff0000)) >> 16;
        UInt32 s2 = ui & 0x0000ffff;
        i1 = (Int32)s1;
        i2 = (Int32)s2;
    }

    public UInt32 MakeShiftIntFromVector3(Vector3 loc)
    {
        // Packs the truncated x and z into one value the same way, e.g. (3, y, 5) gives 196613;
        // the y component is not stored.
        Int16 i1 = (Int16)loc.x;
        Int16 i2 = (Int16)loc.z;
        UInt32 s = (UInt32)((i1 << 16) + i2);
        return s;
    }
    public Vector3 MakeVector3FromShiftInt(UInt32 u3)
    {
        // Each half is read back as a signed 16-bit value, and y is rebuilt as 0.
        Int16 i1 = (Int16)((u3 & (0xffff0000)) >> 16);
        Int16 i2 = (Int16)(u3 & 0x0000ffff);
        return new Vector3(i1, 0, i2);
    }
    public UInt32 GetCellIndexFromVector2(Vector2 loc)
    {
        // Row-major cell index: on a 40-wide map, tile (5,2) is 5 + 2 * 40 = 85.
        return (UInt32)loc.x + (UInt32)(loc.y * TILE_COUNT.x);
    }
    public Vector2 GetVector2FromCellIndex(UInt32 i)
    {
        // Inverse of GetCellIndexFromVector2: on a 40-wide map, index 85 gives (85 % 40, 85 / 40)
        // = (5,2).
        return new Vector2(i % (int)TILE_COUNT.x, (Int32)(i / (int)TILE_COUNT.x));
    }
    public UInt32 GetCombinedIndexFromTwoVector2(Vector2 v1, Vector2 v2)
    {
        // Packs two cell indices, the first in the high half. On a 40-wide map, (1,0) and (5,2)
        // give 1 * 65536 + 85 = 65621. Each index must stay below 65536.
        UInt32 i1 = (UInt32)((Int32)v1.x + (Int32)(v1.y * TILE_COUNT.x));
        UInt32 i2 = (UInt32)((Int32)v2.x + (Int32)(v2.y * TILE_COUNT.x));
        return (i1 << 16) + i2;
    }
    public void GetTwoVector2FromCombinedIndex(UInt32 ii, out Vector2 v1, out Vector2 v2)
    {
        // Splits the packed value back into its two cell indices and turns each into a tile with
        // modulo and division by the width.
        UInt32 i1 = (ii & (0xffff0000)) >> 16;
        UInt32 i2 = ii & 0x0000ffff;
        v1.x = i1 % (int)TILE_COUNT.x;
        v1.y = (Int32)(i1 / (int)TILE_COUNT.x);
        v2.x = i2 % (int)TILE_COUNT.x;
        v2.y = (Int32)(i2 / (int)TILE_COUNT.x);
    }
    #endregion
    #region Editor Info^^
    /// <summary>
    /// Looks up the prefab stored at index in the object set and returns the IsoObject on that
    /// prefab, not on an instance, after setting its Def to null. prefo is set even when null is
    /// returned.
    /// </summary>
    public IsoObject GetPrefabIOFromEditorIndex(int index, out GameObject prefo)
    {
        prefo = GetObjectSet().DefObjects[index].m_GameObject;
        IsoObject io = null;
        if (prefo != null)
        {
            io = prefo.GetComponent<IsoObject>();
            if (io != null)
            {
                io.Def = null;
                return io;
            }
        }
        return null;
    }
    #endregion
    #region Editor Info^^
    /// <summary>
    /// Turns the normal menus on or off along with the layer, when a UI manager exists.
    /// </summary>
    public override void OnActive(bool set)
    {
        if (MyUIManager.instance != null)
            MyUIManager.instance.ActivateAllNormalMenu(set);
    }

    /// <summary>
    /// Sends the editor save request, which includes the map.
    /// </summary>
    public void RequestServerToSavePveWorld()
    {
        GamePacketSend.instance.EditorSaveRequestWithMap();
    }

    /// <summary>
    /// Copies the edit level into the active player, narrowed to UInt16.
    /// </summary>
    public void SetPvePlayerLevel()
    {
        MyGameManager.instance.m_ActivePlayer.m_Level = (UInt16)m_PveEditPlayerLevel;
    }
    #endregion
    /// <summary>
    /// Starts the coroutine by its name string, so renaming ETryRecalFenceAttack without changing
    /// this string would stop the coroutine from running.
    /// </summary>
    public void TryRecalFenceAttack()
    {
        Coroutine coroutine;
        coroutine = StartCoroutine("ETryRecalFenceAttack");
    }
    /// <summary>
    /// Waits one second, then asks the PVE world player to recompute fence attacks.
    /// </summary>
    IEnumerator ETryRecalFenceAttack()
    {
        yield return new WaitForSeconds(1.0f);
        int recalcount = MyGameManager.instance.m_ActivePlayer.m_PveWorldPlayer.TryRecalFenceAttack();
    }

    // A wall piece (outer wall, gate or fence) on tile (x, y) that is not being moved by the
    // player, or null.
    public IsoObject GetOuterWallGroupWithoutSelection(float x, float y)
    {
        // Lookup order is outer wall, then wall gate, then fence. Only the first piece found is
        // tested for being moved, so a moved outer wall hides a fence on the same tile.
        IsoObject wall = GetOuterWallGroup(x, y);
        if (wall == null)
            wall = GetStaticUnderInMap(ObjectClassTypeEnum.WALLGATE, x, y);
        if (wall == null)
            wall = GetFence(x, y);
        if (wall != null && wall.m_AIO != null && wall.m_AIO.m_MovingSelection)
            return null;
        return wall;
    }

    /// <summary>
    /// True when a wall piece that is not being moved stands on the tile.
    /// </summary>
    public bool GetWallGroupNotMoving(float x, float y)
    {
        return GetOuterWallGroupWithoutSelection(x, y) != null;
    }

    // A living enemy wall piece on tile (x, y), or null.
    IsoObject GetEnemyWallAt(AIObject self, float x, float y)
    {
        // A piece counts as an enemy only if it has an AI object, is alive and has a relation
        // different from self's.
        IsoObject wall = GetOuterWallGroupWithoutSelection(x, y);
        if (wall == null || wall.m_AIO == null || wall.m_AIO.IsDead() || wall.m_AIO.m_Relation == self.m_Relation)
            return null;
        return wall;
    }

    // The first own static object (no unit) on the tiles from (fromX, fromY) to (toX, toY).
    public IsoObject GetNearestMyStaticObjectFromIndex(AIObject self, float fromX, float fromY, float toX, float toY)
    {
        // Samples steps + 1 points, where steps is the larger coordinate difference, and rounds
        // each to a tile. From (2,2) to (5,3) the tiles are (2,2), (3,2), (4,3) and (5,3). The
        // first object on these tiles, starting from the from end, that is not an AIMan is
        // returned.
        int steps = (int)Mathf.Max(Mathf.Abs(toX - fromX), Mathf.Abs(toY - fromY));
        for (int i = 0; i <= steps; i++)
        {
            float t = steps == 0 ? 0f : (float)i / steps;
            int x = (int)Mathf.Round(fromX + (toX - fromX) * t);
            int y = (int)Mathf.Round(fromY + (toY - fromY) * t);
            if (x < 0 || y < 0 || x >= TILE_COUNT.x || y >= TILE_COUNT.y)
                continue;
            BetterList<IsoObject> l = m_ObjectCell[x + (int)(y * TILE_COUNT.x)].GetList(self);
            for (int k = 0; k < l.size; k++)
            {
                if (l[k] != null && l[k].m_AIO != null && !(l[k].m_AIO is AIMan))
                    return l[k];
            }
        }
        return null;
    }

    // The first living enemy on or next to the tapped tile, for a manual attack order.
    public IsoObject GetAttackableOneEnemy(IsoObject master, Vector2 mapLoc)
    {
        // Searches the 3x3 block around mapLoc, row by row, and returns the first live object in
        // the enemy lists. The lists live in the shared result list and are used up before this
        // method returns.
        BetterList<BetterList<IsoObject>> around = GetEnemyAroundList(master, mapLoc, 1);
        for (int i = 0; i < around.size; i++)
        {
            for (int k = 0; k < around[i].size; k++)
            {
                IsoObject io = around[i][k];
                if (io != null && io.m_AIO != null && !io.m_AIO.IsDead())
                    return io;
            }
        }
        return null;
    }

    // The first living enemy wall piece on the tiles from (fromX, fromY) to (toX, toY).
    public IsoObject GetNearestEnemyObjectFromIndexStartFromFarWithWallGroup(AIObject self, float fromX, float fromY, float toX, float toY)
    {
        // Samples the line from (fromX, fromY) to (toX, toY) as in
        // GetNearestMyStaticObjectFromIndex and returns the first enemy wall piece found, tested
        // from the from end onward.
        int steps = (int)Mathf.Max(Mathf.Abs(toX - fromX), Mathf.Abs(toY - fromY));
        for (int i = 0; i <= steps; i++)
        {
            float t = steps == 0 ? 0f : (float)i / steps;
            IsoObject wall = GetEnemyWallAt(self, Mathf.Round(fromX + (toX - fromX) * t), Mathf.Round(fromY + (toY - fromY) * t));
            if (wall != null)
                return wall;
        }
        return null;
    }

    /// <summary>
    /// Turns both world positions into tile indices and runs the wall-piece line search with the
    /// owner's AI object.
    /// </summary>
    public IsoObject GetRaycastFirstEnemyWithWallGroup(IsoObject owner, Vector3 startpos, Vector3 endpos)
    {
        Vector2 from = GetTileIndexFromWorldPos(startpos);
        Vector2 to = GetTileIndexFromWorldPos(endpos);
        return GetNearestEnemyObjectFromIndexStartFromFarWithWallGroup(owner.m_AIO, from.x, from.y, to.x, to.y);
    }

    // A living enemy wall piece on a tile next to (x, y) in the direction of dir.
    public IsoObject GetWallGroupAroundWithPositiveDirectionLive(IsoObject io, int x, int y, Vector2 dir)
    {
        // Only the sign of each component of dir is used. For dir (0.3,-2) the tiles tried are
        // (x+1,y), then (x,y-1), then the diagonal (x+1,y-1); a zero dir finds nothing.
        int sx = dir.x > 0 ? 1 : (dir.x < 0 ? -1 : 0);
        int sy = dir.y > 0 ? 1 : (dir.y < 0 ? -1 : 0);
        IsoObject wall = null;
        if (sx != 0)
            wall = GetEnemyWallAt(io.m_AIO, x + sx, y);
        if (wall == null && sy != 0)
            wall = GetEnemyWallAt(io.m_AIO, x, y + sy);
        if (wall == null && sx != 0 && sy != 0)
            wall = GetEnemyWallAt(io.m_AIO, x + sx, y + sy);
        return wall;
    }

    // The wall tile within radius tiles of index that is closest to it; index itself when none.
    public Vector2 GetClosestWallFromMapIndex(Vector3 mapLoc, Vector2 index, int radius)
    {
        // Checks every tile in the square of the given radius around index; off-map tiles give
        // null through GetStaticUnderInMap. The strict comparison keeps the first of equally near
        // walls, with lower x and then lower y scanned first. Around (10,10) with walls at (11,10)
        // and (10,12), the squared distances 1 and 4 select (11,10).
        Vector2 best = index;
        float bestDist = float.MaxValue;
        for (int x = (int)index.x - radius; x <= (int)index.x + radius; x++)
        {
            for (int y = (int)index.y - radius; y <= (int)index.y + radius; y++)
            {
                if (GetOuterWallGroupWithoutSelection(x, y) == null)
                    continue;
                float d = (new Vector2(x, y) - index).sqrMagnitude;
                if (d < bestDist)
                {
                    bestDist = d;
                    best = new Vector2(x, y);
                }
            }
        }
        return best;
    }
}
