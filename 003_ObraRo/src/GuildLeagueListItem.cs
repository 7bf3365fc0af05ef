/*
 * One row of the league ranking. It caches its rank-change, label and guild-mark components once,
 * and SetInfo fills them. SetInfo also stores the guild id, which the GuildId property exposes.
 * Init runs from both Awake and SetInfo, so the cache exists whichever runs first.
 */
using UnityEngine;
using GameProtocol;

public class GuildLeagueListItem : MonoBehaviour
{
	public GameObject m_UpDownDrawGO; 	// 올내림수 컬러링
	public GameObject m_LblLeagueRankGO; 	// 현재 순위 라벨
	public GameObject m_guildDrawGO; 		// 길드 문장
	public GameObject m_LblNameGO;		// 길드 명 라벨
	public GameObject m_LblAchieveGO; 	// 획득 보석 라벨
	public GameObject m_LblRankGO; 		// 명예 라벨
	public GameObject m_LblMembersGO; 	// 인원 라벨

	UIChangedRank m_changedRank;
	UILabel m_lblLeagueRank;
	UIGuildDraw m_guildDraw;
	LabelSelector m_lblName;
	UILabel m_lblAchive;
	UILabel m_lblRank;
	UILabel m_lblMembers;
	int m_guildId = 0;
	public int GuildId { get { return m_guildId; } }
	
	bool m_bInit = false;

	void Awake()
	{
		Init();
	}
	
	public void SetInfo(int guildId, int guildMarkId, string name, int memberCnt, int curRank, int prevRank, int battleCnt, int honorPoint, int leagueHonorPoint)
	{
		Init();
		m_guildId = guildId;
		// The rank-change drawer gets both the current and the previous rank.
		m_changedRank.SetInfo(curRank, prevRank);
		m_lblLeagueRank.text = curRank.ToString();
		m_guildDraw.SetGuild(guildMarkId, name);
		m_lblName.SetText(name);
		// The achievement label shows battleCnt.
		m_lblAchive.text = battleCnt.ToString();
		m_lblRank.text = honorPoint.ToString();
		// Shows members as a count over the maximum; for example, 12 members with a maximum of 30
		// shows "12/30".
		m_lblMembers.text = memberCnt.ToString() + "/" + GuildHelper.s_MaxMemberCount.ToString();
	}
	
	void Init()
	{
		if(!m_bInit)
		{
			m_changedRank = m_UpDownDrawGO.GetComponent<UIChangedRank>();
			m_lblLeagueRank = m_LblLeagueRankGO.GetComponent<UILabel>();
			m_guildDraw = m_guildDrawGO.GetComponent<UIGuildDraw>();
			m_lblName = m_LblNameGO.GetComponent<LabelSelector>();
			m_lblAchive = m_LblAchieveGO.GetComponent<UILabel>();
			m_lblRank = m_LblRankGO.GetComponent<UILabel>();
			m_lblMembers = m_LblMembersGO.GetComponent<UILabel>();
			m_bInit = true;
		}
	}
}
