/*
 * A panel placed inside another window that lists friends one page at a time. It tracks its clones
 * and matches photo events to them. Init subscribes to photo events and hides the item template;
 * it runs from Start and from OnActive while m_bNeedInit is set. OnActive resets paging and, only
 * in PlayedFriends mode, builds the page from m_FriendsInSameApp. The page buttons always rebuild
 * from that same list. Grid and scroll layout are handed to MyUIManager.GridDragPanelRepos as a
 * coroutine.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendPanelBase : MonoBehaviour
{
	public GameObject m_FriendListScrollView;
	public GameObject m_FriendListScrollViewItem;
	public FriendWindowMode m_mode = FriendWindowMode.PlayedFriends;
	
	[System.NonSerialized]
	protected List<FriendItem> m_FriendItems = new List<FriendItem>();
	
	[System.NonSerialized]
	private int m_iMaxPage = 1;
	[System.NonSerialized]
	private int m_iCurPage = 0;
	public GameObject m_LabelCurPage;
	public int m_iNumTestFriends = 33;
	/// <summary>
	/// Must be above zero, because InitFriendsList divides by it to get the page count.
	/// </summary>
	public int m_NumPerPage = 10;
	
	[System.NonSerialized]
	private bool m_bNeedInit = true;
	
	public GameObject m_EmptyStateGO = null; //empty state for filter
	
	void Start()
	{
		if (m_bNeedInit)
		{
			Init();
		}
	}
	
	void Init()
	{
		bool bsubok = RUIEventMgr.instance.AddReceiver("OnRecv_FriendPhoto", this.gameObject);
		
		if (null != m_FriendListScrollViewItem)
		{
			NGUITools.SetActive(m_FriendListScrollViewItem, false);
		}
		
		UpdateEmptyState();
	}
	
	public void OnRUIEvent(RUIEvent eventobj)
	{
		if (false == NGUITools.IsActive(gameObject)) return;
		
		if (eventobj.m_szEventName == "OnRecv_FriendPhoto")
		{
			FriendData recvfdat = (FriendData)eventobj.m_objArg;
			
			for (int i=0; i<m_FriendItems.Count; i++)
			{
				if (null == recvfdat) continue;
				if (recvfdat != m_FriendItems[i].m_FriendData) continue;
				// Friends are matched here by m_HiveCode, after the reference check.
				if (recvfdat.m_HiveCode == m_FriendItems[i].m_FriendData.m_HiveCode)
				{
					m_FriendItems[i].OnDowndloadPhoto();
				}
				break;
			}
		}
	}
	
	void Update()
	{
	}
	
	void ClearFriendItems()
	{
		for (int i=0; i<m_FriendItems.Count; i++)
		{
			MyUIManager.instance.DestroyUIObject(m_FriendItems[i].gameObject);
		}
		
		m_FriendItems.Clear();
	}
	
	// telling about this friend window active....
	public void OnActive()
	{
		if (m_bNeedInit)
		{
			Init();
		}
		
		m_iCurPage = 0;
		m_iMaxPage = 1;
		
		if (null != m_FriendListScrollViewItem)
		{
			NGUITools.SetActive(m_FriendListScrollViewItem, false);
		}
		
		if (null != m_FriendListScrollViewItem)
		{
			NGUITools.SetActive(m_FriendListScrollViewItem, false);
		}
		
		// Other modes build nothing here and only refresh the label and the empty marker.
		if (m_mode == FriendWindowMode.PlayedFriends)
		{
			InitFriendsList(MyUIManager.instance.m_FriendDataManager.m_FriendsInSameApp);
		}
		
		UpdateCurPageLabel();
		UpdateEmptyState();
	}
	
	protected void InitFriendsList(List<FriendData> listFriends)
	{
		ClearFriendItems();
		
		if (null == m_FriendListScrollView) return;
		
		NGUITools.SetActive(m_FriendListScrollViewItem, true);
		
		UIScrollView SV = m_FriendListScrollView.GetComponent<UIScrollView>();
		
		int istartindex = m_iCurPage * m_NumPerPage;
		
		// A page that starts past the end, or any page of an empty list, goes back to page 0.
		if (istartindex >= listFriends.Count)
		{
			m_iCurPage = 0;
			istartindex = 0;
		}
		
		int iendindex = istartindex + m_NumPerPage;
		int icntfriends = listFriends.Count;
		m_iMaxPage = icntfriends / m_NumPerPage;
		// Rounds up: 33 friends at 10 per page gives 3 with remainder 3, so 4 pages.
		if (0 < (icntfriends % m_NumPerPage)) m_iMaxPage++;
		
		for (int i=istartindex; i<(istartindex+m_NumPerPage); i++)
		{
			if (i >= listFriends.Count) break;
			GameObject obj = AddFriendItem(listFriends[i], m_FriendListScrollViewItem);
		}
		
		UIGrid grid = NGUITools.FindInParents<UIGrid>(m_FriendListScrollViewItem);
		NGUITools.SetActive(m_FriendListScrollViewItem, false);
		
		Coroutine cr = base.StartCoroutine( MyUIManager.GridDragPanelRepos(grid, SV) );
		
		UpdateCurPageLabel();
		UpdateEmptyState();
	}
	
	void UpdateFriendListScrollViewPos()
	{
		if (null == m_FriendListScrollView) return;
		
		UIScrollView SV = m_FriendListScrollView.GetComponent<UIScrollView>();
		UIGrid grid = NGUITools.FindInParents<UIGrid>(m_FriendListScrollViewItem);
		
		if (null != grid)
		{
			grid.Reposition();
		}
		
		if (null != SV)
		{
			SV.ResetPosition();
		}
	}
	
	GameObject AddFriendItem(FriendData friend, GameObject template)
	{
		GameObject objnew = MyUIManager.instance.NewUIObject(template);
		NGUITools.SetActive(objnew, true);
		objnew.transform.localPosition = template.transform.localPosition;
		objnew.transform.localScale    = template.transform.localScale;
		
		string sind = string.Format("{0:0000}", m_FriendItems.Count);
		objnew.name = "FriendDragItem_" + sind;
		
		FriendItem fitem = objnew.GetComponent<FriendItem>();
		if (fitem)
		{
			fitem.SetFriend(friend);
			fitem.SetEventMsg(null, string.Empty);
			m_FriendItems.Add(fitem);
		}
		
		return objnew;
	}
	
	public void OnClickPrevPage()
	{
	    // Going back from page 0 wraps to the last page, for example page 3 when there are 4
	    // pages. With 0 pages, the clamp below keeps the page at 0.
	    m_iCurPage--;
		if (m_iCurPage < 0)
		{
			m_iCurPage = m_iMaxPage-1;
		}
		
		if (m_iCurPage < 0) m_iCurPage = 0;
		
		InitFriendsList(MyUIManager.instance.m_FriendDataManager.m_FriendsInSameApp);
	}
	
	public void OnClickNextPage()
	{
		// As in the invite window, the page may reach m_iMaxPage, and InitFriendsList then wraps
		// it to 0.
		if (m_iCurPage < m_iMaxPage)
		{
			m_iCurPage++;
			
			InitFriendsList(MyUIManager.instance.m_FriendDataManager.m_FriendsInSameApp);
		}
	}
	
	void UpdateCurPageLabel()
	{
		if (null != m_LabelCurPage)
		{
			int icur = m_iCurPage+1;
			if (icur > m_iMaxPage) icur = m_iMaxPage;
			
			UILabel lb = m_LabelCurPage.GetComponent<UILabel>();
			if (lb)
			{
				lb.text = icur.ToString() + " / " + m_iMaxPage.ToString();
			}
		}
	}
	
	void UpdateEmptyState()
	{
		bool bactive = false;
		
		if (m_FriendItems.Count < 1)
		{
			bactive = true;
		}
		
		if (null != m_EmptyStateGO)
		{
			NGUITools.SetActive(m_EmptyStateGO, bactive);
		}
	}
}
