using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Orders isometric objects by their block footprints so that one sitting behind another sorts
/// first.
/// </summary>
public class IsoDepthCompare : IComparable<IsoDepthCompare>
{
    public IsoDepthCompare(IsoObject isoObject)
    {
        this.m_IsoObject = isoObject;
    }

    /// <summary>
    /// Returns 0 when both objects share the same maximum corner, even if their footprints differ.
    /// Returns -1 when the other object's minimum corner reaches this object's maximum corner on
    /// both axes and is strictly below it on at least one, and returns 1 otherwise.
    /// </summary>
    public int CompareTo(IsoDepthCompare i)
    {
        IsoObject isoObject = i.m_IsoObject;
        if (isoObject.m_BlockMaxX == this.m_IsoObject.m_BlockMaxX && isoObject.m_BlockMaxY == this.m_IsoObject.m_BlockMaxY)
        {
            return 0;
        }
        // This test is not symmetric and not transitive for overlapping footprints, so its result
        // can depend on which object is passed.
        if ((isoObject.m_BlockMinX <= this.m_IsoObject.m_BlockMaxX && isoObject.m_BlockMinY < this.m_IsoObject.m_BlockMaxY) || (isoObject.m_BlockMinX < this.m_IsoObject.m_BlockMaxX && isoObject.m_BlockMinY <= this.m_IsoObject.m_BlockMaxY))
        {
            return -1;
        }
        return 1;
    }

    public IsoObject m_IsoObject;
}

/// <summary>
/// Generic form of the same footprint rule for sorting containers. Both arguments must be
/// IsoObject, otherwise the cast yields null and the field access throws.
/// </summary>
public class DepthCompare<T> : IComparer<T>
{
    public int Compare(T i, T o)
    {
        IsoObject isoObject = o as IsoObject;
        IsoObject isoObject2 = i as IsoObject;
        if (isoObject2.m_BlockMaxX == isoObject.m_BlockMaxX && isoObject2.m_BlockMaxY == isoObject.m_BlockMaxY)
        {
            return 0;
        }
        // The sign is the reverse of IsoDepthCompare: here i is the object being tested against
        // o's maximum corner.
        if ((isoObject2.m_BlockMinX <= isoObject.m_BlockMaxX && isoObject2.m_BlockMinY < isoObject.m_BlockMaxY) || (isoObject2.m_BlockMinX < isoObject.m_BlockMaxX && isoObject2.m_BlockMinY <= isoObject.m_BlockMaxY))
        {
            return -1;
        }
        return 1;
    }
}

public partial class IsoObjectManager
{
    public IsoObjectManager()
    {
        this.m_ObjectDict = new Dictionary<ulong, IsoObject>();
        this.m_DestroyReserveDict = new Dictionary<IsoObject, bool>();
    }

    /// <summary>
    /// Queues an object for DestroyMe at the next PreUpdate call, and the flag is passed on
    /// unchanged. Reserving the same object twice throws.
    /// </summary>
    public void RemoveObject(IsoObject isoObject, bool flag)
    {
        if (this.m_DestroyReserveDict.ContainsKey(isoObject))
        {
            throw new Exception();
        }
        if (isoObject.m_AIO)
        {
            // Marks the AI side as despawning right away, so that AI logic can ignore the object
            // until the real destroy happens.
            isoObject.m_AIO.WantToDespawn = true;
        }
        this.m_DestroyReserveDict.Add(isoObject, flag);
    }

    public void PreUpdate()
    {
        // Keys that Unity now reports as destroyed compare equal to null and are skipped rather
        // than destroyed a second time.
        foreach (KeyValuePair<IsoObject, bool> kvp in this.m_DestroyReserveDict)
        {
            if (kvp.Key != null)
            {
                kvp.Key.DestroyMe(kvp.Value, false);
            }
        }
        // Cleared after the loop, because changing the dictionary during enumeration would throw.
        this.m_DestroyReserveDict.Clear();
    }

    public void Reset()
    {
        // Replaces the dictionary rather than clearing it, so callers still holding the old
        // reference from GetObjectDict keep the old contents.
        this.m_ObjectDict = new Dictionary<ulong, IsoObject>();
        if (this.m_DestroyReserveDict != null)
        {
            this.m_DestroyReserveDict.Clear();
        }
    }

    public Dictionary<ulong, IsoObject> GetObjectDict()
    {
        return this.m_ObjectDict;
    }

    /// <summary>
    /// Ids must be unique, and adding an id that is already present throws instead of overwriting.
    /// </summary>
    public void AddObject(ulong id, IsoObject isoObject)
    {
        if (this.m_ObjectDict.ContainsKey(id))
        {
            throw new Exception();
        }
        this.m_ObjectDict.Add(id, isoObject);
    }

    // The object type the player picked as attack target; NONE clears it.
    public ObjectTypeEnum m_SelectedObjectType = ObjectTypeEnum.NONE;
    public void SetSelectedIsoObject(ObjectTypeEnum type) { m_SelectedObjectType = type; }

    public bool RemoveObject(ulong id)
    {
        return this.m_ObjectDict.Remove(id);
    }

    /// <summary>
    /// Id 0 is treated as "no object" and always returns null.
    /// </summary>
    public IsoObject GetIsoObject(ulong id)
    {
        if (id == 0uL)
        {
            return null;
        }
        if (this.m_ObjectDict.ContainsKey(id))
        {
            return this.m_ObjectDict[id];
        }
        return null;
    }

    /// <summary>
    /// Unlike GetIsoObject, id 0 gets no special case here. The result is also null when the object
    /// exists but has no AI part.
    /// </summary>
    public AIObject GetAIObject(ulong id)
    {
        if (this.m_ObjectDict.ContainsKey(id))
        {
            return this.m_ObjectDict[id].m_AIO;
        }
        return null;
    }

    public bool IsFlyType(IsoObject iso)
    {
        return iso.m_AIO && iso.m_AIO.m_AIRecord.m_MoveTypeEnum == MOVETYPE.MOVETYPE_FLY;
    }

    public bool IsOnWallType(IsoObject iso)
    {
        return iso.m_AIO && iso.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.UNITONWALL;
    }

    /// <summary>
    /// The layer argument is unused by every depth getter, so every layer gets the same values.
    /// </summary>
    public float GetGroundDepth(IsoObjectLayer layer)
    {
        return 0.1f;
    }

    public int GetTileDepth(IsoObjectLayer layer)
    {
        return -2;
    }

    /// <summary>
    /// Depth bands sit above every tile index. For example, with m_DepthOffset 10 the low band is
    /// TOTALTILECOUNT+60, middle +75, high +80, higher +210, top +330 and max +510.
    /// </summary>
    public int GetLowDepth(IsoObjectLayer layer)
    {
        return IsoObjectLayer.TOTALTILECOUNT + this.m_DepthOffset + 50;
    }

    public int GetMiddleDepth(IsoObjectLayer layer)
    {
        return IsoObjectLayer.TOTALTILECOUNT + this.m_DepthOffset + 65;
    }

    public int GetHighDepth(IsoObjectLayer layer)
    {
        return IsoObjectLayer.TOTALTILECOUNT + this.m_DepthOffset + 70;
    }

    public int GetHigherDepth(IsoObjectLayer layer)
    {
        return IsoObjectLayer.TOTALTILECOUNT + this.m_DepthOffset + 200;
    }

    public int GetTopDepth(IsoObjectLayer layer)
    {
        return IsoObjectLayer.TOTALTILECOUNT + this.m_DepthOffset + 320;
    }

    public float GetMaxDepth()
    {
        return (float)(IsoObjectLayer.TOTALTILECOUNT + this.m_DepthOffset + 500);
    }

    /// <summary>
    /// Restarts the wall shadow counter at 1 before the pass, so on-wall shadows are numbered 1, 2,
    /// 3 and so on for each update.
    /// </summary>
    public void Update(IsoObjectLayer layer)
    {
        this.m_ShadowDepthCounter = 1f;
        int j = 0;
        this.dml(layer, 0, 0, (int)layer.TILE_COUNT.x, (int)layer.TILE_COUNT.y, j);
        MoveWidget.HideMove();
    }

    public void AddPendingDespawn(IsoObject isoObject)
    {
        this.m_PendingDespawnList.Add(isoObject);
    }

    /// <summary>
    /// Returns every queued object to pool "s". The list is cleared only after the loop, so it must
    /// not change during the loop.
    /// </summary>
    public void DespawnPending()
    {
        foreach (IsoObject isoObject in this.m_PendingDespawnList)
        {
            PoolManager.efq["s"].Despawn(isoObject.gameObject);
        }
        this.m_PendingDespawnList.Clear();
    }

    /// <summary>
    /// Each call hands out the next counter value, so two wall shadows in one pass never share a
    /// depth.
    /// </summary>
    private void SetShadowDepthOnWall()
    {
        this.m_ShadowDepthOnWall = this.m_ShadowDepthCounter;
        this.m_ShadowDepthCounter += 1f;
    }

    public float GetShadowDepthOnWall()
    {
        return this.m_ShadowDepthOnWall;
    }

    public void RefreshObject(IsoObject isoObject)
    {
        this.dmm(isoObject);
    }

    public const int DEPTH_MINUS_10 = -10;

    public const int DEPTH_MINUS_5 = -5;

    public const int DEPTH_MINUS_3 = -3;

    public const int DEPTH_MINUS_2 = -2;

    public const int DEPTH_MINUS_1 = -1;

    public const float DEPTH_MINUS_HALF = -0.5f;

    public const float DEPTH_MINUS_FIFTH = -0.2f;

    public const float DEPTH_ZERO = 0f;

    private Dictionary<ulong, IsoObject> m_ObjectDict;

    private Dictionary<IsoObject, bool> m_DestroyReserveDict;

    private BetterList<IsoObject> m_SortList = new BetterList<IsoObject>();

    private BetterList<IsoObject> m_OnWallList = new BetterList<IsoObject>();

    private PriorityQueue<IsoObject> m_PriorityQueue;

    private float m_ShadowDepthCounter;

    public int m_DepthOffset = 10;

    private BetterList<IsoObject> m_TempList = new BetterList<IsoObject>();

    private IsoObject[] m_TempArray;

    public static bool s_DepthDirty = false;

    private BetterList<IsoObject> m_WorkList = new BetterList<IsoObject>();

    [NonSerialized]
    public BetterList<IsoObject> m_DepthList = new BetterList<IsoObject>();

    [NonSerialized]
    public IsoObject[] m_DepthArray;

    [NonSerialized]
    public List<IsoObject> m_PendingDespawnList = new List<IsoObject>();

    private float m_ShadowDepthOnWall;

    // Set by callers when the map or depths change; the depth pass runs every LateUpdate anyway.
    public static bool ClearMapComplete;
    public static bool DirtyShowLock;
    public static bool m_RestrictByDelete;
    public static bool m_bSortDepth;
    public static bool needDepthRecalcFlag;
    public static bool s_IsLoaded;

    /// <summary>
    /// Depth pass over the objects whose block starts in tiles [x0,x1) x [y0,y1): sorted back to
    /// front by footprint (DepthCompare), they take depths j, j+1, ... On-wall units also number
    /// their shadows.
    /// </summary>
    private void dml(IsoObjectLayer layer, int x0, int y0, int x1, int y1, int j)
    {
        List<IsoObject> list = new List<IsoObject>();
        foreach (IsoObject io in this.m_ObjectDict.Values)
        {
            if (io != null && io.m_BlockMinX >= x0 && io.m_BlockMinX < x1 && io.m_BlockMinY >= y0 && io.m_BlockMinY < y1)
                list.Add(io);
        }
        list.Sort(new DepthCompare<IsoObject>());
        this.m_DepthArray = list.ToArray();
        this.m_DepthList.Clear();
        foreach (IsoObject io in this.m_DepthArray)
        {
            this.m_DepthList.Add(io);
            if (this.IsOnWallType(io))
                this.SetShadowDepthOnWall();
            this.dmm(io, j++);
        }
    }

    // Puts one object back at its depth from the last pass.
    private void dmm(IsoObject isoObject)
    {
        int index = this.m_DepthArray == null ? -1 : Array.IndexOf(this.m_DepthArray, isoObject);
        if (index >= 0)
            this.dmm(isoObject, index);
    }

    // World y is the draw depth: the object's place in the pass plus its own depth offset.
    private void dmm(IsoObject isoObject, int depth)
    {
        Vector3 pos = isoObject.transform.localPosition;
        pos.y = depth + isoObject.m_fDepthOffset;
        isoObject.transform.localPosition = pos;
    }

    // Heights (world y) on the object layer. The ground plane: grid lines, decals, corpses,
    // shadows, the start of shots and flights.
    public int GetObjectHeight(IsoObjectLayer layer) { return (int) this.GetGroundDepth(layer); }
    public float GetGroundHeight() { return this.GetGroundDepth(IsoMapManager.m_ObjectLayer); }
    public float CalculateIsoPositionY(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetLineYOffset(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetTerrainHeight(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetHEIGHTOFPLANE(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetTilingY(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetGroundLocHeight(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetGroundHeightInPos(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetMapHeightInPos(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetDefaultMapHeight(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetLowestYinCell(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetHeightForRemoveObj(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetLayerHeight(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetObjectLayerAltitude(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetHeightFromLayerIndex(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetHeightValueFromWorldPos(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetBaseYOffset(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetShadowDepthOnPlain(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float GetShadowDepthOnTop(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }
    public float FSetLocNothingCheck(IsoObjectLayer layer) { return this.GetGroundDepth(layer); }

    // Effects, markers and cursors drawn over the objects.
    public float GetPixelDepth(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float dmp(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float CurrentEffectLayerDepthValue(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float GetVisualDepthFromLayer(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float HeightAdd(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float GetZByLayer(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float GetYPosition(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float GetTileObjectHeight(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float CalYpos(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float GetHeightValue(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float GetMapLocationHeight(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float GetIsoObjectHeight(IsoObjectLayer layer) { return this.GetMiddleDepth(layer); }
    public float GetMapObjectYMargin(IsoObjectLayer layer) { return this.GetHighDepth(layer); }
    public float GetMapPicKeepDistY(IsoObjectLayer layer) { return this.GetHighDepth(layer); }

    // The layer's top: a building being placed, and effects that must show above buildings.
    public int GetMaxHeightFromObjectLayer(IsoObjectLayer layer) { return this.GetTopDepth(layer); }
    public float GetMaxHeightPositionFromObjectLayer(IsoObjectLayer layer) { return this.GetTopDepth(layer); }
    public float GetMaxYPosFromX(IsoObjectLayer layer) { return this.GetTopDepth(layer); }

    // The AI part of every object on the map.
    public List<AIObject> IsoObjectUpdateList()
    {
        List<AIObject> list = new List<AIObject>();
        foreach (IsoObject isoObject in this.m_ObjectDict.Values)
        {
            if (isoObject != null && isoObject.m_AIO != null)
                list.Add(isoObject.m_AIO);
        }
        return list;
    }

    public void Register(ulong id, IsoObject isoObject) { this.AddObject(id, isoObject); }
    public void RegisterObjectToGuidData(ulong id, IsoObject isoObject) { this.AddObject(id, isoObject); }

    // The build reply re-keys the placed object found under its local id: it must be registered.
    public bool IsRecvSpawnable(ulong id) { return this.GetIsoObject(id) != null; }

    // After DestroyMe a static object goes back to pool "s" with the next DespawnPending.
    public void AddToDestroyReservation(IsoObject isoObject) { this.AddPendingDespawn(isoObject); }

    // Despawns: the object is reserved for DestroyMe at the next PreUpdate (flag = remove its
    // ground).
    public void DespawnIsoObject(IsoObject isoObject, bool removeground) { this.RemoveObject(isoObject, removeground); }
    public void OnDeath(IsoObject isoObject, bool removeground) { this.RemoveObject(isoObject, removeground); }
    public void SetHouseToUndetact(IsoObject isoObject, bool removeground) { this.RemoveObject(isoObject, removeground); }

    public void PrepareDontDeleteSoldier(IsoObject isoObject, bool dontDelete)
    {
        if (!dontDelete)
            this.RemoveObject(isoObject, false);
    }

    // bDestroy reserves the object for DestroyMe; otherwise its id is only unregistered and the
    // owner of the GameObject disposes of it.
    public void RemoveIsoObject(IsoObject isoObject, bool bDestroy)
    {
        if (bDestroy)
            this.RemoveObject(isoObject, false);
        else
            this.RemoveObject(isoObject.m_UniqueId);
    }

    public void DisRegist(IsoObject isoObject, bool bDestroy) { this.RemoveIsoObject(isoObject, bDestroy); }

    // The objects placed on the map, as saved by MySerializer. The moving ones (workers, units)
    // are made again by their buildings and wars: from the file they would come back beside
    // those, tied to nothing.
    public Dictionary<ulong, IsoObject> GetRemoveList()
    {
        Dictionary<ulong, IsoObject> placed = new Dictionary<ulong, IsoObject>();
        foreach (KeyValuePair<ulong, IsoObject> kv in this.m_ObjectDict)
            if (kv.Value.isStatic())
                placed.Add(kv.Key, kv.Value);
        return placed;
    }

    // Destroys every object now (a map load follows at once, reusing ids).
    public void DestroyAll()
    {
        foreach (IsoObject isoObject in new List<IsoObject>(this.m_ObjectDict.Values))
            isoObject.DestroyMe(false, true);
        this.Reset();
    }

    // Map clear: static objects first, then (after the pools are flushed) the moving ones.
    public void R_GuidSetStatic() { this.DestroyWhere(true); }
    public void R_GuidSetDynamic() { this.DestroyWhere(false); }

    private void DestroyWhere(bool bStatic)
    {
        foreach (IsoObject isoObject in new List<IsoObject>(this.m_ObjectDict.Values))
        {
            if (isoObject != null && isoObject.isStatic() == bStatic)
                isoObject.DestroyMe(false, true);
        }
    }
}
