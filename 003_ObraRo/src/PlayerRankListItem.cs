/*
 * One row of a player ranking list. Init caches the label and widget components from the assigned
 * child objects once, guarded by m_bInit. SetInfo fills them and swaps the background to mark the
 * viewer's own row.
 */
using UnityEngine;

public class PlayerRankListItem : MonoBehaviour 
{
	public GameObject m_RankLblGO;
	public GameObject m_ChangeRankGO;
	public GameObject m_LevelLblGO;
	public GameObject m_NameLblGO;
	public GameObject m_GuildDrawGO;
	public GameObject m_HonorLblGO;

	public GameObject m_NormalBgGO;
	public GameObject m_MyBgGO;

	UILabel m_rankLbl;
	UIChangedRank m_changeRank;
	UILabel m_levelLbl;
	LabelSelector m_nameLbl;
	UIGuildDraw m_guildDraw;
	UILabel m_honorLbl;

	bool m_bInit = false;

	ulong m_playerId;
	public ulong PlayerId { get { return m_playerId; } }

	void Awake()
	{
		Init();
	}

	/// <summary>
	/// Called from both Awake and SetInfo, so SetInfo works even when it runs before Awake, as on
	/// an object that has not been active yet.
	/// </summary>
	void Init()
	{
		if( m_bInit == false )
		{
			m_rankLbl = m_RankLblGO.GetComponent<UILabel>();
			m_changeRank = m_ChangeRankGO.GetComponent<UIChangedRank>();
			m_levelLbl = m_LevelLblGO.GetComponent<UILabel>();
			m_nameLbl = m_NameLblGO.GetComponent<LabelSelector>();
			m_guildDraw = m_GuildDrawGO.GetComponent<UIGuildDraw>();
			m_honorLbl = m_HonorLblGO.GetComponent<UILabel>();

			m_bInit = true;
		}
	}

	/// <summary>
	/// order is the displayed position, while curRank and prevRank go to the rank-change widget.
	/// </summary>
	public void SetInfo(ulong playerId, int order, int lv, string name, int guildMark, string guildName, int honor, int curRank, int prevRank, bool bMine)
	{
		Init();

		m_playerId = playerId;

		m_rankLbl.text = order.ToString();
		m_changeRank.SetInfo(curRank, prevRank);
		m_levelLbl.text = lv.ToString();
		m_nameLbl.SetText(name);
		m_guildDraw.SetGuild(guildMark, guildName);
		m_honorLbl.text = MyUIManager.GetHundredNumberString(honor);

		// Exactly one background is active: the "my" background for the viewer's row, the normal
		// one otherwise.
		NGUITools.SetActive(m_NormalBgGO, !bMine);
		NGUITools.SetActive(m_MyBgGO, bMine);
	}
}
