/*
 * Hosts the item popup for a buff or enchant target and switches among its info, add-exp and
 * change tabs. Callers open it through one of the public Open* methods. Each one sets the window
 * type and back-button flag, stores the parent and target through OpenItemWindow, and then picks a
 * tab. The overridden OpenWindow does nothing, so only those methods reach the base popup. The
 * add-exp and change tabs are loaded on first use and attached by a load callback, while the info
 * tab is a preset object. Tab windows read the stored context back through MyUIManager's
 * ItemMainWin, and received updates refresh the current tab in place.
 */
using System.Collections;
using UnityEngine;

public class ItemMainWindow : BasePopupWindow
{
	[System.NonSerialized]
	public ItemWinType m_WinType;

	[System.NonSerialized]
	public AIObject m_ParentAI;

	[System.NonSerialized]
	public GachaItem m_ParentHero;

	/// <summary>
	/// -1 means no buff slot; the enchant and add-exp entry points store it that way.
	/// </summary>
	[System.NonSerialized]
	public int m_iBuffSlot = -1;

	[System.NonSerialized]
	public GachaItem m_TargetItem;

	public GameObject m_ItemInfoTabWinGO;
	private ItemTabWindowBase m_CurOpenTabWin;
	private GameObject m_ItemChangeTabWinGO;
	private GameObject m_ItemAddExpTabWinGO;

	/// <summary>
	/// Applied to each tab as it becomes current; it is false for the entry points that open
	/// straight into a change or add-exp tab.
	/// </summary>
	private bool m_bShowBackBtn = true;

	public void OpenEnchantItemWindow(BasePopupWindow prev, AIObject parentAI, GachaItem targetItem)
	{
		m_WinType = ItemWinType.ENCHANT;
		m_bShowBackBtn = true;
		OpenItemWindow(prev, parentAI, null, -1, targetItem);
		ChangeTabWindow(ItemWinTabType.INFO);
	}

	public void OpenBuffItemWindow(BasePopupWindow prev, GachaItem parentHero, int iBuffSlot, GachaItem targetItem)
	{
		m_WinType = ItemWinType.BUFF;
		m_bShowBackBtn = true;
		OpenItemWindow(prev, null, parentHero, iBuffSlot, targetItem);
		ChangeTabWindow(ItemWinTabType.INFO);
	}

	public void OpenBuffItemChangeWindow(BasePopupWindow prev, GachaItem parentHero, int iBuffSlot, GachaItem targetItem)
	{
		m_WinType = ItemWinType.BUFF;
		m_bShowBackBtn = false;
		OpenItemWindow(prev, null, parentHero, iBuffSlot, targetItem);

		// OpenItemWindow has just activated the info tab object, so it is hidden again here to
		// leave the change tab alone on screen.
		NGUITools.SetActiveSelf(m_ItemInfoTabWinGO, false);
		ChangeTabWindow(ItemWinTabType.CHANGE);
	}

	public void OpenEnchantItemAddExpWindow(BasePopupWindow prev, GachaItem targetItem)
	{
		m_WinType = ItemWinType.ENCHANT;
		m_bShowBackBtn = false;
		OpenItemWindow(prev, null, null, -1, targetItem);
		NGUITools.SetActiveSelf(m_ItemInfoTabWinGO, false);
		ChangeTabWindow(ItemWinTabType.ADD_EXP);
	}

	public void OpenBuffItemAddExpWindow(BasePopupWindow prev, GachaItem targetItem)
	{
		m_WinType = ItemWinType.BUFF;
		m_bShowBackBtn = false;
		OpenItemWindow(prev, null, null, -1, targetItem);
		NGUITools.SetActiveSelf(m_ItemInfoTabWinGO, false);
		ChangeTabWindow(ItemWinTabType.ADD_EXP);
	}

	/// <summary>
	/// Must run before ChangeTabWindow, because a tab reads this stored context when it activates.
	/// </summary>
	private void OpenItemWindow(BasePopupWindow prev, AIObject parentAI, GachaItem parentHero, int iBuffSot, GachaItem targetItem)
	{
		m_ParentAI = parentAI;
		m_ParentHero = parentHero;
		m_iBuffSlot = iBuffSot;
		m_TargetItem = targetItem;

		if (m_ItemInfoTabWinGO)
			NGUITools.SetActiveSelf(m_ItemInfoTabWinGO, true);

		base.OpenWindow(prev);
	}

	public override void OpenWindow(BasePopupWindow prev)
	{
	}

	protected override void OnDeactivate()
	{
		if (null != m_CurOpenTabWin)
			m_CurOpenTabWin.OnDeactiveTabWindow();

		base.OnDeactivate();
	}

	public void ChangeTabWindow(ItemWinTabType tabType)
	{
		// A different tab is hidden and forgotten before the switch; asking for the tab already
		// open keeps it and re-activates it through ChangeCurWindow.
		if (m_CurOpenTabWin)
		{
			if (m_CurOpenTabWin.m_TabType != tabType)
			{
				NGUITools.SetActiveSelf(m_CurOpenTabWin.gameObject, false);
				m_CurOpenTabWin = null;
			}
		}

		switch (tabType)
		{
			case ItemWinTabType.INFO:
				OpenInfoTab();
				break;
			case ItemWinTabType.ADD_EXP:
				OpenAddExpTab();
				break;
			case ItemWinTabType.CHANGE:
				OpenChangeTab();
				break;
		}
	}

	private void OpenInfoTab()
	{
		if (m_ItemInfoTabWinGO)
		{
			NGUITools.SetActiveSelf(m_ItemInfoTabWinGO, true);
			ChangeCurWindow(m_ItemInfoTabWinGO);
		}
	}

	private void OpenAddExpTab()
	{
		if (null == m_ItemAddExpTabWinGO)
		{
			string szPrefab = "ItemAddExpTab";

			if (null != MyUIManager.instance.m_CObjLoader)
			{
				if (false == string.IsNullOrEmpty(szPrefab))
				{
					// The load is asynchronous: the tab is cached and shown only when the loader
					// calls back the method whose name is passed here, so that string must match
					// OnLoadAddExpWin; with no loader nothing opens.
					MyUIManager.instance.m_CObjLoader.LoadUIObj(szPrefab, m_WindowBody, this.gameObject, "OnLoadAddExpWin");
				}
			}
		}
		else
			ChangeCurWindow(m_ItemAddExpTabWinGO);
	}

	private void OpenChangeTab()
	{
		if (null == m_ItemChangeTabWinGO)
		{
			string szPrefab = "ItemChangeTab";

			if (null != MyUIManager.instance.m_CObjLoader)
			{
				if (false == string.IsNullOrEmpty(szPrefab))
				{
					// Same lazy load as the add-exp tab, answered by OnLoadChangeWin; with no
					// loader the call opens nothing.
					MyUIManager.instance.m_CObjLoader.LoadUIObj(szPrefab, m_WindowBody, this.gameObject, "OnLoadChangeWin");
				}
			}
		}
		else
			ChangeCurWindow(m_ItemChangeTabWinGO);
	}

	public ItemWinTabType GetCurTabType()
	{
		if (null == m_CurOpenTabWin)
			return ItemWinTabType.NONE;

		return m_CurOpenTabWin.m_TabType;
	}

	private void OnLoadAddExpWin(GameObject loadedGO)
	{
		if (null == loadedGO)
			return;

		m_ItemAddExpTabWinGO = loadedGO;
		// Runs once per tab object, right after it is loaded under the window body and before it
		// becomes the current tab.
		AdjustChildPanelDepth();

		ChangeCurWindow(m_ItemAddExpTabWinGO);
	}

	private void OnLoadChangeWin(GameObject loadedGO)
	{
		if (null == loadedGO)
			return;

		m_ItemChangeTabWinGO = loadedGO;
		AdjustChildPanelDepth();

		ChangeCurWindow(m_ItemChangeTabWinGO);
	}

	private void ChangeCurWindow(GameObject toChangeTabGO)
	{
		NGUITools.SetActiveSelf(toChangeTabGO, true);
		ItemTabWindowBase newTab = toChangeTabGO.GetComponent<ItemTabWindowBase>();
		if (newTab)
		{
			// Only a different tab gets deactivated, so re-activating the current one does not
			// clear its candidates first.
			if (null != m_CurOpenTabWin)
			{
				if (m_CurOpenTabWin != newTab)
					m_CurOpenTabWin.OnDeactiveTabWindow();
			}

			m_CurOpenTabWin = newTab;
			newTab.OnActiveTabWindow();
			// Back-button visibility is reapplied on every activation, so it follows the flag set
			// by the last Open* call.
			newTab.SetVisibleBackButton(m_bShowBackBtn);
		}
	}

	public void OnRecvBuffChange(GachaItem targetItem)
	{
		// Updates are dropped while the window is hidden or when it shows an enchant target.
		if (false == NGUITools.GetActive(this.gameObject))
			return;

		if (m_WinType != ItemWinType.BUFF)
			return;

		m_TargetItem = targetItem;
		if (null != m_CurOpenTabWin)
			m_CurOpenTabWin.OnRecvItemChange();
	}

	public void OnRecvEnchantChange(GachaItem targetItem, ulong parentId, ObjectTypeEnum parentType)
	{
		StartCoroutine(onRecvEnchantChange(targetItem, parentId, parentType));
	}

	private IEnumerator onRecvEnchantChange(GachaItem targetItem, ulong parentId, ObjectTypeEnum parentType)
	{
		// The update is handled one frame later, and the active and type checks run after that
		// wait, so a window closed or switched in the meantime ignores it.
		yield return null;

		if (false == NGUITools.GetActive(this.gameObject))
			yield break;

		if (m_WinType != ItemWinType.ENCHANT)
			yield break;

		m_TargetItem = targetItem;
		// The parent building is looked up again from the received id and type rather than kept
		// from the opening call.
		ulong aiId = GenerateID.Create(parentId, Relation.SEED, (int)parentType);
		m_ParentAI = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(aiId);

		if (null != m_CurOpenTabWin)
			m_CurOpenTabWin.OnRecvItemChange();
	}

	public void OnExpUpItem()
	{
	}
}
