/*
 * Popup that lowers the enchant level of a building enchant item by one, using other enchant items
 * of the same level as materials. Opening it runs InitEnchantItem, which fills the before and
 * after icons, rebuilds the candidate list and refreshes the button and cost. Tapping a candidate
 * puts it into the first free material slot, and tapping a slot takes it out again. When every
 * slot is filled, the enchant button runs a resource check coroutine, deducts the cost on the
 * client, sends the request and sets the network lock. The server reply comes back as an RUIEvent
 * that either starts a new round on the returned item or returns to the previous window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BEnchantItemEnchantWindow : BasePopupWindow {
    public List<GameObject> m_listMatSlots = new List<GameObject>();
    public GameObject m_BeforeItemIcon;
    public GameObject m_AfterItemIcon;
    public GameObject m_CandidateItemDragPanel;
    public GameObject m_CandidateItemDragPanelItem;
    public GameObject m_EmptyCandidateMark;
    public GameObject m_LabelDescription;
    public GameObject m_EnableEnchantButton;
    public GameObject m_DisableEnchantButton;
    public GameObject m_CostEnchantGO;

    [System.NonSerialized]
    GachaItem m_targetItem;

    [System.NonSerialized]
    List<GachaItemIcon> m_SelectedItems = new List<GachaItemIcon>();

    [System.NonSerialized]
    List<GachaItemIcon> m_CandidateItems = new List<GachaItemIcon>();

    void Start() {
        // Registers for the reply event handled in OnRUIEvent.
        bool bret = RUIEventMgr.instance.AddReceiver("OnRecv_EnchantItemDownEnchant", this.gameObject);
    }

    void Update() {
    }

    /// <summary>
    /// Clears the target, the selections, the clones and the slots so the next opening starts from
    /// an empty state.
    /// </summary>
    protected override void OnDeactivate() {
        StopCoroutine("DownEnchantItem"); // 이거 필수, 보여지지 않는Instance의 코루틴 멈추기        
        this.m_targetItem = null;
        this.m_SelectedItems.Clear();
        this.ClearCandidateItems();
        this.ClearMatSlots();
    }

    void ClearMatSlots() {
        for (int i = 0; i < this.m_listMatSlots.Count; ++i) {
            ItemIcon itemIcon = this.m_listMatSlots[i].GetComponent<ItemIcon>();
            if (itemIcon) {
                itemIcon.SetState(GachaIconState.EMPTY);
                itemIcon.m_DataItem = null;
            }
        }
    }

    void ClearCandidateItems() {
        for (int i = 0; i < this.m_CandidateItems.Count; ++i) {
            MyUIManager.instance.DestroyUIObject(this.m_CandidateItems[i].gameObject);
        }
        m_CandidateItems.Clear();
    }

    public void OpenBEchantItemEnchantWin(BasePopupWindow prev, GachaItem targetItem) {
        this.ActivateAndWaitInit(prev);
        this.InitEnchantItem(targetItem);
        this.StartBodyOpen();
    }

    public void InitEnchantItem(GachaItem targetItem) {
        this.m_targetItem = targetItem;

        this.SetTargetItem();
        this.SetAfterItem();
        this.UpdateCandidateDragPanel();
        this.UpdateDownEnchantBtn();
    }

    void SetTargetItem() {
        ItemIcon itemIcon = this.m_BeforeItemIcon.GetComponent<ItemIcon>();
        if (itemIcon) {
            itemIcon.SetState(GachaIconState.ENABLE);
            itemIcon.SetItemIcon(m_targetItem);
            itemIcon.ShowStack(false);
        }
    }

    /// <summary>
    /// Preview of the result is the target one level lower. For example, level 3 previews level 2.
    /// At level 1 or below the level becomes 0 and the preview shows an empty icon.
    /// </summary>
    void SetAfterItem() {
        int level = 0;
        if (this.m_targetItem.m_Level > 1) {
            level = this.m_targetItem.m_Level - 1;
        }

        ItemIcon itemIcon = this.m_AfterItemIcon.GetComponent<ItemIcon>();
        if (itemIcon) {
            if (level > 0) {
                itemIcon.SetState(GachaIconState.ENABLE);
                itemIcon.SetItem(this.m_targetItem.m_ObjectType, level);
            }
            else {
                itemIcon.SetState(GachaIconState.EMPTY);
            }
            itemIcon.ShowStack(false);
        }
    }

    protected GameObject CreateCandidateDragItem(GameObject template, GachaItem item) {
        GameObject ret = MyUIManager.instance.NewUIObject(template);

        ret.transform.localPosition = template.transform.localPosition;
        ret.transform.localScale = template.transform.localScale;

        // Zero-padded index, so the 8th clone (index 7) is named EItemDragItem_007; names then
        // sort in creation order up to 999 items.
        string countName = string.Format("{0:000}", this.m_CandidateItems.Count);
        ret.name = "EItemDragItem_" + countName;
        ItemIcon itemIcon = ret.GetComponent<ItemIcon>();
        if (itemIcon) {
            itemIcon.SetState(GachaIconState.ENABLE);
            itemIcon.SetItemIcon(item);
            itemIcon.SetEventMsg(this.gameObject, "OnSelectCandidate");
            itemIcon.SetSelected(false);

            this.m_CandidateItems.Add(itemIcon);
        }

        return ret;
    }

    /// <summary>
    /// A material must be an enchant item of the same level as the target. The target may also be
    /// its own material, but only when it has a stack above one, because one piece of the stack is
    /// the item being lowered.
    /// </summary>
    bool IsMatOfDownEnchat(GachaItem targetItem, GachaItem matItem) {
        if (!ItemManager.IsBuildingEnchantType(matItem.m_ObjectType)) { // 강화석이 아닌 경우
            return false;
        }
        if (matItem.m_Level != targetItem.m_Level) { // 레벨이 틀린 경우
            return false;
        }
        if (targetItem == matItem && matItem.m_Stack <= 1) { // 같은 아이템이면서, 수량을 안가지고 있는 경우
            return false;
        }

        return true;
    }

    /// <summary>
    /// Slots and selections are cleared together with the clones, because slots refer to candidate
    /// data that is being rebuilt.
    /// </summary>
    void UpdateCandidateDragPanel() {
        this.ClearMatSlots();
        this.ClearCandidateItems();
        this.m_SelectedItems.Clear();

        // The template is activated so that its clones start active, and it is hidden again after
        // cloning so that only the clones are shown.
        NGUITools.SetActive(this.m_CandidateItemDragPanelItem, true);
        UIScrollView dragScrollView = this.m_CandidateItemDragPanel.GetComponent<UIScrollView>();
        ItemManager im = MyGameManager.instance.m_ActivePlayer.myPlayer;

        for (int i = 0; i < im.m_GachaItems.Count; ++i) {
            GachaItem item = im.m_GachaItems[i];
            if (!this.IsMatOfDownEnchat(this.m_targetItem, item)) {
                continue;
            }
            GameObject o = CreateCandidateDragItem(this.m_CandidateItemDragPanelItem, item);
        }

        // 재료가 없으면, EmptyMark 켜기
        if (this.m_EmptyCandidateMark != null) {
            if (this.m_CandidateItems.Count < 1) {
                NGUITools.SetActive(this.m_EmptyCandidateMark, true);
            }
            else {
                NGUITools.SetActive(this.m_EmptyCandidateMark, false);
            }
        }

        UIGrid uigrid = NGUITools.GetComponent<UIGrid>(this.m_CandidateItemDragPanelItem);
        NGUITools.SetActive(this.m_CandidateItemDragPanelItem, false);
        // Grid and scroll view are repositioned in a coroutine after the clones have been added.
        Coroutine cr = StartCoroutine(MyUIManager.GridDragPanelRepos(uigrid, dragScrollView));
    }

    // 후보 목록중 하나가 터치된 경우
    void OnSelectCandidate(GachaItemIcon item) {
        this.SetMatSlots(item);
        this.UpdateDownEnchantBtn();
    }

    /// <summary>
    /// Returns without change when all slots are full or the candidate has no data.
    /// </summary>
    void SetMatSlots(GachaItemIcon selItemIcon) {
        if (selItemIcon.m_DataItem == null) {
            return;
        }
        if (this.m_SelectedItems.Count >= this.m_listMatSlots.Count) { // 이미 재료 슬롯이 꽉 찬 경우, return 
            return;
        }

        // Limits how often one candidate can be picked to what its stack allows. Picks already
        // made count, plus one if the candidate is the target item. For example, for the target
        // with stack 3: the first pick gives 0+1<3 and is accepted, the second gives 1+1<3 and is
        // accepted, the third gives 2+1>=3 and is refused.
        int selectedCount = 0;
        for (int i = 0; i < this.m_SelectedItems.Count; ++i) {
            if (this.m_SelectedItems[i] == selItemIcon) {
                selectedCount++;
            }
        }
        int targetCount = 0;
        if (selItemIcon.m_DataItem == this.m_targetItem) {
            targetCount = 1;
        }
        if (selectedCount + targetCount >= selItemIcon.m_DataItem.m_Stack) { // 가지고 있는 개수를 넘어가면 return
            return;
        }

        this.m_SelectedItems.Add(selItemIcon);
        selItemIcon.SetSelected(true);

        // The material goes into the first slot whose data is null, and that slot is set to call
        // OnReleaseMat when tapped.
        for (int i = 0; i < this.m_listMatSlots.Count; ++i) {
            ItemIcon matItemIcon = this.m_listMatSlots[i].GetComponent<ItemIcon>();
            if (matItemIcon != null && matItemIcon.m_DataItem == null) {
                matItemIcon.SetState(GachaIconState.ENABLE);
                matItemIcon.SetItemIcon(selItemIcon.m_DataItem);
                matItemIcon.m_DataItem = selItemIcon.m_DataItem;
                matItemIcon.SetEventMsg(this.gameObject, "OnReleaseMat");
                break;
            }
        }
    }

    // select점찍힌 후보 1개 취소시킴
    void OnReleaseMat(GachaItemIcon matitemicon) {
        ItemIcon itemIcon = matitemicon as ItemIcon;
        GachaItemIcon icon = null;
        if (itemIcon != null) {
            if (itemIcon.m_DataItem != null) {
                // Finds the first selection holding the same item as the tapped slot. Slots store
                // the item itself, not the candidate icon.
                for (int i = 0; i < m_SelectedItems.Count; i++) {
                    if (m_SelectedItems[i].m_DataItem == itemIcon.m_DataItem) {
                        icon = m_SelectedItems[i];
                        break;
                    }
                }
            }
        }

        if (icon != null) {
            // Remove drops only one occurrence. The candidate stays highlighted if other slots
            // still use it.
            bool bret = this.m_SelectedItems.Remove(icon);
            bool bSelect = false;
            for (int i = 0; i < m_SelectedItems.Count; i++) {
                if (m_SelectedItems[i] == icon) {
                    bSelect = true;
                    break;
                }
            }
            icon.SetSelected(bSelect);
        }

        itemIcon.SetState(GachaIconState.EMPTY);
        itemIcon.m_DataItem = null;

        this.UpdateDownEnchantBtn();
    }

    /// <summary>
    /// The enabled and disabled buttons are switched as a pair, based on whether all slots are
    /// filled. The cost shown is the price lookup's amount for the target's type and level.
    /// </summary>
    void UpdateDownEnchantBtn() {
        bool benable = this.IsSetAllMatForUpgrade();

        if (this.m_EnableEnchantButton != null) {
            NGUITools.SetActive(this.m_EnableEnchantButton, benable);
        }

        if (this.m_DisableEnchantButton != null) {
            NGUITools.SetActive(this.m_DisableEnchantButton, !benable);
        }

        if (this.m_CostEnchantGO != null) {
            ResourceCostUI cui = this.m_CostEnchantGO.GetComponent<ResourceCostUI>();
            if (cui) {
                RscTypeEnum rsc = RscTypeEnum.RSC_NONE;
                int acc = 0;
                int inv = 0;
                MyUIManager.instance.GetUpgradePrice(this.m_targetItem.m_ObjectType, this.m_targetItem.m_Level, out rsc, out acc, out inv);
                cui.SetCost(rsc, acc, true);
            }
        }
    }

    // 개조하기 버튼 클릭시
    public void OnClickEnchantBtn() {
        // Checks run in order: the item's level, then filled slots, then the resource check in the
        // coroutine. Level 1 cannot be lowered, so the player is told and sent back.
        if (this.m_targetItem == null) {
            return;
        }

        // 1. 강화레벨 체크
        if (this.m_targetItem.m_Level == 1) {
            MyUIManager.instance.CreateMsgBox(Localization.instance.Get("ERR_EnchantItem_MaxLevel"), false, false);
            this.MoveToPrevWindow();
            return;
        }

        // 2. 재료 체크
        if (!this.IsSetAllMatForUpgrade()) {
            string ErrUnderflow = Localization.instance.Get("ERR_DownEnchant_NotEnough_EnchantItem");
            MyUIManager.instance.CreateMsgBox(ErrUnderflow, false, false);
            return;
        }

        // 3. Tempt확인 
        Coroutine cr = StartCoroutine(this.DownEnchantItem());
    }

    /// <summary>
    /// Turns the single price into three amounts. For example, gold with amount 500 gives needGold
    /// 500 and zero cash and lumber.
    /// </summary>
    IEnumerator DownEnchantItem() {
        RscTypeEnum rsc = RscTypeEnum.RSC_NONE;
        int acc = 0;
        int inv = 0;
        MyUIManager.instance.GetUpgradePrice(this.m_targetItem.m_ObjectType, this.m_targetItem.m_Level, out rsc, out acc, out inv);
        int needCash = (rsc == RscTypeEnum.RSC_CASH) ? acc : 0;
        int needGold = (rsc == RscTypeEnum.RSC_GOLD) ? acc : 0;
        int needLumber = (rsc == RscTypeEnum.RSC_LUMBER) ? acc : 0;

        yield return StartCoroutine(TemptationManager.CheckRsc(null, needCash, needGold, needLumber));
        // After a successful check, the amounts TemptationManager returns replace the ones
        // computed above.
        if (TemptationManager.m_bRet) {
            needCash = TemptationManager.m_iCash;
            needGold = TemptationManager.m_iGold;
            needLumber = TemptationManager.m_iLumber;

            // A request already waiting on the network ends this attempt without charging
            // anything.
            if (MyUIManager.instance.m_bNetLock) {
                yield break;
            }

            // check all equip
            if (this.IsSetAllMatForUpgrade()) {
                ItemIcon icon = this.m_listMatSlots[0].GetComponent<ItemIcon>();
                int lv = (int)icon.m_DataItem.m_UniqueID;

                // Cash, gold and lumber are deducted on the client before the request is sent. The
                // net lock is set afterwards so further requests are blocked until it is released.
                MyGameManager.instance.m_ActivePlayer.RefreshCash(needCash, false, true);
                MyUIManager.instance.m_GameMenuManager.DecreaseRsc(needGold, needLumber, 0);

                GamePacketSend.instance.SendDownEnchant((int)m_targetItem.m_UniqueID, needCash, lv, needGold, needLumber, MyUIManager.instance.GetAllSilos());

                MyUIManager.instance.m_bNetLock = true;
            }
        }
    }

    /// <summary>
    /// Reply events are ignored while this window is hidden.
    /// </summary>
    public void OnRUIEvent(RUIEvent eventobj) {
        if (!NGUITools.GetActive(this.gameObject)) {
            return;
        }

        if (eventobj.m_szEventName == "OnRecv_EnchantItemDownEnchant") {
            GachaItem item = eventobj.m_objArg as GachaItem;
            if (item != null) {
                // The lowered item's info is shown first. The window then either closes or
                // restarts with the returned item as the new target.
                MyUIManager.instance.OpenInfoWindowItem(null, item, true);

                if (item.m_Level == 1) { // 더이상 다운할 수 없는 경우
                    this.MoveToPrevWindow();
                    return;
                }

                if (this.IsHaveMatItemToDownEnchant(item)) {
                    this.InitEnchantItem(item);
                }
                else { // 더 이상 재료가 없을 경우
                    this.MoveToPrevWindow();
                    return;
                }
            }
        }
    }

    // 다운시킬 수있는 재료가 남아있는지
    bool IsHaveMatItemToDownEnchant(GachaItem targetItem) {
        ItemManager im = MyGameManager.instance.m_ActivePlayer.myPlayer;
        for (int i = 0; i < im.m_GachaItems.Count; ++i) {
            GachaItem item = im.m_GachaItems[i];
            if (this.IsMatOfDownEnchat(targetItem, item)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True only when every slot has a component and holds an item. With no slots in the list it
    /// returns true.
    /// </summary>
    bool IsSetAllMatForUpgrade() {
        for (int i = 0; i < this.m_listMatSlots.Count; ++i) {
            ItemIcon itemIcon = this.m_listMatSlots[i].GetComponent<ItemIcon>();
            if (itemIcon == null) {
                return false;
            }
            if (itemIcon.m_DataItem == null) {
                return false;
            }
        }
        return true;
    }
}
