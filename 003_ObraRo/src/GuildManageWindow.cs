/*
 * Lets the player edit their guild's mark, join method and join rank condition. Opening the window
 * fills labels from MyGuildManager's own-guild info and builds a grid of mark items with the
 * current mark preselected. The method and rank buttons change only the local m_curJoinMethod and
 * m_curCondRankIdx. The change button compares these edits with the stored guild info and sends
 * one designation request when anything differs, and closing the window reopens the guild main
 * window.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuildManageWindow : BasePopupWindow
{
    // UI
    public GameObject m_ManageGuildMarkGO = null;
    public GameObject m_ManageNameGO = null;
    public GameObject m_ManageHonorGO = null;
    public GameObject m_ManageMemberCntGO = null;
    public GameObject m_ManageJoinMethodLblGO = null;
    public GameObject m_ManageJoinCondLblGO = null;

    public GameObject m_GuildMarkListGO = null;
    public GameObject m_GuildMarkGridGO = null;
    public GameObject m_GuildMarkListItemGO = null;

    private UIGuildDraw m_manageGuildMarkDraw = null;
    private LabelSelector m_manageNameLbl = null;
    private UILabel m_manageHonorLbl = null;
    private UILabel m_manageMemberCntLbl = null;
    private UILabel m_manageJoinMethodLbl = null;
    private UILabel m_manageJoinCondLbl = null;
    /// <summary>
    /// Edited copies of the join method and rank index; UpdateInfo loads them from guild info, and
    /// only OnClickChangeGuildInfo sends them.
    /// </summary>
    private GuildJoinMethodEnum m_curJoinMethod = GuildJoinMethodEnum.Auto;
    private int m_curCondRankIdx = 0;

    // GuildMarkListItem
    private UIScrollView m_markListScrollView = null;
    private UIGrid m_markListGrid = null;
    private List<GameObject> m_GuildMarkListItems = new List<GameObject>();

    private int m_guildId = 0;
    /// <summary>
    /// Currently highlighted mark item; set when the grid is built and moved by
    /// OnClickGuildMarkItem.
    /// </summary>
    private GuildMarkListItem m_selGuildMark = null;

    void Awake()
    {
        m_manageGuildMarkDraw = m_ManageGuildMarkGO.GetComponent<UIGuildDraw>();
        m_manageNameLbl = m_ManageNameGO.GetComponent<LabelSelector>();
        m_manageHonorLbl = m_ManageHonorGO.GetComponent<UILabel>();
        m_manageMemberCntLbl = m_ManageMemberCntGO.GetComponent<UILabel>();
        m_manageJoinMethodLbl = m_ManageJoinMethodLblGO.GetComponent<UILabel>();
        m_manageJoinCondLbl = m_ManageJoinCondLblGO.GetComponent<UILabel>();

        m_markListScrollView = m_GuildMarkListGO.GetComponent<UIScrollView>();
        m_markListGrid = m_GuildMarkGridGO.GetComponent<UIGrid>();

        // The mark item template is hidden so only its clones appear in the grid.
        NGUITools.SetActive(m_GuildMarkListItemGO, false);
    }

    /// <summary>
    /// Every close of this window opens the guild main window after the base deactivation.
    /// </summary>
    protected override void OnDeactivate()
    {
        base.OnDeactivate();

        // 길드 관리가 끝나고 돌아갈 곳
        MyUIManager.instance.OpenGuildMainWindow();
    }

    protected override void OnOpenWindow()
    {
        base.OnOpenWindow();

        UpdateInfo();
    }

    /// <summary>
    /// Builds the mark grid first, then fills the labels; the labels keep their old text when there
    /// is no guild info. Member count reads as count/max; for example, 12 members gives "12/"
    /// followed by GuildHelper.s_MaxMemberCount.
    /// </summary>
    public void UpdateInfo()
    {
        UpdateGuildMarkList();

        // 길드 정보 업데이트
        GuildInfo myGulidInfo = MyGuildManager.Instance.GetMyGuildInfo();

        if (null == myGulidInfo)
            return;

        m_guildId = myGulidInfo.m_id;
        m_manageGuildMarkDraw.SetGuild( myGulidInfo.m_markId, myGulidInfo.m_name );
        m_manageHonorLbl.text = myGulidInfo.m_honor.ToString();
        m_manageMemberCntLbl.text = myGulidInfo.m_memberCnt.ToString() + "/" + GuildHelper.s_MaxMemberCount.ToString();
        m_curJoinMethod = myGulidInfo.m_joinMethod;
        m_curCondRankIdx = myGulidInfo.m_limitRankIdx;

        SetJoinMethodText();
        SetJoinCondText();
    }

    private void ClearGuildMarkList()
    {
        int nCnt = m_GuildMarkListItems.Count;
        for (int idx = 0; idx < nCnt; idx++)
        {
            MyUIManager.instance.DestroyUIObject(m_GuildMarkListItems[idx]);
        }
        m_GuildMarkListItems.Clear();
    }
    private void UpdateGuildMarkList()
    {
        if (false == this.gameObject.activeSelf)
            return;

        ClearGuildMarkList();

        GuildInfo myGuildInfo = MyGuildManager.Instance.GetMyGuildInfo();
        int myGuildMarkId = myGuildInfo.m_markId;

        // Creates one item per mark id, from 1 through 48; the item matching the guild's mark
        // starts selected and becomes m_selGuildMark.
        for (int markId = 1; markId < 49; ++markId)
        {
            GameObject guildMarkItemGo = MyUIManager.instance.NewUIObject(m_GuildMarkListItemGO);
            guildMarkItemGo.transform.localPosition = m_GuildMarkListItemGO.transform.localPosition;
            guildMarkItemGo.transform.localScale = m_GuildMarkListItemGO.transform.localScale;

            GuildMarkListItem item = guildMarkItemGo.GetComponent<GuildMarkListItem>();
            item.SetInfo(markId);

            UISelectionButton sel = guildMarkItemGo.GetComponent<UISelectionButton>();
            if( markId == myGuildMarkId )
            {
                sel.Selected = true;
                m_selGuildMark = item;
            }
            else
            {
                sel.Selected = false;
            }

            NGUITools.SetActive(guildMarkItemGo, true);
            m_GuildMarkListItems.Add(guildMarkItemGo);
        }

        Coroutine gridRepositionCo = StartCoroutine(GridDragPanelRepos(m_markListGrid, m_markListScrollView, true));
        m_markListScrollView.UpdateScrollbars( true );
    }

    /// <summary>
    /// Moves the highlight from the previous item to the clicked one; clicking the already selected
    /// mark changes nothing.
    /// </summary>
    private void OnClickGuildMarkItem( GameObject sender )
    {
        GuildMarkListItem markItem = sender.GetComponent<GuildMarkListItem>();

        if( null != markItem )
        {
            UISelectionButton prevSel = m_selGuildMark.gameObject.GetComponent<UISelectionButton>();
            UISelectionButton curSel = markItem.gameObject.GetComponent<UISelectionButton>();

            if( null != prevSel )
            {
                if( null != curSel )
                {
                    if( markItem.GetGuildMarkID() != m_selGuildMark.GetGuildMarkID() )
                    {
                        prevSel.Selected = false;
                        curSel.Selected = true;

                        m_selGuildMark = markItem;
                    }
                }
            }
        }
    }

    // 길드 가입 조건 변경 버튼
    private void OnClickChangeGuildInfo()
    {
        // 가입 조건이 user select 에서 auto 하나로 통합됐음.
        // 그래서 강제로 auto 로 변경
        GuildJoinConditionEnum condEnum = GuildJoinConditionEnum.Auto;
        // The condition stays Auto with the chosen rank, unless the rank index equals the index
        // for 0 points; in that case UserSelect with rank 0 is sent.
        int RankIdx = m_curCondRankIdx;

        if (m_curCondRankIdx == MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(0))
        {
            condEnum = GuildJoinConditionEnum.UserSelect;
            RankIdx = 0;
        }

        GuildInfo myGuildInfo = MyGuildManager.Instance.GetMyGuildInfo();
        int markId = m_selGuildMark.GetGuildMarkID();

        // A request is sent, and the window closed, only when the mark, method, condition or rank
        // differs from the stored guild info; with no change the window stays open.
        if (myGuildInfo.m_markId != markId                   ||
            m_curJoinMethod != myGuildInfo.m_joinMethod           ||
            condEnum != myGuildInfo.m_joinCond                ||
            RankIdx != myGuildInfo.m_limitRankIdx)
        {
            GamePacketSend.SendReqExecuteGuildDesignation(myGuildInfo.m_id,
                                                        m_curJoinMethod,
                                                        condEnum,
                                                        RankIdx,
                                                        markId );
            CloseWindow(null);
        }
    }

    private void OnClickChangeJoinMethod(GameObject sender)
    {
        UIButtonMessage uiBtnMsg = sender.GetComponent<UIButtonMessage>();
        // Steps the join method by the button's m_iUserData through GuildHelper.GetNextEnum and
        // updates the label; nothing is sent yet.
        m_curJoinMethod = GuildHelper.GetNextEnum<GuildJoinMethodEnum>(m_curJoinMethod, uiBtnMsg.m_iUserData);
        SetJoinMethodText();
    }

    private void SetJoinMethodText()
    {
        m_manageJoinMethodLbl.text = GuildHelper.GetJoinMethodText(m_curJoinMethod);
    }

    private void OnClickChangeJoinCondition(GameObject sender)
    {
        UIButtonMessage uiBtnMsg = sender.GetComponent<UIButtonMessage>();
        // The button's m_iUserData is negated before it is used as the step to the next rank
        // index.
        m_curCondRankIdx = m_curCondRankIdx = GuildHelper.GetNextRankIndex(m_curCondRankIdx ,uiBtnMsg.m_iUserData * -1);
        SetJoinCondText();
    }

    private void SetJoinCondText()
    {
        m_manageJoinCondLbl.text = GuildHelper.GetLimitRankText(m_curCondRankIdx);
    }
}
