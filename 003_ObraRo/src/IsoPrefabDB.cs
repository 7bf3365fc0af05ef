/*
 * Holds the serialized lists of tile set and object set definitions and answers lookups over them.
 * It can step through the tile or object sets of a given width and height, find a set or an object
 * definition by guid, and fetch a prefab or the effect or projectile set by kind. Every lookup is
 * a linear scan in list order, so the first match wins. Object sets found by guid or by kind build
 * their dictionary cache on first use before they are returned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class IsoPrefabDB : MonoBehaviour
{
    /// <summary>
    /// Starts a size walk: returns the index of the first tile set whose XSize and YSize equal x
    /// and y, or -1 if none does.
    /// </summary>
    public int GetFirstTileIndexWithDimension(int x, int y)
    {
        for (int i = 0; i < this.TileSets.Count; i++)
        {
            if (this.TileSets[i].XSize == x && this.TileSets[i].YSize == y)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Steps forward to the next tile set of the same size after beforeindex. If none follows,
    /// beforeindex comes back unchanged, so the caller stays on its current entry at the end of the
    /// list. Example: with sizes [1x1, 2x2, 1x1], beforeindex 0 for 1x1 gives 2, and beforeindex 2
    /// gives 2.
    /// </summary>
    public int GetNextTileIndexWithDimension(int beforeindex, int x, int y)
    {
        for (int i = beforeindex + 1; i < this.TileSets.Count; i++)
        {
            if (this.TileSets[i].XSize == x && this.TileSets[i].YSize == y)
            {
                return i;
            }
        }
        return beforeindex;
    }

    /// <summary>
    /// Mirror of the forward step: scans down from beforeindex - 1 and also returns beforeindex
    /// when nothing earlier matches.
    /// </summary>
    public int GetPrevTileIndexWithDimension(int beforeindex, int x, int y)
    {
        for (int i = beforeindex - 1; i >= 0; i--)
        {
            if (this.TileSets[i].XSize == x && this.TileSets[i].YSize == y)
            {
                return i;
            }
        }
        return beforeindex;
    }

    /// <summary>
    /// Same walk over ObjectSets; the result is -1 when no object set has that size.
    /// </summary>
    public int GetFirstObjectIndexWithDimension(int x, int y)
    {
        for (int i = 0; i < this.ObjectSets.Count; i++)
        {
            if (this.ObjectSets[i].XSize == x && this.ObjectSets[i].YSize == y)
            {
                return i;
            }
        }
        return -1;
    }

    public int GetNextObjectIndexWithDimension(int beforeindex, int x, int y)
    {
        for (int i = beforeindex + 1; i < this.ObjectSets.Count; i++)
        {
            if (this.ObjectSets[i].XSize == x && this.ObjectSets[i].YSize == y)
            {
                return i;
            }
        }
        return beforeindex;
    }

    public int GetPrevObjectIndexWithDimension(int beforeindex, int x, int y)
    {
        for (int i = beforeindex - 1; i >= 0; i--)
        {
            if (this.ObjectSets[i].XSize == x && this.ObjectSets[i].YSize == y)
            {
                return i;
            }
        }
        return beforeindex;
    }

    /// <summary>
    /// Guids are compared with MyGuid.fif, and tile sets get no caching step.
    /// </summary>
    public IsoDefTileSet GetTileSetWithUniqueId(MyGuid id)
    {
        foreach (IsoDefTileSet isoDefTileSet in this.TileSets)
        {
            if (MyGuid.fif(isoDefTileSet.m_Guid, id))
            {
                return isoDefTileSet;
            }
        }
        return null;
    }

    /// <summary>
    /// Asks each object set in turn for the definition and returns the first non-null answer.
    /// Unlike the set lookups below, this method does not call CacheDictionary itself.
    /// </summary>
    public IsoDefObject GetObjectDefWithUniqueId(MyGuid id)
    {
        foreach (IsoDefObjectSet isoDefObjectSet in this.ObjectSets)
        {
            IsoDefObject isoDefObject = isoDefObjectSet.GetIsoDefObject(id);
            if (isoDefObject != null)
            {
                return isoDefObject;
            }
        }
        return null;
    }

    public IsoDefObjectSet GetObjectSetWithUniqueId(MyGuid id)
    {
        foreach (IsoDefObjectSet isoDefObjectSet in this.ObjectSets)
        {
            if (MyGuid.fif(isoDefObjectSet.m_Guid, id))
            {
                if (!isoDefObjectSet.IsCached())
                {
                    isoDefObjectSet.CacheDictionary();
                }
                return isoDefObjectSet;
            }
        }
        return null;
    }

    public void Init()
    {
    }

    /// <summary>
    /// Only the first object set of the requested kind is consulted. If its GetPrefab gives nothing
    /// for idenum, later sets of the same kind are not tried.
    /// </summary>
    public GameObject GetObjectFromEnum(IsoConfig.ObjectKind kind, ObjectTypeEnum idenum)
    {
        foreach (IsoDefObjectSet isoDefObjectSet in this.ObjectSets)
        {
            if (isoDefObjectSet.kind == kind)
            {
                if (!isoDefObjectSet.IsCached())
                {
                    isoDefObjectSet.CacheDictionary();
                }
                return isoDefObjectSet.GetPrefab(idenum);
            }
        }
        return null;
    }

    public GameObject GetEffectObject(ObjectTypeEnum idenum)
    {
        foreach (IsoDefObjectSet isoDefObjectSet in this.ObjectSets)
        {
            if (isoDefObjectSet.kind == IsoConfig.ObjectKind.EFFECT)
            {
                if (!isoDefObjectSet.IsCached())
                {
                    isoDefObjectSet.CacheDictionary();
                }
                return isoDefObjectSet.GetPrefab(idenum);
            }
        }
        return null;
    }

    public IsoDefObjectSet GetEffectSet()
    {
        foreach (IsoDefObjectSet isoDefObjectSet in this.ObjectSets)
        {
            if (isoDefObjectSet.kind == IsoConfig.ObjectKind.EFFECT)
            {
                if (!isoDefObjectSet.IsCached())
                {
                    isoDefObjectSet.CacheDictionary();
                }
                return isoDefObjectSet;
            }
        }
        return null;
    }

    public IsoDefObjectSet GetProjectileSet()
    {
        foreach (IsoDefObjectSet isoDefObjectSet in this.ObjectSets)
        {
            if (isoDefObjectSet.kind == IsoConfig.ObjectKind.PROJECTILE)
            {
                if (!isoDefObjectSet.IsCached())
                {
                    isoDefObjectSet.CacheDictionary();
                }
                return isoDefObjectSet;
            }
        }
        return null;
    }

    /// <summary>
    /// Both lists are public on a serializable MonoBehaviour, so Unity saves them with the
    /// component, and their order decides which match a scan finds first.
    /// </summary>
    public List<IsoDefTileSet> TileSets = new List<IsoDefTileSet>();

    public List<IsoDefObjectSet> ObjectSets = new List<IsoDefObjectSet>();
}
