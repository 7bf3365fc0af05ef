/*
 * Shows the stat bonuses of one enchant result as three rows (HP, attack and resource production)
 * inside a scroll view. SetEnchantItem resets every row and looks up the item's ItemXml by object
 * type and level. It then turns on only the rows whose effect value is positive, and finally
 * re-lays the grid and scroll view.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("RelaxUI/EnchantitemInfo")]
public class EnchantitemInfo : MonoBehaviour {
	public GameObject m_SpriteEnchatItemIcon;
	public GameObject m_EnchantValuesDragPanel;
	public GameObject m_EnchantValuesDragPanelGrid;
	public GameObject m_AddHPItem;
	public GameObject m_AddRscProduceItem;
	public GameObject m_AddAttackItem;
	[System.NonSerialized]
	private List<GameObject> m_EnchantValues = new List<GameObject>();
	// Use this for initialization
	void Start () {
	
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Fills the list that Reset hides. Reset calls Init before hiding the rows.
	/// </summary>
	private void Init()
	{
		m_EnchantValues.Clear();
		m_EnchantValues.Add(m_AddHPItem);
		m_EnchantValues.Add(m_AddRscProduceItem);
		m_EnchantValues.Add(m_AddAttackItem);
	}
	
	/// <summary>
	/// Repositions the grid before resetting the scroll view, so the scroll position is worked out
	/// from the new row layout. Both panel objects must be assigned, since only their components
	/// are null-checked.
	/// </summary>
	private void ResetDragPanel()
	{
		UIScrollView ui = m_EnchantValuesDragPanel.GetComponent<UIScrollView>();
		UIGrid g = m_EnchantValuesDragPanelGrid.GetComponent<UIGrid>();
		if (g != null) {
			g.Reposition();
		}
		
		if (ui) {
			ui.ResetPosition();
		}		
	}
	
	private void Reset()
	{
		Init();
		for (int i = 0; i < m_EnchantValues.Count; ++i)
		{
			NGUITools.msp(m_EnchantValues[i], false);	
		}
		
		ResetDragPanel();
	}
	
	/// <summary>
	/// A row whose effect is 0 or less stays as Reset left it. The label is the localized entry
	/// keyed by the enum's name, and the value gets a plus sign, so an effect of 15 shows as +15.
	/// </summary>
	private void SetTypeValue(GameObject target, ObjectTypeEnum objtype, ItemXml itemxml)
	{
		int itemvalue = MyUIManager.instance.GetItemScriptEffect(itemxml, objtype);
		if (itemvalue > 0) {
			NGUITools.msp(target, true);
			ObjectTypeStatInfoItem t = target.GetComponent<ObjectTypeStatInfoItem>();
			if (t != null) {
				string stattype = Localization.instance.Get(objtype.ToString());
				string val = "+" + itemvalue.ToString();
				t.SetStatInfo(stattype, val);
			}
		}
	}
	
	public void SetEnchantItem(EnchantResultItem item)
	{
		Reset();
		ItemXml itemxml = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(item.m_ObjectType, item.m_Level);
		// Without item data the method stops here, and every row stays in its reset state.
		if (itemxml == null) {
			return;
		}
		ObjectTypeEnum objtype = ObjectTypeEnum.ADDHP;
		GameObject target = m_AddHPItem;
		SetTypeValue(target, objtype, itemxml);
		
		objtype = ObjectTypeEnum.ADDDAMAGE;
		target = m_AddAttackItem;
		SetTypeValue(target, objtype, itemxml);
		
		objtype = ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY;
		target = m_AddRscProduceItem;
		SetTypeValue(target, objtype, itemxml);
		// Runs a second time because rows may have been turned on since Reset.
		ResetDragPanel();	
	}
}
