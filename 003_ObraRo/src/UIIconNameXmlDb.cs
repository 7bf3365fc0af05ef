/*
 * Defines a serializable icon record that ties an object type and level to atlas and sprite names
 * and to effect object types, plus a component that holds a list of these records. Create hands
 * out a record with empty names and NONE types.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class UIIconNameXml
{
    public int m_iObjLevel = 0;
    public ObjectTypeEnum m_ObjType = ObjectTypeEnum.NONE;
    public string m_AtlasName = string.Empty;
    public string m_SpriteName = string.Empty;
    public string m_BgAtlasName = string.Empty;
    public string m_BgSpriteName = string.Empty;
    public ObjectTypeEnum m_FrontEffObjType = ObjectTypeEnum.NONE;
    public ObjectTypeEnum m_BackEffObjType = ObjectTypeEnum.NONE;
    public ObjectTypeEnum m_FrontEffLargeObjType = ObjectTypeEnum.NONE;
    public ObjectTypeEnum m_BackEffLargeObjType = ObjectTypeEnum.NONE;

    /// <summary>
    /// Compares all ten fields, strings by ordinal ==, and returns false at the first difference; a
    /// must not be null.
    /// </summary>
    public bool IsSame(UIIconNameXml a)
	{
		if (a.m_ObjType != m_ObjType)
		{
			return false;
		}
		
		if (a.m_iObjLevel != m_iObjLevel)
		{
			return false;
		}
		
		if (a.m_AtlasName != m_AtlasName)
		{
			return false;
		}
		
		if (a.m_SpriteName != m_SpriteName)
		{
			return false;
		}
        
        if (a.m_BgAtlasName != m_BgAtlasName)
		{
			return false;
		}
		
		if (a.m_BgSpriteName != m_BgSpriteName)
		{
			return false;
		}

        if (a.m_FrontEffObjType != m_FrontEffObjType)
		{
			return false;
		}
		
		if (a.m_BackEffObjType != m_BackEffObjType)
		{
			return false;
		}

        if (a.m_FrontEffLargeObjType != m_FrontEffLargeObjType)
		{
			return false;
		}
		
		if (a.m_BackEffLargeObjType != m_BackEffLargeObjType)
		{
			return false;
		}
		
		return true;
	}
}

/// <summary>
/// Makes Unity call Awake and Start in the editor as well; both are empty here.
/// </summary>
[ExecuteInEditMode]
public class UIIconNameXmlDb : MonoBehaviour
{
	public List<UIIconNameXml> m_List = new List<UIIconNameXml>();

	void Awake()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
	}

	public UIIconNameXml Create()
	{
		return new UIIconNameXml();
	}
}
