/*
 * Fills an info panel for one target, which is an AI object, a gacha item, or a bare object type
 * and level. Each setter stores the target's type and level, clears the other kinds of target, and
 * rebuilds through UpdateTargetItemUI, which sets the icon and then calls UpdateInfoUI.
 * UpdateInfoUI looks up XML records by type and level, fills gauges and stat comparison, lists
 * equipped units for a guild house, and shows a localized description only when no units are
 * listed. It then toggles the enchant or buff-skill area by the type's category. Unit icons are
 * cloned from a template and tracked in m_CandidateItems so the next refresh can destroy them.
 */
using GameProtocol;
using System;
using System.Collections.Generic;
using UnityEngine;

public class InfoWindowObj : MonoBehaviour
{
	public GameObject m_ItemIcon;
	public GameObject m_CompareGages;
	public GameObject m_CompareStatInfos;
	public GameObject m_LabelDescription;
	public GameObject m_ItemDragPanel;
	public GameObject m_ItemDragPanelItemTemplate;
	public GameObject m_EnchantItemInfoArea;
	public GameObject m_EnchantItemLabel1;
	public GameObject m_EnchantItemLabel2;
	public GameObject m_BuffSkilInfoArea;
	public GameObject m_BuffSkillLabel1;
	public GameObject m_BuffSkillLabel2;

	[NonSerialized]
	private AIObject m_targetAI;
	[NonSerialized]
	private GachaItem m_targetItem;
	[NonSerialized]
	private ObjectTypeEnum m_targetObjType;
	[NonSerialized]
	private int m_targetLevel;
	[NonSerialized]
	private List<GachaItemIcon> m_CandidateItems = new List<GachaItemIcon>();

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void SetTargetAI(AIObject targetAI)
	{
		this.m_targetAI = targetAI;
		// Type and level come from the AI's record and Level, and the item is cleared so the icon
		// is built from type and level.
		this.m_targetObjType = targetAI.m_AIRecord.m_ObjectTypeEnum;
		this.m_targetLevel = targetAI.Level;
		this.m_targetItem = null;
		this.UpdateTargetItemUI();
	}

	public void SetTargetItem(GachaItem targetItem)
	{
		this.m_targetAI = null;
		this.m_targetItem = targetItem;
		this.m_targetObjType = targetItem.m_ObjectType;
		this.m_targetLevel = targetItem.m_Level;
		this.UpdateTargetItemUI();
	}

	public void SetObjType(ObjectTypeEnum objtype, int ilevel)
	{
		this.m_targetAI = null;
		this.m_targetItem = null;
		this.m_targetObjType = objtype;
		this.m_targetLevel = ilevel;
		this.UpdateTargetItemUI();
	}

	private void UpdateTargetItemUI()
	{
		ItemIcon component = this.m_ItemIcon.GetComponent<ItemIcon>();
		if (component)
		{
			// A gacha item supplies its own icon data; otherwise the icon is built from the stored
			// type and level, which covers both the AI and bare-type cases.
			if (this.m_targetItem != null)
			{
				component.SetItemIcon(this.m_targetItem);
			}
			else
			{
				component.SetItemIcon(this.m_targetObjType, this.m_targetLevel);
			}
		}
		this.UpdateInfoUI();
	}

	private void UpdateInfoUI()
	{
		if (this.m_CompareGages != null)
		{
			NGUITools.SetActive(this.m_CompareGages, true);
		}
		if (this.m_CompareStatInfos != null)
		{
			NGUITools.SetActive(this.m_CompareStatInfos, true);
		}
		AIRecordXml targetAIXml = null;
		ObjectLevelXml targetLevelXml = null;
		ObjectTypeEnum objectTypeEnum = this.m_targetObjType;
		int targetLevel = this.m_targetLevel;
		// Both records are looked up from the stored type and level whichever setter ran, and
		// CompareStatInfo receives null for the comparison side.
		targetAIXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objectTypeEnum);
		targetLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objectTypeEnum, targetLevel);
		if (this.m_CompareGages != null)
		{
			InfoGages component = this.m_CompareGages.GetComponent<InfoGages>();
			if (component)
			{
				// Item targets pick gauges by kind: hero types get hero gauges, ITEM or BUFFSKILL
				// groups get item gauges, and any other item falls to SetGages with m_targetAI,
				// which is null whenever an item is set.
				if (this.m_targetItem != null)
				{
					if (AIHelper.IsHeroAI(this.m_targetItem.m_ObjectType))
					{
						component.SetHeroInfoGages(this.m_targetItem);
					}
					else if (this.m_targetItem.m_ObjectGroup == ObjectGroupEnum.ITEM || this.m_targetItem.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
					{
						component.SetItemInfoGages(this.m_targetItem);
					}
					else
					{
						component.SetGages(this.m_targetAI, objectTypeEnum, targetLevel, false, false, false);
					}
				}
				else
				{
					component.SetGages(this.m_targetAI, objectTypeEnum, targetLevel, false, false, false);
				}
			}
		}
		if (this.m_CompareStatInfos != null)
		{
			CompareStatInfo component2 = this.m_CompareStatInfos.GetComponent<CompareStatInfo>();
			if (component2)
			{
				component2.UpdateCompareStatInfos(targetAIXml, targetLevelXml, null, null);
			}
		}
		// flag stays true unless guild units were listed, so a guild house with equipped units
		// shows the list and an empty description.
		bool flag = true;
		this.ClearCandidateItems();
		if (this.m_targetAI != null && this.m_targetAI.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.GUILDHOUSE)
		{
			this.UpdateGuildUnitsDragPanel();
		}
		if (this.m_CandidateItems.Count > 0)
		{
			flag = false;
		}
		// The template is hidden after every rebuild so only its clones are visible.
		if (this.m_ItemDragPanelItemTemplate != null)
		{
			NGUITools.SetActive(this.m_ItemDragPanelItemTemplate, false);
		}
		if (this.m_LabelDescription != null)
		{
			UILabel component3 = this.m_LabelDescription.GetComponent<UILabel>();
			if (component3)
			{
				if (flag)
				{
					string text = string.Empty;
					if (objectTypeEnum != ObjectTypeEnum.NONE)
					{
						// The description key is the enum name followed by "_Description"; the
						// NONE type leaves the label empty.
						string xmlKey = objectTypeEnum.ToString() + "_Description";
						text = Localization.instance.Get(xmlKey);
					}
					component3.text = text;
				}
				else
				{
					component3.text = string.Empty;
				}
			}
		}
		if (ItemManager.IsEnchantObject(objectTypeEnum))
		{
			if (this.m_EnchantItemInfoArea != null)
			{
				NGUITools.SetActive(this.m_EnchantItemInfoArea, true);
				string xmlKey2 = Localization.instance.Get("RequireLevelDescription_1");
				if (this.m_EnchantItemLabel1 != null)
				{
					UILabel component4 = this.m_EnchantItemLabel1.GetComponent<UILabel>();
					if (component4)
					{
						// The localized format receives the level as its only argument, so a level
						// of 3 is substituted as "3".
						component4.text = string.Format(xmlKey2, targetLevel.ToString());
					}
				}
				if (this.m_EnchantItemLabel2 != null)
				{
					UILabel component5 = this.m_EnchantItemLabel2.GetComponent<UILabel>();
					if (component5)
					{
						// The reduce time for this type and level comes from MyUIManager and is
						// turned into a time string before substitution.
						int reduceTime = MyUIManager.instance.GetReduceTime(objectTypeEnum, targetLevel);
						xmlKey2 = Localization.instance.Get("ReduceTimeMatDescription_1");
						component5.text = string.Format(xmlKey2, MyUIManager.GetTimeString(reduceTime));
					}
				}
			}
			if (null != this.m_BuffSkilInfoArea)
			{
				NGUITools.SetActive(this.m_BuffSkilInfoArea, false);
			}
		}
		else if (ItemManager.IsBuffSkillObject(objectTypeEnum))
		{
			// Both texts stay empty when no buff-skill record exists for the type and level, yet
			// the buff area is still shown.
			string text2 = string.Empty;
			string text3 = string.Empty;
			BuffSkillXml buffSkill = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objectTypeEnum, targetLevel);
			if (buffSkill != null)
			{
				text2 = Localization.instance.Get(buffSkill.m_bufftype.ToString());
				// Plus-type buffs show a flat value and others add a percent sign, so an effect
				// value of 10 shows "+10" or "+10%".
				if (MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.IsPlusType(buffSkill.m_bufftype))
				{
					text3 = "+" + buffSkill.m_EffectValue.ToString();
				}
				else
				{
					text3 = "+" + buffSkill.m_EffectValue.ToString() + "%";
				}
			}
			if (null != this.m_BuffSkilInfoArea)
			{
				NGUITools.SetActive(this.m_BuffSkilInfoArea, true);
			}
			if (null != this.m_BuffSkillLabel1)
			{
				UILabel component6 = this.m_BuffSkillLabel1.GetComponent<UILabel>();
				component6.text = text2;
			}
			if (null != this.m_BuffSkillLabel2)
			{
				UILabel component7 = this.m_BuffSkillLabel2.GetComponent<UILabel>();
				component7.text = text3;
			}
			if (null != this.m_EnchantItemInfoArea)
			{
				NGUITools.SetActive(this.m_EnchantItemInfoArea, false);
			}
		}
		else
		{
			if (null != this.m_EnchantItemInfoArea)
			{
				NGUITools.SetActive(this.m_EnchantItemInfoArea, false);
			}
			if (null != this.m_BuffSkilInfoArea)
			{
				NGUITools.SetActive(this.m_BuffSkilInfoArea, false);
			}
		}
	}

	/// <summary>
	/// Clones the template with its local position and scale, naming it by the current candidate
	/// count padded to three digits, so the first clone is "InfoWinItemDragItem_000". The icon
	/// shows the item's type, level and stack, keeps the item in m_DataItem, and sends selection to
	/// this object's "OnSelectCandidate" message; only clones with a GachaItemIcon are tracked.
	/// </summary>
	protected GameObject CreateCandidateDragItem(GameObject template, GachaItem item)
	{
		GameObject gameObject = MyUIManager.instance.NewUIObject(template);
		gameObject.transform.localPosition = template.transform.localPosition;
		gameObject.transform.localScale = template.transform.localScale;
		string str = string.Format("{0:000}", this.m_CandidateItems.Count);
		gameObject.name = "InfoWinItemDragItem_" + str;
		GachaItemIcon component = gameObject.GetComponent<GachaItemIcon>();
		if (component)
		{
			component.SetItem(item.m_ObjectType, item.m_Level);
			component.ShowStackLabel(true, item.m_Stack);
			component.m_DataItem = item;
			component.SetEventMsg(base.gameObject, "OnSelectCandidate");
			component.SetSelected(false);
			this.m_CandidateItems.Add(component);
		}
		return gameObject;
	}

	private void UpdateGuildUnitsDragPanel()
	{
		this.ClearCandidateItems();
		if (this.m_targetAI == null)
		{
			return;
		}
		// The template is active only while clones are made, then hidden again before its parent
		// grid and the scroll view are repositioned.
		NGUITools.SetActive(this.m_ItemDragPanelItemTemplate, true);
		UIScrollView component = this.m_ItemDragPanel.GetComponent<UIScrollView>();
		ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		// Units equipped to the guild house are found by its unique id; a null list leaves the
		// panel empty.
		List<UsingGachaItem> guildUnitListOf = itemManager.GetEquipedObject(this.m_targetAI.m_IO.m_UniqueId);
		if (guildUnitListOf != null)
		{
			for (int i = 0; i < guildUnitListOf.Count; i++)
			{
				this.CreateCandidateDragItem(this.m_ItemDragPanelItemTemplate, guildUnitListOf[i]);
			}
		}
		UIGrid component2 = NGUITools.FindInParents<UIGrid>(this.m_ItemDragPanelItemTemplate);
		NGUITools.SetActive(this.m_ItemDragPanelItemTemplate, false);
		MyUIManager.DragPanelRepos(component2, component);
	}

	private void ClearCandidateItems()
	{
		// Each tracked icon's GameObject is destroyed through MyUIManager before the list is
		// emptied.
		for (int i = 0; i < this.m_CandidateItems.Count; i++)
		{
			MyUIManager.instance.DestroyUIObject(this.m_CandidateItems[i].gameObject);
		}
		this.m_CandidateItems.Clear();
	}
}
