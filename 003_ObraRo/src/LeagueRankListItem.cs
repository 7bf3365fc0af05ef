/*
 * Fills one row of the league ranking list from the values passed to SetInfo and keeps the player
 * id for later lookup through PlayerId.
 */
using UnityEngine;

public class LeagueRankListItem : MonoBehaviour
{
	public GameObject m_RankLabelGO;
	public GameObject m_UpDownGO;
	public GameObject m_PlayerLvLabelGO;
	public GameObject m_PlayerNameLabelGO;
	public GameObject m_GuilDrawGO;
	public GameObject m_HonorLabelGO;

	private UILabel				m_rankLbl;
	private UIChangedRank		m_changeRank;
	private UILabel				m_playerLvLbl;
	private LabelSelector		m_playerNameLbl;
	private UIGuildDraw			m_guildDraw;
	private UILabel				m_honorLbl;

	private ulong				m_playerId;
	public ulong PlayerId {get{return m_playerId;}}

	private bool m_bInit;

	/// <summary>
	/// Caches the six components on the first SetInfo call and skips the lookup afterwards; each
	/// referenced object must carry its component or the setters below fail.
	/// </summary>
	private void Init()
	{
		if (false == m_bInit)
		{
			m_rankLbl = m_RankLabelGO.GetComponent<UILabel>();
			m_changeRank = m_UpDownGO.GetComponent<UIChangedRank>();
			m_playerLvLbl = m_PlayerLvLabelGO.GetComponent<UILabel>();
			m_playerNameLbl = m_PlayerNameLabelGO.GetComponent<LabelSelector>();
			m_guildDraw = m_GuilDrawGO.GetComponent<UIGuildDraw>();
			m_honorLbl = m_HonorLabelGO.GetComponent<UILabel>();

			m_bInit = true;
		}
	}

	public void SetInfo(int rank, int prevRank, ulong palyerId, int playerLv, string playerName, int guildMarkId, string guildName, int honor)
	{
		Init();

		m_playerId = palyerId;
		m_rankLbl.text = rank.ToString();
		// Both the current and previous rank go to the change indicator, which draws the movement
		// from them.
		m_changeRank.SetInfo(rank, prevRank);
		m_playerLvLbl.text = playerLv.ToString();
		m_playerNameLbl.SetText(playerName);
		m_guildDraw.SetGuild(guildMarkId, guildName);
		m_honorLbl.text =honor.ToString();
	}
}
