/*
 * Displays a guild's mark sprite, its background and its name. Init caches the UISprite and
 * LabelSelector and hides all three objects once, guarded by m_bInit. SetGuild also calls Init, so
 * it works even if it runs before Awake, and a later Awake then won't hide what SetGuild showed. A
 * mark ID of zero or below hides everything.
 */
using UnityEngine;

public class UIGuildDraw : MonoBehaviour {

    public GameObject m_SpriteGuildMarkBGGO;
    public GameObject m_SpriteGuildMarkGO;
    public GameObject m_LabelGuildNameGO;

    private UISprite m_spriteGuildMark;
    private LabelSelector m_lblGuildName;

    private bool m_bInit = false;

    void Awake()
    {
        Init();
    }

    private void Init()
    {
        if (m_bInit)
            return;

        if (null != m_SpriteGuildMarkGO)
        {
            m_spriteGuildMark = m_SpriteGuildMarkGO.GetComponent<UISprite>();
            NGUITools.SetActive(m_SpriteGuildMarkGO, false);
        }

        if (null != m_LabelGuildNameGO)
        {
            m_lblGuildName = m_LabelGuildNameGO.GetComponent<LabelSelector>();
            NGUITools.SetActive(m_LabelGuildNameGO, false);
        }

        if (null != m_SpriteGuildMarkBGGO)
        {
            NGUITools.SetActive(m_SpriteGuildMarkBGGO, false);
        }

        m_bInit = true;
    }

    public void SetGuild(int guildMarkID, string guildName)
    {
        Init();

        // This early return leaves the sprite name and label text as they were.
        if (guildMarkID <= 0)
        {
            if (null != m_SpriteGuildMarkBGGO)
            {
                NGUITools.SetActive(m_SpriteGuildMarkBGGO, false);
            }
            if (null != m_LabelGuildNameGO)
            {
                NGUITools.SetActive(m_LabelGuildNameGO, false);
            }
            if (null != m_SpriteGuildMarkGO)
            {
                NGUITools.SetActive(m_SpriteGuildMarkGO, false);
            }
            return;
        }

        if (null != m_SpriteGuildMarkBGGO)
        {
            NGUITools.SetActive(m_SpriteGuildMarkBGGO, true);
        }
        if (null != m_LabelGuildNameGO)
        {
            NGUITools.SetActive(m_LabelGuildNameGO, true);
        }
        if (null != m_SpriteGuildMarkGO)
        {
            NGUITools.SetActive(m_SpriteGuildMarkGO, true);
        }

        if (null != m_spriteGuildMark)
        {
            // The 000 format pads to at least three digits: ID 7 gives icon_guildmark007 and 1234
            // gives icon_guildmark1234.
            m_spriteGuildMark.spriteName = string.Format("icon_guildmark{0:000}", guildMarkID);
        }

        if (null != m_lblGuildName)
        {
            // A null name is passed on as an empty string.
            m_lblGuildName.SetText(string.IsNullOrEmpty(guildName) ? string.Empty : guildName);
        }
    }
}
