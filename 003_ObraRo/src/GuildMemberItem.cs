/*
 * Fills one guild member row with text values and passes flags for the leader mark and backgrounds
 * to NGUITools.msp. Awake and SetInfo both call Init, which caches the label, name and layout
 * components once. SetInfo writes the labels, then re-arranges the position children last.
 */
using UnityEngine;

public class GuildMemberItem : MonoBehaviour
{
	#region Public Member

	public GameObject m_HonorLblGO;
	public GameObject m_PositionLblGO;
	public GameObject m_LevelLblGO;
	public GameObject m_RankLblGO;
	public GameObject m_TroopsLblGO;
	public GameObject m_LS_NameGO;
	public GameObject m_LeaderMarkGO;
	public GameObject m_ArrangePositionGO;
	public GameObject m_NormalBgGO;
	public GameObject m_MyBgGO;

	#endregion


	#region Private Member

	private UILabel m_honorLbl;
	private UILabel m_positionLbl;
	private UILabel m_levelLbl;
	private UILabel m_rankLbl;
	private UILabel m_troopsLbl;
	private LabelSelector m_NameLabel;
	private ArrangeNguiWidget m_ArrangePosition;
	/// <summary>
	/// Guards Init so the GetComponent lookups run only on the first call.
	/// </summary>
	private bool m_bInit = false;

	#endregion


	#region Built-in Methods


	void Awake()
	{
		Init();
	}

	#endregion


	#region Public Methods

	void Init()
	{
		if (false == m_bInit)
		{
			m_honorLbl = m_HonorLblGO.GetComponent<UILabel>();
			m_positionLbl = m_PositionLblGO.GetComponent<UILabel>();
			m_levelLbl = m_LevelLblGO.GetComponent<UILabel>();
			m_rankLbl = m_RankLblGO.GetComponent<UILabel>();
			m_troopsLbl = m_TroopsLblGO.GetComponent<UILabel>();

			m_NameLabel = m_LS_NameGO.GetComponent<LabelSelector>();

			m_ArrangePosition = m_ArrangePositionGO.GetComponent<ArrangeNguiWidget>();

			m_bInit = true;
		}
	}

	public void SetInfo(string honor, string name, string position, string level, string rank, string recTroop, string sendTroop, bool isLeader, bool bMyInfo)
	{
		// SetInfo may run before Awake, so Init is called here too; the guard makes repeat calls
		// skip the lookups.
		Init();

		m_honorLbl.text = honor;
		m_positionLbl.text = position;
		m_levelLbl.text = level;
		m_rankLbl.text = rank;
		// The char '/' joins the two strings, so "120" and "300" give "120/300".
		m_troopsLbl.text = recTroop + '/' + sendTroop;

		m_NameLabel.SetText(name);

		// Only these three objects are null-checked; the other referenced objects must be assigned
		// or Init and SetInfo throw.
		if (null != m_LeaderMarkGO)
		{
            NGUITools.msp(m_LeaderMarkGO, isLeader);
		}

		if (null != m_NormalBgGO)
		{
			// The normal and own backgrounds get opposite flags, so bMyInfo picks between them.
			NGUITools.msp(m_NormalBgGO, !bMyInfo);
		}

		if (null != m_MyBgGO)
		{
			NGUITools.msp(m_MyBgGO, bMyInfo);
		}

		// Runs after all text is set so the arrangement sees the new label contents.
		m_ArrangePosition.ArrangeTargetChildren(false);
	}

	#endregion
}
