/*
 * Shows, in a tab window, the items equipped on the AI object given to SetGuildHouse. Each
 * activation clears the old icons and clones the template once per equipped item, wiring clicks to
 * OnSelectCandidate. Deactivation destroys the icons and drops the object.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildHouseInfo : TabWindowBase {

    public GameObject m_CandidateItemDragPanel;
    public GameObject m_CandidateItemDragPanelItem;
    public GameObject m_EmptyCandidateMark;

    [System.NonSerialized]
    AIObject m_ParentAI;

   
    [System.NonSerialized]
    List<GachaItemIcon> m_CandidateItems = new List<GachaItemIcon>();
    [System.NonSerialized]
    List<GachaItemIcon> m_SelectedCandidateItemss = new List<GachaItemIcon>();

    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void OnDeactiveTabWin()
    {
        base.OnDeactiveTabWin();
        ClearCandidateItems();
        m_ParentAI = null;
    }
    /// <summary>
    /// Must be called before the tab activates, because UpdateGuildUnitsDragPanel reads the
    /// object's m_IO.m_UniqueId.
    /// </summary>
    public void SetGuildHouse(AIObject parentAI)
    {
        m_ParentAI = parentAI;
    }
    public override void OnActiveTabWin() {
        base.OnActiveTabWin();

        UpdateGuildUnitsDragPanel();
    }
    
    void ClearCandidateItems()
    {
        for (int k = 0; k < m_CandidateItems.Count; k++)
        {
            MyUIManager.instance.DestroyUIObject(m_CandidateItems[k].gameObject);
        }

        m_CandidateItems.Clear();
        m_SelectedCandidateItemss.Clear();
    }

    protected GameObject CreateCandidateDragItem(GameObject template, GachaItem item)
    {
        GameObject dragItem = MyUIManager.instance.NewUIObject(template);

        dragItem.transform.localPosition = template.transform.localPosition;
        dragItem.transform.localScale = template.transform.localScale;

        // Names each clone by the running count, zero-padded to three digits: the first is
        // GuildUnitDragItem_000 and the twelfth is GuildUnitDragItem_011.
        string ItemName = string.Format("{0:000}", m_CandidateItems.Count);

        dragItem.name = "GuildUnitDragItem_" + ItemName;

        GachaItemIcon NGUI_item = dragItem.GetComponent<GachaItemIcon>();
        // Only clones that carry a GachaItemIcon are filled and tracked in m_CandidateItems.
        if (NGUI_item)
        {
            NGUI_item.SetItem(item.m_ObjectType, item.m_Level);
            NGUI_item.m_DataItem = item;
            NGUI_item.SetEventMsg(gameObject, "OnSelectCandidate");
            NGUI_item.SetSelected(false);
            m_CandidateItems.Add(NGUI_item);
        }

        return dragItem;
    }

    void UpdateGuildUnitsDragPanel()
    {
        ClearCandidateItems();
        m_SelectedCandidateItemss.Clear();

        // The template is switched on while it is cloned and off again afterwards, so the copies
        // start active while the template stays hidden.
        NGUITools.SetActive(m_CandidateItemDragPanelItem, true);
        UIScrollView panel = m_CandidateItemDragPanel.GetComponent<UIScrollView>();

        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.ItemManager;
        List<UsingGachaItem> members = itemManager.GetEquipedObject(m_ParentAI.m_IO.m_UniqueId);
        if (members != null)
        {
            foreach (var item in members)
            {
                GameObject newItem = CreateCandidateDragItem(m_CandidateItemDragPanelItem, item);
            }
        }

        UIGrid table = NGUITools.FindInChild<UIGrid>(m_CandidateItemDragPanel);
        NGUITools.SetActive(m_CandidateItemDragPanelItem, false);
        // Repositions the grid and resets the scroll view once all clones exist.
        if (table != null)
        {
            table.Reposition();
        }
        if (panel)
        {
            panel.ResetPosition();
        }
    }

    void OnSelectCandidate(GachaItemIcon item)
    {
    }
}
