/*
 * Builds and refreshes a two-tab popup: a scrollable grid of mission entries and an advice page.
 * Awake starts a coroutine that clones one hidden template item per mission type in the mission
 * XML list and keys each clone by type in m_MissionListItems. Later calls from the mission manager
 * push MissionInfo data into those clones, and OnUpdateMissionList also adds clones for types that
 * are not yet listed. Both paths finish by recounting clears for the summary label. Opening the
 * window requests fresh mission info, selects the mission tab and scrolls the list back to its
 * start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MissionWindow : BasePopupWindow
{
	public GameObject	m_MissionListGO		= null;
	public GameObject	m_MissionListGridGO = null;
	public GameObject	m_MissionListItemGO = null;
	public GameObject	m_MIssionGO			= null;
	public GameObject	m_AdviceGO			= null;
	public GameObject	m_MissionTabGO		= null;
	public GameObject	m_AdviceTabGO		= null;
	public GameObject	m_MissionClearLabelGO = null;
	public GameObject	m_AdviceTalkLabelGO = null;
	public GameObject	m_AdviceButtonArrangeGO = null;
	public GameObject	m_AdviceDirectPlayButtonGO= null;
	public GameObject	m_AdviceWebButtonGO	= null;

	UIScrollView		m_MissionScrollView	= null;
	UIGrid				m_MissionListGrid	= null;
	UILabel				m_MissionClearCntLabel = null;
	UILabel				m_AdviceTalkLabel = null;

	UISelectionButton	m_selBtnMissionTab	= null;
	UISelectionButton	m_selBtnAdviceTab	= null;

	/// <summary>
	/// One list item per mission type; a second XML entry with an already-listed type gets no item
	/// of its own.
	/// </summary>
	Dictionary<MissionTypeEnum, GameObject>	m_MissionListItems = new Dictionary<MissionTypeEnum, GameObject>();

	void Awake()
	{
		m_MissionScrollView		= m_MissionListGO.GetComponent<UIScrollView>();
		m_MissionListGrid		= m_MissionListGridGO.GetComponent<UIGrid>();
		m_MissionClearCntLabel	= m_MissionClearLabelGO.GetComponent<UILabel>();
		m_AdviceTalkLabel		= m_AdviceTalkLabelGO.GetComponent<UILabel>();
		m_selBtnMissionTab		= m_MissionTabGO.GetComponent<UISelectionButton>();
		m_selBtnAdviceTab		= m_AdviceTabGO.GetComponent<UISelectionButton>();
		// The template stays hidden so that only its clones appear in the grid.
		NGUITools.SetActive(m_MissionListItemGO, false);

		StartCoroutine(SetDefaultMissionList());
	} // Awake()

	public void ClearMissionList()
	{
		foreach(KeyValuePair<MissionTypeEnum, GameObject> target in m_MissionListItems) {
			MyUIManager.instance.DestroyUIObject(target.Value);
			}
		m_MissionListItems.Clear();
	} // ClearMissionList()

	/// <summary>
	/// Destroys any existing items, then clones the template once for each new mission type. When
	/// something was added, the grid and scroll view go to GridDragPanelRepos; otherwise the grid
	/// is only repositioned one frame later.
	/// </summary>
	IEnumerator SetDefaultMissionList()
	{
		ClearMissionList();

		List<MissionXml>		missionlist = MyGameManager.instance.m_XmlDb.m_MissionXmlDb.m_List;
		bool				br = false;

		foreach(MissionXml target in missionlist) {
			if( !m_MissionListItems.ContainsKey(target.m_MissionType)) {
				GameObject	newGameObj = MyUIManager.instance.NewUIObject(m_MissionListItemGO);
				// Clones copy the template's local position and scale; the grid places them
				// afterwards.
				newGameObj.transform.localPosition = m_MissionListItemGO.transform.localPosition;
				newGameObj.transform.localScale = m_MissionListItemGO.transform.localScale;
				UIDragScrollViewEx drag = newGameObj.GetComponent<UIDragScrollViewEx>();
				// Cleared on every clone, so only the template keeps its own setting.
				drag.m_bOriginal = false;

				MissionListItem	item = newGameObj.GetComponent<MissionListItem>();
				item.SetInitInfo(target);

				NGUITools.SetActive(newGameObj, true);
				m_MissionListItems.Add(target.m_MissionType, newGameObj);
				
				br = true;
				} // if
			} // foreach target

		if( br) { // 새로 추가된 미션이 있을 때만 UIScrollView 제기능 하도록 코딩.. 반드시 필요한 Grid.cs의 Reposition()문제..
			StartCoroutine(GridDragPanelRepos(m_MissionListGrid, m_MissionScrollView, true));		
			}
		else { // 새로 추가된 미션이 없을 땐 아이템등에서만 갱신처리가 발생해도 되므로 Grid.cs의 Reposition()해도 된다..
			// A yielded value that is not a YieldInstruction resumes the coroutine on the next
			// frame, so Reposition runs one frame later.
			yield return 0.1f;
			m_MissionListGrid.Reposition();
			}

		// Every item is switched on again after the layout pass, including items added before this
		// call.
		foreach(KeyValuePair<MissionTypeEnum, GameObject> target in m_MissionListItems) {
			NGUITools.SetActive(target.Value, true);
			} // foreach target
		UpdateClearLabel();
	} // SetDefaultMissionList()

	/// <summary>
	/// Copies each MissionInfo into its item, but only while that item is active. Types without an
	/// item are logged. A second pass over the XML list then adds items for any types still
	/// missing. Returns early with no change when the manager has no info list.
	/// </summary>
	public void OnUpdateMissionList()
	{
		List<MissionInfo>	infos = MyMissionManager.Instance.GetMissionInfos();
		if(infos == null) {
			return;
			}

		int					ilen = infos.Count;
		for(int ii=0 ; ii < ilen ;	ii++) {
			MissionInfo		info = infos[ii];
			if(m_MissionListItems.ContainsKey(info.m_MissionType)) {
				GameObject	go = m_MissionListItems[info.m_MissionType];
				if((null != go) && (true == NGUITools.GetActive(go))) { // (true == NGUITools.GetActive(go))체크 이유 : 이 갱신내용을 실제 보여지진 않는데 강제적으로 갱신할 시 재팩하니까..
					MissionListItem	item = go.GetComponent<MissionListItem>();
					item.SetInfo(info);
					}
				}
			else {
				LogManager.Log("Mission GameObject Not Exist. " + info.m_MissionType);
				}
			} // for ii

		// 새로운 미션
		List<MissionXml>		missionlist = MyGameManager.instance.m_XmlDb.m_MissionXmlDb.m_List;
		int ilen2 = missionlist.Count;
		bool				br = false;
		for(int ii = 0 ; ii < ilen2 ; ii++) {
			MissionXml		mxml = missionlist[ii];
			if(!m_MissionListItems.ContainsKey(mxml.m_MissionType)) {
				GameObject	newGameObj = MyUIManager.instance.NewUIObject(m_MissionListItemGO);
				newGameObj.transform.localPosition = m_MissionListItemGO.transform.localPosition;
				newGameObj.transform.localScale = m_MissionListItemGO.transform.localScale;
				UIDragScrollViewEx drag = newGameObj.GetComponent<UIDragScrollViewEx>();
				drag.m_bOriginal = false;

				MissionListItem	item = newGameObj.GetComponent<MissionListItem>();
				item.SetInitInfo(mxml);

				NGUITools.SetActive(newGameObj, true);
				m_MissionListItems.Add(mxml.m_MissionType, newGameObj);

				br = true;
				} // if
			} // for ii
		if( br) { // 새로 추가된 미션이 있을 때만 UIScrollView 제기능 하도록 코딩.. 반드시 필요한 Grid.cs의 Reposition()문제..
			StartCoroutine(GridDragPanelRepos(m_MissionListGrid, m_MissionScrollView, true));		
			}
		foreach(KeyValuePair<MissionTypeEnum, GameObject> target in m_MissionListItems) {
			NGUITools.SetActive(target.Value, true);
			} // foreach target

		UpdateClearLabel();
	} // OnUpdateMissionList()

	void OnClickMission(GameObject sender)
	{
		m_selBtnMissionTab.Selected = true;
		m_selBtnAdviceTab.Selected = false;

		NGUITools.SetActive(m_MIssionGO, true);
		NGUITools.SetActive(m_AdviceGO, false);
	} // OnClickMission()

	void OnClickAdvice(GameObject sender)
	{
		m_selBtnMissionTab.Selected = false;
		m_selBtnAdviceTab.Selected = true;

		NGUITools.SetActive(m_MIssionGO, false);
		NGUITools.SetActive(m_AdviceGO, true);

		UpdateAdvice();
	} // OnClickAdvice()

	/// <summary>
	/// Refreshes a single item without the active check that OnUpdateMissionList uses. An unknown
	/// info or an unlisted type leaves the window unchanged, clear label included.
	/// </summary>
	public void OnUpdateMission(MissionTypeEnum type)
	{
		MissionInfo	info = MyMissionManager.Instance.GetMissionInfo(type);
		if(info == null) {
			return;
			}

		if(! m_MissionListItems.ContainsKey(info.m_MissionType)) {
			return;
			}

		GameObject	go = m_MissionListItems[info.m_MissionType];
		MissionListItem	item = go.GetComponent<MissionListItem>();
		item.SetInfo(info);
		
		UpdateClearLabel();
	} // OnUpdateMission()

	void OnClickRewardButton(GameObject sender)
	{
		// The reward button is a direct child of its list item, so the mission type is read from
		// the parent and sent as an int.
		MissionListItem	item = sender.transform.parent.GetComponent<MissionListItem>();
		GamePacketSend.Instance.MissionReward((int)item.MissionType);
	} // OnClickRewardButton()

	void OnClickDirectPlayAdvice(GameObject sender)
	{
		MyUIManager.instance.m_AdviceMgr.PlayLastStepCurAdvice();
	} // OnClickDirectPlayAdvice()

	void OnClickOpenWebAdvice(GameObject sender)
	{
		string szUrl = Localization.instance.Get("Advice_URL");
		MyUIManager.instance.OpenWebViewWindow(szUrl);
	} // OnClickOpenWebAdvice()

	protected override void OnOpenWindow()
	{
		// The request goes out before the tab switch, so the list shows the old data until the
		// response arrives.
		GamePacketSend.Instance.MissionInfoReq();

		OnClickMission(null);

		// Moves by 85 minus the current y, so the scroll view ends at y = 85; from y = 200 it
		// moves by -115.
		m_MissionScrollView.MoveRelative(new Vector3(0.0f, 85.0f - m_MissionScrollView.transform.localPosition.y, 0.0f));

		base.OnOpenWindow();
	} // OnOpenWindow()

	void UpdateClearLabel()
	{
		// Adds up m_iClearCount over all infos; the total is the info count times
		// MAX_MISSION_COUNT. With three infos whose counts are 1, 0 and 2, the text is "3/"
		// followed by 3 × MAX_MISSION_COUNT.
		List<MissionInfo>	minfos = MyMissionManager.Instance.GetMissionInfos();

		int iTodayCnt = 0;
		foreach(MissionInfo minfo in minfos) {
			iTodayCnt += minfo.m_iClearCount; // 현재 완료리스트 카운트..
			}
		m_MissionClearCntLabel.text = iTodayCnt.ToString() + "/" + (minfos.Count * MissionManager.MAX_MISSION_COUNT).ToString(); // 현재 완료리스트 카운트 / 총 미션의 리스트 카운트..
	} // UpdateClearLabel()

	void UpdateAdvice()
	{
		// The direct-play button is hidden first, so it stays hidden when there is no advice.
		NGUITools.SetActive(m_AdviceDirectPlayButtonGO, false);

		int iCurAdvice = MyUIManager.instance.m_AdviceMgr.GetLastetAdviceIndex();

		// An index below 1 leaves the previous advice text in place.
		if(iCurAdvice < 1)
			return;

		AdviceXml	adxml = MyGameManager.instance.m_XmlDb.m_AdviceXmlDb.GetFromIndex(iCurAdvice);
		m_AdviceTalkLabel.text = Localization.instance.Get(adxml.m_LongAdviceString);

		// Button Process
		if(MyUIManager.instance.m_AdviceMgr.IsRunningAdvice()) {
			NGUITools.SetActive(m_AdviceDirectPlayButtonGO, true);
			}
		else {
			NGUITools.SetActive(m_AdviceDirectPlayButtonGO, false);
			}

		ButtonArrange();
	} // UpdateAdvice()

	void ButtonArrange()
	{
		// Uses UnityEngine.Object's bool conversion, so both null and destroyed objects return
		// here.
		if(false == m_AdviceButtonArrangeGO)
			return;

		ArrangeNguiWidget	anw = m_AdviceButtonArrangeGO.GetComponent<ArrangeNguiWidget>();
		if(null != anw) {
			anw.ArrangeTargetChildren(false);
			}
	} // ButtonArrange()
} // MissionWindow
