/*
 * Builds a list of rows that compare the stats of a target object with those of a candidate
 * object, each row showing a label, the two values and, for some stats, extra buff, resource or
 * grade marks. The two public entry points each clear the old rows, activate the row template, and
 * call a fixed series of per-stat helpers. Each helper checks the object group or class type, and
 * the numeric fields, to decide whether its stat applies; when it does, it appends one row through
 * CreateStatInfo or AddStatInfo. Both of those record the new object in m_StatInfoItems, the only
 * state the methods share. The template is then hidden again and the grid and scroll view are
 * repositioned, once at once and once through a coroutine. ClearStatInfos, also run when the
 * component is disabled, destroys the recorded rows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Unity component that owns the comparison rows. The rows are laid out inside the grid found under
/// m_StatInfoItem and scrolled by the UIScrollView on m_StatInfoDragPanel.
/// </summary>
public class CompareStatInfo : MonoBehaviour
{
  /// <summary>
  /// Object that carries the UIScrollView. Both refresh paths and UpdateDragPanelPos read the
  /// scroll view from here.
  /// </summary>
  public GameObject m_StatInfoDragPanel;

  /// <summary>
  /// Row template. Every row is created from it, the UIGrid is searched for among its children, and
  /// it is switched active only while rows are being built.
  /// </summary>
  public GameObject m_StatInfoItem;
  /// <summary>
  /// Keeps Unity from serializing this runtime list, so the field initializer always provides an
  /// empty list rather than any saved contents.
  /// </summary>
  [System.NonSerialized]
  List<GameObject> m_StatInfoItems = new List<GameObject>();

  /// <summary>
  /// When true, the HP, attack power and resource production rows also get a buff text for the
  /// target, built by CompareGage.GetBuffTypeValueString. Rows with no buff types never get one.
  /// </summary>
  public bool m_bShowTargetBuff = false;

  /// <summary>
  /// The m_LocallKey_* strings are keys passed to Localization.instance.Get to get each row's
  /// label. They are public, so the Inspector can override them.
  /// </summary>
  public string m_LocallKey_HP = "HP";
  /// <summary>
  /// Label key for the damage-to-buildings row.
  /// </summary>
  public string m_LocallKey_APToBuilding = "APToBuilding";
  /// <summary>
  /// Label key for the damage-to-units row.
  /// </summary>
  public string m_LocallKey_APToUnit = "APToUnit";
  /// <summary>
  /// Label key for the hourly production row of gold mines and forests.
  /// </summary>
  public string m_LocallKey_MineProduce = "MineProduce";
  /// <summary>
  /// Label key for the storage row of gold mines and forests.
  /// </summary>
  public string m_LocallKey_MineCapacity = "MineCapacity";
  /// <summary>
  /// Label key for the storage row of banks and lumber houses.
  /// </summary>
  public string m_LocallKey_SiloCapacity = "SiloCapacity";
  /// <summary>
  /// Label key for the camp capacity row.
  /// </summary>
  public string m_LocallKey_ArmyCapacity = "ArmyCapacity";
  
  /// <summary>
  /// Label key for the warehouse row, which still reads m_SiloCapacity for its values.
  /// </summary>
  public string m_LocallKey_ItemCapacity = "saveslot_count";

  /// <summary>
  /// Label key for the heal-per-hit row.
  /// </summary>
  public string m_LocallKey_HealPower = "HealPower";
  /// <summary>
  /// Label key for the unit production price row, which also gets resource type marks.
  /// </summary>
  public string m_LocallKey_CostOfUnitProduce = "UnitProduceCost";
  /// <summary>
  /// Label key for the max-level-in-grade row.
  /// </summary>
  public string m_LocallKey_MaxLevel = "MaxLevel";

  /// <summary>
  /// Label key for the attack range row.
  /// </summary>
  public string m_LocallKey_AR = "AttackRange";
  /// <summary>
  /// Label key for the favorite target row, whose values come from the object class types.
  /// </summary>
  public string m_LocallKey_FavoriteTarget = "FavoriteTarget";
  /// <summary>
  /// Label key for the air/ground target type row.
  /// </summary>
  public string m_LocallKey_TargetType = "TargetType";
  /// <summary>
  /// Label key for the attack speed row.
  /// </summary>
  public string m_LocallKey_AttackSpeed = "AttackSpeed";
  /// <summary>
  /// Label key for the production time row, which is added only for moving units.
  /// </summary>
  public string m_LocallKey_UnitProduceTime = "UNIT_PRODUCETIME";
  /// <summary>
  /// Label key for the move speed row.
  /// </summary>
  public string m_LocallKey_MoveSpeed = "MoveSpeed";

	// Use this for initialization
	void Start () 
  {
    
	}
	
	// Update is called once per frame
	void Update () 
  {
	
	}

  /// <summary>
  /// Destroys all rows whenever the component is disabled, so a later refresh starts from an empty
  /// list.
  /// </summary>
  void OnDisable()
  {
    // This also runs during teardown, which is why ClearStatInfos has to cope with a missing UI
    // manager.
    ClearStatInfos();
  }
  
  /// <summary>
  /// Destroys every recorded row and empties the list. It uses the UI manager's DestroyUIObject
  /// when that manager exists, and plain GameObject.Destroy when it does not.
  /// </summary>
  void ClearStatInfos()
  {
    // The UI manager may already be gone, for example while the scene is unloading.
    if (null == MyUIManager.instance)
    {
      // During a real quit it returns without touching the rows, and the list keeps its entries.
      if (MyGameManager.m_realquit)
      {
        return;
      }
      // Without the manager, each row is destroyed directly as a normal Unity object.
      for (int i = 0; i < m_StatInfoItems.Count; i++)
      {
        GameObject.Destroy(m_StatInfoItems[i]);
      }
      // Clearing after destruction keeps the list from holding destroyed objects, and restarts the
      // numbering in row names at 000.
      m_StatInfoItems.Clear();
      // The early return keeps the code below from dereferencing the null manager instance.
      return;
    }
    // Rows were created through MyUIManager.NewUIObject, so the matching DestroyUIObject is used
    // to release them.
    for (int i = 0; i < m_StatInfoItems.Count; i++)
    {
      MyUIManager.instance.DestroyUIObject(m_StatInfoItems[i]);
    }
    // Empties the list, so the next row created is named with index 000.
    m_StatInfoItems.Clear();
  }

  /// <summary>
  /// Creates a row the same way CreateStatInfo does, then fills it with ready-made text through the
  /// three-argument SetStatInfo. The two mark flags are not passed to that call. The text rows for
  /// range, favorite target, target type, attack speed, production time, move speed and skill use
  /// it.
  /// </summary>
  CompareStatInfoItem AddStatInfo(GameObject templateObj, string szType, string szTargetValue, string szCandidateValue, bool bShowUpMark, bool bShowDownMark)
  {
    // The row is created from the template by the UI manager, and its position and scale are
    // copied from the template.
    GameObject itemObj = MyUIManager.instance.NewUIObject(templateObj);
    itemObj.transform.localPosition = templateObj.transform.localPosition;
    itemObj.transform.localScale = templateObj.transform.localScale;
    // The name suffix is the row's index, padded to three digits. With 7 rows already recorded the
    // new row is named "CompareStatInfoItem_007". From 1000 on the suffix has four digits.
    string index = string.Format("{0:000}", m_StatInfoItems.Count);
    itemObj.name = "CompareStatInfoItem_" + index;
    // The row is recorded before the component check, so ClearStatInfos still destroys it even if
    // it has no CompareStatInfoItem.
    m_StatInfoItems.Add(itemObj);

    CompareStatInfoItem itemBase = itemObj.GetComponent<CompareStatInfoItem>();

    // If the template has no CompareStatInfoItem component, the row stays empty and null is
    // returned.
    if (null != itemBase)
    {
      itemBase.SetStatInfo(szType, szTargetValue, szCandidateValue);
    }
    return itemBase;
  }

	/// <summary>
	/// Creates and records an empty row with the same naming as AddStatInfo and returns its
	/// CompareStatInfoItem. The caller then fills it, usually with the five-argument SetStatInfo
	/// and optional extra marks.
	/// </summary>
	CompareStatInfoItem CreateStatInfo(GameObject templateObj)
  {
    // The same creation, placement and naming steps as in AddStatInfo.
    GameObject itemObj = MyUIManager.instance.NewUIObject(templateObj);
    itemObj.transform.localPosition = templateObj.transform.localPosition;
    itemObj.transform.localScale = templateObj.transform.localScale;
    string index = string.Format("{0:000}", m_StatInfoItems.Count);
    itemObj.name = "CompareStatInfoItem_" + index;
    // Recorded here so the row is cleaned up even if the caller skips it after a null component.
    m_StatInfoItems.Add(itemObj);

    CompareStatInfoItem itemBase = itemObj.GetComponent<CompareStatInfoItem>();
    // May be null. Every caller checks before use but still returns true, so a row object exists
    // either way.
    return itemBase;
  }

  /// <summary>
  /// Full comparison refresh for two objects. Each side is given as an AI record and a level
  /// record, and any of the four may be null. Rows appear in the order of the calls below, because
  /// each helper appends to the grid's child list. Each helper returns whether it added a row.
  /// </summary>
  public void UpdateCompareStatInfos(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // Old rows must go first; otherwise the new rows would be added after them and named with
    // continuing indices.
    ClearStatInfos();
    // The template is active while the helpers create rows from it and search its children.
    NGUITools.SetActive(m_StatInfoItem, true);

    // Read now and passed to the reposition coroutine at the end.
    UIScrollView scrollView = m_StatInfoDragPanel.GetComponent<UIScrollView>();

		// HP
		bool bCaptrue_HP = UpdateHP(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    // The two attack power rows exclude each other by target group: moving units and heroes get
    // the building row, and every other group gets the unit row.
    bool bCapture_ATBuilding = UpdateAttackPowerToBuilding(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    bool bCapture_ATUnit = UpdateAttackPowerToUnit(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    
    // The four capacity and production helpers each check class types, so at most one or two of
    // them add a row for a given target.
    bool bCapture_RSCProduce = UpdateRscProduce(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    bool bCapture_MineCapacity = UpdateMineCapacity(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    bool bCapture_SiloCapacity = UpdateSiloCapacity(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    bool bCapture_WHCapacity = UpdateWareHouseCapacity(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    bool bCapture_ACCapacity = UpdateArmyCampCapacity(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);

		// HealPower
    bool bCapture_HealPower = UpdateHealPower(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);

    // Cost Of unit produce
    bool bCapture_CORS = UpdateUnitProduceCost(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);

    // Max Level In Grade
    bool bCapture_MaxLInG = UpdateMaxLevelAttr(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);

    // The favorite target, target type, range and attack speed helpers all use
    // StatInfoItemBase.IsHaveAttackAbility on the level records, so either all four rows appear or
    // none do.
    bool bCapture_FavoriteTarget = UpdateFavoriteTargetAttr(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    bool bCapture_AttackAG = UpdateAttackAirGroundAttr(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    bool bCapture_AttackRange = UpdateRangeAttr(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    bool bCapture_AttackSpeedAttr = UpdateAttackSpeedAttr(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);

    // Shown when either side is a moving unit or a hero.
    bool bCapture_MoveSpeedAttr = UpdateMoveSpeedAttr(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);

    // Production time is added only when the target itself has a level record and is a moving
    // unit, even though UpdateProduceTimeAttr would also accept a candidate-only moving unit.
    if (null != targetLevelXml && null != targetAIXml && targetAIXml.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT)
    {
      bool bUpdated = UpdateProduceTimeAttr(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    }

    // The grid is looked up while the template is still active.
    UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_StatInfoItem);
    
    // Item hide 
    NGUITools.SetActive(m_StatInfoItem, false);

    // Lays out the grid and resets the scroll view at once, before the frame ends.
    UpdateDragPanelPos();

    // Layout runs again through the UI manager's coroutine, which receives the grid and the scroll
    // view.
    Coroutine co = StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollView));
  }

  // HP
  bool UpdateHP(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // A missing level record counts as 0 HP for that side.
    int targetHP = 0;
    if (null != targetLevelXml)
    {
      targetHP = targetLevelXml.m_HitPoints;
    }
    int candidateHP = 0;
    if (null != candidateLevelXml)
    {
      candidateHP = candidateLevelXml.m_HitPoints;
    }
    
    // With no HP on either side there is nothing to compare, so no row is added.
    if ((0 == targetHP) && (0 == candidateHP))
    {
      return false;
    }

    // A target whose AI record has no candidate AI record to compare against is skipped when it is
    // a resource producer.
    if (null != targetAIXml && null == candidateAIXml)
    {
      if (AIHelper.IsRscProducer(targetAIXml.m_ObjectClassType))
      {
        return false;
      }
    }

    // Stays empty unless buff display is on and the target's records are present, and an empty
    // string adds no buff text.
    string szBuffValue = string.Empty;
    if (m_bShowTargetBuff)
    {
      if (null != targetLevelXml && null != targetAIXml)
      {
        BuffSkillTypeEnum upgradeBuff = BuffSkillTypeEnum.NONE;
        BuffSkillTypeEnum unlockBuff = BuffSkillTypeEnum.NONE;
        // Buildings use the building HP buff pair; every other group, heroes included, uses the
        // unit pair.
        if (targetAIXml.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
        {
          upgradeBuff = BuffSkillTypeEnum.BUILDING_HITPOINT_PLUS;
          unlockBuff = BuffSkillTypeEnum.BUILDING_HITPOINT_UP;
        }
        else
        {
          upgradeBuff = BuffSkillTypeEnum.UNIT_HITPOINT_PLUS;
          unlockBuff = BuffSkillTypeEnum.UNIT_HITPOINT_UP;
        }
        szBuffValue = CompareGage.GetBuffTypeValueString(upgradeBuff, false, unlockBuff, true);
      }
    }

    // Past this point the method returns true even if the row turns out to have no component.
    CompareStatInfoItem statInfoItem = CreateStatInfo(m_StatInfoItem);
    if (null != statInfoItem)
    {
      // The HP values are read again here, with the same 0 default for a missing level record.
      int nTargetValue = 0;
      int nCandidateValue = 0;
      if (null != targetLevelXml)
      {
        nTargetValue = targetLevelXml.m_HitPoints;
      }
      if (null != candidateLevelXml)
      {
        nCandidateValue = candidateLevelXml.m_HitPoints;
      }
      // The up mark means the candidate is higher and the down mark means the target is higher;
      // equal values set neither. For target 100 and candidate 120, only the up mark is set.
      bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
      bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;
      string szTypeText = Localization.instance.Get(m_LocallKey_HP);
      statInfoItem.SetStatInfo(szTypeText, nTargetValue.ToString(), nCandidateValue.ToString(), bShowUpMark, bShowDownMark);
      if (!string.IsNullOrEmpty(szBuffValue))
      {
        statInfoItem.AddTargetBuffInfo(szBuffValue);
      }
    }
    return true;
  }
	
  // AP to building
  bool UpdateAttackPowerToBuilding(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // targetAIXml를 기준으로 판단.
    if (null == targetAIXml && null == candidateAIXml)
    {
      // No AI record on either side means the object group cannot be known.
      return false;
    }
    if (null != targetAIXml)
    {
      // Only the target's group decides here; a candidate-only comparison falls through to the
      // damage checks.
      if (targetAIXml.m_ObjectGroupEnum != ObjectGroupEnum.MOVEUNIT
      && targetAIXml.m_ObjectGroupEnum != ObjectGroupEnum.HERO)
      {
        return false;
      }
    }

    // The next three checks drop the row when the sides that exist all have less than 1 damage per
    // hit. For target 0 and candidate 5 the row is kept and shows 0 against 5.
    if (null == targetLevelXml && null != candidateLevelXml && candidateLevelXml.m_BuildingDamagePerHit < 1)
    {
      return false;
    }
    if (null != targetLevelXml && null == candidateLevelXml && targetLevelXml.m_BuildingDamagePerHit < 1)
    {
      return false;
    }
    if (null != targetLevelXml && null != candidateLevelXml)
    {
      if (targetLevelXml.m_BuildingDamagePerHit < 1 && candidateLevelXml.m_BuildingDamagePerHit < 1)
      {
        return false;
      }
    }

    // The buff text does not depend on either side's data, only on m_bShowTargetBuff.
    string szBuffValue = string.Empty;
    if (m_bShowTargetBuff)
    {
      BuffSkillTypeEnum upgradeBuff = BuffSkillTypeEnum.UNIT_DAMAGE_PLUS;
      BuffSkillTypeEnum unlockBuff = BuffSkillTypeEnum.UNIT_DAMAGE_UP;
      szBuffValue = CompareGage.GetBuffTypeValueString(upgradeBuff, false, unlockBuff, true);
    }

    CompareStatInfoItem statInfoItem = CreateStatInfo(m_StatInfoItem);
    if (null != statInfoItem)
    {
      // A missing level record shows as 0 damage.
      int nTargetValue = 0;
      int nCandidateValue = 0;
      if (null != targetLevelXml)
      {
        nTargetValue = targetLevelXml.m_BuildingDamagePerHit;
      }
      if (null != candidateLevelXml)
      {
        nCandidateValue = candidateLevelXml.m_BuildingDamagePerHit;
      }
      // Same mark rule as HP: up when the candidate is higher, down when the target is higher.
      bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
      bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;
      string szTypeText = Localization.instance.Get(m_LocallKey_APToBuilding);
      statInfoItem.SetStatInfo(szTypeText, nTargetValue.ToString(), nCandidateValue.ToString(), bShowUpMark, bShowDownMark);
      if (!string.IsNullOrEmpty(szBuffValue))
      {
        statInfoItem.AddTargetBuffInfo(szBuffValue);
      }
    }
    return true;
  }
	
  // Attact power to unit
  bool UpdateAttackPowerToUnit(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // Mirror of the building damage row: here moving units and heroes are excluded, first by the
    // target's group and then, if there is no target record, by the candidate's.
    if (null == targetAIXml && null == candidateAIXml)
    {
      return false;
    }
    if (null != targetAIXml)
    {
      if (targetAIXml.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT
      ||  targetAIXml.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
      {
        return false;
      }
    }
    // Only checked when the target has no AI record, so the target's group takes priority over the
    // candidate's.
    if (null == targetAIXml && null != candidateAIXml)
    {
      if (candidateAIXml.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT
      ||  candidateAIXml.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
      {
        return false;
      }
    }

    // Same rule as for building damage: drop the row when every present side has less than 1
    // damage per hit.
    if (null == targetLevelXml && null != candidateLevelXml && candidateLevelXml.m_UnitDamagePerHit < 1)
    {
      return false;
    }
    if (null != targetLevelXml && null == candidateLevelXml && targetLevelXml.m_UnitDamagePerHit < 1)
    {
      return false;
    }
    if (null != targetLevelXml && null != candidateLevelXml)
    {
      if (targetLevelXml.m_UnitDamagePerHit < 1 && candidateLevelXml.m_UnitDamagePerHit < 1)
      {
        return false;
      }
    }

    // Buff text, if enabled, is always built from the building damage buff pair.
    string szBuffValue = string.Empty;
    if (m_bShowTargetBuff)
    {
      BuffSkillTypeEnum upgradeBuff = BuffSkillTypeEnum.BUILDING_DAMAGE_PLUS;
      BuffSkillTypeEnum unlockBuff = BuffSkillTypeEnum.BUILDING_DAMAGE_UP;
      szBuffValue = CompareGage.GetBuffTypeValueString(upgradeBuff, false, unlockBuff, true);
    }

    CompareStatInfoItem statInfoItem = CreateStatInfo(m_StatInfoItem);
    if (null != statInfoItem)
    {
      int nTargetValue = 0;
      int nCandidateValue = 0;
      if (null != targetLevelXml)
      {
        // Absent level records count as 0 here too.
        nTargetValue = targetLevelXml.m_UnitDamagePerHit;
      }
      if (null != candidateLevelXml)
      {
        nCandidateValue = candidateLevelXml.m_UnitDamagePerHit;
      }
      bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
      bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;
      string szTypeText = Localization.instance.Get(m_LocallKey_APToUnit);
      statInfoItem.SetStatInfo(szTypeText, nTargetValue.ToString(), nCandidateValue.ToString(), bShowUpMark, bShowDownMark);
      if (!string.IsNullOrEmpty(szBuffValue))
      {
        statInfoItem.AddTargetBuffInfo(szBuffValue);
      }
    }

    return true;
  }

  // rsc produce
  bool UpdateRscProduce(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // Applies only to gold mines and forests. The target's class decides when its AI record
    // exists, otherwise the candidate's does.
    if (null == targetAIXml && null == candidateAIXml)
		{
			return false;
		}

		if (null != targetAIXml && ObjectClassTypeEnum.GOLDMINE != targetAIXml.m_ObjectClassType && ObjectClassTypeEnum.FOREST != targetAIXml.m_ObjectClassType)
		{
			return false;
		}
    if (null == targetAIXml && null != candidateAIXml && ObjectClassTypeEnum.GOLDMINE != candidateAIXml.m_ObjectClassType && ObjectClassTypeEnum.FOREST != candidateAIXml.m_ObjectClassType)
    {
      return false;
    }

    // Production buff text uses only one buff type; the second slot passes NONE.
    string szBuffValue = string.Empty;
    if (m_bShowTargetBuff)
    {
      BuffSkillTypeEnum upgradeBuff = BuffSkillTypeEnum.RESOURCE_PRODUCE_UP;
      szBuffValue = CompareGage.GetBuffTypeValueString(upgradeBuff, true, BuffSkillTypeEnum.NONE, false);
    }
    
    CompareStatInfoItem statInfoItem = CreateStatInfo(m_StatInfoItem);
    if (null != statInfoItem)
    {
      int nTargetValue = 0;
      int nCandidateValue = 0;
      // Seconds per hour. GetProduceUnitPerSecond is scaled to a per-hour amount.
      float fMHPerHS = 3600.0f;
      if (null != targetLevelXml)
      {
        // The cast truncates toward zero, so 0.5 per second gives 1800. Adding
        // MyUIManager.m_fEpsilon first lifts a product such as 1799.9999 to the whole number when
        // that epsilon covers the shortfall.
        nTargetValue = (int)(targetLevelXml.GetProduceUnitPerSecond() * fMHPerHS + MyUIManager.m_fEpsilon);
      }
      if (null != candidateLevelXml)
      {
        nCandidateValue = (int)(candidateLevelXml.GetProduceUnitPerSecond() * fMHPerHS + MyUIManager.m_fEpsilon);
      }
      // The marks compare the rounded hourly values, not the raw rates.
      bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
      bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;
      string szTypeText = Localization.instance.Get(m_LocallKey_MineProduce);
      statInfoItem.SetStatInfo(szTypeText, nTargetValue.ToString(), nCandidateValue.ToString(), bShowUpMark, bShowDownMark);
      if (!string.IsNullOrEmpty(szBuffValue))
      {
        statInfoItem.AddTargetBuffInfo(szBuffValue);
      }
    }

    return true;
  }

  // mine capacity
  bool UpdateMineCapacity(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // Same class filter as the production row: gold mines and forests only, with the target's
    // class deciding first.
    if (null == targetAIXml && null == candidateAIXml)
    {
      return false;
    }

    if (null != targetAIXml && ObjectClassTypeEnum.GOLDMINE != targetAIXml.m_ObjectClassType && ObjectClassTypeEnum.FOREST != targetAIXml.m_ObjectClassType)
		{
			return false;
		}
    if (null == targetAIXml && null != candidateAIXml && ObjectClassTypeEnum.GOLDMINE != candidateAIXml.m_ObjectClassType && ObjectClassTypeEnum.FOREST != candidateAIXml.m_ObjectClassType)
    {
      return false;
    }

    // MineCapacity Have no Skillbuff

    CompareStatInfoItem statInfoItem = CreateStatInfo(m_StatInfoItem);
    if (null != statInfoItem)
    {
      int nTargetValue = 0;
      int nCandidateValue = 0;
      // A side without a level record shows capacity 0.
      if (null != targetLevelXml)
      {
        nTargetValue = targetLevelXml.m_MineCapacity;
      }
      if (null != candidateLevelXml)
      {
        nCandidateValue = candidateLevelXml.m_MineCapacity;
      }
      bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
      bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;
      string szTypeText = Localization.instance.Get(m_LocallKey_MineCapacity);
      statInfoItem.SetStatInfo(szTypeText, nTargetValue.ToString(), nCandidateValue.ToString(), bShowUpMark, bShowDownMark);
    }

    return true;
  }
	
  // silo capacity
  bool UpdateSiloCapacity(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // Applies to banks and lumber houses. The target's class decides when present, otherwise the
    // candidate's.
    if (null == targetAIXml && null == candidateAIXml)
    {
      return false;
    }

    if (null != targetAIXml && ObjectClassTypeEnum.BANK != targetAIXml.m_ObjectClassType && ObjectClassTypeEnum.LUMBERHOUSE != targetAIXml.m_ObjectClassType)
    {
      return false;
    }
    if (null == targetAIXml && null != candidateAIXml && ObjectClassTypeEnum.BANK != candidateAIXml.m_ObjectClassType && ObjectClassTypeEnum.LUMBERHOUSE != candidateAIXml.m_ObjectClassType)
    {
      return false;
    }

    // SiloCapacity Have no Skillbuff

    CompareStatInfoItem statInfoItem = CreateStatInfo(m_StatInfoItem);
    if (null != statInfoItem)
    {
      int nTargetValue = 0;
      int nCandidateValue = 0;
      // Reads m_SiloCapacity, with 0 when the level record is missing.
      if (null != targetLevelXml)
      {
        nTargetValue = targetLevelXml.m_SiloCapacity;
      }
      if (null != candidateLevelXml)
      {
        nCandidateValue = candidateLevelXml.m_SiloCapacity;
      }
      bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
      bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;
      string szTypeText = Localization.instance.Get(m_LocallKey_SiloCapacity);
      statInfoItem.SetStatInfo(szTypeText, nTargetValue.ToString(), nCandidateValue.ToString(), bShowUpMark, bShowDownMark);
    }

    return true;
  }

  bool UpdateWareHouseCapacity(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // Applies to warehouses only. The target's class is checked first, then the candidate's when
    // the target has no AI record.
    if (null == targetAIXml && null == candidateAIXml)
    {
      return false;
    }

		if (null != targetAIXml && ObjectClassTypeEnum.WAREHOUSE != targetAIXml.m_ObjectClassType)
		{
			return false;
		}
    if (null == targetAIXml && null != candidateAIXml && ObjectClassTypeEnum.WAREHOUSE != candidateAIXml.m_ObjectClassType)
    {
      return false;
    }

    // SiloCapacity Have no Skillbuff

    CompareStatInfoItem statInfoItem = CreateStatInfo(m_StatInfoItem);
    if (null != statInfoItem)
    {
      int nTargetValue = 0;
      int nCandidateValue = 0;
      // The warehouse row shows m_SiloCapacity values under the m_LocallKey_ItemCapacity label.
      if (null != targetLevelXml)
      {
        nTargetValue = targetLevelXml.m_SiloCapacity;
      }
      if (null != candidateLevelXml)
      {
        nCandidateValue = candidateLevelXml.m_SiloCapacity;
      }
      bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
      bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;

      string szTypeText = Localization.instance.Get(m_LocallKey_ItemCapacity);
      statInfoItem.SetStatInfo(szTypeText, nTargetValue.ToString(), nCandidateValue.ToString(), bShowUpMark, bShowDownMark);
    }

    return true;
  }

  // army camp capacity
  bool UpdateArmyCampCapacity(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // Applies to army camps only, with the same target-first class check.
    if (null == targetAIXml && null == candidateAIXml)
    {
      return false;
    }

    if (null != targetAIXml && ObjectClassTypeEnum.CAMP != targetAIXml.m_ObjectClassType)
    {
      return false;
    }
    if (null == targetAIXml && null != candidateAIXml && ObjectClassTypeEnum.CAMP != candidateAIXml.m_ObjectClassType)
    {
      return false;
    }

    // ArmyCampCapacity Have no Skillbuff

    CompareStatInfoItem statInfoItem = CreateStatInfo(m_StatInfoItem);
    if (null != statInfoItem)
    {
      int nTargetValue = 0;
      int nCandidateValue = 0;
      // Camp capacity comes from m_ArmyCampCapacity, with 0 for a missing level record.
      if (null != targetLevelXml)
      {
        nTargetValue = targetLevelXml.m_ArmyCampCapacity;
      }
      if (null != candidateLevelXml)
      {
        nCandidateValue = candidateLevelXml.m_ArmyCampCapacity;
      }
      bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
      bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;
      string szTypeText = Localization.instance.Get(m_LocallKey_ArmyCapacity);
      statInfoItem.SetStatInfo(szTypeText, nTargetValue.ToString(), nCandidateValue.ToString(), bShowUpMark, bShowDownMark);
    }

    return true;
  }

  // heal power
  bool UpdateHealPower(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // Needs at least one AI record even though the decision below reads only the level records.
    if (null == targetAIXml && null == candidateAIXml)
    {
      return false;
    }

    // Set when either side heals more than 0 per hit, so a healer compared with a non-healer still
    // gets a row with 0 on one side.
    bool bHealer = false;

    if (null != targetLevelXml)
    {
      if (targetLevelXml.m_HealPerHit > 0)
      {
        bHealer = true;
      }
    }

    if (null != candidateLevelXml)
    {
      if (candidateLevelXml.m_HealPerHit > 0)
      {
        bHealer = true;
      }
    }

    // Neither side heals, so no row is added.
    if (!bHealer)
    {
      return false;
    }

    // have no skill buff

    CompareStatInfoItem statInfoItem = CreateStatInfo(m_StatInfoItem);
    if (null != statInfoItem)
    {
      int nTargetValue = 0;
      int nCandidateValue = 0;
      // Heal values default to 0 for a missing level record.
      if (null != targetLevelXml)
      {
        nTargetValue = targetLevelXml.m_HealPerHit;
      }
      if (null != candidateLevelXml)
      {
        nCandidateValue = candidateLevelXml.m_HealPerHit;
      }
      bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
      bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;
      string szTypeText = Localization.instance.Get(m_LocallKey_HealPower);
      statInfoItem.SetStatInfo(szTypeText, nTargetValue.ToString(), nCandidateValue.ToString(), bShowUpMark, bShowDownMark);
    }

    return true;
  }

  // Cost Of Unit Produce
  bool UpdateUnitProduceCost(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // Unit production cost applies only to moving units, which excludes heroes. The target's group
    // decides first, and the candidate's is used when the target has no AI record.
    if (null == targetAIXml && null == candidateAIXml)
    {
      return false;
    }

    if (null != targetAIXml)
    {
      if (ObjectGroupEnum.MOVEUNIT != targetAIXml.m_ObjectGroupEnum)
      {
        return false;
      }
    }
    if (null == targetAIXml && null != candidateAIXml)
    {
      if (ObjectGroupEnum.MOVEUNIT != candidateAIXml.m_ObjectGroupEnum)
      {
        return false;
      }
    }

    // Never filled in this method, so the buff check further down never adds text.
    string szBuffValue = string.Empty;

    CompareStatInfoItem statInfoItem = CreateStatInfo(m_StatInfoItem);
    if (null != statInfoItem)
    {
      // Each side's resource type starts as RSC_NONE and its price as 0, and both stay that way
      // when the level record is missing.
      RscTypeEnum RTE = RscTypeEnum.RSC_NONE;
      int nTargetValue = 0;
      if (null != targetLevelXml)
      {
        // The UI manager looks up the price by the level record's name and level and returns the
        // resource type and amount through out parameters.
        MyUIManager.instance.GetProduceUnitPrice(targetLevelXml.m_Name, targetLevelXml.m_Level, out RTE, out nTargetValue);
      }
      RscTypeEnum candiRTE = RscTypeEnum.RSC_NONE;
      int nCandidateValue = 0;
      if (null != candidateLevelXml)
      {
        MyUIManager.instance.GetProduceUnitPrice(candidateLevelXml.m_Name, candidateLevelXml.m_Level, out candiRTE, out nCandidateValue);
      }
      // Marks compare only the amounts, even when the two sides are priced in different resources.
      bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
      bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;

      string szTypeText = Localization.instance.Get(m_LocallKey_CostOfUnitProduce);
      statInfoItem.SetStatInfo(szTypeText, nTargetValue.ToString(), nCandidateValue.ToString(), bShowUpMark, bShowDownMark);
      // Adds the resource type marks for both sides, including RSC_NONE for a side without a level
      // record.
      statInfoItem.AddRscMark(RTE, candiRTE);
      
      if (!string.IsNullOrEmpty(szBuffValue))
      {
        statInfoItem.AddTargetBuffInfo(szBuffValue);
      }

    }

    return true;
  }

  // Max Level In Grade
  bool UpdateMaxLevelAttr(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // Needs at least one AI record and at least one level record.
    if (null == targetAIXml && null == candidateAIXml)
    {
      return false;
    }
		if (null == targetLevelXml && null == candidateLevelXml)
		{
			return false;
		}
    // Decoration objects get no max level row. The check uses only the target's group, so a
    // candidate-only decoration is not excluded.
    ObjectGroupEnum targetGroup = ObjectGroupEnum.NONE;
    if (null != targetAIXml)
    {
      targetGroup = targetAIXml.m_ObjectGroupEnum;
			if (ObjectGroupEnum.DECO == targetGroup)
			{
				return false;
			}
    }

		string szTypeText = Localization.instance.Get(m_LocallKey_MaxLevel);
    int maxLInG_target = 0;
    int maxLInG_candi = 0;

    // Each side's max level comes from the UI manager, using the object type and current level. It
    // stays 0 unless both records for that side exist.
    if (null != targetAIXml && null != targetLevelXml)
    {
      maxLInG_target = MyUIManager.instance.GetMaxLevelInGrade(targetAIXml.m_ObjectTypeEnum, targetLevelXml.m_Level);
    }

    if (null != candidateAIXml && null != candidateLevelXml)
    {
      maxLInG_candi = MyUIManager.instance.GetMaxLevelInGrade(candidateAIXml.m_ObjectTypeEnum, candidateLevelXml.m_Level);
    }

    // Same mark rule: up when the candidate's max level is higher.
    bool bShowUpMark = (maxLInG_target < maxLInG_candi) ? true : false;
    bool bShowDownMark = (maxLInG_target > maxLInG_candi) ? true : false;

    CompareStatInfoItem maxLInGItem = CreateStatInfo(m_StatInfoItem);
    if (null != maxLInGItem)
    {
      maxLInGItem.SetStatInfo(szTypeText, maxLInG_target.ToString(), maxLInG_candi.ToString(), bShowUpMark, bShowDownMark);

			int nHeroGrade_target = 0;	// invalid value
			// Only heroes contribute a grade. Other groups keep 0, which the existing comment
			// marks as invalid.
			if (null != targetAIXml && ObjectGroupEnum.HERO == targetAIXml.m_ObjectGroupEnum && null != targetLevelXml)
			{
				nHeroGrade_target = targetLevelXml.m_iObjectGrade;
			}
			int nHeroGrade_candi = 0;
			if (null != candidateAIXml && ObjectGroupEnum.HERO == candidateAIXml.m_ObjectGroupEnum && null != candidateLevelXml)
			{
				nHeroGrade_candi = candidateLevelXml.m_iObjectGrade;
			}

			// The grade mark is added when at least one side is a hero with a positive grade. For
			// a hero of grade 3 against a building, this passes 3 and 0.
			if (0 < nHeroGrade_target || 0 < nHeroGrade_candi)
			{
				maxLInGItem.AddGradeMark(nHeroGrade_target, nHeroGrade_candi);
			}
    }

    return true;
  }
	
	/// <summary>
	/// Text row for attack range, shown only when StatInfoItemBase.IsHaveAttackAbility accepts the
	/// two level records.
	/// </summary>
	bool UpdateRangeAttr(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
	{
		// attack ability 있는 경우만 표시.
		if (false == StatInfoItemBase.IsHaveAttackAbility(targetLevelXml, candidateLevelXml))
		{
			return false;
		}

    string szTypeText = Localization.instance.Get(m_LocallKey_AR);
    int nTargetValue = 0;
    int nCandidateValue = 0;
    // The numeric range values feed the marks below, but the displayed text comes from
    // GetAttackRangeAttrLocalString.
    if (null != targetAIXml)
    {
      nTargetValue = targetAIXml.m_AttackRangeValidTile;
    }
    if (null != candidateAIXml)
    {
      nCandidateValue = candidateAIXml.m_AttackRangeValidTile;
    }
    bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
    bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;

    string szTargetValueText = StatInfoItemBase.GetAttackRangeAttrLocalString(targetAIXml);
    string szCandidateValueText = StatInfoItemBase.GetAttackRangeAttrLocalString(candidateAIXml);

    // The row is added with both marks set to false.
    CompareStatInfoItem statInfoItem = AddStatInfo(m_StatInfoItem, szTypeText, szTargetValueText, szCandidateValueText, false, false);
    
    return true;
  }
	
  // favorite target
	bool UpdateFavoriteTargetAttr(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
	{
		// attack ability 있는 경우만 표시.
		if (false == StatInfoItemBase.IsHaveAttackAbility(targetLevelXml, candidateLevelXml))
		{
			return false;
		}

    // Each side's class type defaults to NONE when its AI record is missing, and that NONE is
    // still passed to GetFavoriteTargetLocalString.
    string szTypeText = Localization.instance.Get(m_LocallKey_FavoriteTarget);
		ObjectClassTypeEnum targetType = ObjectClassTypeEnum.NONE;
    if (null != targetAIXml)
		{
			targetType = targetAIXml.m_ObjectClassType;
		}
		ObjectClassTypeEnum candiType = ObjectClassTypeEnum.NONE;
    if (null != candidateAIXml)
		{
			candiType = candidateAIXml.m_ObjectClassType;
		}
    // The favorite target text is looked up from the object's class type, not from any level data.
    string szTargetValueText = StatInfoItemBase.GetFavoriteTargetLocalString(targetType);
    string szCandidateValueText = StatInfoItemBase.GetFavoriteTargetLocalString(candiType);

    CompareStatInfoItem statInfoItem = AddStatInfo(m_StatInfoItem, szTypeText, szTargetValueText, szCandidateValueText, false, false);
    
    return true;
  }
	
	// attack ground air
	bool UpdateAttackAirGroundAttr(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
	{
		// attack ability 있는 경우만 표시.
		if (false == StatInfoItemBase.IsHaveAttackAbility(targetLevelXml, candidateLevelXml))
		{
			return false;
		}

    // Both texts come from the AI records, and a null record is passed through to the helper as
    // is.
    string szTypeText = Localization.instance.Get(m_LocallKey_TargetType);
    string szTargetValueText = StatInfoItemBase.GetAttackAirGroundAttrLocalString(targetAIXml);
    string szCandidateValueText = StatInfoItemBase.GetAttackAirGroundAttrLocalString(candidateAIXml);

    // Target type text row, added with no marks.
    CompareStatInfoItem statInfoItem = AddStatInfo(m_StatInfoItem, szTypeText, szTargetValueText, szCandidateValueText, false, false);

    return true;
  }
  
	/// <summary>
	/// Attack speed row, gated by the same attack ability check as the other attack rows.
	/// </summary>
	bool UpdateAttackSpeedAttr(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
	{
		// attack ability 있는 경우만 표시.
		if (false == StatInfoItemBase.IsHaveAttackAbility(targetLevelXml, candidateLevelXml))
		{
			return false;
		}

    string szTypeText = Localization.instance.Get(m_LocallKey_AttackSpeed);
    // AttackTempo values default to 0 for a missing AI record.
    float targetValue = 0.0f;
    float candiValue = 0.0f;
    if (null != targetAIXml)
    {
      targetValue = targetAIXml.AttackTempo;
    }
    if (null != candidateAIXml)
    {
      candiValue = candidateAIXml.AttackTempo;
    }
    // Reversed compared with the other rows: the up flag is set when the target's AttackTempo is
    // greater than the candidate's, and the down flag when it is smaller.
    bool bShowUpMark = (targetValue > candiValue) ? true : false;
    bool bShowDownMark = (targetValue < candiValue) ? true : false;

    // The displayed texts are built from the AI records by StatInfoItemBase, separately from the
    // numbers compared above.
    string szTargetValueText = StatInfoItemBase.GetAttackSpeedLocalString(targetAIXml);
    string szCandidateValueText = StatInfoItemBase.GetAttackSpeedLocalString(candidateAIXml);

    CompareStatInfoItem statInfoItem = AddStatInfo(m_StatInfoItem, szTypeText, szTargetValueText, szCandidateValueText, bShowUpMark, bShowDownMark);
    
    return true;
  }
  
	// UNIT : Unit produce time attr
	bool UpdateProduceTimeAttr(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
	{
    // Valid when the target is a moving unit, or, if it is not, when the candidate is. Heroes are
    // not included.
    bool bIsValid = false;
    if (null != targetAIXml)
    {
      if (targetAIXml.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT)
      {
        bIsValid = true;
      }
    }
    if (false == bIsValid)
    {
      if (null != candidateAIXml && candidateAIXml.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT)
      {
        bIsValid = true;
      }
    }
    // Neither side is a moving unit, so no row is added.
    if (false == bIsValid)
    {
      return false;
    }

    string szTypeText = Localization.instance.Get(m_LocallKey_UnitProduceTime);
    int targetPTime = 0;
		int candiPTime = 0;

		// Production times default to 0 when a level record is missing.
		if (null != targetLevelXml)
		{
			targetPTime = targetLevelXml.m_ProduceTime;
		}
		if (null != candidateLevelXml)
		{
			candiPTime = candidateLevelXml.m_ProduceTime;
		}

		// Up when the candidate takes longer, down when the target takes longer.
		bool bShowUpMark = (targetPTime < candiPTime) ? true : false;
		bool bShowDownMark = (targetPTime > candiPTime) ? true : false;

    // Both times are formatted by MyUIManager.GetTimeString before being shown.
    string szTargetValueText = MyUIManager.GetTimeString(targetPTime);
    string szCandidateValueText = MyUIManager.GetTimeString(candiPTime);
    
    // Added as a text row through AddStatInfo.
    CompareStatInfoItem statInfoItem = AddStatInfo(m_StatInfoItem, szTypeText, szTargetValueText, szCandidateValueText, bShowUpMark, bShowDownMark);

    return true;
	}

	// UNIT : move speed
  bool UpdateMoveSpeedAttr(AIRecordXml targetAIXml, ObjectLevelXml targetLevelXml, AIRecordXml candidateAIXml, ObjectLevelXml candidateLevelXml)
  {
    // unitGroup(MOVEUNIT & HERO) 만 보여 지도록 한다.
    bool bIsValid = false;
    // The target is checked first; the candidate is checked only if the target did not qualify or
    // is missing.
    if (null != targetAIXml)
    {
      if (targetAIXml.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT || targetAIXml.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
      {
        bIsValid = true;
      }
    }
    if (false == bIsValid)
    {
      if (null != candidateAIXml)
      {
        if (candidateAIXml.m_ObjectGroupEnum == ObjectGroupEnum.MOVEUNIT || candidateAIXml.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
        {
          bIsValid = true;
        }
      }
    }
    // Neither side is a moving unit or a hero, so no row is added.
    if (false == bIsValid)
    {
      return false;
    }

    string szTypeText = Localization.instance.Get(m_LocallKey_MoveSpeed);
    int nTargetValue = 0;
    int nCandidateValue = 0;
    // Integer move speeds default to 0 for a missing AI record.
    if (null != targetAIXml)
    {
      nTargetValue = targetAIXml.m_MoveSpeed;
    }
    if (null != candidateAIXml)
    {
      nCandidateValue = candidateAIXml.m_MoveSpeed;
    }
    // Up when the candidate's speed is higher, down when the target's is higher.
    bool bShowUpMark = (nTargetValue < nCandidateValue) ? true : false;
    bool bShowDownMark = (nTargetValue > nCandidateValue) ? true : false;

    // Display texts come from StatInfoItemBase and the AI records, separately from the integers
    // compared above.
    string szTargetValueText = StatInfoItemBase.GetMoveSpeedLocalString(targetAIXml);
    string szCandidateValueText = StatInfoItemBase.GetMoveSpeedLocalString(candidateAIXml);

    CompareStatInfoItem statInfoItem = AddStatInfo(m_StatInfoItem, szTypeText, szTargetValueText, szCandidateValueText, bShowUpMark, bShowDownMark);

    return true;
  }

  /// <summary>
  /// Comparison used for enchanting. It takes type and level pairs instead of records and looks the
  /// records up in the game's XML databases, then shows only HP, unit damage and the first skill of
  /// each side.
  /// </summary>
  public void UpdateCompareEnchantStatInfos(ObjectTypeEnum targetType, int targetLv, ObjectTypeEnum candiType, int candiLv)
  {
    // Same clear-activate-build-hide sequence as UpdateCompareStatInfos, with a shorter list of
    // rows.
    ClearStatInfos();
    NGUITools.SetActive(m_StatInfoItem, true);

    UIScrollView scrollView = m_StatInfoDragPanel.GetComponent<UIScrollView>();

    // The lookups may return null for an unknown type or level; the helpers below treat null
    // records as missing sides.
    AIRecordXml targetAIXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(targetType);
    ObjectLevelXml targetLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(targetType, targetLv);
    AIRecordXml candidateAIXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(candiType);
    ObjectLevelXml candidateLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(candiType, candiLv);

    // HP
    bool bCaptrue_HP = UpdateHP(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);
    // For moving units and heroes this helper returns without a row, because it excludes those
    // groups.
    bool bCapture_ATUnit = UpdateAttackPowerToUnit(targetAIXml, targetLevelXml, candidateAIXml, candidateLevelXml);

    // The skill row works directly from the types and levels, not from the loaded records.
    bool bCapture_EnchantSkill = UpdateEnchantSkillAttr(targetType, targetLv, candiType, candiLv);

    // As in the full refresh, the grid is found while the template is still active, then the
    // template is hidden and the layout is refreshed.
    UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_StatInfoItem);

    // Item hide 
    NGUITools.SetActive(m_StatInfoItem, false);

    UpdateDragPanelPos();

    // Second layout pass through the UI manager's coroutine.
    Coroutine co = StartCoroutine(MyUIManager.GridDragPanelRepos(grid, scrollView));
  }

  /// <summary>
  /// Shows the first skill of each side, if any, as localized text, using the skill enum's name as
  /// the localization key. Returns false when neither side has a skill text.
  /// </summary>
  bool UpdateEnchantSkillAttr(ObjectTypeEnum targetType, int targetLv, ObjectTypeEnum candiType, int candiLv)
  {
    // Only the first entry of the list is used; further skills are not shown.
    List<ObjectTypeEnum> skillList_target = MyUIManager.instance.GetSkills(targetType, targetLv);

    string szTargetValueText = string.Empty;
    string szCandidateValueText = string.Empty;
    if (0 < skillList_target.Count)
    {
      ObjectTypeEnum skillType = skillList_target[0];
      // This component's own object is activated whenever a side has a skill.
      NGUITools.SetActive(gameObject, true);
      string szSkillName = Localization.instance.Get(skillType.ToString());
      string szSkillDescKey = skillType.ToString();
      szTargetValueText = Localization.instance.Get(szSkillDescKey);
    }

    // The candidate's skills are looked up the same way, by type and level.
    List<ObjectTypeEnum> skillList_candi = MyUIManager.instance.GetSkills(candiType, candiLv);
    if (0 < skillList_candi.Count)
    {
      ObjectTypeEnum skillType = skillList_candi[0];
      NGUITools.SetActive(gameObject, true);
      string szSkillName = Localization.instance.Get(skillType.ToString());
      string szSkillDescKey = skillType.ToString();
      szCandidateValueText = Localization.instance.Get(szSkillDescKey);
    }

    // The row label uses the fixed key "SKILL" rather than one of the public key fields.
    string szTypeText = Localization.instance.Get("SKILL");
    // The row is skipped only when both texts are null or empty; one empty side still gives a row.
    if (string.IsNullOrEmpty(szTargetValueText))
    {
      if (string.IsNullOrEmpty(szCandidateValueText))
      {
        return false;
      }
    }

    // Text row with no marks, appended after the HP and unit damage rows.
    CompareStatInfoItem statInfoItem = AddStatInfo(m_StatInfoItem, szTypeText, szTargetValueText, szCandidateValueText, false, false);

    return true;
  }

	/// <summary>
	/// Lays out the grid under the template and moves the scroll view back to its starting
	/// position. It does nothing if either object reference is missing.
	/// </summary>
	public void UpdateDragPanelPos()
	{
    if (null == m_StatInfoDragPanel || null == m_StatInfoItem)
		{
			return;
		}
		UIScrollView scrollView = m_StatInfoDragPanel.GetComponent<UIScrollView>();
		UIGrid grid = NGUITools.FindInChildren<UIGrid>(m_StatInfoItem);
    // Reposition is called at once, and repositionNow is also set.
    if (null != grid)
		{
			grid.Reposition();
			grid.repositionNow = true;
		}
		// Uses Unity's object truth test, so a destroyed scroll view is skipped as well as a null
		// one.
		if (scrollView)
		{
			scrollView.ResetPosition();
		}
	}
	
}
