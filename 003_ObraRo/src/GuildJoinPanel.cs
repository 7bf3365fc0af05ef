/*
 * Lists guilds the player can join, taken from MyGuildManager's random guild list, as clones of a
 * hidden template inside a scrolling grid. UpdateInfo raises the list panel's depth above its
 * parent and then rebuilds the list. Each rebuild destroys the previous clones first and
 * repositions the grid in a coroutine. Item clicks are forwarded to the GuildMainWindow on the
 * parent object.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;

public class GuildJoinPanel : MonoBehaviour
{
	public GameObject m_JoinListGO;
	public GameObject m_JoinListGridGO;
	public GameObject m_JoinItemGO;
	private UIScrollView m_canJoinListScrollView;
	private UIGrid m_canJoinListGrid;
	private List<GameObject> m_RandomListItems = new List<GameObject>();
	private bool m_bInit = false;
	
	void Awake()
	{
		Init();
	}
	
	void Init()
	{
		if(!m_bInit)
		{
			m_canJoinListScrollView = m_JoinListGO.GetComponent<UIScrollView>();
			m_canJoinListGrid = m_JoinListGridGO.GetComponent<UIGrid>();
			NGUITools.SetActive(m_JoinItemGO, false);
			m_bInit = true;
		}
	}

	public void UpdateInfo()
	{
		Init();
		UIPanel myPanel = m_JoinListGO.GetComponent<UIPanel>();
		UIPanel parentPanel = this.transform.parent.gameObject.GetComponent<UIPanel>();
		// For example, a parent depth of 5 gives the list a depth of 6, so the list draws above
		// its parent panel.
		myPanel.depth = parentPanel.depth + 1;
		UpdateRandomList();
	}

	void ClearRandomList()
	{
		for(int i = 0, cnt = m_RandomListItems.Count; i < cnt; i++)
		{
			MyUIManager.instance.DestroyUIObject(m_RandomListItems[i]);
		}
		m_RandomListItems.Clear();
	}

	public void UpdateRandomList()
	{
		// Skips the rebuild while this object is inactive, since a coroutine cannot be started on
		// an inactive object.
		if(!this.gameObject.activeSelf) return;
		ClearRandomList();

		List<GuildInfo> randomGuildInfos = MyGuildManager.Instance.GetRandomGuildList();
		foreach(GuildInfo info in randomGuildInfos)
		{
			GameObject newObject = MyUIManager.instance.NewUIObject(m_JoinItemGO);
			newObject.transform.localPosition = m_JoinItemGO.transform.localPosition;
			newObject.transform.localScale = m_JoinItemGO.transform.localScale;
			GuildListItem item = newObject.GetComponent<GuildListItem>();
			item.SetInfo(info.m_id, info.m_markId, info.m_name, GuildHelper.GetLimitRankText(info.m_limitRankIdx), info.m_memberCnt.ToString(), info.m_honor.ToString());
			// Each clone is activated explicitly, because the template stays hidden.
			NGUITools.SetActive(newObject,true);
			m_RandomListItems.Add(newObject);
		}
		StartCoroutine(MyUIManager.GridDragPanelRepos(m_canJoinListGrid, m_canJoinListScrollView));
	}
	
	void OnClickGuildItem(GameObject sender)
	{
		GuildMainWindow window = this.transform.parent.gameObject.GetComponent<GuildMainWindow>();
		window.OnClickGuildItem(sender);
	}
}
