/*
 * Fills the labels of one defence log row. SetDefenceLog writes attacker name, level, date and
 * honor. SetLostRsc writes lost gold and wood behind a resource font prefix, plus an optional
 * insurance suffix.
 */
using UnityEngine;

public class DefenceLogItem : MonoBehaviour {
	// Player name who attacked.
	public GameObject 	m_LabelAttackerName;
	// Player name level.
	public GameObject 	m_LabelAttackerLevel;
	// Defence Date
	public GameObject	m_LabelDefenceDate;
	// Honor Point
	public GameObject	m_LabelHonorPoint;
	// Lost Gold
	public GameObject	m_LabelLostGold;
	// Lost Wood
	public GameObject	m_LabelLostWood;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetDefenceLog(string szAttacker, int iAttackerLevel, int DefenceDate, int iHonor) {
		if (null != m_LabelAttackerName) {
			LabelSelector label = m_LabelAttackerName.GetComponent<LabelSelector>();
			if (null != label) {
				label.SetText(szAttacker);
			}
		}
		
		// Unlike the name and honor labels, the level and date labels are used without null
		// checks, so both must be assigned.
		UILabel labelValue = m_LabelAttackerLevel.GetComponent<UILabel>();
		labelValue.text = iAttackerLevel.ToString();

		labelValue = m_LabelDefenceDate.GetComponent<UILabel>();
		// The date is passed through Mathf.Abs, so -3600 and 3600 are formatted the same way.
		labelValue.text = MyUIManager.GetTimeString(Mathf.Abs (DefenceDate));

		if (null != m_LabelHonorPoint) {
			labelValue = m_LabelHonorPoint.GetComponent<UILabel>();
			labelValue.text = iHonor.ToString();
		}
	}

	public void SetLostRsc(int iLostGold, int iLostWood) {
		string valueAppendString = string.Empty;
		// Reads the active player's resource insurance buff. When it is positive, a suffix string
		// is built once and appended to every nonzero loss below.
		int gold_insurance = MyGameManager.instance.m_ActivePlayer.buff_skill.GetBuffTypeValue (BuffSkillTypeEnum.RESOURCE_INSURANCE);
		if (gold_insurance > 0)
		{
			bool isPositiveValue = true;
			bool isValueZeroOrInvisible = false;
			valueAppendString = MyUIManager.instance.GetBuffTypeValueString(BuffSkillTypeEnum.RESOURCE_INSURANCE, isPositiveValue, isValueZeroOrInvisible);
		}
		
		if (null != m_LabelLostGold) {
			string RscTypeString = MyUIManager.instance.GetRscFont(RscTypeEnum.RSC_GOLD);
			string valueString = string.Empty;
			// Zero is shown as " 0", with neither minus sign nor suffix. Otherwise 1500 becomes
			// "-" plus GetHundredNumberString(1500) plus the suffix.
			if (0 == iLostGold) {
				valueString = " 0";
			}else{
				valueString = "-"+MyUIManager.GetHundredNumberString(iLostGold)+ valueAppendString;
			}
			
			UILabel label = m_LabelLostGold.GetComponent<UILabel>();
			if (label) {
				label.text = RscTypeString+valueString;
			}
		}
		
		if (null != m_LabelLostWood) {
			string RscTypeString = MyUIManager.instance.GetRscFont(RscTypeEnum.RSC_LUMBER);
			string valueString = string.Empty;
			// The wood label follows the same rules as gold, with the lumber font prefix.
			if (0 == iLostWood) {
				valueString = " 0";
			}else{
				valueString = "-"+MyUIManager.GetHundredNumberString(iLostWood)+ valueAppendString;
			}
			
			UILabel label = m_LabelLostWood.GetComponent<UILabel>();
			if (label) {
				label.text = RscTypeString+valueString;
			}
		}
	}
}
