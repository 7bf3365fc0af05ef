/*
 * Shows how a player's rank moved between two point values. If the rank index is unchanged,
 * nothing is shown. If the group differs, a league-change pair is shown; if only the section
 * differs, a section-change pair is shown. SetInfo maps both values to rank entries through the
 * game's rank table. It passes each entry's group and section to the matching UIPlayerLeagueDraw
 * components, which Init fetches from the assigned objects.
 */
using UnityEngine;

public class UIPlayerLeagueChangeDraw : MonoBehaviour
{
    public GameObject m_GroupChangeGO;
    public GameObject m_GroupPreLeagueGO;
    public GameObject m_GroupPostLeagueGO;

    public GameObject m_SectionChangeGO;
    public GameObject m_SectionPreLeagueGO;
    public GameObject m_SectionPostLeagueGO;

    UIPlayerLeagueDraw m_GroupPreLeagueDraw;
    UIPlayerLeagueDraw m_GroupPostLeagueDraw;

    UIPlayerLeagueDraw m_SectionPreLeagueDraw;
    UIPlayerLeagueDraw m_SectionPostLeagueDraw;

    bool b_init = false;

    void Awake()
    {
        Init();
    }

    /// <summary>
    /// Runs from Awake and again from SetInfo, so SetInfo works even if called before Awake. The
    /// flag keeps the lookups to a single pass.
    /// </summary>
    void Init()
    {
        if (b_init)
        {
            return;
        }

        if (m_GroupPreLeagueGO)
        {
            m_GroupPreLeagueDraw = m_GroupPreLeagueGO.GetComponent<UIPlayerLeagueDraw>();
        }

        if (m_GroupPostLeagueGO)
        {
            m_GroupPostLeagueDraw = m_GroupPostLeagueGO.GetComponent<UIPlayerLeagueDraw>();
        }

        if (m_SectionPreLeagueGO)
        {
            m_SectionPreLeagueDraw = m_SectionPreLeagueGO.GetComponent<UIPlayerLeagueDraw>();
        }
        if (m_SectionPostLeagueGO)
        {
            m_SectionPostLeagueDraw = m_SectionPostLeagueGO.GetComponent<UIPlayerLeagueDraw>();
        }

        b_init = true;
    }


    public void SetInfo(int prePankPoint, int postRankPoint)
    {
        Init();

        int PreRankIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(prePankPoint);
        int PostRankIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(postRankPoint);
        
        // 昇格出来たかどうか
        if (PreRankIndex != PostRankIndex)
        {
            RankXml PreRankXml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromIndex(PreRankIndex);
            RankXml PostRankXml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromIndex(PostRankIndex);

            // Only one of the two displays is shown; the other is deactivated.
            if (PreRankXml.m_Group != PostRankXml.m_Group)
            {
                // リーグが変わっている
                NGUITools.SetActive(m_GroupChangeGO, true);
                NGUITools.SetActive(m_SectionChangeGO, false);
                m_GroupPreLeagueDraw.SetInfo(PreRankXml.m_Group, PreRankXml.m_Section);
                m_GroupPostLeagueDraw.SetInfo(PostRankXml.m_Group, PostRankXml.m_Section);
            }
            else
            {
                // レンジが変わっている
                NGUITools.SetActive(m_GroupChangeGO, false);
                NGUITools.SetActive(m_SectionChangeGO, true);
                m_SectionPreLeagueDraw.SetInfo(PreRankXml.m_Group, PreRankXml.m_Section);
                m_SectionPostLeagueDraw.SetInfo(PostRankXml.m_Group, PostRankXml.m_Section);
            }
        }
        else
        {
            // The same rank index means no change, so both displays are hidden.
            NGUITools.SetActive(m_GroupChangeGO, false);
            NGUITools.SetActive(m_SectionChangeGO, false);
        }
    }
}
