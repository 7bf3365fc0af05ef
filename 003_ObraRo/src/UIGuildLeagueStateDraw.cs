/*
 * Shows a guild's league status by toggling eight objects and filling up to three labels. When
 * guildId is the active player's guild, the league info, id, state and rank come from
 * MyGuildManager. In the ongoing state the rank, score, achieve and entry objects are shown; the
 * finding and finish states show only the no-entry object, and any other state hides all eight.
 * For any other guild, everything is hidden, and one status object is shown only if the last
 * selected guild's info has the same id. Init caches the labels lazily on the first UpdateInfo.
 */
using UnityEngine;

public class UIGuildLeagueStateDraw : MonoBehaviour
{
    public GameObject m_RankLabelGO;
    public GameObject m_GroupLabelGO;
    public GameObject m_AchieveScoreLabelGO;
    public GameObject m_AchieveGO;
    public GameObject m_TitleGO;
    public GameObject m_EntryGO;
    public GameObject m_NoEntryGO;
    public GameObject m_ReadyGO;

    private UILabel m_rankLbl;
    private UILabel m_groupLbl;
    private UILabel m_achieveScoreLbl;

    /// <summary>
    /// Set once Init has looked up the three UILabel components, so the lookups run only on the
    /// first UpdateInfo.
    /// </summary>
    bool b_init = false;

    void Init()
    {
        if (!b_init)
        {
            if (m_RankLabelGO)
            {
                m_rankLbl = m_RankLabelGO.GetComponent<UILabel>();
            }
            if (m_GroupLabelGO)
            {
                m_groupLbl = m_GroupLabelGO.GetComponent<UILabel>();
            }
            if (m_AchieveScoreLabelGO)
            {
                m_achieveScoreLbl = m_AchieveScoreLabelGO.GetComponent<UILabel>();
            }

            b_init = true;
        }
    }

    /// <summary>
    /// guildId is compared with the active player's guild to choose between the full own-guild view
    /// and the shorter view used for other guilds.
    /// </summary>
    public void UpdateInfo(int guildId)
    {
        Init();

        if (guildId == MyGameManager.instance.m_ActivePlayer.m_Guild_id)
        {
            // In this branch all four values are the player's own guild data from MyGuildManager,
            // and guildId isn't read again.
            GuildLeagueInfo info = MyGuildManager.Instance.GetMyGuildLeagueInfo();
            int grade = MyGuildManager.Instance.GetMyGuildLeagueId();
            LeagueStateEnum state = MyGuildManager.Instance.GetMyGuildLeagueState();
            int rank = MyGuildManager.Instance.GetMyGuildLeagueRank();

            if (state == LeagueStateEnum.LeagueOngoingState)
            {
                // With no league info nothing is toggled or written, so whatever visibility the
                // previous call set stays on screen.
                if (info == null)
                {
                    return;
                }

                if (m_RankLabelGO)
                {
                    NGUITools.SetActive(m_RankLabelGO, true);
                }

                if (m_GroupLabelGO)
                {
                    // In the ongoing layout the group object is hidden, although its text is still
                    // written below.
                    NGUITools.SetActive(m_GroupLabelGO, false);
                }

                if (m_AchieveScoreLabelGO)
                {
                    NGUITools.SetActive(m_AchieveScoreLabelGO, true);
                }

                if (m_AchieveGO)
                {
                    NGUITools.SetActive(m_AchieveGO, true);
                }

                if (m_TitleGO)
                {
                    NGUITools.SetActive(m_TitleGO, false);
                }

                if (m_EntryGO)
                {
                    NGUITools.SetActive(m_EntryGO, true);
                }

                if (m_NoEntryGO)
                {
                    NGUITools.SetActive(m_NoEntryGO, false);
                }

                if (m_ReadyGO)
                {
                    NGUITools.SetActive(m_ReadyGO, false);
                }

                if (null != m_rankLbl)
                {
                    // Rank and score are written as plain integers.
                    m_rankLbl.text = rank.ToString();
                }

                if (null != m_groupLbl)
                {
                    // Each league id covers a range ten wide: grade 2 gives "21~30" and grade 0
                    // gives "1~10".
                    m_groupLbl.text = (grade * 10 + 1).ToString() + "~" + (grade * 10 + 10).ToString();
                }

                if (null != m_achieveScoreLbl)
                {
                    m_achieveScoreLbl.text = info.m_Score.ToString();
                }
            }
            else if (state == LeagueStateEnum.LeagueFindingState)
            {
                // While searching for a league, only the no-entry object is shown.
                if (m_RankLabelGO)
                {
                    NGUITools.SetActive(m_RankLabelGO, false);
                }

                if (m_GroupLabelGO)
                {
                    NGUITools.SetActive(m_GroupLabelGO, false);
                }

                if (m_AchieveScoreLabelGO)
                {
                    NGUITools.SetActive(m_AchieveScoreLabelGO, false);
                }

                if (m_AchieveGO)
                {
                    NGUITools.SetActive(m_AchieveGO, false);
                }

                if (m_TitleGO)
                {
                    NGUITools.SetActive(m_TitleGO, false);
                }

                if (m_EntryGO)
                {
                    NGUITools.SetActive(m_EntryGO, false);
                }

                if (m_NoEntryGO)
                {
                    NGUITools.SetActive(m_NoEntryGO, true);
                }

                if (m_ReadyGO)
                {
                    NGUITools.SetActive(m_ReadyGO, false);
                }
            }
            else if (state == LeagueStateEnum.LeagueFinishState_20)
            {
                // The finish state uses the same no-entry-only layout as the finding state.
                if (m_RankLabelGO)
                {
                    NGUITools.SetActive(m_RankLabelGO, false);
                }

                if (m_GroupLabelGO)
                {
                    NGUITools.SetActive(m_GroupLabelGO, false);
                }

                if (m_AchieveScoreLabelGO)
                {
                    NGUITools.SetActive(m_AchieveScoreLabelGO, false);
                }

                if (m_AchieveGO)
                {
                    NGUITools.SetActive(m_AchieveGO, false);
                }

                if (m_TitleGO)
                {
                    NGUITools.SetActive(m_TitleGO, false);
                }

                if (m_EntryGO)
                {
                    NGUITools.SetActive(m_EntryGO, false);
                }

                if (m_NoEntryGO)
                {
                    NGUITools.SetActive(m_NoEntryGO, true);
                }

                if (m_ReadyGO)
                {
                    NGUITools.SetActive(m_ReadyGO, false);
                }
            }
            else
            {
                // Any other state hides all eight objects and writes no label text.
                if (m_RankLabelGO)
                {
                    NGUITools.SetActive(m_RankLabelGO, false);
                }

                if (m_GroupLabelGO)
                {
                    NGUITools.SetActive(m_GroupLabelGO, false);
                }

                if (m_AchieveScoreLabelGO)
                {
                    NGUITools.SetActive(m_AchieveScoreLabelGO, false);
                }

                if (m_AchieveGO)
                {
                    NGUITools.SetActive(m_AchieveGO, false);
                }

                if (m_TitleGO)
                {
                    NGUITools.SetActive(m_TitleGO, false);
                }

                if (m_EntryGO)
                {
                    NGUITools.SetActive(m_EntryGO, false);
                }

                if (m_NoEntryGO)
                {
                    NGUITools.SetActive(m_NoEntryGO, false);
                }

                if (m_ReadyGO)
                {
                    NGUITools.SetActive(m_ReadyGO, false);
                }
            }
        }
        else
        {
            // For another guild, everything is hidden first, so at most one status object is
            // visible at the end.
            if (m_RankLabelGO)
            {
                NGUITools.SetActive(m_RankLabelGO, false);
            }

            if (m_GroupLabelGO)
            {
                NGUITools.SetActive(m_GroupLabelGO, false);
            }

            if (m_AchieveScoreLabelGO)
            {
                NGUITools.SetActive(m_AchieveScoreLabelGO, false);
            }

            if (m_AchieveGO)
            {
                NGUITools.SetActive(m_AchieveGO, false);
            }

            if (m_TitleGO)
            {
                NGUITools.SetActive(m_TitleGO, false);
            }

            if (m_EntryGO)
            {
                NGUITools.SetActive(m_EntryGO, false);
            }

            if (m_NoEntryGO)
            {
                NGUITools.SetActive(m_NoEntryGO, false);
            }

            if (m_ReadyGO)
            {
                NGUITools.SetActive(m_ReadyGO, false);
            }

            // The status comes from the guild last selected in MyGuildManager and is used only
            // when its id matches guildId; otherwise everything stays hidden.
            GuildInfo info = MyGuildManager.Instance.GetLastSelGuildInfo();
            if(info.m_id == guildId) 
            {
                if (info.m_leagueState == LeagueStateEnum.LeagueOngoingState)
                {
                    // Here the finding state maps to the ready object, unlike the own-guild
                    // branch, and the ongoing state shows entry alone.
                    NGUITools.SetActive(m_EntryGO, true);
                }
                else if (info.m_leagueState == LeagueStateEnum.LeagueFindingState)
                {
                    NGUITools.SetActive(m_ReadyGO, true);
                }
                else if (info.m_leagueState == LeagueStateEnum.LeagueFinishState_20)
                {
                    NGUITools.SetActive(m_NoEntryGO, true);
                }
            }
        }
    }
}
