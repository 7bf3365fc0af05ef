/*
 * Shows a popup listing past defences and a total honor point label. Callers fill m_DefenceInfos
 * through ClearDefenceInfos and AddDefenceInfo. Opening the window calls UpdateList, which
 * destroys the previous clones and clones the hidden template row once per stored entry. It then
 * starts a coroutine to lay out the grid and scroll view.
 */
using UnityEngine;
using System.Collections.Generic;

public class DefenceHistoryWindow : BasePopupWindow {
	// Sequence listing attackers.
	public GameObject			m_DefenceListDargpanel;
	public GameObject			m_DefenceLogItemTemplate;
	private List<GameObject>	m_ListDefenceLog = new List<GameObject>();
	// Attack infos.
	private List<DefenceInfo>	m_DefenceInfos = new List<DefenceInfo>();
	// Label displaying total honor points.
	public GameObject			m_LabelDefenceHonorPoint;
	/// <summary>
	/// Guards Init so the template is hidden only once, whether Init is reached from Awake or from
	/// OnOpenWindow.
	/// </summary>
	private bool	m_bInit = false; 

	void Awake() {
		Init();
	}

	void Init() {
		if (false == m_bInit) {
			// Hide template item.
			NGUITools.SetActive (this.m_DefenceLogItemTemplate, false);
			m_bInit = true;
		}
	}

	protected override void OnOpenWindow() {
		// Repeat calls do nothing because of m_bInit.
		Init ();
		UpdateList ();
		base.OnOpenWindow ();
	}

	void ClearItems() {
		// Destroy clones.
		for (int i = 0; i < m_ListDefenceLog.Count; ++i) {
			MyUIManager.instance.DestroyUIObject( m_ListDefenceLog[i] );
		}
		m_ListDefenceLog.Clear ();
	}

	public void SetDefenceHonorPoint(int iHonorPoint) {
		if (null != m_LabelDefenceHonorPoint) {
			UILabel lblHonorPoint = m_LabelDefenceHonorPoint.GetComponent<UILabel> ();
			lblHonorPoint.text = iHonorPoint.ToString ();
		}
	}
	
	public void ClearDefenceInfos() {
		m_DefenceInfos.Clear ();
	}

	public void AddDefenceInfo(string szAttacker, int iAttackerLevel, int iDate, int iHonor, int iLostGold, int iLostWood) {
		m_DefenceInfos.Add (new DefenceInfo (szAttacker, iAttackerLevel, iDate, iHonor, iLostGold, iLostWood));
	}

	/// <summary>
	/// Rebuilds the rows from m_DefenceInfos as they stand. Entries persist until
	/// ClearDefenceInfos, so further AddDefenceInfo calls append to the old ones.
	/// </summary>
	public void UpdateList() {
		ClearItems();

		int iCountDefence = m_DefenceInfos.Count;
		for (int i = 0; i < iCountDefence; ++i) {
			DefenceInfo defenceInfo = m_DefenceInfos [i];

			// Create a clone object from template object.
			GameObject objDefenceItem = MyUIManager.instance.NewUIObject (this.m_DefenceLogItemTemplate);
			// Each clone takes the template's local position and scale; the grid coroutine started
			// below lays out the rows.
			objDefenceItem.transform.localPosition = m_DefenceLogItemTemplate.transform.localPosition;
			objDefenceItem.transform.localScale = m_DefenceLogItemTemplate.transform.localScale;
			// Zero-padded to three digits, so i = 0 gives "DefenceLogItem_001" and names keep list
			// order up to 999 rows.
			objDefenceItem.name = "DefenceLogItem_" + string.Format("{0:000}", (i+1));
			// Get Item component
			DefenceLogItem itemScript;
			itemScript = objDefenceItem.GetComponent<DefenceLogItem>();
			// A clone without DefenceLogItem is still shown and listed, with whatever the
			// template's labels contain.
			if (null != itemScript) {
				itemScript.SetDefenceLog(defenceInfo.m_Attacker, defenceInfo.m_AttackerLevel, defenceInfo.m_DefenceDate, defenceInfo.m_DefenceHonor);
				itemScript.SetLostRsc(defenceInfo.m_LostGold, defenceInfo.m_LostWood);
			}

			NGUITools.SetActive (objDefenceItem, true);
			m_ListDefenceLog.Add(objDefenceItem);
		}

		UIScrollView scrollview = m_DefenceListDargpanel.GetComponent<UIScrollView>();
		// The grid is looked up from the template's parents, not from the clones.
		UIGrid grid = NGUITools.FindInParents<UIGrid>(m_DefenceLogItemTemplate);
		Coroutine execute = StartCoroutine(GridDragPanelRepos(grid, scrollview, true));
	}
}
