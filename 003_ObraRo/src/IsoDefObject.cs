/*
 * Serializable definition of a placeable object: its prefab, guid string, group and type, offset,
 * setting and blocking tile areas, shot points and effect delay. ListWrapper stores a list of 2D
 * points as two parallel float lists. DeepCopy builds a separate definition that shares only the
 * prefab reference.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;

/*
 * 장치에 관한 정보
 */
[System.Serializable]
public class ListWrapper
{
    public List<float> m_ListX = new List<float>();
    public List<float> m_ListY = new List<float>();

    /// <summary>
    /// Appends lw's values to both lists. The two lists must stay the same length, because Count
    /// reads only m_ListX.
    /// </summary>
    public void AddListWrapper(ListWrapper lw)
    {
        foreach(float f in lw.m_ListX)
        {
            m_ListX.Add(f);
        }
        foreach( float f in lw.m_ListY)
        {
            m_ListY.Add(f);
        }
    }

    /// <summary>
    /// Reads index i from both lists, and an index past either list throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public Vector2 Get(int i)
    {
        return new Vector2(m_ListX[i],m_ListY[i]);
    }
    public void Set(int i,Vector2 f)
    {
        m_ListX[i] = f.x;
        m_ListY[i] = f.y;

    }
    public int Count()
    {
        return m_ListX.Count;
    }

    public void Add(Vector2 f)
    {
        m_ListX.Add(f.x);
        m_ListY.Add(f.y);        
    }

    // Get and Set as an indexer.
    public Vector2 this[int i]
    {
        get { return Get(i); }
        set { Set(i, value); }
    }

}
    
[System.Serializable]
public class IsoDefObject
{
    public GameObject m_GameObject;
    public string m_GuidString;
    private MyGuid _Guid;
    public MyGuid m_Guid
    {
        // While _Guid still equals MyGuid.Empty, it is rebuilt from m_GuidString on each read and
        // then kept.
        get
        {
            if( MyGuid.IsEqual(_Guid, MyGuid.Empty) )
                _Guid = new MyGuid(m_GuidString);
            return _Guid;
        }
    }
    
    public ObjectGroupEnum m_ObjectGroupEnum;
    public ObjectTypeEnum m_ObjectTypeEnum;
    public Vector2 Offset = new Vector2(0,0);
    public Vector2 SettingTileStart = new Vector2(0,0);
    public Vector2 SettingTileDimension = new Vector2(1,1);
    public Vector2 BlockingTileStart = new Vector2(0,0);
    public Vector2 BlockingTileDimension = new Vector2(0,0);

    public List<ListWrapper> m_ShotPoints = new List<ListWrapper>();

    public float m_EffectStartDelay;

    // The copy that SetJustFlippingBlockDef turns into the flipped definition.
    public IsoDefObject Flip() { return DeepCopy(); }

    public IsoDefObject DeepCopy()
    {
        IsoDefObject newdefobj = new IsoDefObject();

        // Only the string is copied, so the copy parses its own _Guid on first read of m_Guid.
        newdefobj.m_GuidString = m_GuidString;
        
        newdefobj.m_ObjectGroupEnum = m_ObjectGroupEnum;
        newdefobj.m_ObjectTypeEnum = m_ObjectTypeEnum;

        newdefobj.Offset =  Offset;
        newdefobj.SettingTileStart =  SettingTileStart;
        newdefobj.SettingTileDimension =  SettingTileDimension;
        
        newdefobj.BlockingTileStart =  BlockingTileStart;
        newdefobj.BlockingTileDimension =  BlockingTileDimension;

        // The prefab reference is shared, while the Vector2 fields above are structs copied by
        // value.
        newdefobj.m_GameObject = m_GameObject;
        newdefobj.m_EffectStartDelay = m_EffectStartDelay;

        // Each shot point wrapper is rebuilt with new lists, so edits to the copy do not reach the
        // original.
        foreach(var elem in m_ShotPoints )
        {
            ListWrapper nwr = new ListWrapper();
            nwr.AddListWrapper(elem);
            newdefobj.m_ShotPoints.Add(nwr);
        }
        return newdefobj;

    }

}
