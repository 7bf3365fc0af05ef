/*
 * Grid item for one guild mark: it holds a selected and an unselected drawing that both show the
 * same mark and start hidden, and GuildManageWindow reads its id back on click.
 */
using UnityEngine;

public class GuildMarkListItem : MonoBehaviour
{
    public GameObject m_GuildDrawSel = null;
    public GameObject m_GuildDrawUnSel = null;

    // 관련 오브젝트
    private UIGuildDraw m_guildDrawSel = null;
    private UIGuildDraw m_guildDrawUnSel = null;

    // 이니셜 라이즈 전역 변수
    private bool m_bInit = false;

    // 정보
    private int m_guildMarkId = 0;

    void Awake()
    {
        Init();
    }

    public int GetGuildMarkID()
    {
        return m_guildMarkId;
    }
    
    public void SetInfo(int guildMarkId)
    {
        // SetInfo may run on a clone before its Awake, so the drawings are looked up here too.
        Init();

        m_guildMarkId = guildMarkId;

        m_guildDrawSel.SetGuild(guildMarkId, string.Empty);
        m_guildDrawUnSel.SetGuild(guildMarkId, string.Empty);        
    }    

    private void Init()
    {
        if (false == m_bInit)
        {
            m_guildDrawSel = m_GuildDrawSel.GetComponent<UIGuildDraw>();
            m_guildDrawUnSel = m_GuildDrawUnSel.GetComponent<UIGuildDraw>();

            NGUITools.SetActive(m_GuildDrawSel, false);
            NGUITools.SetActive(m_GuildDrawUnSel, false);

            m_bInit = true;
        }
    }
}
