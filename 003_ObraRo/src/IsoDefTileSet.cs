/*
 * Serializable tile set description: a guid string parsed lazily into m_Guid like the object
 * definitions, a name and editor color, size values, tile and template lists, border sizes and the
 * material.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/*
 * 타일 정의
 */
[System.Serializable]
public class IsoDefTileSet
{
	public string m_GuidString; private  MyGuid _Guid; public  MyGuid m_Guid
    {
        get
        {
            if( MyGuid.IsEqual(_Guid, MyGuid.Empty) )
                _Guid = new MyGuid(m_GuidString);
            return _Guid;
        }
    }

	public string name = "IsoTileSet";
    public Color editorColor = Color.cyan;
    public int XSize = 128;
    public int YSize = 64;
	
	public List<IsoTile> Tiles = new List<IsoTile>();
    public List<IsoTileTemplate> Templates = new List<IsoTileTemplate>();
    public int BorderX; 
    public int BorderY; 
    public Material m_Material;

   
    
}
