/*
 * Grade-up tab where one unequipped hero card is chosen as material to raise the target hero one
 * level. UpdateGradeUpButton and CheckCanMatForGradeUp apply the same material rules: the material
 * must not be equipped, must be able to level a buff skill, and must share the target's need
 * count. The button click sends the grade-up packet under the net lock. The reply arrives as the
 * "OnRecv_GradeUp" event, registered in Start, which plays the grade-up action.
 * CompleteGradeUpAction, called back from the effect, then refreshes the target, preview, compare
 * UI, candidates, button and menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroGradeUpTabWindow : HeroTabWindowBase
{
	// buttons a position change after select candidate (disable/enable) switch

	public GameObject m_EnableGradeUpButton;
	public GameObject m_DisableGradeUpButton;
	public GameObject m_GradeUpEffEmitterGO;
	/// <summary>
	/// Label that carries the target-side guide text shown by ShowDisableTargetGuilde.
	/// </summary>
	public GameObject m_LabelTargetDisableGO;

	void Start()
	{
		base.Start();
		// Without this registration, OnRUIEvent never receives the grade-up reply.
		RUIEventMgr.instance.AddReceiver("OnRecv_GradeUp", this.gameObject);
	}

	// Update is called once per frame
	void Update()
	{
		base.Update();
	}

	/// <summary>
	/// The after icon stays hidden until UpdateGradeUpButton finds a valid material, and the
	/// grade-up effect stays off until a reply arrives.
	/// </summary>
	public override void OnActiveTabWindow(HeroPopupWindowTab mode, AIObject parentAI, GachaItem targetItem)
	{
		base.OnActiveTabWindow(mode, parentAI, targetItem);
		if (m_AfterItemIcon)
		{
			NGUITools.SetActive(m_AfterItemIcon, false);
		}
		UpdateCompareUI();
		UpdateCandidateDragPanel();
		UpdateGradeUpButton();

		if (m_GradeUpEffEmitterGO)
		{
			NGUITools.SetActive(m_GradeUpEffEmitterGO, false);
		}
	}

	protected override void PrecacheCardEffect()
	{
		GameObject particleObject = null;
		GameObject spawnedGO = null;

		UIEffectEmitter effEmitter = null;

		// grade up
		effEmitter = m_GradeUpEffEmitterGO.GetComponent<UIEffectEmitter>();
		if (null != effEmitter)
		{
			if (effEmitter.m_effectEnum != ObjectTypeEnum.NONE)
			{
				particleObject = IsoMapManager.instance.db.GetEffectObject(effEmitter.m_effectEnum);
				spawnedGO = PoolManager.pools["p"].Spawn(particleObject, Vector3.zero, Quaternion.identity);
				PoolManager.pools["p"].Despawn(spawnedGO);
			}
		}
	}
	/// <summary>
	/// With no target, both compare widgets are hidden and nothing is computed. Otherwise the after
	/// side keeps the same type, one level higher unless the target is at max level. For example,
	/// level 3 of 5 compares 3 against 4 with level 4's record, while level 5 of 5 compares 5
	/// against 5 with a null after-level record.
	/// </summary>
	private void UpdateCompareUI()
	{
		if (m_TargetItem == null)
		{
			if (this.m_CompareGages != null)
			{
				NGUITools.SetActive(m_CompareGages, false);
			}

			if (this.m_CompareStatInfos != null)
			{
				NGUITools.SetActive(m_CompareStatInfos, false);
			}

			return;
		}
		else
		{
			if (this.m_CompareGages != null)
			{
				NGUITools.SetActive(m_CompareGages, true);
			}

			if (this.m_CompareStatInfos != null)
			{
				NGUITools.SetActive(m_CompareStatInfos, true);
			}
		}
		AIRecordXml beforeAIRecord = null;
		AIRecordXml afterAIRecord = null;
		ObjectLevelXml beforeLevelRec = null;
		ObjectLevelXml afterLevelRec = null;
		bool bHigherLevel = true;
		if (m_TargetItem.GetMaxLevel() == m_TargetItem.m_Level)
		{
			bHigherLevel = false;
		}
		ObjectTypeEnum type = ObjectTypeEnum.NONE;
		int levelBefore = 0;
		if (m_TargetItem != null)
		{
			type = m_TargetItem.m_ObjectType;
			levelBefore = m_TargetItem.m_Level;
			beforeAIRecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(type);
			beforeLevelRec = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(type, levelBefore);
		}
		afterAIRecord = beforeAIRecord;
		int levelAfter = levelBefore;
		if (bHigherLevel)
		{
			levelAfter = levelBefore + 1;
			afterLevelRec = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(type, levelAfter);
		}

		if (this.m_CompareGages != null)
		{
			// Gages
			InfoGages infoGages = m_CompareGages.GetComponent<InfoGages>();
			if (infoGages)
			{
				infoGages.SetHeroCompareGages(type, levelBefore, type, levelAfter, false);
			}
		}
		if (this.m_CompareStatInfos != null)
		{
			CompareStatInfo compareStatInfo = m_CompareStatInfos.GetComponent<CompareStatInfo>();
			if (compareStatInfo)
			{
				compareStatInfo.UpdateCompareStatInfos(beforeAIRecord, beforeLevelRec, afterAIRecord, afterLevelRec);
			}
		}
	}

	/// <summary>
	/// Toggles selection: the clicked icon's previous state is remembered, every icon is cleared,
	/// and then the clicked one is flipped. Clicking the selected card therefore leaves nothing
	/// selected, and m_SelectedCandidateItemss never holds more than one icon.
	/// </summary>
	protected override void OnSelectCandidate(ItemIcon item)
	{
		m_SelectedCandidateItemss.Clear();
		if (item != null)
		{
			MyAudioManager.PlaySoundType(ObjectTypeEnum.TOUCHCARD_SOUND);
			bool isSelected = item.m_bSelected;
			for (int i = 0; i < m_CandidateItems.Count; i++)
			{
				m_CandidateItems[i].SetSelected(false);
			}
			item.SetSelected(!isSelected);
			if (item.m_bSelected)
			{
				m_SelectedCandidateItemss.Add(item);
			}
		}

		UpdateGradeUpButton();
		base.OnSelectCandidate(item);
	}

	/// <summary>
	/// Returns true only when the target's level is a grade-up type and the target has at least
	/// needCount skill items. Every one of those items must also be at max level within its grade,
	/// and a null list gives false.
	/// </summary>
	bool IsBuffItemMaxLevel()
	{
		if (m_TargetItem == null)
		{
			return false;
		}
		int needCount;
		int needLevel;
		// get Gacha Level
		bool isTotemGradeUpType = MyUIManager.instance.GetGachaGradeLevel(m_TargetItem.m_ObjectType, m_TargetItem.m_Level, out needCount, out needLevel);
		if (isTotemGradeUpType)
		{
			// Check GachaItems grade and count
			bool useBuffItem = true;  // for delete exception
			List<UsingGachaItem> list = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaSkillItems(m_TargetItem.m_UniqueID, useBuffItem);
			if (list == null)
			{
				return false;
			}
			if (list.Count < needCount)
			{
				return false;
			}
			for (int i = 0; i < list.Count; i++)
			{
				if (MyUIManager.instance.IsMaxLevelInGrade(list[i].m_ObjectType, list[i].m_Level) == false)
				{
					return false;
				}
			}
			return true;
		}
		return false;
	}
	/// <summary>
	/// The flags pick the guide messages. bHigherLevel turns false only for a missing target or a
	/// target whose buff skill cannot level, not for max level. Material messages are ranked: an
	/// equipped material first, then no selection or a need-count mismatch, then a material that
	/// cannot level a buff skill.
	/// </summary>
	void UpdateGradeUpButton()
	{
		bool bEnableButton = true;
		bool bHigherLevel = true;
		bool bMatCount = true;
		bool bMatLevel = true;
		bool bEquippedMat = false;
		if (m_TargetItem == null)
		{
			bEnableButton = false;
			bHigherLevel = false;
		}
		else if (m_TargetItem.GetMaxLevel() == m_TargetItem.m_Level)
		{
			bEnableButton = false;
		}
		else if (m_TargetItem.LevelUpBuffSkill(m_TargetItem.m_ObjectType, m_TargetItem.m_Level) == false)
		{
			bEnableButton = false;
			bHigherLevel = false;
		}

		if (m_SelectedCandidateItemss.Count < 1)
		{
			bEnableButton = false;
		}
		else
		{
			GachaItem matItem = m_SelectedCandidateItemss[0].m_DataItem;
			int needCount;
			int needLevel;
			bool isTotemGradeUpType = MyUIManager.instance.GetGachaGradeLevel(m_TargetItem.m_ObjectType, m_TargetItem.m_Level, out needCount, out needLevel);

			int needCountTotem;
			int needLevelTotem;
			bool isTotemGradeUpTypeTotem = MyUIManager.instance.GetGachaGradeLevel(matItem.m_ObjectType, matItem.m_Level, out needCountTotem, out needLevelTotem);
			// Only the two needCount values decide this match. The need levels and the returned
			// grade-type flags are not compared.
			if (needCount != needCountTotem)
			{
				bEnableButton = false;
				bMatLevel = false;
			}
			// Check Gacha type
			if (matItem.IsLevelUpBuffSkill() == false)
			{
				bEnableButton = false;
				bMatCount = false;
			}
			if (matItem.m_bEquipped == true)
			{
				bEnableButton = false;
				bEquippedMat = true;
			}
		}

		// UI

		if (bEnableButton)
		{
			if (this.m_EnableGradeUpButton != null)
			{
				NGUITools.SetActive(m_EnableGradeUpButton, true);
			}
			if (this.m_DisableGradeUpButton != null)
			{
				NGUITools.SetActive(m_DisableGradeUpButton, false);
			}
			ShowDisableGuide(false, string.Empty);
			if (m_AfterItemIcon)
			{
				if (0 < m_SelectedCandidateItemss.Count)
				{
					// The target hero as the grade up leaves it: its type, one level up.
					GachaItem item = m_TargetItem;
					NGUITools.SetActive(m_AfterItemIcon, true);
					HeroIcon heroIcon = m_AfterItemIcon.GetComponent<HeroIcon>();
					if (heroIcon)
					{
						heroIcon.SetState(GachaIconState.NORMAL);
						heroIcon.SetHero(item.m_ObjectType, item.m_Level + 1);
					}
				}
			}
		}
		else
		{
			if (this.m_EnableGradeUpButton != null)
			{
				NGUITools.SetActive(m_EnableGradeUpButton, false);
			}
			if (this.m_DisableGradeUpButton != null)
			{
				NGUITools.SetActive(m_DisableGradeUpButton, true);
			}
			if (bHigherLevel == false)
			{
				ShowDisableTargetGuilde(true, Localization.instance.Get("ERR_HERO_GRADEUP_NEEDS_MaxLevelInGrade"));
			}
			else
			{
				ShowDisableTargetGuilde(false);
			}
			if (bEquippedMat)
			{
				ShowDisableGuide(true, Localization.instance.Get("ERR_HERO_ALREADY_EQUIPPED"));
			}
			else if (m_SelectedCandidateItemss.Count < 1 || bMatLevel == false)
			{
				ShowDisableGuide(true, Localization.instance.Get("ERR_HERO_GRADEUP_NEEDS_SAME_Level"));
			}
			else if (bMatCount == false)
			{
				ShowDisableGuide(true, Localization.instance.Get("ERR_HERO_GRADEUP_NEEDS_MaxLevelInGrade"));
			}
			if (m_AfterItemIcon)
			{
				NGUITools.SetActive(m_AfterItemIcon, false);
			}
		}
	}

	/// <summary>
	/// Text is written only when showing the label, so hiding it leaves the previous message in
	/// place.
	/// </summary>
	void ShowDisableTargetGuilde(bool bShow, string strLocal = "")
	{
		if (m_LabelTargetDisableGO)
		{
			NGUITools.SetActive(m_LabelTargetDisableGO, bShow);
			if (bShow)
			{
				UILabel guideNessageLabel = m_LabelTargetDisableGO.GetComponent<UILabel>();
				guideNessageLabel.text = strLocal;
			}
		}
	}

	/// OnButton Callback
	void OnGradeUpBtn(GameObject sender)
	{
		// The button's rules are checked again here, with exactly one selected material required.
		// The net lock is taken before the send so repeated clicks stop at the lock check.
		if (m_SelectedCandidateItemss.Count != 1)
		{
			return;
		}
		if (m_TargetItem == null)
		{
			return;
		}
		if (MyUIManager.instance.m_bNetLock == true)
		{
			return;
		}
		if (m_TargetItem.GetMaxLevel() == m_TargetItem.m_Level)
		{
			return;
		}
		if (m_TargetItem.LevelUpBuffSkill(m_TargetItem.m_ObjectType, m_TargetItem.m_Level) == false)
		{
			return;
		}
		if (CheckCanMatForGradeUp() == false)
		{
			return;
		}
		MyUIManager.instance.m_bNetLock = true;
		GachaItem matItem = m_SelectedCandidateItemss[0].m_DataItem;
		GamePacketSend.instance.SendHeroGradeUp(null, (int)m_TargetItem.m_UniqueID, true, (int)matItem.m_UniqueID);
	}

	bool CheckCanMatForGradeUp()
	{
		if (m_SelectedCandidateItemss.Count == 0)
		{
			return false;
		}
		GachaItem matItem = m_SelectedCandidateItemss[0].m_DataItem;
		if (matItem.m_bEquipped == true)
		{
			return false;
		}
		if (matItem.IsLevelUpBuffSkill() == false)
		{
			return false;
		}
		// check material

		int needCount;
		int needLevel;
		bool isTotemGradeUpType = MyUIManager.instance.GetGachaGradeLevel(m_TargetItem.m_ObjectType, m_TargetItem.m_Level, out needCount, out needLevel);
		int needCountMat;
		int needLevelMat;
		bool isTotemGradeUpTypeMat = MyUIManager.instance.GetGachaGradeLevel(matItem.m_ObjectType, matItem.m_Level, out needCountMat, out needLevelMat);
		if (needCount != needCountMat)
		{
			return false;
		}
		return true;
	}

	public void OnRecvGradeUp()
	{
		// The candidate is cleared before the active check, so it is cleared even while the window
		// is inactive.
		m_CandidateItem = null;
		if (NGUITools.GetActive(this.gameObject) == false) // while Active Destroied object
		{
			return;
		}
		if (m_TargetItem == null)
		{
			return;
		}
		PlayGradeUpAction();

	}

	// Recv Packet Message
	public void OnRUIEvent(RUIEvent eventobj)
	{
		if (NGUITools.GetActive(this.gameObject) == false) // while Active Destroied object
		{
			return;
		}
		// Only the grade-up event is handled. Other event names registered to this object are
		// ignored.
		if (eventobj.m_szEventName == "OnRecv_GradeUp")
		{
			OnRecvGradeUp();
		}
	}

	/// <summary>
	/// Turns on the grade-up effect, stops the before icon's card effects and plays its tween.
	/// Returns early when the before icon has no HeroIcon.
	/// </summary>
	private void PlayGradeUpAction()
	{
		MyAudioManager.PlaySoundType(ObjectTypeEnum.FEEDCARDEXP_SOUND);
		if (m_GradeUpEffEmitterGO)
		{
			NGUITools.SetActive(m_GradeUpEffEmitterGO, true);
		}
		if (m_BeforeItemIcon)
		{
			HeroIcon heroIcon = m_BeforeItemIcon.GetComponent<HeroIcon>();
			if (null == heroIcon)
			{
				return;
			}
			if (heroIcon.m_ObjIconBackEffect)
			{
				UIEffectEmitter effEmitter = heroIcon.m_ObjIconBackEffect.GetComponent<UIEffectEmitter>();
				if (effEmitter)
				{
					effEmitter.StopEffect();
				}
				effEmitter = heroIcon.m_ObjIconFrontEffect.GetComponent<UIEffectEmitter>();
				if (effEmitter)
				{
					effEmitter.StopEffect();
				}
			}
			UITweenController tweenController = heroIcon.m_ItemAreaGO.GetComponent<UITweenController>();
			if (tweenController)
			{
				tweenController.PlayTween();
			}
		}
	}

	// callback from gradeUpEffect
	public void CompleteGradeUpAction()
	{
		// 파워 업! 이펙트 띄우기
		MyUIManager.instance.OpenInfoWindowGradeUp(null, m_TargetItem);

		// The target UI is refreshed first, so the max-level check below reads the target's
		// updated level when choosing between an empty preview and a next-level preview.
		UpdateTargetItemUI();
		if (m_TargetItem.GetMaxLevel() == m_TargetItem.m_Level)
		{
			SetAfterItemIconAsEmpty();
		}
		else
		{
			//increase level
			SetAfterItemIconAsNextLevel();
		}
		UpdateCompareUI();
		// The candidate panel is rebuilt before the button update, so the button works from the
		// newly built candidates.
		UpdateCandidateDragPanel();
		UpdateGradeUpButton();
		// set menu Refresh
		MyUIManager.instance.m_SelectManager.UpdateTargetMenu(m_ParentAI);
	}
}
