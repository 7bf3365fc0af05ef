/*
 * Builds the guild popup: GuildMainWindow picks tab buttons and a default panel based on whether
 * the active player has a guild id, and GuildListItem fills one row of guild search results.
 * Opening the window runs UpdateMain, which hides every panel and sets the tab group. It then
 * opens the info or chat panel for members, or the join panel plus a random guild list request for
 * non-members. The league, info, join and create panels are loaded from Resources on first use and
 * kept under this window. Other code feeds results back through the public Update* and OnRecv*
 * methods, and three flags, cleared on deactivation, limit guild requests and panel fills to once
 * per opening.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row in the search result list: the window clones a template row, calls SetInfo on each
/// clone, and reads GuildId back when the row is clicked.
/// </summary>
public class GuildListItem : MonoBehaviour
{
    public GameObject m_guildDrawGO = null;
    public GameObject m_conditionGO = null;
    public GameObject m_memberCountGO = null;
    public GameObject m_honorGO = null;

    private UIGuildDraw m_guildDraw = null;
    private UILabel m_conditionLbl = null;
    private UILabel m_memterCntLbl = null;
    private UILabel m_honorLbl = null;
    /// <summary>
    /// Makes the component lookups in Init run once, whichever of Awake or SetInfo comes first.
    /// </summary>
    private bool m_bInit = false;
    /// <summary>
    /// Guild id of this row, kept so the click handlers can compare it with the player's own guild
    /// id.
    /// </summary>
    private int m_guildId = 0;

    void Awake()
    {
        Init();
    }

    public void SetInfo(int guildId, int guildMarkId,
                        string name, string condition,
                        string memberCnt, string honor)
    {
        // SetInfo is called on a clone before it is activated, so Unity may not have run its Awake
        // yet; the labels are looked up here as well.
        Init();

        m_guildId = guildId;

        // Mark id and name go to the guild drawing; condition, member count and honor arrive
        // already formatted as strings.
        m_guildDraw.SetGuild(guildMarkId, name);
        m_conditionLbl.text = condition;
        m_memterCntLbl.text = memberCnt;
        m_honorLbl.text = honor;
    }

    public int GuildId
    {
        get { return m_guildId; }
    }

    private void Init()
    {
        if (false == m_bInit)
        {
            m_guildDraw = m_guildDrawGO.GetComponent<UIGuildDraw>();
            m_conditionLbl = m_conditionGO.GetComponent<UILabel>();
            m_memterCntLbl = m_memberCountGO.GetComponent<UILabel>();
            m_honorLbl = m_honorGO.GetComponent<UILabel>();

            m_bInit = true;
        }
    }
}

/// <summary>
/// Members and non-members get separate tab groups: the league, info, member search and chat
/// buttons are selected among themselves, and the join, create and search buttons among themselves.
/// </summary>
public class GuildMainWindow : BasePopupWindow
{
    // Search Guild Tab
    public GameObject m_SearchInputGO = null;
    /// <summary>
    /// m_SearchItemGO is the row template, hidden by UpdateMain so only its clones appear in the
    /// grid.
    /// </summary>
    public GameObject m_SearchListGO = null;
    public GameObject m_SearchListGridGO = null;
    public GameObject m_SearchItemGO = null;
    /// <summary>
    /// Notice shown by UpdateSearchList when a search returns no guilds; hidden again on each open.
    /// </summary>
    public GameObject m_SearchNoItemsGO = null;

    // Tab
    public GameObject m_JoinedLeagueTabGO = null;
    public GameObject m_JoinedGuildInfoTabGO = null;
    public GameObject m_JoinedSearchGuildTabGO = null;
    public GameObject m_JoinGuildTabGO = null;
    public GameObject m_CreateGuildTabGO = null;
    public GameObject m_SearchGuildTabGO = null;
    public GameObject m_GuildChatTabGO = null;

    // Panel
    [System.NonSerialized]
    public GameObject m_GuildLeagueGO = null;
    [System.NonSerialized]
    public GameObject m_GuildInfoGO = null;
    [System.NonSerialized]
    public GameObject m_JoinGuildGO = null;
    [System.NonSerialized]
    public GameObject m_CreateGuildGO = null;
    /// <summary>
    /// The search and chat panels are set in the scene; the search panel is shared by the member
    /// and non-member search tabs.
    /// </summary>
    public GameObject m_SearchGuildGO = null;
    public GameObject m_GuildChatGO = null;

    /// <summary>
    /// Shown by OnRecvDisconnectGServer and hidden again on each open.
    /// </summary>
    public GameObject m_DisconGuildServerGO = null; // 길마 서버와 연결이 끊겼어요. 

    private UISelectionButton m_selJoinedLeagueTab = null;
    private UISelectionButton m_selJoinedGuildInfoTab = null;
    private UISelectionButton m_selJoinedSearchGuildTab = null;
    private UISelectionButton m_selJoinTab = null;
    private UISelectionButton m_selCreateTab = null;
    private UISelectionButton m_selSearchTab = null;
    private UISelectionButton m_selGuildChatTab = null;

    // 검색용
    private UIInput m_searchNameInput = null;
    private UIScrollView m_searchListScrollView = null;
    private UIGrid m_searchListGrid = null;
    /// <summary>
    /// Clones made by UpdateSearchList; ClearSearchList destroys them through MyUIManager before
    /// each refill and on deactivation.
    /// </summary>
    private List<GameObject> m_SearchListItems = new List<GameObject>();

    // 길드 정보 업데이트 처리를 위한 플래그 (기등록여부 / 보냈는지 / 수신완료했는지
    private bool m_bUpdateJoinedGuild = false;
    /// <summary>
    /// Also cleared by OnRecvJoinGuild and OnRecvCreateGuild, so the next info tab click asks about
    /// the new guild.
    /// </summary>
    private bool m_bSendReqGuildInfo = false;
    private bool m_bUpdateGuildInfo = false;

    /// <summary>
    /// Caches the components of the inspector-set objects; the tab handlers use these caches
    /// without null checks.
    /// </summary>
    void Awake()
    {
        m_selJoinedLeagueTab = m_JoinedLeagueTabGO.GetComponent<UISelectionButton>();
        m_selJoinedGuildInfoTab = m_JoinedGuildInfoTabGO.GetComponent<UISelectionButton>();
        m_selJoinedSearchGuildTab = m_JoinedSearchGuildTabGO.GetComponent<UISelectionButton>();
        m_selJoinTab = m_JoinGuildTabGO.GetComponent<UISelectionButton>();
        m_selCreateTab = m_CreateGuildTabGO.GetComponent<UISelectionButton>();
        m_selSearchTab = m_SearchGuildTabGO.GetComponent<UISelectionButton>();
        m_selGuildChatTab = m_GuildChatTabGO.GetComponent<UISelectionButton>();   

        m_searchNameInput = m_SearchInputGO.GetComponent<UIInput>();
        m_searchListScrollView = m_SearchListGO.GetComponent<UIScrollView>();
        m_searchListGrid = m_SearchListGridGO.GetComponent<UIGrid>();
    }

    /// <summary>
    /// Hides the disconnect and no-results notices left from a previous opening, opens the base
    /// window, then picks the default tab.
    /// </summary>
    virtual public void OpenWindow(BasePopupWindow prev)
    {
        if(null != m_DisconGuildServerGO)
            NGUITools.SetActive(m_DisconGuildServerGO, false);

        if( null != m_SearchNoItemsGO )
            NGUITools.SetActive(m_SearchNoItemsGO, false);

        base.OpenWindow(prev);

        UpdateMain();
    }

    /// <summary>
    /// Same as OpenWindow except that UpdateMain opens the chat panel for a guild member; a
    /// non-member still lands on the join tab.
    /// </summary>
    public void OpenChatWindow(BasePopupWindow prev)
    {
        if(null != m_DisconGuildServerGO)
            NGUITools.SetActive(m_DisconGuildServerGO, false);

        if( null != m_SearchNoItemsGO )
            NGUITools.SetActive(m_SearchNoItemsGO, false);

        base.OpenWindow(prev);

        UpdateMain( true );
    }

    /// <summary>
    /// Shows the disconnect notice and passes the event on to the info panel only while that panel
    /// is visible; a hidden or never-created panel is not told.
    /// </summary>
    public void OnRecvDisconnectGServer()
    {
        if(null != m_DisconGuildServerGO)
            NGUITools.SetActive(m_DisconGuildServerGO, true);

        if(null != m_GuildInfoGO)
        {
            if(NGUITools.GetActive(m_GuildInfoGO))
            {
                GuildInfoPanel p = m_GuildInfoGO.GetComponent<GuildInfoPanel>();
                if(null != p)
                {
                    p.OnRecvDisconGuildServer();
                }
            }
        }
    }

    /// <summary>
    /// OnDeactiveGuildChat runs first, while the chat panel may still be active, so the unread
    /// count is cleared when the window closes from the chat tab.
    /// </summary>
    protected override void OnDeactivate()
    {
        OnDeactiveGuildChat();
        ClearSearchList();

        if(null != m_GuildInfoGO)
        {
            GuildInfoPanel gui = m_GuildInfoGO.GetComponent<GuildInfoPanel>();
            gui.ClearMemberList();
        }

        // Clearing the flags makes the next opening send guild requests and refresh the league
        // panel again.
        m_bUpdateJoinedGuild = false;
        m_bSendReqGuildInfo = false;
        m_bUpdateGuildInfo = false;

        base.OnDeactivate();
    }

    /// <summary>
    /// Clears the send flag so that UpdateMain, which now sees a nonzero guild id, sends info
    /// requests for the new guild through OnClickJoinedGuildInfoTab.
    /// </summary>
    public void OnRecvJoinGuild()
    {
        m_bSendReqGuildInfo = false;

        UpdateMain();
    }

    /// <summary>
    /// Follows the same path as OnRecvJoinGuild, for a newly created guild.
    /// </summary>
    public void OnRecvCreateGuild()
    {
        m_bSendReqGuildInfo = false;

        UpdateMain();
    }

    /// <summary>
    /// Rebuilds the view from membership: every panel and the search row template are hidden first,
    /// so only the panel chosen below ends up shown.
    /// </summary>
    public void UpdateMain( bool bOpenChat = false )
    {
        NGUITools.SetActive( m_SearchItemGO, false );
        NGUITools.SetActive( m_GuildChatGO, false );

        if(null != m_GuildLeagueGO)
            NGUITools.SetActive(m_GuildLeagueGO, false);

        if(null != m_GuildInfoGO)
            NGUITools.SetActive(m_GuildInfoGO, false);

        if(null != m_JoinGuildGO)
            NGUITools.SetActive(m_JoinGuildGO, false);

        if(null != m_CreateGuildGO)
            NGUITools.SetActive(m_CreateGuildGO, false);

        if(null != m_SearchGuildGO)
            NGUITools.SetActive(m_SearchGuildGO, false);

        // Tab buttons must match membership before a tab handler runs, since each handler selects
        // only buttons of its own group.
        UpdateActivateTabButtons();

        // 내 길드 정보에 따라 창 선택에 오픈될 기본 창이 달라진다.
        // 내가 가입한 길드가 있다면, 가입된 길드의 길드 정보창을 기본 창으로 오픈.
        // 내가 가입한 길드가 없다면, 길기 가입 창을 기본 창으로 오픈.
        if (IsGuildMember())
        {
            // bOpenChat only matters for members; OpenChatWindow passes true.
            if(bOpenChat)
            {
                OnClickJoinedGuildChatTab();
            }
            else
            {
                OnClickJoinedGuildInfoTab();
            }
        }
        else
        {
            OnClickJoinGuildTab();

            // 서버에 길드 랜덤 목록 요청
            GamePacketSend.SendReqRandomGuildList();
        }
    }

    /// <summary>
    /// Members see league, info and chat, and only a leader also sees the member search tab;
    /// non-members see join, create and search.
    /// </summary>
    private void UpdateActivateTabButtons()
    {
        if(IsGuildMember())
        {
            NGUITools.SetActive(m_JoinedLeagueTabGO, true);
            NGUITools.SetActive(m_JoinedGuildInfoTabGO, true);

            // Only the leader gets the member search tab; chat is enabled in both branches.
            if( MyGameManager.instance.m_ActivePlayer.GuildMemberState == GuildMemberStateEnum.GuildLeader )
            {
                NGUITools.SetActive(m_JoinedSearchGuildTabGO, true);
                NGUITools.SetActive(m_GuildChatTabGO, true);
            }
            else
            {
                NGUITools.SetActive(m_JoinedSearchGuildTabGO, false);
                NGUITools.SetActive(m_GuildChatTabGO, true);
            }

            NGUITools.SetActive(m_JoinGuildTabGO, false);
            NGUITools.SetActive(m_CreateGuildTabGO, false);
            NGUITools.SetActive(m_SearchGuildTabGO, false);
        }
        else
        {
            NGUITools.SetActive(m_JoinedLeagueTabGO, false);
            NGUITools.SetActive(m_JoinedGuildInfoTabGO, false);
            NGUITools.SetActive(m_JoinedSearchGuildTabGO, false);
            NGUITools.SetActive(m_GuildChatTabGO, false);

            NGUITools.SetActive(m_JoinGuildTabGO, true);
            NGUITools.SetActive(m_CreateGuildTabGO, true);
            NGUITools.SetActive(m_SearchGuildTabGO, true);
        }
    }

    /// <summary>
    /// A guild id of 0 means no guild; any other value counts as membership.
    /// </summary>
    private bool IsGuildMember()
    {
        return (0 == MyGameManager.instance.m_ActivePlayer.GuildId) ? false : true;
    }

    /// <summary>
    /// Destroys each search row clone and empties the list; the template row is not in the list and
    /// stays.
    /// </summary>
    private void ClearSearchList()
    {
        int nCnt = m_SearchListItems.Count;
        for(int idx = 0; idx < nCnt; idx++)
        {
            MyUIManager.instance.DestroyUIObject(m_SearchListItems[idx]);
        }
        m_SearchListItems.Clear();
    }

    /// <summary>
    /// Leaving the chat panel resets MyUIManager's unread guild message count. Each tab handler
    /// calls this before hiding the chat panel, so the active check still sees chat open.
    /// </summary>
    private void OnDeactiveGuildChat()
    {
        if(NGUITools.GetActive(m_GuildChatGO))
            MyUIManager.instance.m_iNumNewGuildMsg = 0;
    }

    /// <summary>
    /// League tab: creates the panel on first click and runs its UpdateInfo only once per opening,
    /// because m_bUpdateJoinedGuild stays true until OnDeactivate.
    /// </summary>
    private void OnClickJoinedLeagueTab()
    {
        m_selJoinedLeagueTab.Selected = true;
        m_selJoinedGuildInfoTab.Selected = false;
        m_selJoinedSearchGuildTab.Selected = false;
        m_selGuildChatTab.Selected = false;

        OnDeactiveGuildChat();

        // 처음 생성되는 패널이면 생성
        if (null == m_GuildLeagueGO)
        {
            m_GuildLeagueGO = CreatePanel("GuildLeaguePanel");
        }

        if(null != m_GuildLeagueGO)
        {
            NGUITools.SetActive(m_GuildLeagueGO, true);

            // 길드 정보를 업로드하지 않았다면 업로드 (한번만 수행)
            if (false == m_bUpdateJoinedGuild)
            {
                GuildLeaguePanel gui = m_GuildLeagueGO.GetComponent<GuildLeaguePanel>();
                gui.UpdateInfo();
                m_bUpdateJoinedGuild = true;
            }
        }

        if(null != m_GuildInfoGO)
            NGUITools.SetActive(m_GuildInfoGO, false);

        if(null != m_SearchGuildGO)
            NGUITools.SetActive(m_SearchGuildGO, false);

        if(null != m_GuildChatGO)
            NGUITools.SetActive(m_GuildChatGO, false);       
    }

    /// <summary>
    /// Info tab: on the first click after opening, or after a join or create, it sends both the
    /// guild info and join info requests for the player's guild id. The same step sets
    /// m_bUpdateGuildInfo, so SetGuildInfo below is skipped on that click; UpdateGuildInfo is the
    /// other path that fills the panel.
    /// </summary>
    private void OnClickJoinedGuildInfoTab()
    {
        // 요청 미수행시에만
        if(false == m_bSendReqGuildInfo)
        {
            int nMyGuildId = MyGameManager.instance.m_ActivePlayer.GuildId;

            GamePacketSend.SendReqGuildInfo(nMyGuildId);
            GamePacketSend.SendReqGuildJoinInfo(nMyGuildId);

            m_bSendReqGuildInfo = true;
            m_bUpdateGuildInfo = true;
        }

        m_selJoinedLeagueTab.Selected = false;
        m_selJoinedGuildInfoTab.Selected = true;
        m_selJoinedSearchGuildTab.Selected = false;
        m_selGuildChatTab.Selected = false;

        OnDeactiveGuildChat();

        // 처음 생성되는 패널이면 생성
        if (null == m_GuildInfoGO)
        {
            m_GuildInfoGO = CreatePanel("GuildInfoPanel");
        }

        if(null != m_GuildInfoGO)
        {
            NGUITools.SetActive(m_GuildInfoGO, true);
            GuildInfoPanel gui = m_GuildInfoGO.GetComponent<GuildInfoPanel>();
            // CloseMenu runs on every switch to this tab, not just the first.
            gui.CloseMenu();

            if (false == m_bUpdateGuildInfo)
            {
                gui.SetGuildInfo(MyGameManager.instance.m_ActivePlayer.GuildId);
                m_bUpdateGuildInfo = true;
            }            
        }

        if( null != m_GuildLeagueGO )
            NGUITools.SetActive( m_GuildLeagueGO, false );

        if(null != m_SearchGuildGO)
            NGUITools.SetActive(m_SearchGuildGO, false);

        if(null != m_GuildChatGO)
            NGUITools.SetActive(m_GuildChatGO, false);          
    }

    /// <summary>
    /// The member search tab reuses the same m_SearchGuildGO panel as the non-member search tab.
    /// </summary>
    private void OnClickJoinedSearchGuildTab()
    {
        m_selJoinedLeagueTab.Selected = false;
        m_selJoinedGuildInfoTab.Selected = false;
        m_selJoinedSearchGuildTab.Selected = true;
        m_selGuildChatTab.Selected = false;

        OnDeactiveGuildChat();

        if (null != m_GuildLeagueGO)
            NGUITools.SetActive(m_GuildLeagueGO, false);
        if(null != m_GuildInfoGO)
            NGUITools.SetActive(m_GuildInfoGO, false);
       
        NGUITools.SetActive(m_SearchGuildGO, true);
        NGUITools.SetActive(m_GuildChatGO, false);
    }

    /// <summary>
    /// Chat tab: after the chat panel is shown, its ChatWindowBase, if present, gets OnActive on
    /// each switch to chat.
    /// </summary>
    private void OnClickJoinedGuildChatTab()
    {
        m_selJoinedLeagueTab.Selected = false;
        m_selJoinedGuildInfoTab.Selected = false;
        m_selJoinedSearchGuildTab.Selected = false;
        m_selGuildChatTab.Selected = true;

        OnDeactiveGuildChat();

        if (null != m_GuildLeagueGO)
            NGUITools.SetActive(m_GuildLeagueGO, false);
        if (null != m_GuildInfoGO)
            NGUITools.SetActive(m_GuildInfoGO, false);

        NGUITools.SetActive(m_SearchGuildGO, false);
        NGUITools.SetActive(m_GuildChatGO, true);

        ChatWindowBase gui = m_GuildChatGO.GetComponent<ChatWindowBase>();
        if( null != gui )
        {
            gui.OnActive();
        }
    }

    /// <summary>
    /// Join tab: unlike the league tab, this panel's UpdateInfo runs on every click, so its list is
    /// redrawn from current data each time.
    /// </summary>
    private void OnClickJoinGuildTab()
    {
        m_selJoinTab.Selected = true;
        m_selCreateTab.Selected = false;
        m_selSearchTab.Selected = false;

        // 처음 생성되는 패널이면 생성
        if (null == m_JoinGuildGO)
        {
            m_JoinGuildGO = CreatePanel("GuildJoinPanel");
        }

        if(null != m_JoinGuildGO)
        {
            NGUITools.SetActive(m_JoinGuildGO, true);

            // 길드 목록을 업로드
            GuildJoinPanel gui = m_JoinGuildGO.GetComponent<GuildJoinPanel>();
            gui.UpdateInfo();
        }

        if(null != m_CreateGuildGO)
            NGUITools.SetActive(m_CreateGuildGO, false);

        NGUITools.SetActive(m_SearchGuildGO, false);
    }

    /// <summary>
    /// Create tab: hides the join panel, then creates the create panel if needed and refreshes it
    /// on every click.
    /// </summary>
    private void OnClickCreateGuildTab()
    {
        m_selJoinTab.Selected = false;
        m_selCreateTab.Selected = true;
        m_selSearchTab.Selected = false;

        if (null != m_JoinGuildGO)
            NGUITools.SetActive(m_JoinGuildGO, false);

        // 처음 생성되는 패널이면 생성
        if (null == m_CreateGuildGO)
        {
            m_CreateGuildGO = CreatePanel("GuildCreatePanel");
        }

        if(null != m_CreateGuildGO)
        {
            NGUITools.SetActive(m_CreateGuildGO, true);

            GuildCreatePanel gui = m_CreateGuildGO.GetComponent<GuildCreatePanel>();
            gui.UpdateInfo();
        }

        NGUITools.SetActive(m_SearchGuildGO, false);
    }

    /// <summary>
    /// Search tab: only shows the search panel; the list keeps whatever UpdateSearchList last
    /// built.
    /// </summary>
    private void OnClickSearchGuildTab()
    {
        m_selJoinTab.Selected = false;
        m_selCreateTab.Selected = false;
        m_selSearchTab.Selected = true;

        if (null != m_JoinGuildGO)
            NGUITools.SetActive(m_JoinGuildGO, false);

        if (null != m_CreateGuildGO)
            NGUITools.SetActive(m_CreateGuildGO, false);

        NGUITools.SetActive(m_SearchGuildGO, true);
    }

    /// <summary>
    /// Loads UI/uiprefabwindow/&lt;panelName&gt; from Resources and instantiates it under this
    /// window; for example, "GuildInfoPanel" gives UI/uiprefabwindow/GuildInfoPanel. Returns null
    /// when the prefab is missing, which the callers check before use.
    /// </summary>
    private GameObject CreatePanel(string panelName)
    {
        string strPath = "UI/uiprefabwindow/" + panelName;

        GameObject obj = Resources.Load(strPath) as GameObject;
        if (null != obj)
        {
            GameObject newInstanceGO = Instantiate(obj) as GameObject;
            if (null != newInstanceGO)
            {
                // Copying the window's layer lets cameras that render the window by layer also
                // render the panel; local position and scale are reset so it sits at the window
                // origin at unit scale.
                newInstanceGO.layer = this.gameObject.layer;
                newInstanceGO.transform.parent = this.gameObject.transform;
                newInstanceGO.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                newInstanceGO.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            }

            return newInstanceGO;
        }

        return null;
    }

    /// <summary>
    /// Refreshes the tab buttons, since membership may have changed, and for a member fills the
    /// info panel from the current guild id; nothing happens if that panel was never created.
    /// </summary>
    public void UpdateGuildInfo()
    {
        UpdateActivateTabButtons();

        if (IsGuildMember())
        {
            if (null == m_GuildInfoGO)
                return;

            GuildInfoPanel gui = m_GuildInfoGO.GetComponent<GuildInfoPanel>();
            if (null != gui)
            {
                gui.SetGuildInfo(MyGameManager.instance.m_ActivePlayer.GuildId);
            }
        }
    }

    /// <summary>
    /// Redraws the join panel's list only while that panel is shown.
    /// </summary>
    public void UpdateRandomList()
    {
        if (false == NGUITools.GetActive(m_JoinGuildGO))
            return;

        GuildJoinPanel gui = m_JoinGuildGO.GetComponent<GuildJoinPanel>();
        if (null != gui)
        {
            gui.UpdateInfo();
        }
    }
    
    /// <summary>
    /// Sends the typed name as a search request and empties the input; UpdateSearchList draws the
    /// rows from MyGuildManager's search list.
    /// </summary>
    private void OnClickSearchGuild()
    {
        GamePacketSend.SendSearchGuild(m_searchNameInput.text);
        m_searchNameInput.text = string.Empty;
    }

    /// <summary>
    /// Rebuilds the result rows from MyGuildManager's search list and does nothing while this
    /// window is inactive. Old rows are destroyed first. An empty list shows the no-results notice;
    /// otherwise each GuildInfo becomes one clone of the template. For example, three results give
    /// three rows and hide the notice.
    /// </summary>
    public void UpdateSearchList()
    {
        if (false == this.gameObject.activeSelf)
            return;

        ClearSearchList();

        List<GuildInfo> searchList = MyGuildManager.Instance.GetSearchGuildList();

        if (0 == searchList.Count)
        {
            if(null != m_SearchNoItemsGO)
                NGUITools.SetActive(m_SearchNoItemsGO, true);
        }
        else
        {
            if (null != m_SearchNoItemsGO)
                NGUITools.SetActive(m_SearchNoItemsGO, false);

            foreach (GuildInfo gInfo in searchList)
            {
                // Clones copy the template's local position and scale; the grid repositions them
                // afterwards.
                GameObject guildItemGo = MyUIManager.instance.NewUIObject(m_SearchItemGO);
                guildItemGo.transform.localPosition = m_SearchItemGO.transform.localPosition;
                guildItemGo.transform.localScale = m_SearchItemGO.transform.localScale;

                GuildListItem listItem = guildItemGo.GetComponent<GuildListItem>();
                listItem.SetInfo(gInfo.m_id,
                                 gInfo.m_markId,
                                 gInfo.m_name,
                                 GuildHelper.GetLimitRankText(gInfo.m_limitRankIdx),
                                 gInfo.m_memberCnt.ToString(),
                                 gInfo.m_honor.ToString());
                // Rows are activated only after SetInfo, so SetInfo may run before the row's
                // Awake.
                NGUITools.SetActive(guildItemGo, true);

                m_SearchListItems.Add(guildItemGo);
            }

            // The grid and scroll view are repositioned by a coroutine on this window, started
            // after all rows are added.
            Coroutine gridRepositionCo = StartCoroutine(GridDragPanelRepos(m_searchListGrid, m_searchListScrollView, true));
        }
    }

    /// <summary>
    /// A click on the player's own guild switches to the info tab here; any other guild opens
    /// MyUIManager's separate guild info window.
    /// </summary>
    public void OnClickGuildItem( GameObject sender )
    {
        GuildListItem guildItem = sender.GetComponent<GuildListItem>();
        int myGuildId = MyGameManager.instance.m_ActivePlayer.GuildId;

        if( guildItem.GuildId == myGuildId )
        {
            // 내길드를 선택 시 
            OnClickJoinedGuildInfoTab();
        }
        else
        {
            MyUIManager.instance.OpenGuildInfoWindow( guildItem.GuildId );
        }
    }

    /// <summary>
    /// Redraws the league info and list if the league panel is shown, and the league state drawing
    /// inside the info panel if that panel is shown; hidden panels are skipped.
    /// </summary>
    public void UpdateGuildLeague()
    {
        if (null != m_GuildLeagueGO)
        {
            if( NGUITools.GetActive( m_GuildLeagueGO ) )
            {
                GuildLeaguePanel panel = m_GuildLeagueGO.GetComponent<GuildLeaguePanel>();
                panel.UpdateGuildLeagueInfo();
                panel.UpdateGuildLeagueList();
            }
        }

        if (null != m_GuildInfoGO )
        {
            if (NGUITools.GetActive(m_GuildInfoGO))
            {
                UIGuildLeagueStateDraw draw = m_GuildInfoGO.GetComponentInChildren<UIGuildLeagueStateDraw>();
                if( draw )
                {
                    draw.UpdateInfo( MyGameManager.instance.m_ActivePlayer.GuildId );
                }
            }
        }
    }

    /// <summary>
    /// Uses the same routing as OnClickGuildItem, for rows of the league list.
    /// </summary>
    public void OnClickGuildLeagueItem( GameObject sender )
    {
        GuildLeagueListItem guildItem = sender.GetComponent<GuildLeagueListItem>();
        int myGuildId = MyGameManager.instance.m_ActivePlayer.GuildId;

        if (guildItem.GuildId == myGuildId)
        {
            // 내길드를 선택 시 
            OnClickJoinedGuildInfoTab();
        }
        else
        {
            // 길드 정보 창으로 넘어간다.
            MyUIManager.instance.OpenGuildInfoWindow(guildItem.GuildId);
        }
    }
}
