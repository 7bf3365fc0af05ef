/*
 * Shows one mission's star rating, next objective and progress in a list row. SetInitInfo records
 * the mission type, sets the level to 0, hides the stars and detail widgets and shows the
 * not-cleared background. SetInfo then applies the player's MissionInfo progress. It looks up the
 * next objective in the mission XML database by the stored type and a level derived from the
 * reward level. The row ends in one of three states: all cleared, cleared with a reward to claim,
 * or in progress. Init caches the label and slider components once and is called from Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionListItem : MonoBehaviour 
{	
	
	// Alloc
	// UIComponents
	public List<GameObject>		m_StarList;
	public GameObject			m_LabelSubjectGO;
	public GameObject			m_LabelClearCondGO;
	public GameObject			m_BarClearRateGO;
	public GameObject			m_LabelClearRateGO;
	public GameObject			m_SpriteRewardDiaGO;
	public GameObject			m_LabelRewardDiaGO;
	public GameObject			m_SpriteRewardExpGO;
	public GameObject			m_LabelRewardExpGO;
	public GameObject			m_BtnRewardGO;
	public GameObject			m_LabelClearAllGO;
	public GameObject			m_SpriteClearBgGO;
	public GameObject			m_SpriteNotClearBgGO;
	public GameObject			m_SpriteAllClearBgGO;
	
	private UILabel				m_lblSubject;
	private UILabel				m_lblClearCond;
	
	private UILabel				m_lblRewardDia;
	private UILabel				m_lblRewardExp;
	
	private UISlider			m_sliderClearRate;
	private UILabel				m_lblClearRate;
	
	// Other
	private bool m_bInit = false;
	
	/// <summary>
	/// Set only by SetInitInfo and used by SetInfo for the objective lookup, so SetInitInfo must
	/// come first for the right type to be found.
	/// </summary>
	private MissionTypeEnum		m_missionType = new MissionTypeEnum();
	private int 				m_curLevel = new int();
	
	void Awake()
	{
		Init ();
	}
	
	void Init()
	{
		if ( !m_bInit ) {
			m_lblSubject = m_LabelSubjectGO.GetComponent<UILabel>();
			m_lblClearCond = m_LabelClearCondGO.GetComponent<UILabel>();
			m_lblRewardDia = m_LabelRewardDiaGO.GetComponent<UILabel>();
			m_lblRewardExp = m_LabelRewardExpGO.GetComponent<UILabel>();
			
			m_sliderClearRate = m_BarClearRateGO.GetComponent<UISlider>();
			m_lblClearRate = m_LabelClearRateGO.GetComponent<UILabel>();
			
			m_bInit = true;
		}
	}
	
	public MissionTypeEnum MissionType
	{
		get
		{
			return m_missionType;
		}
	}
	
	public int CurrentLevel
	{
		get
		{
			return m_curLevel;
		}
	}
	
	/// <summary>
	/// A null mission leaves the row unchanged.
	/// </summary>
	public void SetInitInfo( MissionXml mission )
	{
		if ( mission == null ) {
			return;
		}
		
		m_missionType = mission.m_MissionType;
		m_curLevel = 0;
		
		foreach ( GameObject star in m_StarList ) {
			NGUITools.SetActive ( star, false );
		}
		
		NGUITools.SetActive ( m_LabelSubjectGO, false );
		NGUITools.SetActive ( m_LabelClearCondGO, false );
		NGUITools.SetActive ( m_BarClearRateGO, false );
		NGUITools.SetActive ( m_LabelClearRateGO, false );
		NGUITools.SetActive ( m_SpriteRewardDiaGO, false );
		NGUITools.SetActive ( m_LabelRewardDiaGO, false );
		NGUITools.SetActive ( m_SpriteRewardExpGO, false );
		NGUITools.SetActive ( m_LabelRewardExpGO, false );
		NGUITools.SetActive ( m_BtnRewardGO, false );
		NGUITools.SetActive ( m_LabelClearAllGO, false );
		
		NGUITools.SetActive ( m_SpriteClearBgGO, false );
		NGUITools.SetActive ( m_SpriteNotClearBgGO, true );
		NGUITools.SetActive ( m_SpriteAllClearBgGO, false );
	}
	
	public void SetInfo( MissionInfo mission )
	{
		if ( mission == null ) {
			return;
		}
		
		// Replace MissionInfo to MissionXml
		m_curLevel = mission.mCurMissionEndLv;
		// Next level is the reward level plus one, capped at MAX_MISSION_COUNT. With a maximum of
		// 5, reward level 2 looks up level 3 and reward level 5 looks up level 5, so a fully
		// cleared mission still finds an entry for its name.
		int nextLevel = Mathf.Min ( mission.mCurMissionRewardLv + 1, MissionManager.MAX_MISSION_COUNT );
		// nextObjective is used below without a null check.
		MissionXml nextObjective = MyGameManager.instance.m_XmlDb.m_MissionXmlDb.GetData( m_missionType, nextLevel );
		
		// Star
		for ( int i=0; i<mission.mCurMissionRewardLv; i++ ) {
			if ( m_StarList.Count <= i ) {
				return;
			}
			
			NGUITools.SetActive ( m_StarList[i], true );
		}
		
		// Objective
		NGUITools.SetActive ( m_LabelSubjectGO, true );
		NGUITools.SetActive ( m_LabelClearCondGO, true );
		m_lblSubject.text = Localization.Localize ( nextObjective.m_Name );
		m_lblClearCond.text = Localization.Localize ( nextObjective.m_Description );
		
		// Reward level at the maximum means everything is claimed: only the subject, condition and
		// "clear all" label stay, with the all-clear background and no reward button.
		if ( MissionManager.MAX_MISSION_COUNT == mission.mCurMissionRewardLv ) {
			NGUITools.SetActive ( m_LabelClearAllGO, true );
			
			NGUITools.SetActive ( m_BarClearRateGO, false );
			NGUITools.SetActive ( m_LabelClearRateGO, false );
			NGUITools.SetActive ( m_SpriteRewardDiaGO, false );
			NGUITools.SetActive ( m_LabelRewardDiaGO, false );
			NGUITools.SetActive ( m_SpriteRewardExpGO, false );
			NGUITools.SetActive ( m_LabelRewardExpGO, false );
			
			NGUITools.SetActive ( m_SpriteClearBgGO, false );
			NGUITools.SetActive ( m_SpriteNotClearBgGO, false );
			NGUITools.SetActive ( m_SpriteAllClearBgGO, true );
			
			NGUITools.SetActive ( m_BtnRewardGO, false );
		}
		else {
			NGUITools.SetActive ( m_LabelClearAllGO, false );
			
			NGUITools.SetActive ( m_BarClearRateGO, true );
			NGUITools.SetActive ( m_LabelClearRateGO, true );
			NGUITools.SetActive ( m_SpriteRewardDiaGO, true );
			NGUITools.SetActive ( m_LabelRewardDiaGO, true );
			NGUITools.SetActive ( m_SpriteRewardExpGO, true );
			NGUITools.SetActive ( m_LabelRewardExpGO, true );

			m_lblRewardDia.text = nextObjective.m_RewardRscValue.ToString();
			m_lblRewardExp.text = nextObjective.m_Exp.ToString();

			int curClear = 0;
			// A reward level behind the end level means a cleared level is waiting to be claimed.
			// The bar is then shown full (curClear equals the requirement) with the clear
			// background and reward button. Otherwise progress comes from m_iClearCount.
			if ( mission.mCurMissionRewardLv < mission.mCurMissionEndLv ) {
				curClear = nextObjective.m_RequiredNumber;
				
				NGUITools.SetActive ( m_SpriteAllClearBgGO, false );
				NGUITools.SetActive ( m_SpriteClearBgGO, true );
				NGUITools.SetActive ( m_SpriteNotClearBgGO, false );
				
				NGUITools.SetActive ( m_BtnRewardGO, true );
			}
			else {
				curClear = mission.m_iClearCount;
				
				NGUITools.SetActive ( m_SpriteAllClearBgGO, false );
				NGUITools.SetActive ( m_SpriteClearBgGO, false );
				NGUITools.SetActive ( m_SpriteNotClearBgGO, true );
				
				NGUITools.SetActive ( m_BtnRewardGO, false );
			}
	 
			// The float cast keeps the ratio fractional, e.g. 3 of 10 gives 0.3 on the slider and
			// the label shows the two counts separated by " / ".
			float fClearRatio = (float)curClear / nextObjective.m_RequiredNumber;
			m_sliderClearRate.sliderValue = fClearRatio;
			m_lblClearRate.text = MyUIManager.GetHundredNumberString( curClear ) + " / " + MyUIManager.GetHundredNumberString( nextObjective.m_RequiredNumber );
		}
	}
}
