/*
 * Runs the change tab of an item window, where the player picks a candidate item from a list and
 * swaps it with the target item: a buff skill for a hero, or an enchant for a building. Picking a
 * candidate goes through OnSelectCandidate and OnSetCandidate, which set the four action buttons
 * and refresh the compare gauges, descriptions and experience bars. TryEquip and TryUnEquip set
 * the shared MyUIManager m_bNetLock flag and send a packet. OnRecvItemChange then plays the swap
 * animation with m_BCForAction passed true to NGUITools.msp. OnFinishEquipAction rebuilds the
 * candidate list, clears the selection and passes m_BCForAction false again.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class ItemChangeTabWindow : ItemTabWindowBase
{
	public GameObject m_EnableExchangeButton;
	public GameObject m_DisableExchangeButton;
	public GameObject m_EnableEquipBtn;
	public GameObject m_DisableEquipBtn;

	public GameObject m_BCForAction;
	public GameObject m_ChangeEffEmitterGO;
	public GameObject m_ChangedCurCardEffEmitterGO;
	public GameObject m_ChangedCandiEffEmitterGO;

	public GameObject m_TargetAddExpSlider;

	public GameObject m_EnchantCandiDescGO;
	public GameObject m_EnchantCandiLabel;

	/// <summary>
	/// Holds the player's items that pass UpdateItemsForRefreshList's filter. OnFinishEquipAction
	/// compares its count with m_CandidateItems to choose a full rebuild or an in-place refresh.
	/// </summary>
	private List<GachaItem> m_ItemsForRefresh = new List<GachaItem>();

	void Awake()
	{
		// Set in Awake so the tab type is already fixed before any activation call.
		m_TabType = ItemWinTabType.CHANGE_TAB;
	}

	public override void OnActiveTabWindow()
	{
		// Cleared before the base activation so that OnSetCandidate below starts from the
		// no-candidate state and shows a disabled button.
		m_CandidateItem = null;
		base.OnActiveTabWindow();

		SetAfterItemIconAsEmpty();

		UpdateCandidateDragPanel();

		OnSetCandidate();

		NGUITools.msp(m_BCForAction, false);
		NGUITools.msp(m_EnchantCandiDescGO, false);
	}

	/// <summary>
	/// Only the enchant window shows the compare widgets. It compares the parent AI's own type at
	/// its level with the enchant table's type for the candidate at that same level. With no
	/// candidate the changed type stays NONE. For every other window type the widgets are hidden.
	/// </summary>
	void UpdateCompareUI()
	{
		ItemWinType winType = GetWinType();
		if(winType == ItemWinType.ENCHANT_ITEM_WIN)
		{
			ObjectTypeEnum chagedEnchantObjectType = ObjectTypeEnum.NONE;
			if(m_CandidateItem != null)
			{
				BuildingEnchantXml buildingEnchantXml = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetData(m_CandidateItem.m_ObjectType, m_CandidateItem.m_Level);

				chagedEnchantObjectType = buildingEnchantXml.m_ObjectType;
			}
			AIObject parentAi = GetParentAI();
			if(m_CompareGages != null)
			{
				NGUITools.msp(m_CompareGages, true);

				InfoGages infoGages = m_CompareGages.GetComponent<InfoGages>();
				if(infoGages != null)
				{
					infoGages.SetEnchantCompareGages(parentAi.m_AIRecord.m_ObjectTypeEnum, parentAi.Level, chagedEnchantObjectType, parentAi.Level);
				}
			}
			if(m_CompareStatInfos != null)
			{
				NGUITools.msp(m_CompareStatInfos, true);
				
				CompareStatInfo compareStatInfo = m_CompareStatInfos.GetComponent<CompareStatInfo>();
				if(compareStatInfo != null)
				{
					compareStatInfo.UpdateCompareEnchantStatInfos(parentAi.m_AIRecord.m_ObjectTypeEnum, parentAi.Level, chagedEnchantObjectType, parentAi.Level);
				}
			}
		}
		else
		{
			if(m_CompareGages)
			{
				NGUITools.msp(m_CompareGages, false);
			}
			if(m_CompareStatInfos)
			{
				NGUITools.msp(m_CompareStatInfos, false);
			}
		}
	}

	/// <summary>
	/// Passing null clears the selection. Every candidate icon is deselected first, so at most one
	/// icon stays selected, and only the passed icon is then reselected.
	/// </summary>
	protected override void OnSelectCandidate(ItemIcon item)
	{
		m_CandidateItem = null;

		if(item != null)
		{
			m_CandidateItem = item.m_DataItem;
		}

		int iconCnt = m_CandidateItems.Count;
		for(int i = 0;i < iconCnt;++i)
		{
			m_CandidateItems[i].SetSelected(false);
		}

		if(item != null)
		{
			item.SetSelected(true);
		}

		OnSetCandidate();
	}

	/// <summary>
	/// All four buttons are hidden first, and then at most one is shown. No candidate and no target
	/// gives disabled equip. No candidate with a target gives disabled exchange. A candidate and no
	/// target gives enabled equip. A candidate and a target gives enabled exchange.
	/// </summary>
	void OnSetCandidate()
	{
		if(m_EnableExchangeButton != null)
		{
			NGUITools.msp(m_EnableExchangeButton, false);
		}

		if(m_DisableExchangeButton != null)
		{
			NGUITools.msp(m_DisableExchangeButton, false);
		}

		if(m_EnableEquipBtn != null)
		{
			NGUITools.msp(m_EnableEquipBtn, false);
		}

		if(m_DisableEquipBtn != null)
		{
			NGUITools.msp(m_DisableEquipBtn, false);
		}

		GachaItem target_item = GetTargetItem();

		if(m_CandidateItem == null)
		{
			SetAfterItemIconAsEmpty();

			if(target_item == null)
			{
				if(m_DisableEquipBtn != null)
				{
					NGUITools.msp(m_DisableEquipBtn, true);
				}
			}
			else
			{
				if(m_DisableExchangeButton != null)
				{
					NGUITools.msp(m_DisableExchangeButton, true);
				}
			}
		}
		else
		{
			// The touch sound plays only when a candidate is set, so clearing the selection is
			// silent.
			MyAudioManager.PlaySoundType(ObjectTypeEnum.TOUCHCARD_SOUND, false);

			SetAfterItemIcon(m_CandidateItem);

			if(target_item == null)
			{
				if(m_EnableEquipBtn != null)
				{
					NGUITools.msp(m_EnableEquipBtn, true);
				}
			}
			else
			{
				if(m_EnableExchangeButton != null)
				{
					NGUITools.msp(m_EnableExchangeButton, true);
				}
			}
		}

		// Every info panel is refreshed after the buttons, because each one reads m_CandidateItem
		// as it was just set above.
		UpdateCompareUI();

		UpdateItemInfo();

		UpdateTargetExp();

		UpdateEnchantCandiDesc();
	}

	void OnExchangeBtn(GameObject sender)
	{
		if(m_CandidateItem == null)
		{
			return;
		}
				
		TryEquip(m_CandidateItem);
	}

	/// <summary>
	/// Does nothing without an item, while m_bNetLock is set, or while NGUITools.msk reports
	/// m_BCForAction as true, so a second request cannot start during a pending send or a running
	/// animation.
	/// </summary>
	void TryEquip(GachaItem item)
	{
		if(item == null)
		{
			return;
		}

		if(MyUIManager.instance.m_bNetLock == true)
		{
			return;
		}

		// 실행중인 AnimationCoroutine이 있을 수 있으니 방어
		if(NGUITools.msk(m_BCForAction) == true)
		{
			return;	
		}

		UsingGachaItem current_item = null;
		GachaItem target_item = GetTargetItem();
		if(target_item != null)
		{
			// Only a UsingGachaItem target supplies an id; otherwise current_item_id stays 0 in
			// the packet.
			current_item = target_item as UsingGachaItem;
		}

		int current_item_id = 0;
		int detached_item_id = 0;
		if(current_item != null)
		{
			current_item_id = (int)current_item.m_UniqueID;
		}

		ItemWinType iwt = GetWinType();
		if(iwt == ItemWinType.BUFF_SKILL_ITEM_WIN)
		{
			// The buff path sets the lock itself before sending hero_equip with the hero's id and
			// type, the new item's id, 0 and the current item's id.
			MyUIManager.instance.m_bNetLock = true;

			GachaItem pg = GetParentHero();
			
			GamePacketSend.instance.hero_equip((int)pg.m_UniqueID, pg.m_ObjectType, (int)item.m_UniqueID, 0, current_item_id);
		}
		else if(iwt == ItemWinType.ENCHANT_ITEM_WIN)
		{
			// Enchant sends go through SendEnchantPacket. Window types other than buff and enchant
			// send nothing.
			StartCoroutine(SendEnchantPacket((int)item.m_UniqueID, current_item_id));
		}
	}

	/// <summary>
	/// Sends on its first step and ends at once. If the parent AI is not an AIBuilding, no lock is
	/// set and no packet goes out.
	/// </summary>
	IEnumerator SendEnchantPacket(int enchantItemId, int detachedItemId)
	{
		AIBuilding building = GetParentAI() as AIBuilding;
		
		if(building != null)
		{
			MyUIManager.instance.m_bNetLock = true;
			
			// The building's object id is built from its unique id, Relation.ME and its type, and
			// then cast to int for the packet.
			int objectId = (int)GenerateID.GetHotObjectId(building.m_IO.m_UniqueId, Relation.ME, (int)building.m_AIRecord.m_ObjectTypeEnum);

			GamePacketSend.instance.ower_equip_enchant(
				enchantItemId, detachedItemId, 
				objectId, (int)building.m_AIRecord.m_ObjectTypeEnum);
		}

		yield break; 
	}

	/// <summary>
	/// Called when an item change is received. It starts only the animation; the list and UI are
	/// rebuilt later in OnFinishEquipAction.
	/// </summary>
	public override void OnRecvItemChange()
	{
		PlayEquipAction();
	}

	void OnWithdrawBtn(GameObject sender)
	{
		TryUnEquip();
	}

	/// <summary>
	/// Checks run in order: parent AI, busy animation, target present and a UsingGachaItem, then
	/// the net lock. Only after all of these pass is the lock set and SendAIUnGacha sent with the
	/// parent's id and type and the target item's id.
	/// </summary>
	void TryUnEquip()
	{		
		AIObject parentAi = GetParentAI();
		if(null == parentAi)
		{
			return;
		}

		// 실행중인 AnimationCoroutine이 있을 수 있으니 방어
		if(NGUITools.msk(m_BCForAction) == true)
		{
			return;	
		}

		GachaItem target_item = GetTargetItem();

		if(target_item == null)
		{
			return;
		}

		UsingGachaItem target_usingItem = target_item as UsingGachaItem;
		if(target_usingItem == null)
		{
			return;
		}

		int target_item_id = (int)target_usingItem.m_UniqueID;
		
		if(MyUIManager.instance.m_bNetLock == true)
		{
			return;
		}

		MyUIManager.instance.m_bNetLock = true;

		GamePacketSend.instance.SendAIUnGacha(0, 
					parentAi.m_IO.m_UniqueId, parentAi.m_AIRecord.m_ObjectTypeEnum, 0,
					target_item_id, null);
	}

	/// <summary>
	/// Shows m_BCForAction for the whole animation, and that keeps TryEquip and TryUnEquip from
	/// acting. If a non-empty target icon exists, its glow effects stop and its item area tweens
	/// toward the selected candidate's icon. The after icon also stops its effects and plays its
	/// own tween whether or not there is a target.
	/// </summary>
	void PlayEquipAction()
	{
		MyAudioManager.PlaySoundType(ObjectTypeEnum.SETCARD_SOUND, false);
		NGUITools.msp(m_BCForAction, true);

		PlayChangedCurCardEffect();

		UIEffectEmitter changeEffEmit = m_ChangeEffEmitterGO.GetComponent<UIEffectEmitter>();
		if(changeEffEmit != null)
		{
			changeEffEmit.PlayEffect();
		}

		GachaItem targetItem = GetTargetItem();
		if(targetItem != null)
		{
			ItemIcon curItemIcon = m_CurItemIcon.GetComponent<ItemIcon>();
			if(curItemIcon != null && curItemIcon.m_curState != GachaIconState.EMPTY)
			{
				if(curItemIcon.m_ObjIconFrontEffect != null)
				{
					UIEffectEmitter curItemIconEffEmit_1 = curItemIcon.m_ObjIconFrontEffect.GetComponent<UIEffectEmitter>();
					if(curItemIconEffEmit_1 != null)
					{
						curItemIconEffEmit_1.StopEffect();
					}
				}
				if(curItemIcon.m_ObjIconBackEffect != null)
				{
					UIEffectEmitter curItemIconEffEmit_2 = curItemIcon.m_ObjIconBackEffect.GetComponent<UIEffectEmitter>();
					if(curItemIconEffEmit_2 != null)
					{
						curItemIconEffEmit_2.StopEffect();
					}
				}

				UITweenController curItemAreaTween = curItemIcon.m_ItemAreaGO.GetComponent<UITweenController>();
				if(curItemAreaTween != null)
				{
					foreach(UITweener ut in curItemAreaTween.TweenerList)
					{
						// With no candidate the tween keeps its original end point but is still
						// played below.
						if(m_CandidateItem == null)
						{
							break;
						}

						if(ut is TweenPosition)
						{
							TweenPosition tp = ut as TweenPosition;
							
							GameObject candidateIconGO = null;
							int iconCnt = m_CandidateItems.Count;
							for(int i = 0;i < iconCnt;++i)
							{
								ItemIcon iter = m_CandidateItems[i];
								// The candidate's icon is found by matching unique id, not by
								// reference.
								if(iter.m_DataItem.m_UniqueID == m_CandidateItem.m_UniqueID)
								{
									candidateIconGO = iter.gameObject;
									break;
								}
							}
							
							if(candidateIconGO != null)
							{
								// The candidate icon's world position is converted into
								// m_CurItemIcon's local space. The tween's own z is kept so that
								// only x and y move.
								Vector3 destPos = m_CurItemIcon.transform.InverseTransformPoint(candidateIconGO.transform.position);
								destPos.z = tp.to.z;
								tp.to = destPos;
								
								PlayChangedCandiEffect(destPos);
							}
							
							// Only the first TweenPosition in the list is retargeted.
							break;
						}
					}

					curItemAreaTween.PlayTween();
				}
			}
		}

		ItemIcon desturtedIcon = m_AfterItemIcon.GetComponent<ItemIcon>();
		if(desturtedIcon != null)
		{
			if(desturtedIcon.m_ObjIconFrontEffect != null)
			{
				UIEffectEmitter desIconEffEmit_1 = desturtedIcon.m_ObjIconFrontEffect.GetComponent<UIEffectEmitter>();
				if(desIconEffEmit_1 != null)
				{
					desIconEffEmit_1.StopEffect();
				}
			}
			if(desturtedIcon.m_ObjIconBackEffect != null)
			{
				UIEffectEmitter desIconEffEmit_2 = desturtedIcon.m_ObjIconBackEffect.GetComponent<UIEffectEmitter>();
				if(desIconEffEmit_2 != null)
				{
					desIconEffEmit_2.StopEffect();
				}
			}

			UITweenController itemAreaTween = desturtedIcon.m_ItemAreaGO.GetComponent<UITweenController>();
			if(itemAreaTween != null)
			{
				itemAreaTween.PlayTween();
			}
		}
	}

	/// <summary>
	/// Order matters here. The refresh list must be rebuilt before its count is compared with the
	/// current icons, and the selection is cleared before m_BCForAction is passed false again.
	/// </summary>
	public void OnFinishEquipAction()
	{
		UpdateTargetItemUI();
		UpdateItemsForRefreshList();
		UpdateEnchantCandiDesc();

		int refreshCnt = m_ItemsForRefresh.Count;
		// A count change, such as one item used up, needs a full rebuild. An equal count reuses
		// the existing icons.
		if(m_CandidateItems.Count != refreshCnt)
		{
			UpdateCandidateDragPanel();
		}
		else
		{
			RefreshCandidateDragPanel();
		}

		// Clearing the selection also runs OnSetCandidate, which resets the buttons and info
		// panels to the no-candidate state.
		OnSelectCandidate(null);

		AIObject parentAi = GetParentAI();
		if(null != parentAi)
		{
			MyUIManager.instance.m_SelectManager.UpdateTargetMenu(parentAi);
		}

		m_CandidateItem = null;
		NGUITools.msp(m_BCForAction, false);
	}

	/// <summary>
	/// The buff window keeps only BUFFSKILL items. The enchant window keeps only ITEM items, and on
	/// the change tab it also requires a class match and a level limit. Other window types keep
	/// every item.
	/// </summary>
	void UpdateItemsForRefreshList()
	{
		GameClient player = MyGameManager.instance.m_ActivePlayer;
		ItemManager item_manager = player.item_manager;

		ItemWinType winType = GetWinType();
		ItemWinTabType tabType = GetCurTabType();
		AIObject targetAi = GetParentAI();

		m_ItemsForRefresh.Clear();
		int item_cnt = item_manager.m_GachaItems.Count;
		for(int i = 0;i < item_cnt;++i)
		{
			GachaItem iter = item_manager.m_GachaItems[i];
			if(winType == ItemWinType.BUFF_SKILL_ITEM_WIN)
			{
				if(iter.m_ObjectGroup != ObjectGroupEnum.BUFFSKILL)
				{
					continue;
				}
			}
			else if(winType == ItemWinType.ENCHANT_ITEM_WIN)
			{
				if(iter.m_ObjectGroup != ObjectGroupEnum.ITEM)
				{
					continue;
				}

				if(tabType == ItemWinTabType.CHANGE_TAB)
				{
					// The enchant's target class must equal the building's class type, or the
					// enchant is left out.
					ObjectClassTypeEnum targetObjClassType = MyGameManager.instance.m_XmlDb.m_BuildingEnchantXmlDb.GetTargetClass(iter.m_ObjectType);
					if(targetAi.m_AIRecord.m_ObjectClassType != targetObjClassType)
					{
						continue;
					}

					// An enchant is only listed if its level (the building level it requires) is at most
					// the building's level; for example a level 5 enchant is left out for a level 4 building.
					if(iter.m_Level > targetAi.Level)
					{
						continue;
					}
				}
			}

			m_ItemsForRefresh.Add(iter);
		}
	}

	/// <summary>
	/// Assumes m_CandidateItems has at least as many entries as m_ItemsForRefresh;
	/// OnFinishEquipAction calls it only when the counts are equal. Only icons whose unique id
	/// differs at the same index are redrawn. For example, with five icons where only index 2
	/// changed, UpdateItemIcon runs once.
	/// </summary>
	void RefreshCandidateDragPanel()
	{
		int curGrade = 0;
		int curLevel = 0;			
		{
			GachaItem targetItem = GetTargetItem();
			if(targetItem != null)
			{
				MyUIManager.instance.GetGachaGradeLevel(targetItem.m_ObjectType, targetItem.m_Level, out curGrade, out curLevel);
			}
		}			

		int iconCnt = m_ItemsForRefresh.Count;
		for(int i = 0;i < iconCnt;++i)
		{
			ItemIcon itemIcon = m_CandidateItems[i].GetComponent<ItemIcon>();

			GachaItem itemForRefresh = m_ItemsForRefresh[i];
			
			if(itemIcon.m_DataItem.m_UniqueID != itemForRefresh.m_UniqueID)
			{
				UpdateItemIcon(itemIcon, itemForRefresh);
			}
		}
	}

	void PlayChangedCurCardEffect()
	{
		UIEffectEmitter changedEffEmit = m_ChangedCurCardEffEmitterGO.GetComponent<UIEffectEmitter>();

		if(changedEffEmit != null)
		{
			changedEffEmit.PlayEffect();
		}
	}
		
	void PlayChangedCandiEffect(Vector3 destPos)
	{
		// Moved to the candidate icon's computed position before playing, so the effect shows at
		// the swap destination.
		m_ChangedCandiEffEmitterGO.transform.localPosition = destPos;
	
		UIEffectEmitter changedEffEmit = m_ChangedCandiEffEmitterGO.GetComponent<UIEffectEmitter>();
				
		if(changedEffEmit != null)
		{
			changedEffEmit.PlayEffect();
		}
	}
	
	//--------------- visual update ------------------

	void UpdateItemInfo()
	{
		ItemWinType winType = GetWinType();
		if(winType == ItemWinType.BUFF_SKILL_ITEM_WIN)
		{
			UpdateBuffItemInfo();
		}
		else if(winType == ItemWinType.ENCHANT_ITEM_WIN)
		{
			UpdateEnchantItemInfo();
		}
	}

	/// <summary>
	/// Each side shows the localized buff-type name and its effect value. For an effect value of
	/// 15, plus types show "+15" and other types show "+15%". The arrow shows only when both a
	/// target and a candidate exist.
	/// </summary>
	void UpdateBuffItemInfo()
	{	
		ItemWinType winType = GetWinType();
		if(winType != ItemWinType.BUFF_SKILL_ITEM_WIN)
		{
			return;
		}
		
		GachaItem targetItem = GetTargetItem();

		string curDescKey = String.Empty;
		string curDescValue = String.Empty;
		string postDescKey = String.Empty;
		string postDescValue = String.Empty;

		if(targetItem != null)
		{
			BuffSkillXml buffSkillXml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(targetItem.m_ObjectType, targetItem.m_Level);
			if(buffSkillXml != null)
			{
				curDescKey = Localization.instance.Get(buffSkillXml.m_bufftype.ToString());
				if(MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.IsPlusType(buffSkillXml.m_bufftype))
				{
					curDescValue = "+" + buffSkillXml.m_EffectValue.ToString();
				}
				else
				{
					curDescValue = "+" + buffSkillXml.m_EffectValue.ToString() + "%";
				}
			}
		}

		SetCurDescription(curDescKey, curDescValue);
		
		// set candidate

		if(m_CandidateItem != null)
		{
			BuffSkillXml buffSkillXml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(m_CandidateItem.m_ObjectType, m_CandidateItem.m_Level);
			if(buffSkillXml != null)
			{
				postDescKey = Localization.instance.Get(buffSkillXml.m_bufftype.ToString());
				if(MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.IsPlusType(buffSkillXml.m_bufftype))
				{
					postDescValue = "+" + buffSkillXml.m_EffectValue.ToString();
				}
				else
				{
					postDescValue = "+" + buffSkillXml.m_EffectValue.ToString() + "%";
				}
			}
		}

		SetPostDescription(postDescKey, postDescValue);

		bool isVisibleArrow = ((targetItem != null) && (null != m_CandidateItem));
		SetVisibleItemDescArrow(isVisibleArrow);
	}
	
	/// <summary>
	/// The main bar shows the target's exp divided by its max exp, clamped to 0..1. A max-level
	/// item shows a full bar and "MaxExp", and with no target the text is "0/0". For example, a
	/// target at 30/120 fills 0.25, and a candidate at 90/200 gives "30/120 -&gt; 90/200" with the
	/// add slider at 0.45.
	/// </summary>
	protected override void UpdateTargetExp()
	{
		float targetExpDelta = 0.0f;
		string targetExpStr = String.Empty;
		int start_item_exp_int = 0;
		bool isMaxLevel = false;
		int maxLevel = 0;

		GachaItem targetItem = GetTargetItem();
		if(targetItem != null)
		{
			if(targetItem.m_Level == targetItem.GetMaxLevel())
			{
				isMaxLevel = true;
				targetExpDelta = 1.0f;
				targetExpStr = Localization.instance.Get("MaxExp");
			}
			else
			{
				int itemMaxExp = GetItemMaxExp(targetItem);			
				start_item_exp_int = targetItem.m_Exp;
				// A zero max exp leaves the ratio at 0 rather than dividing by zero.
				if(itemMaxExp != 0)
				{
					targetExpDelta = (float)targetItem.m_Exp / (float)itemMaxExp;
				}
				
				targetExpDelta = Mathf.Clamp01(targetExpDelta);
				
				targetExpStr = targetItem.m_Exp.ToString() + "/" + itemMaxExp.ToString();
			}
		}
		else
		{
			targetExpStr = "0/0";
		}
		
		float postTargetExpDelta = 0.0f;
		if(m_CandidateItem != null)
		{
			int additemLevel = 0;
			int additemExp = 0;
						
			float postValue = (float)m_CandidateItem.m_Exp;			
			int itemMaxExp = GetItemMaxExp(m_CandidateItem);
			if(itemMaxExp != 0)
			{
				postTargetExpDelta = (float)postValue / (float)itemMaxExp;
			}

			postTargetExpDelta = Mathf.Clamp01(postTargetExpDelta);
			
			// The candidate's ratio is computed first and then overridden to 1 if the candidate is
			// at max level.
			if(m_CandidateItem.m_Level == m_CandidateItem.GetMaxLevel())
			{
				postTargetExpDelta = 1.0f;
				targetExpStr = targetExpStr + " -> " + Localization.instance.Get("MaxExp");
			}
			else
			{
				targetExpStr = targetExpStr + " -> " + postValue.ToString() + "/" + itemMaxExp.ToString();
			}
		}
		
		if(m_TargetAddExpSlider != null)
		{
			GradualSlider gradualSlider = m_TargetAddExpSlider.GetComponent<GradualSlider>();
			if(gradualSlider != null)
			{
				// The candidate's ratio goes to the add slider through SetStartValue, and the
				// target's ratio goes to the main slider below.
				gradualSlider.SetStartValue(postTargetExpDelta);
			}
		}
		
		if(m_TargetExpLabel != null)
		{
			UILabel expLabel = m_TargetExpLabel.GetComponent<UILabel>();
			if(expLabel != null)
			{
				expLabel.text = targetExpStr;
			}
		}

		if(m_TargetExpSlider != null)
		{
			UISlider expSlider = m_TargetExpSlider.GetComponent<UISlider>();
			if(expSlider != null)
			{
				expSlider.value = targetExpDelta;
			}
		}
	}

	/// <summary>
	/// The enchant window shows no before/after text, so both descriptions are cleared and the
	/// arrow is hidden.
	/// </summary>
	void UpdateEnchantItemInfo()
	{	
		ItemWinType winType = GetWinType();
		if(winType != ItemWinType.ENCHANT_ITEM_WIN)
		{
			return;
		}
		
		SetCurDescription(String.Empty, String.Empty);
		SetPostDescription(String.Empty, String.Empty);
		SetVisibleItemDescArrow(false);
	}

	/// <summary>
	/// Fills the localized required-level text with the candidate's level; a level 5 candidate
	/// formats it with "5". The text is hidden when there is no candidate, and other window types
	/// leave it untouched.
	/// </summary>
	void UpdateEnchantCandiDesc()
	{
		ItemWinType winType = GetWinType();
		if(winType != ItemWinType.ENCHANT_ITEM_WIN)
		{
			return;
		}

		if(m_CandidateItem != null)
		{
			string strLevelDesc = Localization.instance.Get("RequireLevelDescription_1");
			string strLevelDescPost = String.Format(strLevelDesc, m_CandidateItem.m_Level.ToString());		
			
			NGUITools.msp(m_EnchantCandiDescGO, true);
			UILabel levelDescLabel = m_EnchantCandiLabel.GetComponent<UILabel>();
			if(levelDescLabel != null)
			{
				levelDescLabel.text = strLevelDescPost;
			}
		}
		else
		{
			NGUITools.msp(m_EnchantCandiDescGO, false);
		}			
	}
}
