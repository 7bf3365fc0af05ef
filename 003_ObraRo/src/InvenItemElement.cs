using System;
using UnityEngine;

/// <summary>
/// One item slot of an inventory list: keeps the GachaItem it shows (m_item), draws it with the
/// GachaItemIcon on its object and, when clicked, sends m_EventMsg (OnSelectItem when unset) with
/// its own GameObject to m_EventReceiver.
/// </summary>
public class InvenItemElement : MonoBehaviour
{
	[NonSerialized] public GachaItem m_item = null;
	[NonSerialized] public GachaUIItemMode m_ItemMode;
	[NonSerialized] public GameObject m_EventReceiver = null;
	[NonSerialized] public string m_EventMsg = null;
	[NonSerialized] public bool m_bUnequipItem = false;

	public GameObject m_MarkGO = null;	// shown when SetGachaItem is asked to mark the item

	private GachaItemIcon Icon
	{
		get { return GetComponent<GachaItemIcon>(); }
	}

	public void Reset()
	{
		m_item = null;
		m_bUnequipItem = false;
		ShowItem(null, false);
	}

	public void SetGachaItem(GachaItem item, bool bShowMark, GachaUIItemMode mode)
	{
		m_item = item;
		m_ItemMode = mode;
		ShowItem(item, bShowMark);
	}

	/// <summary>
	/// Shows the item without holding it: m_item stays as it was.
	/// </summary>
	public void SetFakeItem(GachaItem item, bool bShowMark)
	{
		ShowItem(item, bShowMark);
	}

	public void OnUpdateItemStack()
	{
		GachaItemIcon icon = Icon;
		if (icon != null)
			icon.SetStackLabel(m_item != null ? m_item.m_Stack : 0);
	}

	public void ShowSelectMark(bool bShow)
	{
		GachaItemIcon icon = Icon;
		if (icon != null)
			icon.SetSelected(bShow);
	}

	void OnClick()
	{
		if (m_EventReceiver != null)
			m_EventReceiver.SendMessage(string.IsNullOrEmpty(m_EventMsg) ? "OnSelectItem" : m_EventMsg, gameObject, SendMessageOptions.DontRequireReceiver);
	}

	private void ShowItem(GachaItem item, bool bShowMark)
	{
		GachaItemIcon icon = Icon;
		if (icon != null)
		{
			icon.SetItem(item != null ? item.m_ObjectType : ObjectTypeEnum.NONE, item != null ? item.m_Level : 0);
			icon.SetStackLabel(item != null ? item.m_Stack : 0);
			icon.SetSelected(false);
		}
		if (m_MarkGO != null)
			NGUITools.SetActive(m_MarkGO, item != null && bShowMark);
	}
}
