/*
 * Shows one row of a guild ranking list. Init looks up the label and widget components once.
 * SetInfo then fills them with the guild's rank, rank change, mark and name, member count, and
 * honor, and picks a background. GuildId returns the id kept from the last SetInfo.
 */
using UnityEngine;

public class GuildRankListItem : MonoBehaviour
{
    public GameObject m_rankLblGO;
    public GameObject m_changedRankGO;
    public GameObject m_guildDrawGO;
    public GameObject m_memberCntLblGO;
    public GameObject m_honorLblGO;
    public GameObject m_normalBgGO;
    public GameObject m_myBgGO;

    //------------------------------------------------------

    UILabel m_rankLbl;
    UIChangedRank m_changedRank;
    UIGuildDraw m_guildDraw;
    UILabel m_memberCntLbl;
    UILabel m_honorLbl;

    //------------------------------------------------------

    bool m_bInit = false;

    //------------------------------------------------------

    int m_guildId = 0;

    //------------------------------------------------------

    void Awake()
    {
        Init();
    }

    //------------------------------------------------------

    void Init()
    {
        // The flag makes the lookups run only once, even though both Awake and SetInfo call Init.
        if (m_bInit == false)
        {
            m_rankLbl = m_rankLblGO.GetComponent<UILabel>();
            m_changedRank = m_changedRankGO.GetComponent<UIChangedRank>();
            m_guildDraw = m_guildDrawGO.GetComponent<UIGuildDraw>();
            m_memberCntLbl = m_memberCntLblGO.GetComponent<UILabel>();
            m_honorLbl = m_honorLblGO.GetComponent<UILabel>();

            m_bInit = true;
        }
    }

    //------------------------------------------------------

    public void SetInfo(int guildId, int rank, int guildMarkId, string guildName, int memberCnt, int honor, 
        int curRank, int prevRank, bool bMine)
    {
        // Calling Init here lets SetInfo work even if it runs before Awake.
        Init();

        m_guildId = guildId;

        m_rankLbl.text = rank.ToString();
        m_changedRank.SetInfo(curRank, prevRank);
        m_guildDraw.SetGuild(guildMarkId, guildName);
        // For example, 12 members gives "12/" followed by the guild-wide member cap.
        m_memberCntLbl.text = memberCnt.ToString() + "/" + GuildHelper.s_MaxMemberCount.ToString();
        m_honorLbl.text = MyUIManager.GetHundredNumberString(honor);

        // The two backgrounds take opposite states, so exactly one of them shows.
        NGUITools.SetActive(m_normalBgGO, (bMine == false));
        NGUITools.SetActive(m_myBgGO, bMine);
    }

    //------------------------------------------------------

    public int GuildId
    {
        // This stays 0 until SetInfo has been called.
        get { return m_guildId; }
    }
}
