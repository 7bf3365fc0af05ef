/*
 * Runs a four-tab community popup with mail, normal chat, defence history and attack history tabs.
 * Each tab handler marks only its own tab button selected, shows only its own panel, and then
 * refreshes that panel. The chat tab calls ChatWindowBase.OnActive, and the history tabs call
 * ReplayWindow.OnActiveTabWin. The mail tab keeps a pool of cloned list rows sized to the mail
 * manager's list and fills them in sorted order. The handlers rely on the selection buttons that
 * OnceInit caches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;


public class CommunityWindow : BasePopupWindow
{
	public GameObject	m_MailListGO;
	public GameObject	m_MailListGridGO;
	public GameObject	m_MailListInviteItemGO;
	
	public GameObject	m_MailGO;
	public GameObject   m_NormalChatGO;
	public GameObject   m_DefenceHistoryWinGO;
	public GameObject   m_AttackHistoryWinGO;
	
	public GameObject   m_MailTabGO;
   	public GameObject   m_NormalChatTabGO;
   	public GameObject   m_DefenceHistoryTabGO;
   	public GameObject   m_AttackHistoryTabGO;

	private UIScrollView	m_mailListScrollView;
	private UIGrid	m_mailListGrid;
	
	private UISelectionButton m_MailTabSelBtn;
   	private UISelectionButton m_NormalChatTabSelBtn;
   	private UISelectionButton m_DefenceHistoryTabSelBtn;
   	private UISelectionButton m_AttackHistoryTabSelBtn;

	/// <summary>
	/// Pool of cloned mail rows; its length is matched to the mail count on every UpdateMailList.
	/// </summary>
	private List<GameObject> m_MailmListItems = new List<GameObject>();

	protected override void OnOpenWindow()
	{
		// Opening always starts on the mail tab, before the base class's own open steps.
		OnClickMailTab();

        base.OnOpenWindow();
    }


    public override void OnceInit()
    {
        base.OnceInit();
        
	    m_mailListScrollView = m_MailListGO.GetComponent<UIScrollView>();
	    m_mailListGrid = m_MailListGridGO.GetComponent<UIGrid>();
	    
		m_MailTabSelBtn = m_MailTabGO.GetComponent<UISelectionButton>();
		m_NormalChatTabSelBtn = m_NormalChatTabGO.GetComponent<UISelectionButton>();
		m_DefenceHistoryTabSelBtn = m_DefenceHistoryTabGO.GetComponent<UISelectionButton>();
		m_AttackHistoryTabSelBtn = m_AttackHistoryTabGO.GetComponent<UISelectionButton>();

	    
	    // The template row is hidden so that only its clones appear in the list.
	    NGUITools.SetActive(m_MailListInviteItemGO, false);
    }

    void    OnClickMailTab()
    {
     	m_MailTabSelBtn.Selected = true;
    	m_NormalChatTabSelBtn.Selected = false;
    	m_DefenceHistoryTabSelBtn.Selected = false;
    	m_AttackHistoryTabSelBtn.Selected = false;

     	NGUITools.SetActive(m_MailGO, true);
     	NGUITools.SetActive(m_NormalChatGO, false);
     	NGUITools.SetActive(m_DefenceHistoryWinGO, false);
     	NGUITools.SetActive(m_AttackHistoryWinGO, false);

		// Get Mail List
		if (MyMailManager.Instance.IsNeedGetMailList())
		{
			GamePacketSend.Instance.RequestMailList();
		}
		else
		{
			UpdateMailList();
		}
    }
    
    void    OnClickNormalChatTab()
    {
    	m_MailTabSelBtn.Selected = false;
    	m_NormalChatTabSelBtn.Selected = true;
    	m_DefenceHistoryTabSelBtn.Selected = false;
    	m_AttackHistoryTabSelBtn.Selected = false;

    	NGUITools.SetActive(m_MailGO, false);
    	NGUITools.SetActive(m_NormalChatGO, true);
    	NGUITools.SetActive(m_DefenceHistoryWinGO, false);
    	NGUITools.SetActive(m_AttackHistoryWinGO, false);
        
        ChatWindowBase chatWin = m_NormalChatGO.GetComponent<ChatWindowBase>();
        
        if ( chatWin )
        {
            chatWin.OnActive();
        }
    }
    
    void    OnClickDefenceHistoryTab()
    {
    	m_MailTabSelBtn.Selected = false;
    	m_NormalChatTabSelBtn.Selected = false;
    	m_DefenceHistoryTabSelBtn.Selected = true;
    	m_AttackHistoryTabSelBtn.Selected = false;

    	NGUITools.SetActive(m_MailGO, false);
    	NGUITools.SetActive(m_NormalChatGO, false);
    	NGUITools.SetActive(m_DefenceHistoryWinGO, true);
    	NGUITools.SetActive(m_AttackHistoryWinGO, false);
        
        ReplayWindow replayWin = m_DefenceHistoryWinGO.GetComponent<ReplayWindow>();
        
        if ( replayWin )
        {
            replayWin.OnActiveTabWin();
        }
    }
    
    void    OnClickAttackHistoryTab()
    {
    	m_MailTabSelBtn.Selected = false;
    	m_NormalChatTabSelBtn.Selected = false;
    	m_DefenceHistoryTabSelBtn.Selected = false;
    	m_AttackHistoryTabSelBtn.Selected = true;

    	NGUITools.SetActive(m_MailGO, false);
    	NGUITools.SetActive(m_NormalChatGO, false);
    	NGUITools.SetActive(m_DefenceHistoryWinGO, false);
    	NGUITools.SetActive(m_AttackHistoryWinGO, true);
        
        ReplayWindow replayWin = m_AttackHistoryWinGO.GetComponent<ReplayWindow>();
        
        if ( replayWin )
        {
            replayWin.OnActiveTabWin();
        }
    }

	public void UpdateMailList()
	{
		List<MailInfo> currMailInfos = MyMailManager.Instance.GetMailInfos();
		int iCurSize = currMailInfos.Count;
		int iDiff = iCurSize - m_MailmListItems.Count;

		// The pool grows or shrinks to the mail count: with 3 rows and 5 mails, two clones are
		// added; with 5 rows and 2 mails, the first three are destroyed and removed.
		if (0 < iDiff)
		{
			// RTItemIcon.m_bWillActiveSoon is set true before rows are added and false when rows
			// are removed; it is left as it is when the counts already match.
			RTItemIcon.m_bWillActiveSoon = true;
			for (int i = 0; i < iDiff; i++)
			{
				GameObject newItem = MyUIManager.instance.NewUIObject(m_MailListInviteItemGO);
				newItem.transform.localPosition = m_MailListInviteItemGO.transform.localPosition;
				newItem.transform.localScale = m_MailListInviteItemGO.transform.localScale;
				NGUITools.SetActive(newItem, true); // shoud be called after localscale changed.
				m_MailmListItems.Add(newItem);
			}
		}
		else if (iDiff < 0)
		{
			iDiff = Mathf.Abs(iDiff);
			
			RTItemIcon.m_bWillActiveSoon = false;
						
			for (int i = 0; i < iDiff; i++)
			{
				MyUIManager.instance.DestroyUIObject(m_MailmListItems[i]);
			}
			m_MailmListItems.RemoveRange(0, iDiff);
		}

		// Sorting happens after the resize, so row i always exists for mail i when the two are
		// paired below.
		currMailInfos.Sort(sortMailList);

		int mailCount = currMailInfos.Count;
		for (int i = 0; i < mailCount; ++i)
		{
			MailInfo info = currMailInfos[i];

			MailListItem item = m_MailmListItems[i].GetComponent<MailListItem>();
			item.SetInfo(info);
		}

		// The grid is repositioned by a coroutine only when there is at least one mail.
		if ( 0 < mailCount )
		{
	    	StartCoroutine(MyUIManager.GridDragPanelRepos(m_mailListGrid, m_mailListScrollView));		
	    }
	}

	/// <summary>
	/// Compares by m_remainTime so that the larger value sorts first: any negative result puts m1
	/// ahead, a positive one puts m2 ahead, and zero treats them as equal.
	/// </summary>
	int sortMailList(MailInfo m1, MailInfo m2)
	{
		//날짜가 큰게 앞으로 온다
		if ( m1.m_remainTime > m2.m_remainTime )
		    return -11;
		    
		if ( m1.m_remainTime < m2.m_remainTime)
		    return 1;
		    
		return 0;
	}
}
