/*
 * Builds and fills a panel of stat gages for a selected object. InfoGages picks which gage
 * GameObjects to show for an object type, stacks them vertically, and passes level data to each
 * one. InfoGage turns one stat (hit points, capacity, attack, production or camp capacity) into a
 * label and a slider fill. Each public Set* method follows the same order: Reset hides everything
 * and empties m_CurGages, AddGage tags and appends each gage, ReposGages lays them out by the
 * final count, then each CompareGage in the list is updated. In InfoGage, the slider fill is the
 * current value divided by the max-level value, and a second slider shows the next level's value
 * against that same maximum.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Drives one stat gage. UpdateGage picks a calculation from the m_type set through GageBase, and
/// each calculation fills the value label and main slider through SetInfoGage, plus the upgrade
/// slider and its "+diff" label through SetUpgradeGage when next-level data is shown.
/// </summary>
[AddComponentMenu("RelaxUI/InfoGage")]
public class InfoGage : GageBase {

    /// <summary>
    /// Holds the UILabel for the value text; when it is null, only the slider changes.
    /// </summary>
    public GameObject m_LabelValue;
    /// <summary>
    /// SetInfoGage reads a UISlider from this object's children, so it has to be assigned before
    /// any update runs.
    /// </summary>
    public GameObject m_Slider;
    /// <summary>
    /// Shown or hidden by UpdateGage to match bShowNextLevel; it may be left unassigned.
    /// </summary>
    public GameObject m_UpgradeObj;
    /// <summary>
    /// Each per-type method toggles this along with the next-level data, and SetUpgradeGage reads
    /// its child UISlider, so it has to be assigned whenever those methods run.
    /// </summary>
    public GameObject m_UpgradeSlider;
    /// <summary>
    /// Shows the signed upgrade difference as "+" followed by the number; it may be null.
    /// </summary>
    public GameObject m_LabelUpgradeValue;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }


    /// <summary>
    /// Entry point for one gage. nextlevelxml may be null and then hides the upgrade slider, while
    /// levelxml and maxlevelxml are read without checks by most branches. An m_type that matches no
    /// branch leaves everything except m_UpgradeObj untouched.
    /// </summary>
    public void UpdateGage(AIObject ai, ObjectTypeEnum objtype, int ilevel, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml nextlevelxml, ObjectLevelXml maxlevelxml, bool bShowNextLevel) {
        if (m_UpgradeObj != null) {
            NGUITools.SetActive(m_UpgradeObj, bShowNextLevel);
        }

		// Gold and wood capacity types pass bMine true and read the mine capacity field;
		// total-capacity and item types pass false and read the silo capacity field.
		if (m_type == InfoGageType.HP_GAGE) {
			UpdateHPGage (gameObject, ai, objtype, ilevel, aixml, levelxml, maxlevelxml, nextlevelxml, bShowNextLevel);
		} else if (m_type == InfoGageType.GOLD_PRODUCERESOURCE_GAGE || m_type == InfoGageType.WOOD_PRODUCERESOURCE_GAGE) {
			UpdateProduceRscGage (gameObject, ai, objtype, ilevel, aixml, levelxml, maxlevelxml, nextlevelxml, bShowNextLevel);
		} else if (m_type == InfoGageType.GOLD_CAPACITY_GAGE || m_type == InfoGageType.WOOD_CAPACITY_GAGE) {
			UpdateCapacityGage (gameObject, ai, objtype, ilevel, aixml, levelxml, maxlevelxml, true, nextlevelxml, bShowNextLevel);
		} else if (m_type == InfoGageType.GOLD_TOTAL_CAPACITY_GAGE || m_type == InfoGageType.WOOD_TOTAL_CAPACITY_GAGE || m_type == InfoGageType.ITEM_CAPACITY_GAGE) {
			UpdateCapacityGage (gameObject, ai, objtype, ilevel, aixml, levelxml, maxlevelxml, false, nextlevelxml, bShowNextLevel);
		} else if (m_type == InfoGageType.BUILDING_ATTACK_GAGE) {
			// Building attack reads m_BuildingDamagePerHit, while unit attack reads
			// m_UnitDamagePerHit through the same method with the flag cleared.
			UpdateAttackPowerGage (gameObject, ai, objtype, ilevel, aixml, levelxml, maxlevelxml, true, nextlevelxml, bShowNextLevel);
		} else if (m_type == InfoGageType.UNIT_ATTACK_GAGE) {
			UpdateAttackPowerGage (gameObject, ai, objtype, ilevel, aixml, levelxml, maxlevelxml, false, nextlevelxml, bShowNextLevel);
		} else if (m_type == InfoGageType.ARMYCAMP) {
			UpdateUnitCapacityGage (gameObject, ai, objtype, ilevel, aixml, levelxml, maxlevelxml, nextlevelxml, bShowNextLevel);
		} else if (m_type == InfoGageType.ADD_HP_GAGE) {
			UpdateAddHPGage (gameObject, ai, objtype, ilevel, aixml, levelxml, maxlevelxml, nextlevelxml, bShowNextLevel);
		} else if (m_type == InfoGageType.ADD_ATTACK_GAGE) {
			UpdateAddAttackGage (gameObject, ai, objtype, ilevel, aixml, levelxml, maxlevelxml, nextlevelxml, bShowNextLevel);
		} else if (m_type == InfoGageType.ADD_RESPROUDCE_GAGE) {
			UpdateAddResProduceGage (gameObject, ai, objtype, ilevel, aixml, levelxml, maxlevelxml, nextlevelxml, bShowNextLevel);
		}

    }

    /// <summary>
    /// The fill is inextval over imaxval, or 0 when imaxval is zero or negative. For example, a
    /// next value of 150 against a max of 300 fills half the upgrade slider and, with idiff 50, the
    /// label reads "+50".
    /// </summary>
    void SetUpgradeGage(int inextval, int imaxval, int idiff) {
        if (m_LabelUpgradeValue != null) {
            UILabel label = m_LabelUpgradeValue.GetComponent<UILabel>();
            label.text = "+" + idiff.ToString();
        }

        float sliderval = 0f;
        if (imaxval > 0) {
            sliderval = (float)inextval / (float)imaxval;
        }
        UISlider slider = m_UpgradeSlider.GetComponentInChildren<UISlider>();
        if (slider) {
            slider.sliderValue = sliderval;
        }        
    }

    /// <summary>
    /// The fill is icur over imax, and szValue is shown as given. For example, icur 120 and imax
    /// 400 give 0.3, and a non-positive imax leaves the bar empty instead of dividing by zero.
    /// </summary>
    public void SetInfoGage(int icur, int imax, string szValue) {

        if (m_LabelValue != null) {
            UILabel label = m_LabelValue.GetComponent<UILabel>();
            label.text = szValue;
        }

        float sliderval = 0f;
        if (imax > 0) {
            sliderval = (float)icur / (float)imax;
        }
        UISlider slider = m_Slider.GetComponentInChildren<UISlider>();
        if (slider) {
            slider.sliderValue = sliderval;
        }   
    }

	/// <summary>
	/// Shows current over maximum hit points, with any ADDHP enchant appended in yellow. The slider
	/// is scaled against the max-level hit points plus the same enchant, so bars for different
	/// levels share one scale.
	/// </summary>
	void UpdateHPGage(GameObject obj, AIObject ai, ObjectTypeEnum objtype, int ilevel, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml, ObjectLevelXml nextlevelxml, bool bShowNextLevel) {
		int enchantVal = 0;
		int cur_hpval = 0;
		int hpval = 0;
		string enchantString = string.Empty;

		string szValue = string.Empty;
		EnchantResultItem eri = null;
		// With no AIObject, or one without m_Health, the current value and the maximum both come
		// from the level record, so the gage shows as full for its level.
		if (ai != null) {
			eri = ai.m_EnchantRetItem;

			if (ai.m_Health != null) {
				cur_hpval = ai.m_Health.curHealth;
				hpval = ai.m_Health.GetMaxHp (); // Enchant only, no extra bonus.  
			} else {
				cur_hpval = levelxml.m_HitPoints;
				hpval = cur_hpval;
			}
		} else {
			cur_hpval = levelxml.m_HitPoints;
			hpval = cur_hpval;
		}
			
		szValue = cur_hpval.ToString ();

		// 인챈트로 상승하는 값.
		if (eri != null) {
			enchantVal = eri.GetValueByEnchantType (ObjectTypeEnum.ADDHP);
		}

		// The [FFFF00] prefix is NGUI's inline colour markup, so only the bonus text is coloured
		// yellow.
		if (enchantVal > 0) {
			enchantString = "[FFFF00](+" + enchantVal.ToString () + ")";

		}

		// The enchant raises only the displayed maximum; cur_hpval is left alone. For example, 300
		// current, 400 max and a 50 enchant give the label "300/450" followed by the yellow
		// "(+50)".
		hpval += enchantVal;

		// max hp가 0 인 것들도 있으니까. max를 1로로.
		hpval = Mathf.Max (hpval, 1);

		string sz = szValue + "/" + hpval.ToString () + enchantString;
		// With a max-level value of 1000 and the 50 enchant above, the slider max is 1050, so the
		// fill is 300/1050.
		int imaxval = maxlevelxml.m_HitPoints;
		imaxval += enchantVal;

		SetInfoGage (cur_hpval, imaxval, sz);

		if (bShowNextLevel && nextlevelxml != null)
		{
			NGUITools.SetActive(m_UpgradeSlider, true);
			// The diff is measured from current health, not from the maximum. A damaged object at
			// 300 with a next-level value of 500 plus 50 enchant shows "+250".
			int inxtval = nextlevelxml.m_HitPoints + enchantVal;
			SetUpgradeGage(inxtval, imaxval, inxtval - cur_hpval);

		}
		else {
			NGUITools.SetActive(m_UpgradeSlider, false);
		}
	}

    /// <summary>
    /// Shows stored amount over capacity for mines (bMine) or storage buildings. No enchant is read
    /// in this method, so enchantVal stays 0 and enchantstr stays empty.
    /// </summary>
    void UpdateCapacityGage(GameObject obj, AIObject ai, ObjectTypeEnum objtype, int ilevel, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml, bool bMine, ObjectLevelXml nextlevelxml, bool bShowNextLevel) {
        bool bSilo = false;

        int basecap = 0;
        if (bMine) {
            basecap = levelxml.m_MineCapacity;
        } else {
            basecap = levelxml.m_SiloCapacity;
            bSilo = true;
        }        

        int cur_counter = 0;
        if (ai != null) {
            cur_counter = ai.m_Counter;
        }
        // When the next level is shown, the live counter is replaced by the base capacity, so the
        // label reads "cap/cap" and the upgrade diff below becomes the pure capacity gain.
        if (bShowNextLevel) {
            cur_counter = basecap;
        }
        
        string szValue = cur_counter.ToString();

        int enchantVal = 0;
        string enchantstr = string.Empty;

        basecap += enchantVal;

        // max hp가 0 인 것들도 있으니까. max를 1로로.
        basecap = Mathf.Max(basecap, 1);

        string sz = szValue + "/" + basecap.ToString() + enchantstr;

        int imaxval = 1;
        if (bMine) {
            imaxval = maxlevelxml.m_MineCapacity;
        } else {
            imaxval = maxlevelxml.m_SiloCapacity;
        }
        imaxval += enchantVal;

        SetInfoGage(cur_counter, imaxval, sz);

        if (bShowNextLevel && nextlevelxml != null) {
            NGUITools.SetActive(m_UpgradeSlider, true);
            // For example, a mine capacity of 500 now and 650 at the next level shows "+150",
            // because cur_counter was set to 500 above.
            int inxtval = nextlevelxml.m_SiloCapacity + enchantVal;
            if (bMine) {
                inxtval = nextlevelxml.m_MineCapacity + enchantVal;
            }
            SetUpgradeGage(inxtval, imaxval, inxtval - cur_counter);

        } else {
            NGUITools.SetActive(m_UpgradeSlider, false);
        }
    }

    /// <summary>
    /// Shows base damage per hit over damage with the ADDDAMAGE enchant, against a slider scaled to
    /// the max-level damage plus that enchant.
    /// </summary>
    void UpdateAttackPowerGage(GameObject obj, AIObject ai, ObjectTypeEnum objtype, int ilevel, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml, bool bToBuildPower, ObjectLevelXml nextlevelxml, bool bShowNextLevel) {

        int damage = levelxml.m_BuildingDamagePerHit;
        if (!bToBuildPower) {
            damage = levelxml.m_UnitDamagePerHit;
        }

        string sz = damage.ToString();

        int enchantVal = 0;
        int curdamage = 0;
        string enchantstr = string.Empty;
        EnchantResultItem eri = null;
        if (ai != null) {
            eri = ai.m_EnchantRetItem;
        }

        if (eri != null) {
            enchantVal = eri.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);
        }

        if (enchantVal > 0) {
            enchantstr = "[FFFF00](+" + enchantVal.ToString() + ")";
        }

        curdamage = damage + enchantVal;

        // For example, damage 40 and enchant 10 give "40/50" followed by the yellow "(+10)"; with
        // no enchant it reads "40/40".
        string szmax = sz + "/" + curdamage.ToString() + enchantstr;

        // max
        int imax = 0;
        if (bToBuildPower) {
            imax = maxlevelxml.m_BuildingDamagePerHit;
        } else {
            imax = maxlevelxml.m_UnitDamagePerHit;
        }

        imax += enchantVal;

        // The fill uses the enchanted value, so 50 against a max-level 100 plus 10 gives 50/110.
        SetInfoGage(damage + enchantVal, imax, szmax);

        if ( bShowNextLevel && nextlevelxml != null) {
            NGUITools.SetActive(m_UpgradeSlider, true);
            int inextval = nextlevelxml.m_BuildingDamagePerHit + enchantVal;
            if (!bToBuildPower) {
                inextval = nextlevelxml.m_UnitDamagePerHit + enchantVal;
            }
            // The enchant is added to both sides and cancels, so the diff is just next-level
            // damage minus current damage.
            SetUpgradeGage(inextval, imax, inextval - damage - enchantVal);

        } else {
            NGUITools.SetActive(m_UpgradeSlider, false);
        }
    }

    void UpdateProduceRscGage(GameObject obj, AIObject ai, ObjectTypeEnum objtype, int ilevel, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml, ObjectLevelXml nextlevelxml, bool bShowNextLevel) {

        // GetProduceUnitPerSecond() is a per-second rate. It is shown per hour, truncated to an int. For
        // example, 0.5 per second gives 1800.
        float secondsPerHour = 60f * 60f;
        // The cast truncates toward zero, so a rate below one unit per hour shows 0.
        int iraw = (int)(levelxml.GetProduceUnitPerSecond() * secondsPerHour);
        string sz = iraw.ToString();

        int enchantVal = 0;
        string enchantstr = string.Empty;
        int curprod = 0;

        EnchantResultItem eri = null;
        if (ai != null) {
            eri = ai.m_EnchantRetItem;
        }

        if (eri != null) {
            enchantVal = eri.GetValueByEnchantType(ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY);
        }

        if (enchantVal > 0) {
            // Unlike the other gages, this bonus text has no parentheses, so 1800 with a 200 bonus
            // reads "1800" followed by the yellow "+200".
            enchantstr = "[FFFF00]+" + enchantVal.ToString();
        }

        string szmax = sz + enchantstr;

        // The max-level rate goes through the same hourly truncation before the enchant is added.
        // The clamp keeps the slider from showing an empty fill when the max-level rate truncates
        // to 0.
        curprod = (int)(maxlevelxml.GetProduceUnitPerSecond() * secondsPerHour) + enchantVal;
        curprod = Mathf.Max(curprod, 1);

        SetInfoGage(iraw + enchantVal, curprod, szmax);

        if (bShowNextLevel && nextlevelxml != null) {

            NGUITools.SetActive(m_UpgradeSlider, true);
            int inextval = (int)(nextlevelxml.GetProduceUnitPerSecond() * secondsPerHour) + enchantVal;
            // The enchant cancels here too, so the diff is the next-level hourly rate minus the
            // current one.
            SetUpgradeGage(inextval, curprod, inextval - iraw - enchantVal);

        } else {
            NGUITools.SetActive(m_UpgradeSlider, false);
        }
    }

    /// <summary>
    /// Shows camp capacity. For a live object, the label reads equipped count over level capacity;
    /// with no object, it shows the level capacity alone.
    /// </summary>
    void UpdateUnitCapacityGage(GameObject obj, AIObject ai, ObjectTypeEnum objtype, int ilevel, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml, ObjectLevelXml nextlevelxml, bool bShowNextLevel) {

        int curcap = 0;
        int usecap = 0;

        if (ai != null) {
            // The count is the number of items that the active player's harvest info reports as
            // equipped to this object's unique id. A null list leaves the count at 0.
            List<UsingGachaItem> group = MyGameManager.instance.m_ActivePlayer.HarvestInfo.GetEquipedObject(ai.m_IO.m_UniqueId);
            if (group != null) {
                curcap = group.Count;
            }
            // usecap is set only for a live object, so the "/capacity" part is added only when an
            // AIObject was passed.
            usecap = levelxml.m_ArmyCampCapacity;
        } else {
            curcap = levelxml.m_ArmyCampCapacity;
        }

        int enchantVal = 0;
        string mycap = curcap.ToString();
        string szval = mycap;
        if (usecap > 0) {
            szval = mycap + "/" + usecap.ToString();
        }

        int imaxval = maxlevelxml.m_ArmyCampCapacity;
        // The clamp keeps the slider's divisor at 1 or more even when the max-level record has no
        // camp capacity.
        imaxval = Mathf.Max(imaxval, 1);

        // 인챈트로 상승하지않으므로 enchantVal 대신 0을 대입
        SetInfoGage(curcap + enchantVal, imaxval, szval);

        if (bShowNextLevel && nextlevelxml != null) {
            NGUITools.SetActive(m_UpgradeSlider, true);
            int inxtval = nextlevelxml.m_ArmyCampCapacity + enchantVal;
            // For a live object, the diff is next-level capacity minus the equipped count. For
            // example, 3 equipped and a next capacity of 10 show "+7".
            SetUpgradeGage(inxtval, imaxval, inxtval - curcap - enchantVal);

        } else {
            NGUITools.SetActive(m_UpgradeSlider, false);
        }

    }

    void UpdateAddHPGage(GameObject obj, AIObject ai, ObjectTypeEnum objtype, int ilevel, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml, ObjectLevelXml nextlevelxml, bool bShowNextLevel) {

    }

    void UpdateAddAttackGage(GameObject obj, AIObject ai, ObjectTypeEnum objtype, int ilevel, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml, ObjectLevelXml nextlevelxml, bool bShowNextLevel) {

    }

    void UpdateAddResProduceGage(GameObject obj, AIObject ai, ObjectTypeEnum objtype, int ilevel, AIRecordXml aixml, ObjectLevelXml levelxml, ObjectLevelXml maxlevelxml, ObjectLevelXml nextlevelxml, bool bShowNextLevel) {

    }
}

/// <summary>
/// Owns the set of gage objects in a panel. It decides which ones to show for a given object, keeps
/// the shown ones in m_CurGages in the order they were added, and positions them from preset anchor
/// lists.
/// </summary>
public class InfoGages : MonoBehaviour
{

    /// <summary>
    /// One GameObject per gage kind. GetGage maps InfoGageType values onto these, and any of them
    /// may be unassigned because Reset and AddGage check for null.
    /// </summary>
    public GameObject m_HPGage;
    public GameObject m_BuildingAttackGage;
    public GameObject m_UnitAttackGage;
    public GameObject m_GoldCapacityGage;
    public GameObject m_WoodCapacityGage;
    public GameObject m_ItemCapacityGage;
    public GameObject m_UnitCapacityGage;
    public GameObject m_GoldProduceResourceGage;
    public GameObject m_WoodProduceResourceGage;

    public GameObject m_AddHPGage;
    public GameObject m_AddAttackGage;
    public GameObject m_AddResProduceGage;
    public GameObject m_UnitProduceGage;
    public GameObject m_HealGage;

    public GameObject m_ExpGage;

    /// <summary>
    /// Anchor lists for layouts of one to four gages. ReposGages copies only each anchor's y
    /// position onto the gage in the same index.
    /// </summary>
    public List<GameObject> m_1ListGagePos = new List<GameObject>();
    public List<GameObject> m_2ListGagePos = new List<GameObject>();
    public List<GameObject> m_3ListGagePos = new List<GameObject>();
    public List<GameObject> m_4ListGagePos = new List<GameObject>();

    /// <summary>
    /// Every object in this list is hidden by Reset, along with the named gage fields.
    /// </summary>
    public List<GameObject> m_AllGages = new List<GameObject>();

    /// <summary>
    /// Holds the gages shown since the last Reset, in AddGage order; that order decides which
    /// anchor each gage gets.
    /// </summary>
    [NonSerialized]
    private List<GameObject> m_CurGages = new List<GameObject>();

    /// <summary>
    /// True at start and after the panel is disabled. While it is set, AddGage calls GageBase.Reset
    /// on each gage it adds. The compare, hero and item setters clear it at the end; SetGages
    /// leaves it as it is.
    /// </summary>
    [NonSerialized]
    private bool m_bNeedGageReset = true;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    void OnDisable() {
        m_bNeedGageReset = true;
    }

    /// <summary>
    /// A null list is skipped, so unassigned layouts are allowed.
    /// </summary>
    void DeactivatePos(List<GameObject> list) {
        if (list == null)
            return;

        for (int i = 0; i < list.Count; ++i) {
            NGUITools.SetActive(list[i], false);
        }
    }

    void DeactivateGagePos() {
        DeactivatePos(m_1ListGagePos);
        DeactivatePos(m_2ListGagePos);
        DeactivatePos(m_3ListGagePos);
        DeactivatePos(m_4ListGagePos);
    }

    /// <summary>
    /// Hides anchors and gages and clears m_CurGages. Every Set* method calls this first, so gages
    /// from a previous selection never stay visible or stay in the layout count.
    /// </summary>
    public void Reset() {
        DeactivateGagePos();

        for (int i = 0; i < m_AllGages.Count; ++i) {
            NGUITools.SetActive(m_AllGages[i], false);
        }


        if (m_HPGage != null) {
            NGUITools.SetActive(m_HPGage, false);
        }
        if (m_BuildingAttackGage != null) {
            NGUITools.SetActive(m_BuildingAttackGage, false);
        }
        if (m_UnitAttackGage != null) {
            NGUITools.SetActive(m_UnitAttackGage, false);
        }
        if (m_GoldCapacityGage != null) {
            NGUITools.SetActive(m_GoldCapacityGage, false);
        }
        if (m_WoodCapacityGage != null) {
            NGUITools.SetActive(m_WoodCapacityGage, false);
        }
        if (m_ItemCapacityGage != null) {
            NGUITools.SetActive(m_ItemCapacityGage, false);
        }
        if (m_UnitCapacityGage != null) {
            NGUITools.SetActive(m_UnitCapacityGage, false);
        }
        if (m_GoldProduceResourceGage != null) {
            NGUITools.SetActive(m_GoldProduceResourceGage, false);
        }
        if (m_WoodProduceResourceGage != null) {
            NGUITools.SetActive(m_WoodProduceResourceGage, false);
        }
        if (m_AddHPGage != null) {
            NGUITools.SetActive(m_AddHPGage, false);
        }
        if (m_AddAttackGage != null) {
            NGUITools.SetActive(m_AddAttackGage, false);
        }
        if (m_AddResProduceGage != null) {
            NGUITools.SetActive(m_AddResProduceGage, false);
        }
        if (m_UnitProduceGage != null) {
            NGUITools.SetActive(m_UnitProduceGage, false);
        }
        if (m_HealGage != null) {
            NGUITools.SetActive(m_HealGage, false);
        }
        if (m_ExpGage != null) {
            NGUITools.SetActive(m_ExpGage, false);
        }

        m_CurGages.Clear();
    }

    /// <summary>
    /// GOLD_TOTAL_CAPACITY_GAGE and WOOD_TOTAL_CAPACITY_GAGE return the same objects as the plain
    /// capacity types. A type with no mapping returns null, and AddGage then does nothing.
    /// </summary>
    GameObject GetGage(InfoGageType type) {
        if (type == InfoGageType.HP_GAGE) {
            return m_HPGage;
        } else if (type == InfoGageType.BUILDING_ATTACK_GAGE) {
            return m_BuildingAttackGage;
        } else if (type == InfoGageType.UNIT_ATTACK_GAGE) {
            return m_UnitAttackGage;
        } else if (type == InfoGageType.GOLD_PRODUCERESOURCE_GAGE) {
            return m_GoldProduceResourceGage;
        } else if (type == InfoGageType.WOOD_PRODUCERESOURCE_GAGE) {
            return m_WoodProduceResourceGage;
        } else if (type == InfoGageType.GOLD_CAPACITY_GAGE) {
            return m_GoldCapacityGage;
        } else if (type == InfoGageType.WOOD_CAPACITY_GAGE) {
            return m_WoodCapacityGage;
        } else if (type == InfoGageType.GOLD_TOTAL_CAPACITY_GAGE) {
            return m_GoldCapacityGage;
        } else if (type == InfoGageType.WOOD_TOTAL_CAPACITY_GAGE) {
            return m_WoodCapacityGage;
        } else if (type == InfoGageType.ITEM_CAPACITY_GAGE) {
            return m_ItemCapacityGage;
        } else if (type == InfoGageType.ARMYCAMP) {
            return m_UnitCapacityGage;
        } else if (type == InfoGageType.ADD_HP_GAGE) {
            return m_AddHPGage;
        } else if (type == InfoGageType.ADD_ATTACK_GAGE) {
            return m_AddAttackGage;
        } else if (type == InfoGageType.ADD_RESPROUDCE_GAGE) {
            return m_AddResProduceGage;
        }
        
        else if (type == InfoGageType.MOVEUNIT_PRODUCE_GAGE) {
          return m_UnitProduceGage;
        } 
		else if (type == InfoGageType.HEAL_GAGE) {
			return m_HealGage;
		}
		else if (type == InfoGageType.EXP_GAGE) {
			return m_ExpGage;
		}

        return null;
    }

    /// <summary>
    /// A gage is added only if its object has a GageBase component; otherwise it is hidden again
    /// and left out of m_CurGages, so it does not count toward the layout.
    /// </summary>
    void AddGage(InfoGageType type, AIRecordXml targetXml = null, bool bHeroChange = false, bool bBuildingChange = false) {
        GameObject gage = GetGage(type);
        if (gage != null) {

            NGUITools.SetActive(gage, true);

            GageBase gagebase = gage.GetComponent<GageBase>();
            if (gagebase) {

                // The per-gage Reset runs only on the first fill after the panel is enabled or
                // created; later fills keep the gage's state.
                if (m_bNeedGageReset) {
                    gagebase.Reset();
                }

                // The type set here is what InfoGage.UpdateGage dispatches on.
                gagebase.m_type = type;

                gagebase.m_targetAIRecord = targetXml;

                gagebase.m_bHeroChangeGage = bHeroChange;
                gagebase.m_bBuildingChangeGage = bBuildingChange;

                m_CurGages.Add(gage);
            } else {
                NGUITools.SetActive(gage, false);
            }
        }
    }

    /// <summary>
    /// Compares two hero levels on the HP and building-attack gages. Only gages that carry a
    /// CompareGage receive the target and candidate level data.
    /// </summary>
    public void SetHeroCompareGages(ObjectTypeEnum targetObjType, int itargetLevel, ObjectTypeEnum candidateObjType, int icandidateLevel, bool bHeroChange = false) {
        Reset();

        AIRecordXml targetXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(targetObjType);

        AddGage(InfoGageType.HP_GAGE, targetXml, bHeroChange);
        AddGage(InfoGageType.BUILDING_ATTACK_GAGE, targetXml, bHeroChange);

        // Layout has to follow the last AddGage, because the anchor list is chosen from the count
        // in m_CurGages.
        ReposGages();

        ObjectLevelXml targetLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(targetObjType, itargetLevel);
        ObjectLevelXml candLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(candidateObjType, icandidateLevel);

        for (int i = 0; i < m_CurGages.Count; ++i) {
            CompareGage gage = m_CurGages[i].GetComponent<CompareGage>();
            if (gage != null) {
                gage.UpdateGage(targetLevelXml, candLevelXml);
            }
        }

        m_bNeedGageReset = false;
    }

    /// <summary>
    /// Shows experience, HP and either heal or building attack, depending on whether the hero's
    /// record marks it as a healer. With no AI record, only the first two are added.
    /// </summary>
    public void SetHeroInfoGages(GachaItem heroItem) {
        Reset();

        AIRecordXml aiXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(heroItem.m_ObjectType);

        AddGage(InfoGageType.EXP_GAGE, aiXml);
        AddGage(InfoGageType.HP_GAGE, aiXml);
        
        if (aiXml != null) {
            if (aiXml.m_ProperActionAI == ProperActionAI.HEALER) {
                AddGage(InfoGageType.HEAL_GAGE, aiXml);
            } else {
                AddGage(InfoGageType.BUILDING_ATTACK_GAGE, aiXml);
            }
        }

        ReposGages();

        ObjectLevelXml curXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(heroItem.m_ObjectType, heroItem.m_Level);
        // The same level record is passed as both target and candidate, and the hero item is set
        // on each gage before its update.
        ObjectLevelXml candidateXml = curXml;

        for (int i = 0; i < m_CurGages.Count; ++i) {
            CompareGage gage = m_CurGages[i].GetComponent<CompareGage>();
            if (gage != null) {
                gage.m_targetItem = heroItem;
                gage.UpdateGage(curXml, candidateXml);
            }
        }

        m_bNeedGageReset = false;
    }

    /// <summary>
    /// Same flow as the hero comparison, but with the unit-attack gage in place of the
    /// building-attack gage.
    /// </summary>
    public void SetEnchantCompareGages(ObjectTypeEnum targetType, int targetLv, ObjectTypeEnum candiType, int candiLv) {
        Reset();

        AIRecordXml targetXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(targetType);
        AddGage(InfoGageType.HP_GAGE, targetXml);
        AddGage(InfoGageType.UNIT_ATTACK_GAGE, targetXml);

        ReposGages();

        ObjectLevelXml targetLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(targetType, targetLv);
        ObjectLevelXml candLevelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(candiType, candiLv);

        for (int i = 0; i < m_CurGages.Count; ++i) {
            CompareGage gage = m_CurGages[i].GetComponent<CompareGage>();
            if (gage != null) {
                gage.UpdateGage(targetLevelXml, candLevelXml);
            }
        }

        m_bNeedGageReset = false;
    }

    // 인챈트정보보기에서 사용할 예정
    public void SetItemInfoGages(GachaItem enchantItem) {
        // Shows only the experience gage. Both level records passed to it are null, so the item
        // set in m_targetItem is the only data the gage receives.
        Reset();

        AddGage(InfoGageType.EXP_GAGE);

        ReposGages();

        for (int i = 0; i < m_CurGages.Count; ++i) {
            CompareGage gage = m_CurGages[i].GetComponent<CompareGage>();
            if (gage != null) {
                gage.m_targetItem = enchantItem;
                gage.UpdateGage(null, null);
            }
        }

        m_bNeedGageReset = false;
    }

    /// <summary>
    /// Chooses gages from the object's AI record. Building, unit, hero and deco groups get HP plus
    /// at most one class-specific branch, where the first matching class wins. Other groups get no
    /// gages. For example, a gold mine shows HP, gold production and gold capacity, which is three
    /// gages, so m_3ListGagePos is used.
    /// </summary>
    public void SetGages(AIObject ai, ObjectTypeEnum objtype, int ilevel, bool bShowNextLevel, bool bHeroChange = false, bool bBuildingChange = false) {
        Reset();

        AIRecordXml aiXml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
        // Reset has already run, so an unknown type leaves the panel empty.
        if (aiXml == null)
            return;

        ObjectClassTypeEnum classType = aiXml.m_ObjectClassType;
        ObjectGroupEnum object_group = aiXml.m_ObjectGroupEnum;
        if (object_group == ObjectGroupEnum.BUILDING || object_group == ObjectGroupEnum.MOVEUNIT || object_group == ObjectGroupEnum.HERO || object_group == ObjectGroupEnum.DECO) {
			AddGage (InfoGageType.HP_GAGE, aiXml, bHeroChange, bBuildingChange);

			if (classType == ObjectClassTypeEnum.GOLDMINE) {
				AddGage (InfoGageType.GOLD_PRODUCERESOURCE_GAGE, aiXml, bHeroChange, bBuildingChange);
				AddGage (InfoGageType.GOLD_CAPACITY_GAGE, aiXml, bHeroChange, bBuildingChange);
			} else if (classType == ObjectClassTypeEnum.FOREST) {
				AddGage (InfoGageType.WOOD_PRODUCERESOURCE_GAGE, aiXml, bHeroChange, bBuildingChange);
				AddGage (InfoGageType.WOOD_CAPACITY_GAGE, aiXml, bHeroChange, bBuildingChange);

			} else if (classType == ObjectClassTypeEnum.BANK) {
				AddGage (InfoGageType.GOLD_TOTAL_CAPACITY_GAGE, aiXml, bHeroChange, bBuildingChange);
			} else if (classType == ObjectClassTypeEnum.LUMBERHOUSE) {
				AddGage (InfoGageType.WOOD_TOTAL_CAPACITY_GAGE, aiXml, bHeroChange, bBuildingChange);
			} else if (classType == ObjectClassTypeEnum.WAREHOUSE) {
				AddGage (InfoGageType.ITEM_CAPACITY_GAGE, aiXml, bHeroChange, bBuildingChange);
			} else if (classType == ObjectClassTypeEnum.CAMP || classType == ObjectClassTypeEnum.HEADQUARTER) {
				AddGage (InfoGageType.ARMYCAMP, aiXml, bHeroChange, bBuildingChange);
			} else if (MyUIManager.IsAttackBuilding (classType)) { // 방어건물
				AddGage (InfoGageType.UNIT_ATTACK_GAGE, aiXml, bHeroChange, bBuildingChange);
			} else if (ItemManager.AddItemsGroup (objtype)) { // 아이템류는 특별히 추가 표시하지않아도 됨(HP, ATTACK은 인챈트 정보로 나오므로)

			} else if (object_group == ObjectGroupEnum.HERO) {
				if (aiXml != null) {
					if (aiXml.m_ProperActionAI == ProperActionAI.HEALER) {
						AddGage (InfoGageType.HEAL_GAGE, aiXml, bHeroChange, bBuildingChange);
					} else {
						AddGage (InfoGageType.BUILDING_ATTACK_GAGE, aiXml, bHeroChange, bBuildingChange);
					}
				}
			} else {
				// Units and any other building class fall through to here. Healers get the heal
				// gage, anything with building damage above 0 gets building attack, and moving
				// units also get the production gage.
				ObjectLevelXml levelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData (objtype, ilevel);
				if (levelxml != null) {
					if (aiXml.m_ProperActionAI == ProperActionAI.HEALER) {
						AddGage (InfoGageType.HEAL_GAGE, aiXml, bHeroChange, bBuildingChange);
					} else if (levelxml.m_BuildingDamagePerHit > 0) {
						AddGage (InfoGageType.BUILDING_ATTACK_GAGE, aiXml, bHeroChange, bBuildingChange);
					}

					if (object_group == ObjectGroupEnum.MOVEUNIT) {
						AddGage (InfoGageType.MOVEUNIT_PRODUCE_GAGE, aiXml, bHeroChange, bBuildingChange);
					}
				}
			}
		}
        ReposGages();

        // When the next level is shown but has no record, the current record is used as the
        // candidate. When the next level is not shown, the candidate stays null.
        ObjectLevelXml curXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
        ObjectLevelXml candidateXml = null;
        if (bShowNextLevel) {
            candidateXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel + 1);
            if (candidateXml == null) {
                candidateXml = curXml;
            }
        }

        // Unlike the other setters, this one leaves m_bNeedGageReset as it is, so after a disable,
        // later fills still reset each gage.
        for (int i = 0; i < m_CurGages.Count; ++i) {
            CompareGage gage = m_CurGages[i].GetComponent<CompareGage>();
            if (gage != null) {
                gage.UpdateGage(curXml, candidateXml);
            }
        }
    }

    /// <summary>
    /// Counts of 1 to 4 pick an anchor list; 0 or more than 4 leave positions unchanged. Only y is
    /// copied, so x and z stay as set in the scene. With fewer anchors than gages, the extra gages
    /// keep their old position.
    /// </summary>
    void ReposGages() {
        List<GameObject> poslist = null;
        int icount = m_CurGages.Count;
        if (icount == 1) {
            poslist = m_1ListGagePos;

        } else if (icount == 2) {
            poslist = m_2ListGagePos;

        } else if (icount == 3) {
            poslist = m_3ListGagePos;

        } else if (icount == 4) {
            poslist = m_4ListGagePos;

        }

        if (poslist != null) {
            for (int i = 0; i < poslist.Count; ++i) {
                if (i < m_CurGages.Count) {
                    Vector3 pos = m_CurGages[i].transform.localPosition;
                    pos.y = poslist[i].transform.localPosition.y;

                    m_CurGages[i].transform.localPosition = pos;
                }
            }
        }
    }

    /// <summary>
    /// Feeds InfoGage components with the current, next and max-level records. It returns early if
    /// any of the three required records is missing.
    /// </summary>
    void UpdateGages(AIObject ai, ObjectTypeEnum objtype, int ilevel, bool bShowNextGage) {

        ObjectLevelXml levelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
        if (levelxml == null)
            return;

        AIRecordXml airecord = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
        if (airecord == null)
            return;

        ObjectLevelXml maxlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, airecord.m_MaxLevel);
        if (maxlevelxml == null)
            return;

        ObjectLevelXml nextlevelxml = null;
        // At the top level, nextlevelxml stays null, and each gage then hides its upgrade slider.
        if (bShowNextGage && ilevel < airecord.m_MaxLevel) {
            nextlevelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel + 1);
        }

        // Seventeen passes update gages in ascending numeric order of their type, whatever order
        // they have in m_CurGages. A gage whose type value falls outside 0 to 16 is never updated.
        for (int rank = 0; rank < 17; ++rank) {
            for (int i = 0; i < m_CurGages.Count; ++i) {
                InfoGage gage = m_CurGages[i].GetComponent<InfoGage>();
                if (gage != null && (int)(gage.m_type) == rank) {
                    gage.UpdateGage(ai, objtype, ilevel, airecord, levelxml, nextlevelxml, maxlevelxml, bShowNextGage);
                }
            }
        }
    }
}
