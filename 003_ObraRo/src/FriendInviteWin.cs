/*
 * Lists friends of one kind, chosen by FriendWindowMode, from the shared friend data manager one
 * page at a time, with a text filter on each friend's code string. OpenInviteFriendsWin resets the
 * mode, filter and paging, then calls InitFriendsList. That method rebuilds every FriendItem clone
 * from a template, filters the list, takes one page of it, recomputes the page count and refreshes
 * the grid, scroll view, page label and empty marker. Filter edits, page buttons and the two
 * friend-list receipt callbacks all call InitFriendsList again. Photo-download events go to the
 * matching item.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendInviteWin : BasePopupWindow
{
	public GameObject m_FriendListScrollView;
	public GameObject m_FriendListScrollViewItem;
	public GameObject m_InputFriendNameFilter;
	public GameObject m_WaitFriendsStateGO = null;
	private FriendWindowMode m_mode = FriendWindowMode.NoInstalledFBFriends;
	
	public GameObject m_prevPageBtn;
	public GameObject m_nextPageBtn;
	[System.NonSerialized]
	private int m_iCurPage = 0;
	public GameObject m_LabelCurPage;
	/// <summary>
	/// Must be above zero, because InitFriendsList divides by it to get the page count.
	/// </summary>
	public int m_NumPerPage = 20;
	
	public GameObject m_EmptyStateGO = null; //empty state for filter
	
	[System.NonSerialized]
	private List<FriendItem> m_FriendItems = new List<FriendItem>();
	[System.NonSerialized]
	private string m_Filter = string.Empty;
	
	[System.NonSerialized]
	private int m_iMaxPage = 1;
	
	public int m_iNumTestFriends = 1;
	
	void Start()
	{
		// Subscribes to the photo event, which OnRUIEvent then handles.
		bool bsubok = RUIEventMgr.instance.AddReceiver("OnRecv_FriendPhoto", this.gameObject);
		UpdateEmptyState();
	}
	
	public void OnRUIEvent(RUIEvent eventobj)
	{
		if (false == NGUITools.IsActive(gameObject)) return;
		
		if (eventobj.m_szEventName == "OnRecv_FriendPhoto")
		{
			FriendData recvfdat = (FriendData)eventobj.m_objArg;
			
			// A friend is matched by object reference and then by id. The loop stops at the first
			// item holding the same FriendData object.
			for (int i=0; i<m_FriendItems.Count; i++)
			{
				if (null == recvfdat) continue;
				if (recvfdat != m_FriendItems[i].m_FriendData) continue;
				if (recvfdat.m_Id == m_FriendItems[i].m_FriendData.m_Id)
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
	
	public void OpenInviteFriendsWin(BasePopupWindow prev, FriendWindowMode mode)
	{
		ActivateAndWaitInit(prev);
		m_mode = mode;
		m_Filter = string.Empty;
		m_iCurPage = 0;
		m_iMaxPage = 1;
		
		InitFriendsList();
		AddInputChangeEvent();
		UpdateWaitStateGO();
		UpdateEmptyState();
		StartBodyOpen();
	}
	
	void UpdateWaitStateGO()
	{
		if (null != m_WaitFriendsStateGO)
		{
			bool bactive = false;
			
			// The waiting marker stays visible while the platform flag for the current mode says
			// its friend request is still pending.
			if (m_mode == FriendWindowMode.NoInstalledFBFriends)
			{
				if (PlatformManager.m_bWaitRequestNoPlayFBFriendsRecv) bactive = true;
			}
			else if (m_mode == FriendWindowMode.NOT_FBGameUser)
			{
				if (PlatformManager.m_bWaitRequestNoPlayHiveFriendsRecv) bactive = true;
			}
			
			NGUITools.SetActive(m_WaitFriendsStateGO, bactive);
		}
	}
	
	void ClearFriendItems()
	{
		for (int i=0; i<m_FriendItems.Count; i++)
		{
			MyUIManager.instance.DestroyUIObject(m_FriendItems[i].gameObject);
		}
		
		m_FriendItems.Clear();
	}
	
	protected void InitFriendsList()
	{
		ClearFriendItems();
		
		if (null == m_FriendListScrollView) return;
		
		NGUITools.SetActive(m_FriendListScrollViewItem, true);
		
		UIScrollView SV = m_FriendListScrollView.GetComponent<UIScrollView>();
			
		List<FriendData> MyFriends = null;	
		// Every mode other than NoInstalledFBFriends reads m_FriendsInGameOrFB.
		if (m_mode == FriendWindowMode.NoInstalledFBFriends)
		{
			MyFriends = MyUIManager.instance.m_FriendDataManager.m_FBFriendsNotInstalledGame;
		}
		else
		{
			MyFriends = MyUIManager.instance.m_FriendDataManager.m_FriendsInGameOrFB;
		}
		
		List<FriendData> dispfriends = new List<FriendData>();
		
		if (null != MyFriends)
		{
			for (int i=0; i<MyFriends.Count; i++)
			{
				// With a non-empty filter, only friends whose code string contains the filter text
				// are kept. The match uses string.Contains, which is case-sensitive.
				if (!string.IsNullOrEmpty(m_Filter))
				{
					bool bfit = false;
					if (MyFriends[i].m_HiveCodeString.Contains(m_Filter))
					{
						bfit = true;
					}
					else if (MyFriends[i].m_HiveCodeString.Contains(m_Filter))
					{
						bfit = true;
					}
					
					if (false == bfit) continue;
				}
				
				dispfriends.Add(MyFriends[i]);
			}
		}
		
		int istartindex = m_iCurPage * m_NumPerPage;
		
		// A page that starts past the end goes back to the first page. With 25 friends at 20 per
		// page, page 2 would start at 40, which is 25 or more, so page 0 is shown. An empty list
		// also lands on page 0.
		if (istartindex >= dispfriends.Count)
		{
			m_iCurPage = 0;
			istartindex = 0;
		}
		
		int iendindex = istartindex + m_NumPerPage;
		int icntfriends = dispfriends.Count;
		// Rounds up: 25 friends at 20 per page gives 1 with remainder 5, so 2 pages. No friends
		// gives 0 pages.
		m_iMaxPage = icntfriends / m_NumPerPage;
		if (0 < (icntfriends % m_NumPerPage)) m_iMaxPage++;
		
		// Adds at most m_NumPerPage items, and fewer on the last page.
		for (int i=istartindex; i<(istartindex+m_NumPerPage); i++)
		{
			if (i >= dispfriends.Count) break;
			GameObject obj = AddFriendItem(dispfriends[i], m_FriendListScrollViewItem);
		}
		
		UIGrid grid = NGUITools.FindInParents<UIGrid>(m_FriendListScrollViewItem);
		
		NGUITools.SetActive(m_FriendListScrollViewItem, false);
		
		if (null != grid)
		{
			grid.Reposition();
		}
		
		if (null != SV)
		{
			SV.ResetPosition();
		}
		
		UpdateCurPageLabel();
		
		UpdateEmptyState();
	}
	
	GameObject AddFriendItem(FriendData frienddata, GameObject template)
	{
		GameObject objnew = MyUIManager.instance.NewUIObject(template);
		NGUITools.SetActive(objnew, true);
		objnew.transform.localPosition = template.transform.localPosition;
		objnew.transform.localScale    = template.transform.localScale;
		
		// The name carries the current item count padded to four digits, for example
		// FriendDragItem_0007.
		string sind = string.Format("{0:0000}", m_FriendItems.Count);
		objnew.name = "FriendDragItem_" + sind;
		
		FriendItem fitem = objnew.GetComponent<FriendItem>();
		// Only clones with a FriendItem component are set up and tracked in m_FriendItems.
		if (fitem)
		{
			fitem.SetFriend(frienddata);
			fitem.SetEventMsg(null, string.Empty);
			m_FriendItems.Add(fitem);
		}
		
		return objnew;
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
	
	void OnSelectFriendItem(FriendItem uiitem)
	{
		FriendData frd = uiitem.m_FriendData;
		if (null == frd) return;
		
		MyUIManager.instance.OpenPlatformFriendMenu(frd);
	}
	
	public void InviteFriends()
	{
	}
	
	public void OnFriendsFilterInputSubmit()
	{
		OnChangeFilter();
	}
	
	public void OnChangeFilter()
	{
		if (null != m_InputFriendNameFilter)
		{
			UIInput guiinput = m_InputFriendNameFilter.GetComponent<UIInput>();
			if (guiinput)
			{
				string filterstr = NGUITools.StripSymbols(guiinput.value);
				if (null == filterstr) filterstr = string.Empty;
				// StripSymbols removes NGUI markup from the input text. The list is rebuilt only
				// when the cleaned filter actually changes.
				if (m_Filter != filterstr)
				{
					m_Filter = filterstr;
					InitFriendsList();
				}
			}
		}
	}
	
	void AddInputChangeEvent()
	{
		if (null != m_InputFriendNameFilter)
		{
			UIInput guiinput = m_InputFriendNameFilter.GetComponent<UIInput>();
			if (guiinput)
			{
				EventDelegate nmchange = new EventDelegate(OnChangeFilter);
				guiinput.onChange.Add(nmchange);
			}
		}
	}
	
	public void OnRecvNoPlayFBFriends()
	{
		if (null != gameObject)
		{
			// The list is rebuilt only if the window is open in the matching mode, but the waiting
			// marker is updated either way.
			if (gameObject.activeSelf)
			if (m_mode == FriendWindowMode.NoInstalledFBFriends)
			{
				InitFriendsList();
			}
		}
		
		UpdateWaitStateGO();
	}
	
	public void OnRecNoPlayEtcFriends()
	{
		if (null != gameObject)
		{
			if (gameObject.activeSelf)
			if (m_mode == FriendWindowMode.NOT_FBGameUser)
			{
				InitFriendsList();
			}
		}
		
		UpdateWaitStateGO();
	}
	
	public void OnClickPrevPage()
	{
		if (m_iCurPage <= 0) return;
		
		m_iCurPage--;
		InitFriendsList();
		
	}
	
	public void OnClickNextPage()
	{
		// The page may reach m_iMaxPage, one past the last page, and InitFriendsList then wraps it
		// to 0. With 2 pages, going from page 1 leads to page 2, which starts past the end, so
		// page 0 is shown.
		if (m_iCurPage < m_iMaxPage)
		{
			m_iCurPage++;
			
			InitFriendsList();
		}
	}
	
	void UpdateCurPageLabel()
	{
		if (null != m_LabelCurPage)
		{
			int icur = m_iCurPage+1;
			// Clamps the label so an empty list reads 0 / 0 instead of 1 / 0.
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
		
		// The empty marker is shown whenever no item is tracked, whether the list is empty or the
		// filter removed everything.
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
