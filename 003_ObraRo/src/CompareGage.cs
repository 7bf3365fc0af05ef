/*
 * Draws a comparison gauge for one stat of a building, unit or hero: the current (target) value, a
 * candidate value such as the next level, their difference, and animated sliders. UpdateGage picks
 * the stat by the inherited m_type, reads both values from level data, chooses a gauge maximum and
 * passes them to SetCompareGage. SetCompareGage turns the values into 0..1 rates and drives three
 * GradualSlider parts, and the end callbacks registered in Reset chain the second stage of an
 * animation. Reset must run first so the slider references exist and the next SetCompareGage snaps
 * to its starting value.
 */
using UnityEngine;

[AddComponentMenu("RelaxUI/CompareGage")]
public class CompareGage : GageBase {

	public	GameObject		m_LabelTargetValue;
	public	GameObject		m_LabelCandidateValue;

	public	GameObject		m_CompareAreaGO;
	public	GameObject		m_LabelCompareValue;

	// New.
	public	GameObject		m_TargetSlider;
	public	GameObject		m_CandidateUpSlider;
	public	GameObject		m_CandidateDownSlider;

	bool		m_bNeedUpdateGage = false;

	/// <summary>
	/// Rate of the target value against the gauge maximum, refreshed on every SetCompareGage.
	/// </summary>
	[System.NonSerialized]	float		m_fMainRate = 0.0f;
	[System.NonSerialized]	float		m_fCurRate = 0.0f;	// 0.0f ~ 1.0f
	/// <summary>
	/// Rate of the candidate value from the last SetCompareGage. The next call compares its own
	/// candidate rate with this one to decide the direction, and the end callbacks use it as the
	/// final slider value.
	/// </summary>
	[System.NonSerialized]	float		m_fDstRate = 0.0f;	// 0.0f ~ 1.0f

	UISlider targetSlider;
	UISlider candidateUpSlider;
	UISlider candidateDownSlider;

	GradualSlider mTargetSlider;
	GradualSlider mUpSlider;
	GradualSlider mDownSlider;

	/// <summary>
	/// While true, the next SetCompareGage places all sliders at the target rate before animating;
	/// Reset sets it back to true.
	/// </summary>
	bool m_bNeedSetCurRate = true;
	[System.NonSerialized]	public	GachaItem		m_targetItem;
	/// <summary>
	/// Direction of the last change; the end callbacks use it to decide which follow-up animation
	/// to start.
	/// </summary>
	[System.NonSerialized]	bool	m_bUpward = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Clears the hero item and the flags, then fetches UISlider and GradualSlider from the three
	/// slider objects. End callbacks are registered on the target and up sliders only; the down
	/// slider has none, so nothing follows its animation.
	/// </summary>
	public override void Reset()
	{
		m_targetItem = null;

		m_bNeedUpdateGage = false;
		m_bNeedSetCurRate = true;

		m_bUpward = true;

		if( m_TargetSlider != null )
		{
			targetSlider = m_TargetSlider.GetComponent<UISlider>();
			mTargetSlider = m_TargetSlider.GetComponent<GradualSlider>();
			if( mTargetSlider )
			{
				mTargetSlider.SetSliderEndEventReceiver(gameObject, "OnTargetGradualSliderEnd");
			}
		}
		if( m_CandidateUpSlider != null )
		{
			candidateUpSlider = m_CandidateUpSlider.GetComponent<UISlider>();
			mUpSlider = m_CandidateUpSlider.GetComponent<GradualSlider>();
			if( mUpSlider )
			{
				mUpSlider.SetSliderEndEventReceiver(gameObject, "OnUpGradualSliderEnd");
			}
		}
		if( m_CandidateDownSlider != null )
		{
			candidateDownSlider = m_CandidateDownSlider.GetComponent<UISlider>();
			mDownSlider = m_CandidateDownSlider.GetComponent<GradualSlider>();
		}

		base.Reset();
	}

	#region Public Funcs.
	public void UpdateGage(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		// Each gage type maps to one stat reader. CRYSTAL_CAPACITY reuses the silo capacity
		// reader, and a type not listed leaves the gauge unchanged.
		switch( m_type )
		{
			case InfoGageType.HP:
				UpdateHPGage(targetLevelXml, candidateLevelXml);
				break;
			case InfoGageType.ATTACK_TO_BUILDING:
				UpdateAttackPowerToBuildingGage(targetLevelXml, candidateLevelXml);
				break;
			case InfoGageType.ATTACK_TO_UNIT:
				UpdateAttackPowerToUnitGage(targetLevelXml, candidateLevelXml);
				break;
			case InfoGageType.RSC_FOOD:
			case InfoGageType.RSC_LUMBER:
				UpdateRscProduceGage(targetLevelXml, candidateLevelXml);
				break;
			case InfoGageType.MINE_FOOD_CAPACITY:
			case InfoGageType.MINE_LUMBER_CAPACITY:
				UpdateMineCapacityGage(targetLevelXml, candidateLevelXml);
				break;
			case InfoGageType.SILO_FOOD_CAPACITY:
			case InfoGageType.SILO_LUMBER_CAPACITY:
				UpdateSiloCapacityGage(targetLevelXml, candidateLevelXml);
				break;
			case InfoGageType.CRYSTAL_CAPACITY:
				UpdateSiloCapacityGage(targetLevelXml, candidateLevelXml);
				break;
			case InfoGageType.UNIT_CAPACITY:
				UpdateArmyCampCapacityGage(targetLevelXml, candidateLevelXml);
				break;
			case InfoGageType.HEAL_POWER:
				UpdateHealPowerGage(targetLevelXml, candidateLevelXml);
				break;
			case InfoGageType.UNIT_COST:
				UpdateUnitProduceCostGage(targetLevelXml, candidateLevelXml);
				break;
			case InfoGageType.HERO_EXP:
				UpdateHeroExpGage();
				break;
		}
	}

	/// <summary>
	/// Builds a suffix from the buffs currently active on the player. Only positive values are
	/// shown, and rate buffs get "%". E.g. buff1 at 10 (flat) and buff2 at 5 (rate) give "(+10 ,
	/// +5%)"; only buff2 at 5 gives "(+5%)"; no active buff gives an empty string.
	/// </summary>
	public static string GetBuffTypeValueString(BuffSkillTypeEnum buff1, bool bIsBuff1Rate, BuffSkillTypeEnum buff2=BuffSkillTypeEnum.NONE, bool bIsBuff2Rate=false)
	{
		string szText = string.Empty;

		int Buff1Value = MyGameManager.instance.m_ActivePlayer.m_BuffSkillManager.GetBuffSkillValue(buff1, false);

		int Buff2Value = 0;
		if (buff2 != BuffSkillTypeEnum.NONE)
		{
			Buff2Value = MyGameManager.instance.m_ActivePlayer.m_BuffSkillManager.GetBuffSkillValue(buff2, false);
		}


		if( (Buff1Value > 0) || (Buff2Value > 0) )
		{
			szText = "(";

			if (Buff1Value > 0)
			{
				ObjectTypeEnum objType = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffObjType(buff1);

				szText += "+" + Buff1Value.ToString();
				if (bIsBuff1Rate == true)
				{
					szText += "%";
				}

				if (Buff2Value > 0)
				{
					szText += " , ";
				}
			}

			if (Buff2Value > 0)
			{
				ObjectTypeEnum objType = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffObjType(buff2);

				szText += "+" + Buff2Value.ToString();
				if (bIsBuff2Rate == true)
				{
					szText += "%";
				}
			}

			szText += ")";
		}

		return szText;
	}
	#endregion

	void UpdateHPGage(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		int targetValue = 0;
		if( targetLevelXml != null )
		{
			targetValue = targetLevelXml.m_HitPoints;
		}
		int candiValue = 0;
		if( candidateLevelXml != null )
		{
			candiValue = candidateLevelXml.m_HitPoints;
		}

		// 바가 변하지 않는 문제 해결. start ----
		int maxValue = Mathf.Max(targetValue, candiValue);
		// 바가 변하지 않는 문제 해결. end ------

		int maxTargetValue = 0;
		// Gauge maximum is a fixed 120000 for a hero change, 36000 for a building change, and
		// otherwise the target record's max-level hit points. It is then raised to at least the
		// larger of the two shown values so neither overflows the bar.
		if (m_bHeroChangeGage == true)
		{
			maxTargetValue = 120000;
		}
		else if( m_bBuildingChangeGage == true )
		{
			maxTargetValue = 36000;
		}
		else
		{
			if( m_targetAIRecord != null )
			{
				ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_targetAIRecord.m_ObjectTypeEnum, m_targetAIRecord.m_MaxLevel);
				if (xml != null)
				{
					maxTargetValue = xml.m_HitPoints;
				}
			}
		}

		// 게이지바 기준값.
		maxTargetValue = Mathf.Max(maxValue, maxTargetValue);

		string szAddHP = string.Empty;

		int tmpVal = 0;
		if( targetLevelXml != null )
		{
			AIRecordXml aiXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(targetLevelXml.m_Name);
			if( aiXml != null )
			{
				BuffSkillTypeEnum targetBuffType1 = BuffSkillTypeEnum.NONE;
				BuffSkillTypeEnum targetBuffType2 = BuffSkillTypeEnum.NONE;
				if (aiXml.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
				{
					szAddHP = GetBuffTypeValueString(BuffSkillTypeEnum.BUILDING_HITPOINT_PLUS, false, BuffSkillTypeEnum.BUILDING_HITPOINT_UP, true);
				}
				else
				{
					szAddHP = GetBuffTypeValueString(BuffSkillTypeEnum.UNIT_HITPOINT_PLUS, false, BuffSkillTypeEnum.UNIT_HITPOINT_UP, true);
				}

				if (string.IsNullOrEmpty(szAddHP) == false)
				{
					// A non-empty buff suffix gets a leading "+", e.g. "+(+10 , +5%)", and
					// SetCompareGage appends it to the target label.
					szAddHP = "+" + szAddHP;
				}
			}
		}

		SetCompareGage(targetValue, candiValue, maxTargetValue, (candidateLevelXml==null ? false : true), szAddHP);
	}

	void UpdateAttackPowerToBuildingGage(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		int targetValue = 0;
		if( targetLevelXml != null )
		{
			targetValue = targetLevelXml.m_BuildingDamagePerHit;
		}
		int candiValue = 0;
		if( candidateLevelXml != null )
		{
			candiValue = candidateLevelXml.m_BuildingDamagePerHit;
		}

		// 바가 변하지 않는 문제 해결. start ----
		int maxValue = Mathf.Max(targetValue, candiValue);
		// 바가 변하지 않는 문제 해결. end ------

		string szDamageBuildingPlusPercent = GetBuffTypeValueString(BuffSkillTypeEnum.UNIT_DAMAGE_PLUS, false, BuffSkillTypeEnum.UNIT_DAMAGE_UP, true);
		if (string.IsNullOrEmpty(szDamageBuildingPlusPercent) == false)
		{
			szDamageBuildingPlusPercent = "+" + szDamageBuildingPlusPercent;
		}

		int maxTargetDamageToBuilding = 0;
		// Follows the same maximum rule as the HP gauge, with 24000 and 2500 as the fixed values.
		if (m_bHeroChangeGage == true)
		{
			maxTargetDamageToBuilding = 24000;
		}
		else if( m_bBuildingChangeGage == true )
		{
			maxTargetDamageToBuilding = 2500;
		}
		else
		{
			if( m_targetAIRecord != null )
			{
				ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_targetAIRecord.m_ObjectTypeEnum, m_targetAIRecord.m_MaxLevel);
				if (xml != null)
				{
					maxTargetDamageToBuilding = xml.m_BuildingDamagePerHit;
				}
			}
		}

		// 게이지바 기준값.
		maxTargetDamageToBuilding = Mathf.Max(maxValue, maxTargetDamageToBuilding);


		SetCompareGage(targetValue, candiValue, maxTargetDamageToBuilding, (candidateLevelXml==null ? false : true), szDamageBuildingPlusPercent);
	}

	void UpdateAttackPowerToUnitGage(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		int targetValue = 0;
		if( targetLevelXml != null )
		{
			targetValue = targetLevelXml.m_UnitDamagePerHit;
		}
		int candiValue = 0;
		if( candidateLevelXml != null )
		{
			candiValue = candidateLevelXml.m_UnitDamagePerHit;
		}

		string szDamageUnitPlusPercent = GetBuffTypeValueString(BuffSkillTypeEnum.BUILDING_DAMAGE_PLUS, false, BuffSkillTypeEnum.BUILDING_DAMAGE_UP, true);
		if (string.IsNullOrEmpty(szDamageUnitPlusPercent) == false)
		{
			szDamageUnitPlusPercent = "+" + szDamageUnitPlusPercent;
		}

		// 바가 변하지 않는 문제 해결. start ----
		int maxValue = Mathf.Max(targetValue, candiValue);
		// 바가 변하지 않는 문제 해결. end ------

		// max target damage.
		int maxTargetDamageToUnit = 0;
		if (m_bHeroChangeGage == true)
		{
			maxTargetDamageToUnit = 24000;
		}
		else if( m_bBuildingChangeGage == true )
		{
			maxTargetDamageToUnit = 2500;
		}
		else
		{
			if( m_targetAIRecord != null )
			{
				ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_targetAIRecord.m_ObjectTypeEnum, m_targetAIRecord.m_MaxLevel);
				if (xml != null)
				{
					maxTargetDamageToUnit = xml.m_UnitDamagePerHit;
				}
			}
		}

		// 게이지바 기준값.
		maxTargetDamageToUnit = Mathf.Max(maxValue, maxTargetDamageToUnit);

		SetCompareGage(targetValue, candiValue, maxTargetDamageToUnit, (candidateLevelXml==null ? false : true), szDamageUnitPlusPercent);
	}

	void UpdateRscProduceGage(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		// Converts production per second into production per hour, e.g. 0.5 per second shows as
		// 1800; the int cast truncates fractions.
		float HourToSecValue = 3600.0f;

		// current.
		int targetValue = 0;
		if( targetLevelXml != null )
		{
			targetValue = (int)(targetLevelXml.GetProduceUnitPerSecond() * HourToSecValue);
		}
		// compare.
		int candiValue = 0;
		if( candidateLevelXml != null )
		{
			candiValue = (int)(candidateLevelXml.GetProduceUnitPerSecond() * HourToSecValue);
		}
		// 바가 변하지 않는 문제 해결. start ----
		int maxValue = 999;
		maxValue = Mathf.Max(targetValue, candiValue);
		// Gauges of this kind use at least 999 as their maximum, so small values fill only part of
		// the bar; e.g. 200 and 300 give rates of about 0.2 and 0.3.
		maxValue = Mathf.Max(maxValue, 999);
		// 바가 변하지 않는 문제 해결. end ------

		// max target rsc produce.
		int maxTargetRscProduce = 0;
		if( m_targetAIRecord != null )
		{
			ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_targetAIRecord.m_ObjectTypeEnum, m_targetAIRecord.m_MaxLevel);
			if (xml != null)
			{
				maxTargetRscProduce = (int)(xml.GetProduceUnitPerSecond() * HourToSecValue);
			}
		}

		string szHourProduceAdd = GetBuffTypeValueString(BuffSkillTypeEnum.RESOURCE_PRODUCE_UP, true, BuffSkillTypeEnum.NONE, false);
		if (string.IsNullOrEmpty(szHourProduceAdd) == false)
		{
			szHourProduceAdd = "+" + szHourProduceAdd;
		}


		// 게이지바 기준값.
		maxValue = Mathf.Max(maxValue, maxTargetRscProduce);

		SetCompareGage(targetValue, candiValue, maxValue, (candidateLevelXml==null ? false : true), szHourProduceAdd);
	}

	void UpdateMineCapacityGage(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		// current.
		int targetValue = 0;
		if( targetLevelXml != null )
		{
			targetValue = targetLevelXml.m_MineCapacity;
		}
		// compare.
		int candiValue = 0;
		if( candidateLevelXml != null )
		{
			candiValue = candidateLevelXml.m_MineCapacity;
		}
		// 바가 변하지 않는 문제 해결. start ----
		int maxValue = 999;
		maxValue = Mathf.Max(targetValue, candiValue);
		maxValue = Mathf.Max(maxValue, 999);
		// 바가 변하지 않는 문제 해결. end ------

		// max target mine capacity.
		int maxTargetMineCapacity = 0;
		if( m_targetAIRecord != null )
		{
			ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_targetAIRecord.m_ObjectTypeEnum, m_targetAIRecord.m_MaxLevel);
			if (xml != null)
			{
				maxTargetMineCapacity = xml.m_MineCapacity;
			}
		}

		// 게이지바 기준값.
		maxValue = Mathf.Max(maxValue, maxTargetMineCapacity);

		// Capacity gauges carry no buff suffix.
		SetCompareGage(targetValue, candiValue, maxValue, (candidateLevelXml==null ? false : true));
	}

	void UpdateSiloCapacityGage(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		// current.
		int targetValue = 0;
		if( targetLevelXml != null )
		{
			targetValue = targetLevelXml.m_SiloCapacity;
		}
		// compare.
		int candiValue = 0;
		if( candidateLevelXml != null )
		{
			candiValue = candidateLevelXml.m_SiloCapacity;
		}
		// 바가 변하지 않는 문제 해결. start ----
		int maxValue = 999;
		maxValue = Mathf.Max(targetValue, candiValue);
		maxValue = Mathf.Max(maxValue, 999);
		// 바가 변하지 않는 문제 해결. end ------

		// max target silo capacity.
		int maxTargetSiloCapacity = 0;
		if( m_targetAIRecord != null )
		{
			ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_targetAIRecord.m_ObjectTypeEnum, m_targetAIRecord.m_MaxLevel);
			if (xml != null)
			{
				maxTargetSiloCapacity = xml.m_SiloCapacity;
			}
		}

		// 게이지바 기준값.
		maxValue = Mathf.Max(maxValue, maxTargetSiloCapacity);

		SetCompareGage(targetValue, candiValue, maxValue, (candidateLevelXml==null ? false : true));
	}

	void UpdateArmyCampCapacityGage(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		// current.
		int targetValue = 0;
		if( targetLevelXml != null )
		{
			targetValue = targetLevelXml.m_ArmyCampCapacity;
		}
		// compare.
		int candiValue = 0;
		if( candidateLevelXml != null )
		{
			candiValue = candidateLevelXml.m_ArmyCampCapacity;
		}
		// 바가 변하지 않는 문제 해결. start ----
		int maxValue = 999;
		maxValue = Mathf.Max(targetValue, candiValue);
		maxValue = Mathf.Max(maxValue, 999);
		// 바가 변하지 않는 문제 해결. end ------

		// max target army camp capacity.
		int maxTargetArmyCampCapacity = 0;
		if( m_targetAIRecord != null )
		{
			ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_targetAIRecord.m_ObjectTypeEnum, m_targetAIRecord.m_MaxLevel);
			if (xml != null)
			{
				maxTargetArmyCampCapacity = xml.m_ArmyCampCapacity;
			}
		}

		// 게이지바 기준값.
		maxValue = Mathf.Max(maxValue, maxTargetArmyCampCapacity);

		SetCompareGage(targetValue, candiValue, maxValue, (candidateLevelXml==null ? false : true));
	}

	void UpdateHealPowerGage(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		// current.
		int targetValue = 0;
		if( targetLevelXml != null )
		{
			targetValue = targetLevelXml.m_HealPerHit;
		}
		// compare.
		int candiValue = 0;
		if( candidateLevelXml != null )
		{
			candiValue = candidateLevelXml.m_HealPerHit;
		}
		// 바가 변하지 않는 문제 해결. start ----
		int maxValue = 999;
		maxValue = Mathf.Max(targetValue, candiValue);
		maxValue = Mathf.Max(maxValue, 999);
		// 바가 변하지 않는 문제 해결. end ------

		// max target heal power.
		int maxTargetHealPower = 0;
		if( m_targetAIRecord != null )
		{
			ObjectLevelXml xml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(m_targetAIRecord.m_ObjectTypeEnum, m_targetAIRecord.m_MaxLevel);
			if (xml != null)
			{
				maxTargetHealPower = xml.m_HealPerHit;
			}
		}

		// 게이지바 기준값.
		maxValue = Mathf.Max(maxValue, maxTargetHealPower);

		SetCompareGage(targetValue, candiValue, maxValue, (candidateLevelXml==null ? false : true));
	}

	void UpdateUnitProduceCostGage(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		RscTypeEnum rscType = RscTypeEnum.RSC_NONE;

		// current.
		int targetValue = 0;
		if( targetLevelXml != null )
		{
			// The cost comes back through GetProduceUnitPrice's out parameter; a null level leaves
			// the value at 0.
			MyUIManager.instance.GetProduceUnitPrice(targetLevelXml.m_Name, targetLevelXml.m_Level, out rscType, out targetValue);
		}
		// compare.
		int candiValue = 0;
		if( candidateLevelXml != null )
		{
			MyUIManager.instance.GetProduceUnitPrice(candidateLevelXml.m_Name, candidateLevelXml.m_Level, out rscType, out candiValue);
		}
		// 바가 변하지 않는 문제 해결. start ----
		int maxValue = 999;
		maxValue = Mathf.Max(targetValue, candiValue);
		maxValue = Mathf.Max(maxValue, 999);
		// 바가 변하지 않는 문제 해결. end ------

		// max target unit produce cost.
		int maxTargetUnitProduceCost = 0;
		if( m_targetAIRecord != null && targetLevelXml != null )
		{
			MyUIManager.instance.GetProduceUnitPrice(targetLevelXml.m_Name, targetLevelXml.m_Level, out rscType, out maxTargetUnitProduceCost);
		}

		// 게이지바 기준값.
		maxValue = Mathf.Max(maxValue, maxTargetUnitProduceCost);

		SetCompareGage(targetValue, candiValue, maxValue, (candidateLevelXml==null ? false : true));
	}

	void UpdateHeroExpGage()
	{
		RscTypeEnum rscType = RscTypeEnum.RSC_NONE;

		// target.
		int targetValue = 0;
		if (m_targetItem != null)
		{
			targetValue = m_targetItem.m_Exp;
		}

		// current.
		int curValue = 0;
		// The hero exp gauge compares the item's exp with itself and passes bSrcValid as false, so
		// no compare area or movement is shown. The maximum is the item's current max exp, or 999
		// when there is no item.
		curValue = targetValue;

		// compare.
		int maxValue = 999;
		if( m_targetItem != null )
		{
			maxValue = m_targetItem.GetCurrentMaxExp();
		}

		SetCompareGage(targetValue, curValue, maxValue, false);
	}

	// 게이지바 셋팅.
	void SetCompareGage(int icur, int isrc, int imax, bool bSrcValid, string szAdd="")
	{
		// 좌측 TargetValue.
		if( m_LabelTargetValue != null )
		{
			UILabel Label = m_LabelTargetValue.GetComponent<UILabel>();
			// The target value is formatted by GetHundredNumberString, followed by any buff
			// suffix.
			Label.text = MyUIManager.GetHundredNumberString(icur) + szAdd;
		}

		// 기준 값과 비교값이 다를 때만,
		if( bSrcValid==false )
		{
			// Without a valid candidate, the candidate equals the target, which gives a zero
			// difference and the same rate for both.
			isrc = icur;
		}

		// 증감 여부 화살표 보여줌.
		if( m_CompareAreaGO != null )
		{
			NGUITools.SetActive(m_CompareAreaGO, bSrcValid);
		}

		// 증감폭.
		int deltaValue = isrc - icur;


		// max값.
		imax = Mathf.Max(icur, imax);
		// The maximum is raised to cover both values so that neither rate goes above 1.
		imax = Mathf.Max(isrc, imax);


		if( m_LabelCompareValue != null )
		{
			UILabel Label = m_LabelCompareValue.GetComponent<UILabel>();
			if( Label )
			{
				// Increases are shown red with "+", e.g. "+200"; zero and decreases are shown
				// blue, e.g. "0" or "-150".
				if( deltaValue > 0 )
				{
					Label.color = Color.red;
					Label.text = "+" + deltaValue.ToString();
				}
				else
				{
					Label.color = Color.blue;
					Label.text = deltaValue.ToString();
				}
			}
		}



		float fMainRate = 0.0f;

		// 비교값에 따른 슬라이더.
		float fUpRate = 0.0f;
		// With a zero maximum both rates stay at 0.
		if( imax > 0 )
		{
			float fmax = imax;
			// E.g. icur 400, isrc 600 and imax 999 give a main rate of 0.4004 and an up rate of
			// 0.6006.
			fMainRate = (float)icur/fmax;

			fUpRate = (float)isrc/fmax;
		}

		m_fMainRate = fMainRate;

		// On the first call after Reset, the current and destination rates are set to the main
		// rate and all three sliders start there, so the first change animates from the target
		// value.
		if( m_bNeedSetCurRate==true )
		{
			m_fCurRate = m_fMainRate;
			m_fDstRate = m_fCurRate;

			m_bNeedSetCurRate = false;

			if( mTargetSlider )
			{
				mTargetSlider.SetStartValue(m_fCurRate);
			}
			if( mUpSlider )
			{
				mUpSlider.SetStartValue(m_fCurRate);
			}
			if( mDownSlider )
			{
				mDownSlider.SetStartValue(m_fCurRate);
			}
		}

		float fCurrent = m_fDstRate;
		// Direction is judged against the previous candidate rate, not the main rate. Continuing
		// the example: on a first call fCurrent is 0.4004 and 0.6006 is not lower, so the Up
		// branch runs, fCurrent is not below main, and the up slider animates to 0.6006.
		if( fUpRate < fCurrent )	// Down.
		{
			m_bUpward = false;

			// The previous candidate rate being below the main rate means the last move was a
			// decrease; the target slider is taken straight to the new lower rate.
			if( fCurrent < m_fMainRate )	// 이전단계(Up)의 중간에서 부터 시작할 경우,
			{
				// 이전 게이지의 최소값을 잘라줌.
				if( mTargetSlider )
				{
					mTargetSlider.SetDstValue(fUpRate);
				}
			}
			else
			{
				if( mUpSlider )
				{
					// 다운이동 시, 메인과 비교값 사이를 벌려준다. 게이지 푸는 값을 정확하게 보여줌.
					if (m_fMainRate < fUpRate)
					{
						mUpSlider.SetDstValue(fUpRate);
					}
					else
					{
						mUpSlider.SetDstValue(m_fMainRate);
					}
				}
			}
		}
		else 					// Up.
		{
			m_bUpward = true;

			if( fCurrent < m_fMainRate )	// 이전단계(Down)의 중간에서 부터 시작할 경우,
			{
				// After a previous decrease, the target slider first moves back to the lower of
				// the main and candidate rates. When it ends, OnTargetGradualSliderEnd runs the up
				// slider from main to the destination.
				if( mTargetSlider )
				{
					if( m_fMainRate < fUpRate )
					{
						mTargetSlider.SetDstValue(m_fMainRate);
					}
					else
					{
						mTargetSlider.SetDstValue(fUpRate);
					}
				}
			}
			else
			{
				if( mUpSlider )
				{
					mUpSlider.SetDstValue(fUpRate);
				}
			}
		}


		// Stored so that the next call and the end callbacks work from this candidate rate.
		m_fDstRate = fUpRate;


		m_bNeedUpdateGage = true;
	}

	/// <summary>
	/// Runs when the up slider finishes, and acts only on downward moves. It shows the down slider
	/// starting at the main rate, then animates the target slider from main to m_fDstRate to expose
	/// the drop below the current value.
	/// </summary>
	void OnUpGradualSliderEnd(GameObject slider)
	{
		// 다운에서 업으로 이동할 때는 다운 슬라이더의 바운스 필요 없음.
		if( m_bUpward == false )
		{
			NGUITools.SetActive(m_CandidateDownSlider, true);

			if( mDownSlider )
			{
				mDownSlider.SetStartValue(m_fMainRate);
			}

			NGUITools.SetActive(m_TargetSlider, true);
			if( mTargetSlider )
			{
				mTargetSlider.SetStartValue(m_fMainRate);
				mTargetSlider.SetDstValue(m_fDstRate);
			}
		}
	}

	/// <summary>
	/// Runs when the target slider finishes, and acts only on upward moves. It shows the up slider
	/// and animates it from the main rate to the candidate rate.
	/// </summary>
	void OnTargetGradualSliderEnd(GameObject slider)
	{
		if( m_bUpward == true )
		{
			NGUITools.SetActive(m_CandidateUpSlider, true);

			if( mUpSlider )
			{
				mUpSlider.SetStartValue(m_fMainRate);
				mUpSlider.SetDstValue(m_fDstRate);
			}
		}
	}
}
