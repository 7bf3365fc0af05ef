using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class ItemInChestXml
{
	public ObjectTypeEnum m_Type = ObjectTypeEnum.NONE;

	public float m_DropPercent = 0f;
	public float m_DropPercent2 = 0f;
	public float m_DropPercent3 = 0f;
}

public class ItemInChestXmlDb : MonoBehaviour
{
	public List<ItemInChestXml> m_List = new List<ItemInChestXml>();
	public Dictionary<ObjectTypeEnum, ItemInChestXml> m_Dic = new Dictionary<ObjectTypeEnum,ItemInChestXml>();

	void Awake()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}

	public void BuildDic()
	{
		m_Dic.Clear();

		foreach(ItemInChestXml o in m_List)
		{
			AddDic(o);
		}
	}

	void AddDic(ItemInChestXml o)
	{
		if (m_Dic.ContainsKey(o.m_Type) == false)
		{
			m_Dic.Add(o.m_Type, o);
		}
		else
		{
			#if UNITY_EDITOR
			Debug.Log("Already Exist ItemInChest : " + o.m_Type);
			#endif
			throw new System.Exception();
		}
	}

	public ObjectTypeEnum GetTypeWithDropPercent(float percent, int chest)
	{
		ObjectTypeEnum ret = ObjectTypeEnum.MAGICGEM_EMERALD;

		float before = 0f;

		foreach(ItemInChestXml item in m_List)
		{
			float cur = 0f;

			if (chest == 1)
			{
				cur = item.m_DropPercent;
			}
			else if (chest == 2)
			{
				cur = item.m_DropPercent2;
			}
			else if (chest == 3)
			{
				cur = item.m_DropPercent3;
			}

			if (before < percent && percent <= cur)
			{
				return item.m_Type;
			}

			before = cur;
		}

		return ret;
	}

	public ItemInChestXml CreateItemInChest()
	{
		return new ItemInChestXml();
	}

	void ClearAll()
	{
		m_List.Clear();
		m_Dic.Clear();
	}

	public ItemInChestXml GetData(ObjectTypeEnum type)
	{
		if (m_Dic.ContainsKey(type) == false)
		{
			#if UNITY_EDITOR
			Debug.LogWarning(" Not Exist Type In ItemInChestXml , type : " + type);
			#endif

			throw new System.Exception();
		}

		return m_Dic[type];	
	}
}
