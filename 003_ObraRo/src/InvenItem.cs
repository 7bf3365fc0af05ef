/*
 * Fills a fixed set of slot objects with gacha items, and a slot counts as used while it is
 * active. Awake resets every slot to hidden. AddItem and AddUnequipItem then fill the first hidden
 * slot, passing it the item mode and the select receiver and message as they are at that moment,
 * so those must be set before adding.
 */
using System.Collections.Generic;
using UnityEngine;


public class InvenItem : MonoBehaviour
{
	public List<GameObject>	m_InvenItems = null;
	[System.NonSerialized]
	public GachaUIItemMode m_ItemMode;
	[System.NonSerialized]
	public GameObject		m_SelectEventReceiver = null;
	[System.NonSerialized]
	public string			m_SelectEventMsg = null;

	void Awake()
	{
		Reset();
	}


	void Start()
	{
	}


	public void Reset()
	{
		m_SelectEventReceiver = null;
		m_SelectEventMsg = string.Empty;

		GachaUIItemMode uiMode = default(GachaUIItemMode);
		for (int i = 0; i < m_InvenItems.Count; ++i)
			NGUITools.SetActive(m_InvenItems[i], false);
	}

	/// <summary>
	/// True when no slot is hidden, which includes the case of an empty slot list.
	/// </summary>
	public bool IsSlotFull()
	{
		for (int itemIndex = 0; itemIndex < m_InvenItems.Count; ++itemIndex)
		{
			if (!m_InvenItems[itemIndex].activeSelf)
				return false;
		}

		return true;
	}

	public bool AddItem(GachaItem item)
	{
		for (int itemIndex = 0; itemIndex < m_InvenItems.Count; ++itemIndex)
		{
			if (!m_InvenItems[itemIndex].activeSelf)
			{
				NGUITools.SetActive(m_InvenItems[itemIndex], true);
				
				var scriptItemInven = (InvenItemElement)m_InvenItems[itemIndex].GetComponent(typeof(InvenItemElement));
				scriptItemInven.m_ItemMode = m_ItemMode;
				scriptItemInven.SetGachaItem(item, false, m_ItemMode);
				scriptItemInven.m_EventReceiver = m_SelectEventReceiver;
				scriptItemInven.m_EventMsg = m_SelectEventMsg;
				
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Like AddItem, but passes true to SetGachaItem and returns the filled slot, or null when all
	/// slots are used.
	/// </summary>
	public GameObject AddUnequipItem(UsingGachaItem item)
	{
		for (int itemIndex = 0; itemIndex < m_InvenItems.Count; ++itemIndex)
		{
			if (!m_InvenItems[itemIndex].activeSelf)
			{
				NGUITools.SetActive(m_InvenItems[itemIndex], true);

				var scriptItemInven = (InvenItemElement)m_InvenItems[itemIndex].GetComponent(typeof(InvenItemElement));
				scriptItemInven.m_ItemMode = m_ItemMode;
				GachaItem gachaItem = item;
				scriptItemInven.SetGachaItem(gachaItem, true, m_ItemMode);
				scriptItemInven.m_EventReceiver = m_SelectEventReceiver;
				scriptItemInven.m_EventMsg = m_SelectEventMsg;
	
				return m_InvenItems[itemIndex];
			}
		}

		return null;
	}

	/// <summary>
	/// Asks the active slot holding the item with this unique ID to refresh its stack; returns
	/// false when no such slot is found.
	/// </summary>
	public bool OnSellItem(ulong nItemID)
	{
		for (int itemIndex = 0; itemIndex < m_InvenItems.Count; ++itemIndex)
		{
			if (!m_InvenItems[itemIndex].activeSelf)
				continue;

			var scriptItemInven = (InvenItemElement)m_InvenItems[itemIndex].GetComponent(typeof(InvenItemElement));
			if (scriptItemInven.m_item != null && scriptItemInven.m_item.m_UniqueID == nItemID)
			{
				scriptItemInven.OnUpdateItemStack();
				return true;
			}
		}

		return false;
	}


	public void ClearAllSelectMark()
	{
		for (int itemIndex = 0; itemIndex < m_InvenItems.Count; ++itemIndex)
		{
			if (!m_InvenItems[itemIndex].activeSelf)
				continue;

			var scriptItemInven = (InvenItemElement)m_InvenItems[itemIndex].GetComponent(typeof(InvenItemElement));
			if(null != scriptItemInven)
				scriptItemInven.ShowSelectMark(false);
		}
	}
}
