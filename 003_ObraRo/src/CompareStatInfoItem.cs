/*
 * Fills one row of a stat comparison between a target and a candidate: a stat name, the two
 * values, and optional grade, resource and buff markers. SetStatInfo comes first. It writes the
 * labels, sets both grade marks to 0 and passes false to NGUITools.msp for every marker, so a
 * reused row starts from a known state. AddGradeMark, AddRscMark and AddTargetBuffInfo are called
 * afterwards to turn on only the markers that apply. Each of them ends with ArrangeInfo so both
 * sides are laid out again.
 */
using UnityEngine;

public class CompareStatInfoItem : StatInfoItemBase {

	public GameObject m_LabelType;
	public GameObject m_LabelTargetValue;
	public GameObject m_LabelCandidateValue;
	public GameObject m_UpMark;
	public GameObject m_DownMark;

	public GameObject m_TargetInfoArranger;
	public GameObject m_CandidateInfoArranger;
	public GameObject m_TargetGradeMark;
	public GameObject m_CandidateGradeMark;
	public GameObject m_TargetRscMark;
	public GameObject m_CandidateRscMark;
	public GameObject m_LabelBuffGO;
	/// <summary>
	/// Channels are written as 0–255 byte values divided by 255 to fit Unity's 0–1 Color range. Red
	/// marks a candidate value flagged as up, blue one flagged as down, and yellow any other value.
	/// </summary>
	private static Color m_sRed = new Color(255 / 255.0f, 122/255.0f, 122/255.0f, 255/255.0f);
	private static Color m_sBlue = new Color(60/255.0f, 144/255.0f, 255/255.0f, 255/255.0f);
	private static Color m_sYellow = new Color(255/255.0f, 255/255.0f, 100/255.0f, 255/255.0f);
	void Start () {
	
	}
	
	
	void Update () {
	
	}
		
	/// <summary>
	/// In this three-argument form the candidate value is always drawn in yellow, with no up or
	/// down coloring.
	/// </summary>
	public void SetStatInfo(string sztype, string szTargetValue, string szCandidateValue){
		if(m_LabelType != null){
			UILabel l = m_LabelType.GetComponent<UILabel>();
			l.text = sztype;
		}
		if (m_LabelTargetValue != null) {
			UILabel l = m_LabelTargetValue.GetComponent<UILabel>();
			l.text = szTargetValue;
		}
		if(m_LabelCandidateValue != null){
			UILabel l = m_LabelCandidateValue.GetComponent<UILabel>();
			l.text = szCandidateValue;
			l.color = m_sYellow;
		}
		SetGrade(0, m_TargetGradeMark);
		SetGrade(0, m_CandidateGradeMark);
		if(m_UpMark != null){
			NGUITools.msp(m_UpMark, false);
		}
		if(m_DownMark != null){
			NGUITools.msp(m_DownMark, false);
		}
		if (m_TargetRscMark != null) {
			NGUITools.msp(m_TargetRscMark, false);
		}
		
		if (m_CandidateRscMark != null) {
			NGUITools.msp(m_CandidateRscMark, false);
		}
		if (m_LabelBuffGO != null) {
			NGUITools.msp(m_LabelBuffGO, false);
		}
		ArrangeInfo();
	}	
	
	/// <summary>
	/// Does the same reset as the three-argument form, but colors the candidate value by direction.
	/// bUp wins when both flags are true: (true, true) gives red, (false, true) gives blue, and
	/// (false, false) gives yellow.
	/// </summary>
	public void SetStatInfo(string sztype, string szTargetValue, string szCandidateValue, bool bUp, bool bDown){
		if(m_LabelType != null){
			UILabel l = m_LabelType.GetComponent<UILabel>();
			l.text = sztype;
		}
		if (m_LabelTargetValue != null) {
			UILabel l = m_LabelTargetValue.GetComponent<UILabel>();
			l.text = szTargetValue;
		}
		if(m_LabelCandidateValue != null){
			UILabel l = m_LabelCandidateValue.GetComponent<UILabel>();
			if(l)
				
			{
				l.text = szCandidateValue;
				if(bUp)
				{
					l.color = m_sRed;
				}
				else if(bDown)
				{
					l.color = m_sBlue;
				}
				else
				{
					l.color = m_sYellow;
				}
				l.text = szCandidateValue;
			}
		}
		SetGrade(0, m_TargetGradeMark);
		SetGrade(0, m_CandidateGradeMark);
		if(m_UpMark != null){
			NGUITools.msp(m_UpMark, false);
		}
		if(m_DownMark != null){
			NGUITools.msp(m_DownMark, false);
		}
		if (m_TargetRscMark != null) {
			NGUITools.msp(m_TargetRscMark, false);
		}
		
		if (m_CandidateRscMark != null) {
			NGUITools.msp(m_CandidateRscMark, false);
		}
		if (m_LabelBuffGO != null) {
			NGUITools.msp(m_LabelBuffGO, false);
		}
		ArrangeInfo();
	}
	
	/// <summary>
	/// Pushes a grade into the UIGradeDraw on target, and quietly skips a missing object or
	/// component. SetStatInfo calls it with 0 on both marks.
	/// </summary>
	private void SetGrade(int igrade, GameObject target)
	{
		if (target == null) 		
		{
			return;
		}
		UIGradeDraw gradeDraw = target.GetComponent<UIGradeDraw>();
		if (gradeDraw)
		{
			gradeDraw.SetGrade(igrade);	
		}
			
	}
	
	/// <summary>
	/// Asks each side's ArrangeNguiWidget to re-lay its children, passing false. A side with no
	/// arranger object or component is skipped.
	/// </summary>
	private void ArrangeInfo()
	{
		if (m_TargetInfoArranger != null) {
			ArrangeNguiWidget ani = m_TargetInfoArranger.GetComponent<ArrangeNguiWidget>();
			if (ani) {
				ani.ArrangeTargetChildren(false);
			}
		}
		if (m_CandidateInfoArranger != null) {
			ArrangeNguiWidget ani = m_CandidateInfoArranger.GetComponent<ArrangeNguiWidget>();
			if (ani) {
				ani.ArrangeTargetChildren(false);
			}
		}
	}	
	
	/// <summary>
	/// Buff text applies only to the target side. Without a buff object nothing changes and no
	/// re-layout runs.
	/// </summary>
	public void AddTargetBuffInfo(string szbuff)
	{
		if (m_LabelBuffGO != null) {
			NGUITools.msp(m_LabelBuffGO, true);
			UILabel l = m_LabelBuffGO.GetComponent<UILabel>();
			if (l) {
				l.text = szbuff;
			}
			ArrangeInfo();
		}
	}
	
	/// <summary>
	/// A grade of 0 or below leaves that side's mark as SetStatInfo left it, so AddGradeMark(3, 0)
	/// turns on only the target mark, with grade 3.
	/// </summary>
	public void AddGradeMark(int iTargetGrade, int iCandidateGrade)
	{
		if (iTargetGrade > 0) {
			if (m_TargetGradeMark != null) {
				NGUITools.msp(m_TargetGradeMark, true);
				UIGradeDraw gradeDraw = m_TargetGradeMark.GetComponent<UIGradeDraw>();
				if (gradeDraw)
				{
					gradeDraw.SetGrade(iTargetGrade);	
				}
			}
		}
		
		if (iCandidateGrade > 0) {
			if (m_CandidateGradeMark != null) {
				NGUITools.msp(m_CandidateGradeMark, true);
				UIGradeDraw gradeDraw = m_CandidateGradeMark.GetComponent<UIGradeDraw>();
				if (gradeDraw) {
					gradeDraw.SetGrade(iCandidateGrade);
				}
			}
		}
		
		
		ArrangeInfo();
	}
	
	/// <summary>
	/// RscTypeEnum.RSC_NONE on a side leaves that side's icon as SetStatInfo left it. Any other
	/// value turns the icon on and sets it through MyUIManager.SetRscTypeIcon.
	/// </summary>
	public void AddRscMark(RscTypeEnum targetRsc, RscTypeEnum candidateRsc)
	{
		if (m_TargetRscMark != null) {
			if (targetRsc != RscTypeEnum.RSC_NONE) {
				NGUITools.msp(m_TargetRscMark, true);
				MyUIManager.SetRscTypeIcon(m_TargetRscMark, targetRsc);
			}
		}
		
		if (m_CandidateRscMark != null) {
			if (candidateRsc != RscTypeEnum.RSC_NONE) {
				NGUITools.msp(m_CandidateRscMark, true);
				MyUIManager.SetRscTypeIcon(m_CandidateRscMark, candidateRsc);
			}
		}
		
		
		ArrangeInfo();
	}
	
		
}
