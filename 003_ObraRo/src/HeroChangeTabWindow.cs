/*
 * Lets the player pick one hero card from a candidate panel to equip on the parent altar, or to
 * swap with the hero already there. Selecting a candidate swaps which enable/disable button is
 * shown and fills the before/after compare UI. The exchange click sends an equip packet under the
 * shared net lock. OnHeroEquip then stores the returned item as the new target and plays the swap
 * animation, and OnFinishEquipAction rebuilds the candidate panel and clears the selection. When
 * the tab is deactivated, the target's item and buff skills are pushed to the parent's AI object
 * unless that item is already the altar's equipped hero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HeroChangeTabWindow : HeroTabWindowBase
{

	// buttons a position change after select candidate (disable/enable) switch

	public GameObject m_EnableExchangeButton;
	public GameObject m_DisableExchangeButton;

	/// <summary>
	/// The equip pair is used when the altar has no target hero yet, and the exchange pair when it
	/// already has one.
	/// </summary>
	public GameObject m_EnableEquipBtn;
	public GameObject m_DisableEquipBtn;

	/// <summary>
	/// This object is active for the length of an equip animation. TryEquip refuses to run while it
	/// is active, so it acts as a busy flag.
	/// </summary>
	public GameObject m_BCForAction;

	public GameObject m_ChangeEffEmitterGO;
	public GameObject m_ChangedCurCardEffEmitterGO;
	/// <summary>
	/// Before each play, this emitter is moved onto the slot of the candidate being swapped in.
	/// </summary>
	public GameObject m_ChangedCandiEffEmitterGO;
	/// <summary>
	/// Rebuilt in OnFinishEquipAction from the item manager's HERO items, in their original order.
	/// RefreshCandidateDragPanel pairs its entries index for index with m_CandidateItems.
	/// </summary>
	List<GachaItem> m_heroItems = new List<GachaItem>();

	void Start()
	{
		base.Start();
	}

	// Update is called once per frame
	void Update()
	{
		base.Update();
	}

	public override void OnDeactiveTabWindow()
	{
		// After Equip
		if (m_ParentAI)
		{
			if (m_ParentAI.m_IO != null)
			{
				bool isSendPacket = true;
				// The cast assumes the parent AI is an AIHeroAltar. Matching unique IDs mean the
				// altar already holds this item, so nothing is re-sent.
				UsingGachaItem equippedItem = ((AIHeroAltar)m_ParentAI).GetHeroItem();
				if (equippedItem != null)
				{
					if (equippedItem.m_UniqueID == m_TargetItem.m_UniqueID)
					{
						// Not Equip state
						isSendPacket = false;
					}
				}
				if (isSendPacket && m_TargetItem != null)
				{
					ItemManager itemMgr = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
					m_ParentAI.m_IO.m_AIO.OnEquipUnitItem((UsingGachaItem)m_TargetItem);
					// The buff list is looked up by the item's unique ID after OnEquipUnitItem has
					// been called with the same item.
					List<BuffSkillXml> buffList = itemMgr.GetEquipedBuffSkill(m_TargetItem.m_UniqueID);
					m_ParentAI.m_IO.m_AIO.OnChangeEquipBuffSkill(buffList);
				}
			}
		}
		base.OnDeactiveTabWindow();
	}

	/// <summary>
	/// Clears the old selection before the base stores mode, parent and target. It then empties the
	/// after icon, rebuilds the candidates and lets OnSetCandidate pick the button. Hiding the busy
	/// blocker last means TryEquip accepts requests again.
	/// </summary>
	public override void OnActiveTabWindow(HeroPopupWindowTab mode, AIObject parentAI, GachaItem targetItem)
	{
		m_CandidateItem = null;
		base.OnActiveTabWindow(mode, parentAI, targetItem);
		SetAfterItemIconAsEmpty();
		UpdateCandidateDragPanel();
		OnSetCandidate();
		NGUITools.SetActive(m_BCForAction, false);
	}

	/// <summary>
	/// Each effect is spawned from pool "p" and despawned at once, which warms the pool. The three
	/// window emitters are warmed only when they have a non-NONE effect, and every HERO item gets
	/// its level's front and back card effect.
	/// </summary>
	protected override void PrecacheCardEffect()
	{
		GameObject particleObject = null;
		GameObject spawnedGO = null;

		UIEffectEmitter effEmitter = null;

		// change frame
		effEmitter = m_ChangeEffEmitterGO.GetComponent<UIEffectEmitter>();
		if (null != effEmitter)
		{
			if (effEmitter.m_effectEnum != ObjectTypeEnum.NONE)
			{
				particleObject = IsoMapManager.instance.db.GetEffectObject(effEmitter.m_effectEnum);
				spawnedGO = PoolManager.pools["p"].Spawn(particleObject, Vector3.zero, Quaternion.identity);
				PoolManager.pools["p"].Despawn(spawnedGO);
			}
		}

		// cur card
		effEmitter = m_ChangedCurCardEffEmitterGO.GetComponent<UIEffectEmitter>();
		if (null != effEmitter)
		{
			if (effEmitter.m_effectEnum != ObjectTypeEnum.NONE)
			{
				particleObject = IsoMapManager.instance.db.GetEffectObject(effEmitter.m_effectEnum);
				spawnedGO = PoolManager.pools["p"].Spawn(particleObject, Vector3.zero, Quaternion.identity);
				PoolManager.pools["p"].Despawn(spawnedGO);
			}
		}

		// candidate
		effEmitter = m_ChangedCandiEffEmitterGO.GetComponent<UIEffectEmitter>();
		if (null != effEmitter)
		{
			if (effEmitter.m_effectEnum != ObjectTypeEnum.NONE)
			{
				particleObject = IsoMapManager.instance.db.GetEffectObject(effEmitter.m_effectEnum);
				spawnedGO = PoolManager.pools["p"].Spawn(particleObject, Vector3.zero, Quaternion.identity);
				PoolManager.pools["p"].Despawn(spawnedGO);
			}
		}

		// card effect

		ItemManager itemMgr = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		int count = itemMgr.m_GachaItems.Count;
		for (int i = 0; i < count; i++)
		{
			GachaItem item = itemMgr.m_GachaItems[i];
			if (item.m_ObjectGroup == ObjectGroupEnum.HERO)
			{
				ObjectTypeEnum effectType = ObjectTypeEnum.NONE;
				effectType = MyUIManager.instance.GetObjectTypeFrontEffect(item.m_ObjectType, item.m_Level, true);
				if (effectType != ObjectTypeEnum.NONE)
				{
					particleObject = IsoMapManager.instance.db.GetEffectObject(effectType);
					spawnedGO = PoolManager.pools["p"].Spawn(particleObject, Vector3.zero, Quaternion.identity);
					PoolManager.pools["p"].Despawn(spawnedGO);
				}

				effectType = MyUIManager.instance.GetObjectTypeBackEffect(item.m_ObjectType, item.m_Level, true);
				if (effectType != ObjectTypeEnum.NONE)
				{
					particleObject = IsoMapManager.instance.db.GetEffectObject(effectType);
					spawnedGO = PoolManager.pools["p"].Spawn(particleObject, Vector3.zero, Quaternion.identity);
					PoolManager.pools["p"].Despawn(spawnedGO);
				}
			}
		}

	}

	/// <summary>
	/// The before side comes from m_TargetItem and the after side from m_CandidateItem. A missing
	/// side stays NONE, level 0, with null records. Gauges are hidden only when both types are
	/// NONE, and stat infos only when both AI records are null. For example, with a target and no
	/// candidate, the gauges compare the target's type and level against NONE at level 0.
	/// </summary>
	private void UpdateCompareUI()
	{
		AIRecordXml beforeAIRecord = null;
		AIRecordXml afterAIRecord = null;
		ObjectLevelXml beforeLevelRec = null;
		ObjectLevelXml afterLevelRec = null;
		bool bHigherLevel = true;
		if (m_TargetItem == null)
		{
			bHigherLevel = false;
		}
		else if (m_TargetItem.GetMaxLevel() == m_TargetItem.m_Level)
		{
			bHigherLevel = false;
		}
		ObjectTypeEnum typeBefore = ObjectTypeEnum.NONE;
		int levelBefore = 0;
		if (m_TargetItem != null)
		{
			typeBefore = m_TargetItem.m_ObjectType;
			levelBefore = m_TargetItem.m_Level;
			beforeAIRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(typeBefore);
			beforeLevelRec = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(typeBefore, levelBefore);
		}
		ObjectTypeEnum typeAfter = ObjectTypeEnum.NONE;
		int levelAfter = 0;
		if (m_CandidateItem != null)
		{
			typeAfter = m_CandidateItem.m_ObjectType;
			levelAfter = m_CandidateItem.m_Level;
			afterAIRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(typeAfter);
			afterLevelRec = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(typeAfter, levelAfter);
		}
		if (this.m_CompareGages != null)
		{
			if (typeBefore == ObjectTypeEnum.NONE && typeAfter == ObjectTypeEnum.NONE)
			{
				NGUITools.SetActive(m_CompareGages, false);
			}
			else
			{
				NGUITools.SetActive(m_CompareGages, true);
				InfoGages infoGages = m_CompareGages.GetComponent<InfoGages>();
				if (infoGages)
				{
					infoGages.SetHeroCompareGages(typeBefore, levelBefore, typeAfter, levelAfter, true);
				}
			}
		}
		if (this.m_CompareStatInfos != null)
		{
			if (beforeAIRecord == null && afterAIRecord == null)
			{
				NGUITools.SetActive(m_CompareStatInfos, false);
			}
			else
			{
				NGUITools.SetActive(m_CompareStatInfos, true);
				CompareStatInfo compareStatInfo = m_CompareStatInfos.GetComponent<CompareStatInfo>();
				if (compareStatInfo)
				{
					compareStatInfo.UpdateCompareStatInfos(beforeAIRecord, beforeLevelRec, afterAIRecord, afterLevelRec);
				}
			}
		}
	}

	/// <summary>
	/// Keeps a single selection: every icon is deselected and only the clicked one is reselected.
	/// Clicking the same icon again keeps it selected, and passing null clears the selection.
	/// </summary>
	protected override void OnSelectCandidate(ItemIcon item)
	{
		m_CandidateItem = null;
		if (item != null)
		{
			m_CandidateItem = item.m_DataItem;
		}
		for (int i = 0; i < m_CandidateItems.Count; i++)
		{
			m_CandidateItems[i].SetSelected(false);
		}
		if (item != null)
		{
			item.SetSelected(true);
		}
		OnSetCandidate();
	}

	/// <summary>
	/// All four buttons are hidden first, then at most one is shown. With no candidate, Disable
	/// Equip shows when there is no target and Disable Exchange when there is one. With a
	/// candidate, Enable Equip shows when there is no target and Enable Exchange when there is one.
	/// </summary>
	private void OnSetCandidate()
	{
		if (this.m_EnableExchangeButton != null)
		{
			NGUITools.SetActive(m_EnableExchangeButton, false);
		}
		if (this.m_DisableExchangeButton != null)
		{
			NGUITools.SetActive(m_DisableExchangeButton, false);
		}

		if (this.m_EnableEquipBtn != null)
		{
			NGUITools.SetActive(m_EnableEquipBtn, false);
		}
		if (this.m_DisableEquipBtn != null)
		{
			NGUITools.SetActive(m_DisableEquipBtn, false);
		}

		if (m_CandidateItem == null)
		{
			SetAfterItemIconAsEmpty();
			if (m_TargetItem == null)
			{
				if (this.m_DisableEquipBtn != null)
				{
					NGUITools.SetActive(m_DisableEquipBtn, true);
				}
			}
			else
			{
				if (this.m_DisableExchangeButton != null)
				{
					NGUITools.SetActive(m_DisableExchangeButton, true);
				}
			}
		}
		else
		{
			MyAudioManager.PlaySoundType(ObjectTypeEnum.TOUCHCARD_SOUND);
			SetAfterItemIcon(m_CandidateItem);
			if (m_TargetItem == null)
			{
				if (this.m_EnableEquipBtn != null)
				{
					NGUITools.SetActive(m_EnableEquipBtn, true);
				}
			}
			else
			{
				if (this.m_EnableExchangeButton != null)
				{
					NGUITools.SetActive(m_EnableExchangeButton, true);
				}
			}
		}
		UpdateCompareUI();
	}

	public void OnClickExchangeBtn()
	{
		if (m_CandidateItem == null)
		{
			return;
		}
		TryEquip(m_CandidateItem);
	}

	/// <summary>
	/// Stops on a null item, a held net lock or an active busy blocker. A sleeping altar opens the
	/// wake-up box instead of equipping. The previous unique ID is 0 when the altar has no target
	/// hero.
	/// </summary>
	void TryEquip(GachaItem item)
	{
		if (item == null)
		{
			return;
		}
		if (MyUIManager.instance.m_bNetLock == true)
		{
			return;
		}
		if (NGUITools.GetActive(m_BCForAction))
		{
			return;
		}
		if (IsInSleep())
		{
			MyUIManager.instance.m_SelectManager.OpenWakeUpMsgBox(true, m_ParentAI);
			return;
		}
		int prevUniqueID = 0;
		if (m_TargetItem != null)
		{
			prevUniqueID = (int)m_TargetItem.m_UniqueID;
		}
		if (MyUIManager.instance.m_bNetLock == false)
		{
			// The lock is taken before the send, so later clicks return at the guard above until
			// the lock is released.
			MyUIManager.instance.m_bNetLock = true;
			GamePacketSend.instance.SendHeroEquip((int)item.m_UniqueID, m_ParentAI.m_IO.m_UniqueId, m_ParentAI.m_AIRecord.m_ObjectTypeEnum, 0, prevUniqueID);
		}
	}
	// internal
	public override void OnHeroEquip(UsingGachaItem item)
	{
		// The base runs before the active check, so it sees every equip result even when this
		// window's object is inactive.
		base.OnHeroEquip(item);
		if (NGUITools.GetActive(this.gameObject) == false) // while Active Destroied object
		{
			return;
		}
		// The new target is set before the animation so that OnFinishEquipAction's
		// UpdateTargetItemUI shows the equipped hero.
		m_TargetItem = item;
		// 장착 액션 보여주기
		StartCoroutine(PlayEquipAction());
	}

	/// <summary>
	/// The body contains no yield before its end, so all of it runs inside the StartCoroutine call.
	/// It turns on the busy blocker, plays the swap effects and stops both icons' card effects. It
	/// then aims the before icon's position tween at the chosen candidate's slot and starts both
	/// icons' tweens.
	/// </summary>
	private IEnumerator PlayEquipAction()
	{
		MyAudioManager.PlaySoundType(ObjectTypeEnum.SETCARD_SOUND);

		NGUITools.SetActive(m_BCForAction, true);
		PlayChangedCurCardEffect();

		UIEffectEmitter effEmitter = m_ChangeEffEmitterGO.GetComponent<UIEffectEmitter>();
		if (effEmitter)
		{
			effEmitter.PlayEffect();
		}

		// 현재 아이템
		if (null != m_BeforeItemIcon)
		{
			HeroIcon heroIcon = m_BeforeItemIcon.GetComponent<HeroIcon>();
			if (heroIcon)
			{
				if (heroIcon.m_ObjIconFrontEffect)
				{
					UIEffectEmitter frontEffEmitter = heroIcon.m_ObjIconFrontEffect.GetComponent<UIEffectEmitter>();
					if (frontEffEmitter)
					{
						frontEffEmitter.StopEffect();
					}
				}
				if (heroIcon.m_ObjIconBackEffect)
				{
					UIEffectEmitter backEffEmitter = heroIcon.m_ObjIconBackEffect.GetComponent<UIEffectEmitter>();
					if (backEffEmitter)
					{
						backEffEmitter.StopEffect();
					}
				}
			}

			UITweenController tweenController = heroIcon.m_ItemAreaGO.GetComponent<UITweenController>();
			if (tweenController)
			{
				UITweener[] tweenerList = tweenController.TweenerList;
				for (int i = 0; i < tweenerList.Length; i++)
				{
					UITweener tweener = tweenerList[i];
					// With no candidate, the tween destinations keep their existing values.
					if (this.m_CandidateItem == null)
					{
						break;
					}
					if (tweener is TweenPosition)
					{
						TweenPosition tpt = (TweenPosition)tweener;
						GameObject targetGO = null;
						int candidateCount = m_CandidateItems.Count;
						for (int j = 0; j < candidateCount; j++)
						{
							ItemIcon item = m_CandidateItems[j];
							if (item.m_DataItem.m_UniqueID == m_CandidateItem.m_UniqueID)
							{
								targetGO = item.gameObject;
								break;
							}
						}
						if (targetGO)
						{
							// The candidate's world position is converted into the before icon's
							// local space so it can serve as a TweenPosition target. The tween's
							// own z is kept.
							Vector3 destPos = m_BeforeItemIcon.transform.InverseTransformPoint(targetGO.transform.position);
							destPos.z = tpt.to.z;
							tpt.to = destPos;

							// Only the tween target is raised here. destPos was copied before this
							// line, so the candidate effect sits 30 units lower than the tween
							// end; for example, destPos.y of -40 gives a tween to y of -10 with
							// the effect at -40.
							tpt.to.y = tpt.to.y + 30; // Particle position Higher than Card
							PlayChangedCandiEffect(destPos);
						}
						// Only the first TweenPosition in the list is retargeted.
						break;
					}
				}
				tweenController.PlayTween();
			}
		}

		// 장착 아이템
		HeroIcon heroIcon2 = m_AfterItemIcon.GetComponent<HeroIcon>();
		if (heroIcon2)
		{
			if (heroIcon2.m_ObjIconFrontEffect)
			{
				UIEffectEmitter frontEffEmitter = heroIcon2.m_ObjIconFrontEffect.GetComponent<UIEffectEmitter>();
				if (frontEffEmitter)
				{
					frontEffEmitter.StopEffect();
				}
			}
			if (heroIcon2.m_ObjIconBackEffect)
			{
				UIEffectEmitter backEffEmitter = heroIcon2.m_ObjIconBackEffect.GetComponent<UIEffectEmitter>();
				if (backEffEmitter)
				{
					backEffEmitter.StopEffect();
				}
			}
			UITweenController tweenController2 = heroIcon2.m_ItemAreaGO.GetComponent<UITweenController>();
			if (tweenController2)
			{
				tweenController2.PlayTween();
			}
		}
		// The selection is dropped once the animation starts. OnFinishEquipAction also resets the
		// icons through OnSelectCandidate(null).
		m_CandidateItem = null;
		yield break;
	}

	/// after 
	public void OnFinishEquipAction()
	{
		UpdateTargetItemUI();
		ItemManager itemMgr = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
		int heroCount = itemMgr.m_GachaItems.Count;
		m_heroItems.Clear();
		for (int i = 0; i < heroCount; i++)
		{
			GachaItem item = itemMgr.m_GachaItems[i];
			if (item.m_ObjectGroup == ObjectGroupEnum.HERO)
			{
				m_heroItems.Add(item);
			}
		}
		int itemCount = m_heroItems.Count;
		if (m_CandidateItems.Count != itemCount)
		{
			UpdateCandidateDragPanel();
		}
		else
		{
			RefreshCandidateDragPanel();
		}
		OnSelectCandidate(null);

		// SetGachaMenu

		MyUIManager.instance.m_SelectManager.UpdateTargetMenu(m_ParentAI);

		NGUITools.SetActive(m_BCForAction, false);
	}

	/// <summary>
	/// Assumes m_heroItems holds exactly as many entries as m_CandidateItems, in slot order. A slot
	/// that already shows the same unique ID is left untouched.
	/// </summary>
	void RefreshCandidateDragPanel()
	{
		int num = m_CandidateItems.Count;
		for (int i = 0; i < num; i++)
		{
			ItemIcon iconObj = m_CandidateItems[i].GetComponent<ItemIcon>();
			GachaItem itemData = m_heroItems[i];
			if (iconObj.m_DataItem.m_UniqueID == itemData.m_UniqueID)
			{
				continue;
			}
			UpdateItemIcon(iconObj, itemData);
		}
	}

	// 현재 장비 이펙트
	void PlayChangedCurCardEffect()
	{
		UIEffectEmitter effEmitter = m_ChangedCurCardEffEmitterGO.GetComponent<UIEffectEmitter>();
		if (effEmitter)
		{
			effEmitter.PlayEffect();
		}
	}

	// 현재 장비 교체 영웅, 
	void PlayChangedCandiEffect(Vector3 destPos)
	{
		// destPos is in the before icon's local space and is used directly as this emitter's local
		// position.
		m_ChangedCandiEffEmitterGO.transform.localPosition = destPos;
		UIEffectEmitter effEmitter = m_ChangedCandiEffEmitterGO.GetComponent<UIEffectEmitter>();
		if (effEmitter)
		{
			effEmitter.PlayEffect();
		}
	}
}
