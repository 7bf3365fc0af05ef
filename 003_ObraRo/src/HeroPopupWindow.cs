/*
 * Hosts the hero popup and switches among its info, change, level-up and grade-up tabs. The info
 * tab is assigned in the inspector. The other three are created on first use from named prefabs by
 * the UI manager's loader, which calls back by method name, and are then cached. Opening the popup
 * stores the parent AI, picks the target item and shows the info tab. Each tab change hides the
 * current tab and activates the new one with the shared mode, parent AI and target. Equip, buff
 * and grade-up events are forwarded to the visible tab, and closing sends an OnClose_HeroPopupWin
 * event.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroPopupWindow : BasePopupWindow {

	public GameObject m_HeroInfoWin;
	/// <summary>
	/// These tab windows stay null until their load callback stores the created object, and are
	/// reused after that.
	/// </summary>
	[System.NonSerialized]
	private GameObject m_ChangeWin;
	[System.NonSerialized]
	private GameObject m_LevelUpWin;
	[System.NonSerialized]
	private GameObject m_GradeUpWin;

	public GameObject m_InfoWinParent = null;
	public GameObject m_ChangeWinParent = null;
	public GameObject m_LevelUpWinParent = null;
	public GameObject m_GradeUpWinParent = null;

	public string m_HeroChangePrefabName = null;
	public string m_HeroLevelUpPrefabName = null;
	public string m_HeroGradeUpPrefabName = null;

	[System.NonSerialized]
	public GameObject m_CurActiveTabWindow = null;

	/// <summary>
	/// This shared state is handed to whichever tab is activated. OnHeroEquip also replaces
	/// m_TargetItem, so tabs opened later see the new item.
	/// </summary>
	[System.NonSerialized]
	protected HeroPopupWindowTab m_mode;
	[System.NonSerialized]
	protected AIObject m_ParentAI;
	[System.NonSerialized]
	protected GachaItem m_TargetItem;

	void Start() {
	}

	void Update() {
    }

	public override void OnceInit() {
		base.OnceInit();
	}

	protected override void OnDeactivate() {
		// Clearing m_CurActiveTabWindow after hiding it makes the forwarding handlers skip tabs
		// while the popup is closed.
		DeactivateCurActiveTabWindow();
		m_CurActiveTabWindow = null;

		RUIEventMgr.instance.SendEvent("OnClose_HeroPopupWin", null);
	}

	///////////////////////////////////////////////////////////////////////////////////////////////////
	public void OpenHeroPopupWindow(BasePopupWindow prev, AIObject parentAI) {
		m_ParentAI = parentAI;

		bool canEquip = TemptationManager.CheckCanEquipHero(m_ParentAI);

		ActivateAndWaitInit(prev);

		//  장착 중인 챔피언 중 가장 설정한 아이템을 보여준다.
		List<UsingGachaItem> equipList = MyGameManager.instance.m_ActivePlayer.m_InvenInfo.GetEquipedObject(parentAI.m_IO.m_UniqueId);
		// The target is the first equipped item. A null or empty list leaves no target, which the
		// info tab shows with its equip and disabled buttons.
		if (equipList != null) {
			if (equipList.Count > 0) {
				m_TargetItem = equipList[0];
			}
			else {
				m_TargetItem = null;
			}
		}
		else {
			m_TargetItem = null;
		}

		ChangeTabWindow(HeroPopupWindowTab.INFO);
		StartBodyOpen();
	}

	private void DeactivateCurActiveTabWindow() {
		if (m_CurActiveTabWindow != null) {
			NGUITools.SetActive(m_CurActiveTabWindow, false);
			HeroTabWindowBase tabWin = m_CurActiveTabWindow.GetComponent<HeroTabWindowBase>();
			if (tabWin) {
				tabWin.OnDeactiveTabWindow();
			}
		}
	}
	/// <summary>
	/// The mode is stored before the open call because every tab receives m_mode on activation. A
	/// tab value not matched below only hides the current tab.
	/// </summary>
	public void ChangeTabWindow(HeroPopupWindowTab newTab) {
		m_mode = newTab;

		DeactivateCurActiveTabWindow();

		if (newTab == HeroPopupWindowTab.INFO) {
			OpenInfoWin();
		}
		else if (newTab == HeroPopupWindowTab.CHANGE) {
			OpenChangeWin();
		}
		else if (newTab == HeroPopupWindowTab.LEVEL_UP) {
			OpenLevelUpWin();
		}
		else if (newTab == HeroPopupWindowTab.GRADE_UP) {
			OpenGradeUpWin();
		}
	}

	private void OpenInfoWin() {
		if (m_HeroInfoWin == null)
			return;

		HeroTabWindowBase tabWin = m_HeroInfoWin.GetComponent<HeroTabWindowBase>();
		if (tabWin) {
			m_CurActiveTabWindow = m_HeroInfoWin;
			NGUITools.SetActive(m_CurActiveTabWindow, true);
			tabWin.OnActiveTabWindow(m_mode, m_ParentAI, m_TargetItem);
		}
	}

	/// <summary>
	/// A cached change tab opens directly; otherwise it opens only once the loader calls
	/// OnLoadChangeWin. If the loader or prefab name is missing, nothing opens, and
	/// m_CurActiveTabWindow still refers to the tab just hidden.
	/// </summary>
	private void OpenChangeWin() {
		if (m_ChangeWin == null) {
			LoadHeroChangeWin();
		}
		else {
			SetHeroChangeWin();
		}
	}

	private void LoadHeroChangeWin() {
		// Load하는 도중에 Canvas가 해제되면 Popup Win이 로딩 될 수 없다.
		if (MyUIManager.instance.m_CObjLoader == null)
			return;
		if (string.IsNullOrEmpty(m_HeroChangePrefabName))
			return;

		bool bRet = MyUIManager.instance.m_CObjLoader.LoadUIObj(m_HeroChangePrefabName, m_ChangeWinParent, this.gameObject, "OnLoadChangeWin", string.Empty);	// Loader
	}

	private void SetHeroChangeWin() {
		if (m_ChangeWin == null)
			return;

		HeroTabWindowBase tabWin = m_ChangeWin.GetComponent<HeroTabWindowBase>();
		if (tabWin) {
			m_CurActiveTabWindow = m_ChangeWin;
			NGUITools.SetActive(m_CurActiveTabWindow, true);
			tabWin.OnActiveTabWindow(m_mode, m_ParentAI, m_TargetItem);
		}
	}

	/// <summary>
	/// Caches the loaded object so later openings skip the loader, adjusts child panel depths, then
	/// activates it the same way as a cached tab.
	/// </summary>
	private void OnLoadChangeWin(GameObject winGO) {
		m_ChangeWin = winGO;
		AdjustChildPanelDepth();
		SetHeroChangeWin();
	}

	/// <summary>
	/// The level-up tab follows the same load-once pattern as the change tab, with its own prefab
	/// name, parent and callback.
	/// </summary>
	private void OpenLevelUpWin() {
		if (m_LevelUpWin == null) {
			LoadHeroLevelUpWin();
		}
		else {
			SetHeroLevelUpWin();
		}
	}

	private void LoadHeroLevelUpWin() {
		// Load하는 도중에 Canvas가 해제되면 Popup Win이 로딩 될 수 없다.
		if (MyUIManager.instance.m_CObjLoader == null)
			return;
		if (string.IsNullOrEmpty(m_HeroLevelUpPrefabName))
			return;

		bool bRet = MyUIManager.instance.m_CObjLoader.LoadUIObj(m_HeroLevelUpPrefabName, m_LevelUpWinParent, this.gameObject, "OnLoadHeroLevelUpWin", string.Empty);	// Loader
	}
	
	private void SetHeroLevelUpWin() {
		if (m_LevelUpWin == null)
			return;

		HeroTabWindowBase tabWin = m_LevelUpWin.GetComponent<HeroTabWindowBase>();
		if (tabWin) {
			m_CurActiveTabWindow = m_LevelUpWin;
			NGUITools.SetActive(m_CurActiveTabWindow, true);
			tabWin.OnActiveTabWindow(m_mode, m_ParentAI, m_TargetItem);
		}
	}
	
	private void OnLoadHeroLevelUpWin(GameObject winGO) {
		m_LevelUpWin = winGO;
		AdjustChildPanelDepth();
		SetHeroLevelUpWin();
	}

	///////////////////////////////////////////////////////////////////////////////////////////////////
	private void OpenGradeUpWin() {
		// The grade-up tab uses the same load-once pattern, with its result stored in m_GradeUpWin
		// by OnLoadHeroGradeUpWin.
		if (m_GradeUpWin == null) {
			LoadHeroGradeUpWin();
		}
		else {
			SetHeroGradeUpWin();
		}
	}
	private void LoadHeroGradeUpWin() {
		// Load하는 도중에 Canvas가 해제되면 Popup Win이 로딩 될 수 없다.
		if (MyUIManager.instance.m_CObjLoader == null)
			return;
		if (string.IsNullOrEmpty(m_HeroGradeUpPrefabName))
			return;

		bool bRet = MyUIManager.instance.m_CObjLoader.LoadUIObj(m_HeroGradeUpPrefabName, m_GradeUpWinParent, this.gameObject, "OnLoadHeroGradeUpWin", string.Empty);	// Loader
	}

	private void OnLoadHeroGradeUpWin(GameObject winGO) {
		m_GradeUpWin = winGO;
		AdjustChildPanelDepth();
		SetHeroGradeUpWin();
	}

	private void SetHeroGradeUpWin() {
		if (m_GradeUpWin == null)
			return;

		HeroTabWindowBase tabWin = m_GradeUpWin.GetComponent<HeroTabWindowBase>();
		if (tabWin) {
			m_CurActiveTabWindow = m_GradeUpWin;
			NGUITools.SetActive(m_CurActiveTabWindow, true);
			tabWin.OnActiveTabWindow(m_mode, m_ParentAI, m_TargetItem);
		}
	}

	/////////////////////////////////////////////////////////////////////////////////
	public void OnHeroEquip(UsingGachaItem item) {
		// Unlike the receive handlers below, this is not gated on the popup being active, so the
		// stored target is updated even while the popup is closed.
		m_TargetItem = item;

		if (m_CurActiveTabWindow != null) {
			HeroTabWindowBase tabWin = m_CurActiveTabWindow.GetComponent<HeroTabWindowBase>();
			if (tabWin) {
				tabWin.OnHeroEquip(item);
			}
		}
	}
	public void OnRecvHeroBuffChange() {
		// Server results are ignored while the popup is hidden and are passed only to the tab
		// currently shown.
		if (!NGUITools.GetActive(this.gameObject))
			return;

		if (m_CurActiveTabWindow != null) {
			HeroTabWindowBase tabWin = m_CurActiveTabWindow.GetComponent<HeroTabWindowBase>();
			if (tabWin) {
				tabWin.OnRecvHeroBuffChange();
			}
		}
	}
	public void OnRecvGradeUp() {
		if (!NGUITools.GetActive(this.gameObject))
			return;

		if (m_CurActiveTabWindow != null) {
			HeroTabWindowBase tabWin = m_CurActiveTabWindow.GetComponent<HeroTabWindowBase>();
			if (tabWin) {
				tabWin.OnRecvGradeUp();
			}
		}
	}
}
