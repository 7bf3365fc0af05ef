/*
 * Lists one side of the player's battle history, attack or defence, as chosen by m_bAttackHistory.
 * Activating the tab clears the list and sends a history request. The matching receive event then
 * rebuilds the list with one ReplayWindowItem row per entry in the active player's history data,
 * each row a copy of a hidden template.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ReplayWindow : TabWindowBase
{
    /// <summary>
    /// Chooses which receive event Start subscribes to, which list InitHistoryItems reads and which
    /// request OnActiveTabWin sends.
    /// </summary>
    public bool m_bAttackHistory;
    public GameObject m_CandidateItemDragPanel;
    public GameObject m_CandidateItemDragPanelItem;
    [NonSerialized]
    private List<ReplayWindowItem> m_CandidateItems = new List<ReplayWindowItem>();
    
    // Use this for initialization
    private void Start()
    {
        if (this.m_bAttackHistory)
        {
            RUIEventMgr.instance.AddReceiver("OnRecv_AttackHistoryData", base.gameObject);
        }
        else
        {
            RUIEventMgr.instance.AddReceiver("OnRecv_DefenceHistoryData", base.gameObject);
        }
        if (this.m_CandidateItemDragPanelItem != null)
        {
            // The template is hidden so that only its copies appear in the list.
            NGUITools.SetActive(this.m_CandidateItemDragPanelItem, false);
        }
    }
    
    // Update is called once per frame
    private void Update()
    {
    }
    
    public override void OnDeactiveTabWin()
    {
        base.OnDeactiveTabWin();
        this.ClearBattleHistoryItems();
    }
    
    public override void OnActiveTabWin()
    {
        base.OnActiveTabWin();
        this.ClearBattleHistoryItems();
        GamePacketSend.Instance.SendPacket_AsyncBattleHistoryRequest(this.m_bAttackHistory);
        if (!this.m_bAttackHistory)
        {
            // Opening the defence tab resets the counter of new defence messages.
            MyUIManager.instance.m_iNumNewDefenceMsg = 0;
        }
    }
    
    /// <summary>
    /// Rows are destroyed through MyUIManager and the list is emptied, so both activation and
    /// deactivation leave no rows behind.
    /// </summary>
    private void ClearBattleHistoryItems()
    {
        int index = 0;
        while (index < this.m_CandidateItems.Count)
        {
            MyUIManager.instance.DestroyUIObject(this.m_CandidateItems[index].gameObject);
            index += 1;
        }
        this.m_CandidateItems.Clear();
    }
    
    private void InitHistoryItems(bool bDefence)
    {
        this.ClearBattleHistoryItems();
        GameClient activePlayer = MyGameManager.instance.m_ActivePlayer;
        List<BattleHistoryItemData> replays = null;
        if (bDefence)
        {
            replays = activePlayer.m_HistoryData.defenseReplays;
        }
        else
        {
            replays = activePlayer.m_HistoryData.attackReplays;
        }
        // A null list leaves the panel empty, because the clear above has already run.
        if (replays == null)
        {
            return;
        }
        UIScrollView component = this.m_CandidateItemDragPanel.GetComponent<UIScrollView>();
        GameObject templete = this.m_CandidateItemDragPanelItem;
        int index = 0;
        while (index < replays.Count)
        {
            GameObject obj3 = MyUIManager.instance.NewUIObject(templete);
            obj3.transform.localPosition = templete.transform.localPosition;
            obj3.transform.localScale = templete.transform.localScale;
            // Names use a three-digit index, so row 7 becomes "BattleHistoryItem_007". An index of
            // 1000 or more simply uses more digits.
            string newValue = string.Format("{0:000}", index);
            obj3.name = "BattleHistoryItem_" + newValue;
            NGUITools.SetActive(obj3, true);
            ReplayWindowItem item = obj3.GetComponent<ReplayWindowItem>();
            if (item != null)
            {
                // A copy without a ReplayWindowItem component is shown but is not added to
                // m_CandidateItems, so ClearBattleHistoryItems does not destroy it.
                item.SetInfo(replays[index], bDefence);
                this.m_CandidateItems.Add(item);
            }
            index += 1;
        }
        UIGrid grid = NGUITools.FindInChild<UIGrid>(templete);
        MyUIManager.DragPanelRepos(grid, component);
    }
    
    public void OnRUIEvent(RUIEvent eventobj)
    {
        // Events that arrive while the window is inactive are dropped; the next activation
        // requests the data again.
        if (!NGUITools.GetActive(base.gameObject))
        {
            return;
        }
        // Each window rebuilds only for the event that matches its own side.
        if (eventobj.m_szEventName == "OnRecv_AttackHistoryData")
        {
            if (this.m_bAttackHistory)
            {
                this.InitHistoryItems(false);
            }
        }
        else if (eventobj.m_szEventName == "OnRecv_DefenceHistoryData" && !this.m_bAttackHistory)
        {
            this.InitHistoryItems(true);
        }
    }
}
