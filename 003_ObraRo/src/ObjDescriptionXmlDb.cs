/*
 * Holds description records that each pair an object type with its text; Create returns a new
 * blank record without adding it to m_List.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class ObjDescriptionXml
{
	public ObjectTypeEnum m_ObjectType;
	public string m_Description;
}

public class ObjDescriptionXmlDb : MonoBehaviour
{
	
	public List<ObjDescriptionXml> m_List = new List<ObjDescriptionXml>();
	
	void Awake()
	{
		
	}
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	public ObjDescriptionXml Create()
	{
		return new ObjDescriptionXml();
	}
}
