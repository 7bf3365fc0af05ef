/*
 * Draws a league badge from a group and a section number. The group picks an icon and a background
 * glow sprite, and the section picks a number sprite. SetInfoByHonorPoint first turns a point
 * value into a rank entry through the game's rank table, then calls SetInfo. Each sprite is hidden
 * when its name comes out empty and shown with the new name otherwise. A separate empty marker is
 * shown whenever the group or the section has no sprite.
 */
using UnityEngine;

public class UIPlayerLeagueDraw : MonoBehaviour
{
	public GameObject m_LeagueGroupSpriteGO;
	/// <summary>
	/// When set, the group icon is resized to its pixel size after each sprite change.
	/// </summary>
	public bool m_useSnapLeagueGroup;
	public GameObject m_LeagueGroupBgSpriteGO;
	public bool m_useSnapLeagueGroupBg;
	public GameObject m_LeagueSectionSpriteGO;
	public GameObject m_EmptyLeagueSpriteGO;

	private UISprite m_leagueGroupSprite;

	private UISprite m_leagueGroupBgSprite;

	private UISprite m_leagueSectionSprite;

	private bool m_bInit = false;

    void Awake()
    {
        Init();
    }

    /// <summary>
    /// Fetches the three UISprite components once. An unassigned object leaves its sprite null, and
    /// SetInfo then skips that sprite.
    /// </summary>
    void Init()
    {
        if (m_bInit)
        {
            return;
        }

        if (m_LeagueGroupSpriteGO)
        {
            m_leagueGroupSprite = m_LeagueGroupSpriteGO.GetComponent<UISprite>();
        }

		if (m_LeagueGroupBgSpriteGO)
		{
			m_leagueGroupBgSprite = m_LeagueGroupBgSpriteGO.GetComponent<UISprite>();
		}

        if (m_LeagueSectionSpriteGO)
        {
            m_leagueSectionSprite = m_LeagueSectionSpriteGO.GetComponent<UISprite>();
        }


        m_bInit = true;
    }

    public void SetInfoByHonorPoint( int honorPoint)
    {
        Init();
        int rankIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(honorPoint);
        RankXml rankXml = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromIndex(rankIndex);
        SetInfo(rankXml.m_Group, rankXml.m_Section);
    }

    public void SetInfo(int group, int section)
    {
        Init();

        string szLeagueSpriteName;
        string szLeagueBgSpriteName;
        // Groups 1 to 6 and -1 each have their own icon. The background is shared by pairs of
        // groups (6 and 5, 4 and 3, 2 and 1), and -1 has its own. Group 0 or any other value gives
        // empty names, which hide both sprites.
        switch (group)
        {
            case 6:
                szLeagueSpriteName = "icon_leaguewood";
                szLeagueBgSpriteName = "icon_leaguelight01";
                break;
            case 5:
                szLeagueSpriteName = "icon_leaguerock";
                szLeagueBgSpriteName = "icon_leaguelight01";
                break;
            case 4:
                szLeagueSpriteName = "icon_leagueiron";
                szLeagueBgSpriteName = "icon_leaguelight02";
                break;
            case 3:
                szLeagueSpriteName = "icon_leaguebronze";
                szLeagueBgSpriteName = "icon_leaguelight02";
                break;
            case 2:
                szLeagueSpriteName = "icon_leaguesilver";
                szLeagueBgSpriteName = "icon_leaguelight03";
                break;
            case 1:
                szLeagueSpriteName = "icon_leaguegold";
                szLeagueBgSpriteName = "icon_leaguelight03";
                break;
            case 0:
                szLeagueSpriteName = string.Empty;
                szLeagueBgSpriteName = string.Empty;
                break;
            case -1:
                szLeagueSpriteName = "icon_leagueplatinum";
                szLeagueBgSpriteName = "icon_leaguelight04";
                break;
            default:
                szLeagueSpriteName = string.Empty;
                szLeagueBgSpriteName = string.Empty;
                break;
        }

        string szSectionSpriteName;


        // Only sections 1 to 3 have a number sprite; 0 or any other value hides the number.
        switch (section)
        {
            case 0:
                szSectionSpriteName = string.Empty;
                break;
            case 1:
                szSectionSpriteName = "icon_leaguenum01";
                break;
            case 2:
                szSectionSpriteName = "icon_leaguenum02";
                break;
            case 3:
                szSectionSpriteName = "icon_leaguenum03";
                break;

            default:
                // 範囲外
                szSectionSpriteName = string.Empty;
                break;
        }

        if (null != m_leagueGroupSprite)
        {
            if (string.IsNullOrEmpty(szLeagueSpriteName))
            {
                NGUITools.SetActive(m_leagueGroupSprite.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(m_leagueGroupSprite.gameObject, true);
                m_leagueGroupSprite.spriteName = szLeagueSpriteName;
                if (m_useSnapLeagueGroup)
                {
                    // MakePixelPerfect resizes the sprite to its source size, so icons of
                    // different sizes each keep their own size.
                    m_leagueGroupSprite.MakePixelPerfect();
                }
            }
        }

        if (null != m_leagueGroupBgSprite)
        {
            if (string.IsNullOrEmpty(szLeagueBgSpriteName))
            {
                NGUITools.SetActive(m_leagueGroupBgSprite.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(m_leagueGroupBgSprite.gameObject, true);
                m_leagueGroupBgSprite.spriteName = szLeagueBgSpriteName;
                if (m_useSnapLeagueGroupBg)
                {
                    m_leagueGroupBgSprite.MakePixelPerfect();
                }
            }
        }

		if (null != m_leagueSectionSprite)
		{
            if (string.IsNullOrEmpty(szSectionSpriteName))
            {
                NGUITools.SetActive(m_leagueSectionSprite.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(m_leagueSectionSprite.gameObject, true);
                m_leagueSectionSprite.spriteName = szSectionSpriteName;
            }
		}

        if (m_EmptyLeagueSpriteGO)
        {
            // Either name being empty is enough to show the marker. For example, group 3 with
            // section 0 shows the group-3 icon and its glow, hides the number, and still shows the
            // empty marker.
            bool bActive = string.IsNullOrEmpty(szLeagueSpriteName) || string.IsNullOrEmpty(szSectionSpriteName);
            NGUITools.SetActive(m_EmptyLeagueSpriteGO, bActive);
        }
    }
}
