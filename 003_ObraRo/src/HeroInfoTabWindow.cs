/*
 * Drives the hero info tab. On activation it refreshes the stat comparison panels for the target
 * item, clears candidate items, sets which action buttons are visible, and fills in the localized
 * description. Whether a target item exists decides most button states, while the max-level and
 * max-grade checks come from MyUIManager. Button handlers either switch the parent popup to
 * another tab or send a withdraw request guarded by the shared m_bNetLock flag. An equip
 * notification re-runs the activation path with the new item.
 */
using UnityEngine;

public class HeroInfoTabWindow : HeroTabWindowBase {

	/// <summary>
	/// Each of these buttons is optional and is skipped when unassigned. The Enable, Disable and
	/// Max variants of one button are shown or hidden together from the same two conditions.
	/// </summary>
	public GameObject m_BtnHeroWithdrawEnable;
	public GameObject m_BtnHeroWithdrawDisable;
	public GameObject m_BtnHeroEquipEnable;
	public GameObject m_BtnHeroChangeEnable;
	public GameObject m_BtnHeroLevelUpEnable;
	public GameObject m_BtnHeroLevelUpDisable;
	public GameObject m_BtnHeroLevelUpMaxLevel;
	public GameObject m_BtnHeroGradeUpEnable;
	public GameObject m_BtnHeroGradeUpDisable;
	public GameObject m_BtnHeroGradeUpMaxGrade;
	public GameObject m_LabelDescription;

	void Start() {
		base.Start();
	}
	void Update() {
		base.Update();
	}

	public override void OnActiveTabWindow(HeroPopupWindowTab mode, AIObject parentAI, GachaItem targetItem) {
		base.OnActiveTabWindow(mode, parentAI, targetItem);

		UpdateCompareUI();

		ClearCandidateItems();
		UpdateBtnState();

		if (m_LabelDescription != null) {
			UILabel label = m_LabelDescription.GetComponent<UILabel>();
			if (label) {
				if (m_TargetItem == null) {
					label.text = string.Empty;
				}
				else {
					// The key is the object type's enum name plus "_Description", so a type named
					// X looks up "X_Description". With no target the label is emptied instead.
					string locKey = m_TargetItem.m_ObjectType.ToString() + "_Description";
					label.text = Localization.instance.Get(locKey);
				}
			}
		}
	}

	private void UpdateBtnState() {
		// isGacha is true exactly when a target item exists. With no target, the equip button and
		// the disabled withdraw, level-up and grade-up buttons show. The change and active
		// withdraw buttons hide, and both max markers hide because their flags stay false.
		bool isGacha = true;
		if (m_TargetItem == null) {
			isGacha = false;
		}
		if (m_BtnHeroEquipEnable != null) {
			NGUITools.SetActive(m_BtnHeroEquipEnable, !isGacha);
		}
		if (m_BtnHeroChangeEnable != null) {
			NGUITools.SetActive(m_BtnHeroChangeEnable, isGacha);
		}
		if (m_BtnHeroWithdrawEnable != null) {
			NGUITools.SetActive(m_BtnHeroWithdrawEnable, isGacha);
		}
		if (m_BtnHeroWithdrawDisable != null) {
			NGUITools.SetActive(m_BtnHeroWithdrawDisable, !isGacha);
		}

		bool isMaxLevelInGrade = false;
		bool isMaxGrade = false;
		if (m_TargetItem != null) {
			isMaxGrade = MyUIManager.instance.IsMaxGrade(m_TargetItem.m_ObjectType, m_TargetItem.m_Level);
			isMaxLevelInGrade = MyUIManager.instance.IsMaxLevelInGrade(m_TargetItem.m_ObjectType, m_TargetItem.m_Level);
		}
		// With a target already at its grade's level cap, both level-up buttons hide and only the
		// max-level marker shows. Grade-up buttons follow the same pattern using isMaxGrade.
		if (m_BtnHeroLevelUpEnable != null) {
			NGUITools.SetActive(m_BtnHeroLevelUpEnable, isGacha && !isMaxLevelInGrade);
		}
		if (m_BtnHeroLevelUpDisable != null) {
			NGUITools.SetActive(m_BtnHeroLevelUpDisable, !isGacha);
		}
		if (m_BtnHeroLevelUpMaxLevel != null) {
			NGUITools.SetActive(m_BtnHeroLevelUpMaxLevel, isMaxLevelInGrade);
		}

		if (m_BtnHeroGradeUpEnable != null) {
			NGUITools.SetActive(m_BtnHeroGradeUpEnable, isGacha && !isMaxGrade);
		}
		if (m_BtnHeroGradeUpDisable != null) {
			NGUITools.SetActive(m_BtnHeroGradeUpDisable, !isGacha);
		}
		if (m_BtnHeroGradeUpMaxGrade != null) {
			NGUITools.SetActive(m_BtnHeroGradeUpMaxGrade, isMaxGrade);
		}
	}

	private void UpdateCompareUI() {
		if (m_TargetItem == null) {
			if (m_CompareGages != null) {
				NGUITools.SetActive(m_CompareGages, false);
			}
			if (m_CompareStatInfos != null) {
				NGUITools.SetActive(m_CompareStatInfos, false);
			}

			return;
		}

		if (m_CompareGages != null) {
			NGUITools.SetActive(m_CompareGages, true);
		}
		if (m_CompareStatInfos != null) {
			NGUITools.SetActive(m_CompareStatInfos, true);
		}

		// The next-record values stay null, and the second gauge gets type NONE with level 0, so
		// both panels receive only the current type and level.
		AIRecordXml currAIRecordXml = null;
		AIRecordXml nextAIRecordXml = null;
		ObjectLevelXml currObjectLevelXml = null;
		ObjectLevelXml nextObjectLevelXml = null;
		ObjectTypeEnum targetType = ObjectTypeEnum.NONE;
		int targetLevel = 0;
		if (m_TargetItem != null) {
			targetType = m_TargetItem.m_ObjectType;
			targetLevel = m_TargetItem.m_Level;

			currAIRecordXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(targetType);
			currObjectLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(targetType, targetLevel);
		}

		if (m_CompareGages != null) {
			InfoGages infoGage = m_CompareGages.GetComponent<InfoGages>();
			if (infoGage) {
				infoGage.SetHeroCompareGages(targetType, targetLevel, ObjectTypeEnum.NONE, 0, false);
			}
		}
		if (m_CompareStatInfos != null) {
			CompareStatInfo compareStatInfo = m_CompareStatInfos.GetComponent<CompareStatInfo>();
			if (compareStatInfo) {
				compareStatInfo.UpdateCompareStatInfos(currAIRecordXml, currObjectLevelXml, nextAIRecordXml, nextObjectLevelXml);
			}
		}
	}

	public void OnClickChangeBtn() {
		MyUIManager.instance.mHeroPopupWin.ChangeTabWindow(HeroPopupWindowTab.CHANGE);
	}
	public void OnClickAddExpBtn() {
		MyUIManager.instance.mHeroPopupWin.ChangeTabWindow(HeroPopupWindowTab.LEVEL_UP);
	}
	public void OnClickGradeUpBtn() {
		MyUIManager.instance.mHeroPopupWin.ChangeTabWindow(HeroPopupWindowTab.GRADE_UP);
	}

	/// <summary>
	/// Does nothing when there is no target or while a network request holds m_bNetLock. A sleeping
	/// parent gets the wake-up message box instead of a request.
	/// </summary>
	public void OnClickWithdrawBtn() {
		if (m_TargetItem == null)
			return;

		if (MyUIManager.instance.m_bNetLock)
			return;

		if (IsInSleep()) {
			MyUIManager.instance.m_SelectManager.OpenWakeUpMsgBox(true, m_ParentAI);
			return;
		}

		UsingGachaItem fromGroupItem = null;
		fromGroupItem = m_TargetItem as UsingGachaItem;

		// The source uid is the target's unique ID when it is a UsingGachaItem, and 0 otherwise.
		int fromAIUid = 0;
		if (fromGroupItem != null) {
			fromAIUid = (int)fromGroupItem.m_UniqueID;
		}

		if (MyUIManager.instance.m_bNetLock)
			return;
		// The lock is set before sending, so repeated clicks return early until it is released.
		MyUIManager.instance.m_bNetLock = true;

		GamePacketSend.instance.SendAIUnGacha(0, m_ParentAI.m_IO.m_UniqueId, m_ParentAI.m_AIRecord.m_ObjectTypeEnum, 0, fromAIUid, null);
	}

	///////////////////////////////////////////////////////////////////////////////////////////////////
	public override void OnHeroEquip(UsingGachaItem item) {
		// A hidden info tab is not refreshed. When it is active, the base handler runs first, then
		// the whole tab is re-activated with the new item as its target.
		if (!NGUITools.GetActive(this.gameObject))
			return;

		base.OnHeroEquip(item);
		OnActiveTabWindow(m_mode, m_ParentAI, item);
	}
}
