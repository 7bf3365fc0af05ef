/*
 * Fills one hero row with the hero's localized name, the grade from the gacha grade and level
 * lookup, and the level from that same lookup, then lays out the row's child widgets again.
 */
using UnityEngine;
/// <summary>
/// 영웅의 이름, 등급, 레벨을 한 줄로 표시한다.
/// </summary>
public class HeroOneLineInfo : MonoBehaviour {
	public GameObject m_LabelName;
	public GameObject m_GradeObj;
	public GameObject m_LabelLevel;
	
	#region MonoBehaviour
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	#endregion
	
	public void SetHero(ObjectTypeEnum objtype, int ilevel) {
		UILabel label = null;

		if(m_LabelName != null) {
			NGUITools.SetActive(m_LabelName, true);
			UILocalize localizeCpomp = m_LabelName.GetComponent<UILocalize>();
			if(localizeCpomp != null) {
				// The UILocalize key and the label text below both come from the enum name, so the
				// two match.
				localizeCpomp.key = objtype.ToString();
			}

			label = m_LabelName.GetComponent<UILabel>();
            label.text = Localization.instance.Get(objtype.ToString());
		}
		
		int iIconGrade = 0, iIconLevel = 0;
		bool bRetIconLevel = MyUIManager.instance.GetGachaGradeLevel(objtype, ilevel, out iIconGrade, out iIconLevel);	// 아이콘에 표시할 레벨

		if(m_GradeObj != null) {
			NGUITools.SetActive(m_GradeObj, true);
			UIGradeDraw gradeDraw = m_GradeObj.GetComponent<UIGradeDraw>();

			if(gradeDraw != null) {
				gradeDraw.SetGrade(iIconGrade);
			}
		}
		
		if(m_LabelLevel != null) {
			NGUITools.SetActive(m_LabelLevel, true);

			label = m_LabelLevel.GetComponent<UILabel>();
            // This shows iIconLevel from the lookup, not ilevel, and the lookup's bool result is
            // never checked.
            label.text = iIconLevel.ToString();
		}

		ArrangeNguiWidget script = this.gameObject.GetComponent<ArrangeNguiWidget>();
		if(script != null) {
			// The row is laid out again after the name and level text change.
			script.ArrangeTargetChildren(false);
		}
	}
}
