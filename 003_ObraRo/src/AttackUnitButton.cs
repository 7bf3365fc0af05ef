/*
 * Button for one slot of the attack deploy bar: it holds one or more unit entries and reflects
 * their combined remaining count on an icon, a count label and several marks. AddUnitButton
 * appends an entry, sets the icon from it and ends in UpdateTotalUnitNum, which recounts and greys
 * the button out with SetUnitEnable when nothing is left. Reset clears the entries, the spawned
 * hero id and the label flag, so a slot can be reused before new AddUnitButton calls.
 * GetValidUnitInfo picks the entry to deploy next.
 */
using UnityEngine;
using System.Collections.Generic;

public class AttackUnitButton : MonoBehaviour {
    public GameObject m_Sprite;
    public GameObject m_LabelCount;
    public GameObject m_SpreteSelectedMark;
    public GameObject m_SpriteDisable;
    public GameObject m_LabelLevel;
    public GameObject m_AllDeployedMark;
    public GameObject m_HeroDiedMark;
    public GameObject m_GachaItemIcon;

    [System.NonSerialized]
    public List<UsedUnitInfo> m_UnitInfos = new List<UsedUnitInfo>();

    [System.NonSerialized]
    public ulong m_spawnedHeroID = 0;

    [System.NonSerialized]
    public bool m_bShowCountLabel = true;

    void Start() {
    }

    void Update() {
    }

    public void Reset() {
        this.m_spawnedHeroID = 0;
        this.m_bShowCountLabel = true;
        this.m_UnitInfos.Clear();
    }

    /// <summary>
    /// Sums the counts of all entries. For example, entries with 0 and 3 give 3, so the button
    /// stays enabled. With no entries, or only zero counts, the total is 0, the button is disabled
    /// and the all-deployed mark is shown. That mark is only turned on here and only turned off in
    /// AddUnitButton.
    /// </summary>
    public void UpdateTotalUnitNum() {
        int totalNum = 0;
        for (int i = 0; i < this.m_UnitInfos.Count; i++) {
            totalNum += this.m_UnitInfos[i].m_CurUnitCount;
        }

        bool benable = totalNum > 0;

        if (this.m_GachaItemIcon != null) {
            ItemIcon itemIcon = this.m_GachaItemIcon.GetComponent<ItemIcon>();
            if (itemIcon) {
                // 보유갯수 없는것들, Empty등은 여기서 모두 No Label 돼서 나옴.
                itemIcon.ShowStack(this.m_bShowCountLabel);
                if (this.m_bShowCountLabel) {
                    itemIcon.SetStackLabel(totalNum);
                }
            }
        }
        this.SetUnitEnable(benable);
        if (!benable) {
            if (this.m_AllDeployedMark != null) {
                NGUITools.SetActive(this.m_AllDeployedMark, true);
            }
        }
    }

    /// <summary>
    /// Adding a unit clears the spawned hero id and both marks, since the slot again has something
    /// to deploy.
    /// </summary>
    public void AddUnitButton(UsedUnitInfo unit) {
        this.m_spawnedHeroID = 0;
        if (this.m_AllDeployedMark != null) {
            NGUITools.SetActive(this.m_AllDeployedMark, false);
        }
        if (this.m_HeroDiedMark != null) {
            NGUITools.SetActive(this.m_HeroDiedMark, false);
        }

        this.m_UnitInfos.Add(unit);

        // Once any added entry has a mist type or GUILDHOUSE, later entries cannot turn the label
        // back on.
        bool bShowCountLabel = AIHelper.IsMistObject(unit.m_ObjType);
        if (bShowCountLabel || unit.m_ObjType == ObjectTypeEnum.GUILDHOUSE) {
            this.m_bShowCountLabel = false;
        }

        if (this.m_GachaItemIcon != null) {
            ItemIcon itemIcon = this.m_GachaItemIcon.GetComponent<ItemIcon>();
            if (itemIcon) {
                itemIcon.SetState(GachaIconState.ENABLE);
                // The icon comes from the player's owned gacha item when the uid matches one;
                // otherwise it is built from type and level alone.
                GachaItem gItem = MyGameManager.instance.m_ActivePlayer.myPlayer.FindGachaItem(unit.m_Uid);
                if (gItem == null) {
                    itemIcon.SetItemIcon(unit.m_ObjType, unit.m_UnitLevel);
                }
                else {
                    itemIcon.SetItemIcon(gItem);
                }
                itemIcon.m_DataType = unit.m_ObjType;
                itemIcon.m_DataLevel = unit.m_UnitLevel;
                // A locked entry with type NONE is shown as an empty slot; any other locked type
                // shows the locked state.
                if (unit.m_bLocked) {
                    if (unit.m_ObjType == ObjectTypeEnum.NONE) {
                        itemIcon.SetState(GachaIconState.EMPTY);
                    }
                    else {
                        itemIcon.SetState(GachaIconState.LOCKED);
                    }
                }
                // The count is only refreshed when an item icon exists, so a slot without one
                // keeps its previous enable state.
                this.UpdateTotalUnitNum();
            }
        }
    }

    /// <summary>
    /// Returns the type last stored on the icon by AddUnitButton, or NONE when the slot has no item
    /// icon.
    /// </summary>
    public ObjectTypeEnum GetTargetObjType() {
        if (this.m_GachaItemIcon != null) {
            ItemIcon itemIcon = this.m_GachaItemIcon.GetComponent<ItemIcon>();
            if (itemIcon) {
                return itemIcon.m_DataType;
            }
        }

        return ObjectTypeEnum.NONE;
    }

    public  void SetItemIconStateToEnable() {
        if (this.m_GachaItemIcon != null) {
            ItemIcon itemIcon = this.m_GachaItemIcon.GetComponent<ItemIcon>();
            if (itemIcon) {
                itemIcon.SetState(GachaIconState.ENABLE);
            }
        }
    }

    public  void SetItemIconStateToEmpty() {
        if (this.m_GachaItemIcon != null) {
            ItemIcon itemIcon = this.m_GachaItemIcon.GetComponent<ItemIcon>();
            if (itemIcon) {
                itemIcon.SetState(GachaIconState.EMPTY);
            }
        }
    }

    public void SetUnitEnable(bool benable) {
        UIButtonMessage cs = gameObject.GetComponent<UIButtonMessage>();
        if (cs) {
            cs.SetEnableColor(benable);
        }
    }

    public void SetSelected(bool bSelected) {
        if (this.m_SpreteSelectedMark != null) {
            NGUITools.SetActive(this.m_SpreteSelectedMark, bSelected);
        }
    }

    /// <summary>
    /// Returns the first entry that still has units, in insertion order. With counts 0 and 3 it
    /// returns the second entry; it returns null when all are used up.
    /// </summary>
    public  UsedUnitInfo GetValidUnitInfo() {
        for (int i = 0; i < this.m_UnitInfos.Count; i++) {
            if (m_UnitInfos[i].m_CurUnitCount > 0) {
                return m_UnitInfos[i];
            }
        }

        return null;
    }

    public void SetHeroDied(bool bDied) {
        if (this.m_HeroDiedMark != null) {
            NGUITools.SetActive(this.m_HeroDiedMark, bDied);
        }
    }
}
