/*
 * Runs an arrange mode in which the player's buildings can be pulled off the map into stacked slot
 * buttons and placed again. AddIsoObj records each building in a three-level tree: a class-type
 * group, then an object-type group, then one item per object holding its location when first
 * recorded. It also stacks the item onto a button keyed by object type and level. Buttons hand
 * items back out through CreateIsoItem or TakeOut. EditModeOff puts every tracked object back at
 * its recorded location; OnSaveBtn checks placements and sends the list of moved buildings.
 */
using System.Collections.Generic;

using UnityEngine;

public class ArrangeHud : MonoBehaviour
{
    /// <summary>
    /// The slot button currently pressed; ArrangeItemBtn only runs its drag check while this
    /// matches its own gameObject.
    /// </summary>
    [System.NonSerialized]
    public GameObject m_CurIsoObjBtn;

    /// <summary>
    /// Class-type groups kept in ascending m_iOrder by CreateArrangeClassTypeItem.
    /// </summary>
    [System.NonSerialized]
    public List<ArrangeIsoItemClassType> m_ArrangeItemList = new List<ArrangeIsoItemClassType>();
    /// <summary>
    /// Live slot buttons, one per object type and level pair; OnSaveBtn refuses to save while any
    /// remain.
    /// </summary>
    [System.NonSerialized]
    List<GameObject> m_ArrangeItemBtns = new List<GameObject>();

    /// <summary>
    /// Set by any add or take-out and cleared by a successful save; while set, EditModeOff restores
    /// positions and leaving asks for confirmation first.
    /// </summary>
    [System.NonSerialized]
    public bool m_bDirty = false;

    public GameObject m_ButtonClearZone;

    public GameObject m_ArrangeItemDragPanel;
    public GameObject m_ArrangItemButtonTemplate;
    /// <summary>
    /// Base order for class types with no configured order, keeping them after configured types as
    /// long as those stay below 1000.
    /// </summary>
    int m_iNoClassTypeOrder = 1000;

	// Use this for initialization
	void Start ()
    {
	}

	// Update is called once per frame
	void Update ()
    {
	}

    public void Init()
    {
        m_bDirty = false;

        NGUITools.SetActive(m_ArrangItemButtonTemplate, false);
    }

    /// <summary>
    /// Empties the groups and destroys every button before hiding the HUD, so the next session
    /// starts with no recorded origins.
    /// </summary>
    void DeactiveArrangeHud()
    {
        m_ArrangeItemList.Clear();

        for(int i = 0; i < m_ArrangeItemBtns.Count; ++i)
            MyUIManager.instance.DestroyUIObject(m_ArrangeItemBtns[i]);

        m_ArrangeItemBtns.Clear();

        NGUITools.SetActive(gameObject, false);

        MyUIManager.instance.m_SelectManager.RegisterSelected(null);
    }

    void ClearZone()
    {
        GameClient cur_gc = MyGameManager.instance.m_ActivePlayer;

        // Only BUILDING group objects are stacked into slot buttons; other entries of czt are left
        // on the map.
        foreach(var ele in cur_gc.czt)
        {
            if (ele.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING)
                continue;

            AddIsoObj(ele.Value, true);

            ele.Value.m_AIO.OnMoveToArrangeSlot();
        }

        MyUIManager.instance.m_SelectManager.RegisterSelected(null);
    }

    void ClearIsoObjBtns()
    {
        for (int i = 0; i < m_ArrangeItemBtns.Count; ++i)
            MyUIManager.instance.DestroyUIObject(m_ArrangeItemBtns[i]);

        m_ArrangeItemBtns.Clear();
    }

    ArrangeItemBtn CreateIsoObjBtn(int iTypeOrder, int ilevel)
    {
        // The template is switched on only around the copy, so the copy is made from an active
        // template; it is switched off again before returning.
        NGUITools.SetActive(m_ArrangItemButtonTemplate, true);

        GameObject newObj = MyUIManager.instance.NewUIObject(m_ArrangItemButtonTemplate);

        newObj.transform.localPosition = m_ArrangItemButtonTemplate.transform.localPosition;
        newObj.transform.localScale = m_ArrangItemButtonTemplate.transform.localScale;

        int rank = 1000;

        int iAlignRank;
        // Example: type order 3 and level 5 give 3*1000+5 = 3005, named "ArItem_3005"; a type with
        // no order and two existing buttons gives 999*1000+2 = 999002.
        if (iTypeOrder < 0) iAlignRank = rank * 999 + m_ArrangeItemBtns.Count;
        else iAlignRank = iTypeOrder * rank + ilevel;

        // "000" pads only to three digits, so larger ranks keep all their digits.
        string iitem_name = string.Format("{0:000}", iAlignRank);

        newObj.name = "ArItem_" + iitem_name;

        m_ArrangeItemBtns.Add(newObj);

        // ArrangeItemBtn
        ArrangeItemBtn iItemBtn = newObj.GetComponent<ArrangeItemBtn>();
        iItemBtn.Reset();

        iItemBtn.m_ParentArrangeHud = this;

        NGUITools.SetActive(m_ArrangItemButtonTemplate, false);

        return iItemBtn;
    }

    void AddArrangeItemBtn(ArrangeIsoItem item)
    {
        if (item == null)
            return;

        // Deselects the object if it is the current selection, since it is about to leave the map.
        if (MyUIManager.instance.m_SelectManager.m_CurrentTarget == item.m_IsoObj.m_AIO)
            MyUIManager.instance.m_SelectManager.RegisterSelected(null);

        ObjectTypeEnum obj_type = item.m_IsoObj.m_AIO.m_AIRecord.m_ObjectTypeEnum;
        int iLevel = item.m_IsoObj.m_AIO.Level;

        // An existing button with the same type and level takes the item as one more in its stack,
        // and no grid relayout is needed.
        for (int i = 0; i < m_ArrangeItemBtns.Count; ++i)
        {
            ArrangeItemBtn item_btn = m_ArrangeItemBtns[i].GetComponent<ArrangeItemBtn>();

            if (item_btn.m_ObjType != obj_type || iLevel != item_btn.m_iObjLevel)
                continue;

            item_btn.AddArrangeItem(item);

            item.m_IsoObj.m_AIO.OnMoveToArrangeSlot();

            return;
        }

        ObjectAlignOrderXmlDb orderDb = MyGameManager.instance.m_XmlDb.m_ObjectAlignOrderXmlDb;
        int iTypeOrder = orderDb.GetTypeOrder(obj_type);

        ArrangeItemBtn iItemBtn = CreateIsoObjBtn(iTypeOrder, iLevel);

        iItemBtn.AddArrangeItem(item);

        item.m_IsoObj.m_AIO.OnMoveToArrangeSlot();

        // Only a newly created button changes the grid, so only this path repositions it.
        UpdateObjSlotPanel();
    }

    int GetClassTypeOrder(ObjectTypeEnum objtype)
    {
        ObjectAlignOrderXmlDb orderDb = MyGameManager.instance.m_XmlDb.m_ObjectAlignOrderXmlDb;

        return orderDb.GetTypeOrder(objtype);
    }

    ArrangeIsoItemClassType CreateArrangeClassTypeItem(int iindex)
    {
        ArrangeIsoItemClassType newItem = new ArrangeIsoItemClassType();

        newItem.m_iOrder = iindex;

        // Inserts before the first group with a larger order; equal orders land after existing
        // ones.
        for(int i = 0; i < m_ArrangeItemList.Count; ++i)
        {
            if (iindex < m_ArrangeItemList[i].m_iOrder)
            {
                m_ArrangeItemList.Insert(i, newItem);

                return newItem;
            }
        }

        m_ArrangeItemList.Add(newItem);

        return newItem;
    }

    public void AddIsoObj(IsoObject iso, bool bMakeSlotBtn)
    {
        m_bDirty = true;

        // Objects are grouped by class type first; the group's order comes from the object type of
        // the first object that created it.
        ObjectClassTypeEnum iClassType = iso.m_AIO.m_AIRecord.m_ObjectClassType;

        for(int i = 0; i < m_ArrangeItemList.Count; ++i)
        {
            if (iClassType != m_ArrangeItemList[i].m_ClassType)
                continue;

            ArrangeIsoItem item = m_ArrangeItemList[i].AddIsoObj(iso);

            // With bMakeSlotBtn false the object is tracked for origin restore but left on the
            // map, marked out of slot.
            if (bMakeSlotBtn)
                AddArrangeItemBtn(item);
            else item.m_bOutOfSlot = true;

            return;
        }

        ObjectTypeEnum iObjectType = iso.m_AIO.m_AIRecord.m_ObjectTypeEnum;

        int iTypeOrder = GetClassTypeOrder(iObjectType);

        // Example: with two groups already present, an unordered type gets 2 + 1000 = 1002.
        if (iTypeOrder < 0)
            iTypeOrder = m_ArrangeItemList.Count + m_iNoClassTypeOrder;

        ArrangeIsoItemClassType newClassType = CreateArrangeClassTypeItem(iTypeOrder);

        newClassType.m_ClassType = iClassType;
        newClassType.m_iOrder = iTypeOrder;

        ArrangeIsoItem newItem = newClassType.AddIsoObj(iso);

        if (bMakeSlotBtn)
            AddArrangeItemBtn(newItem);
        else newItem.m_bOutOfSlot = true;
    }

    /// <summary>
    /// Removes only from the group tree; any slot button holding the item is left unchanged.
    /// </summary>
    public void RemoveIsoObj(IsoObject iso)
    {
        ObjectClassTypeEnum iClassType = iso.m_AIO.m_AIRecord.m_ObjectClassType;

        for (int i = 0; i < m_ArrangeItemList.Count; ++i)
        {
            if (iClassType != m_ArrangeItemList[i].m_ClassType)
                continue;

            m_ArrangeItemList[i].RemoveIsoObj(iso);

            break;
        }
    }

    void OnSelectClassType(GameObject sender)
    {
    }

    public void OnStartMoveIsoObj()
    {
    }

    public void OnMovingIsoObj()
    {
    }

    public void OnEndMoveIsoObj()
    {
    }

    void ReleaseCurBtn()
    {
        m_CurIsoObjBtn = null;
    }

    /// <summary>
    /// Whichever button was current before, sender becomes the current one.
    /// </summary>
    public void OnSelectIsoObjBtn(GameObject sender)
    {
        if (m_CurIsoObjBtn != null)
        {
            if (m_CurIsoObjBtn != sender)
                ReleaseCurBtn();
        }

        m_CurIsoObjBtn = sender;
    }

    /// <summary>
    /// Marks the item as placed on the map before handing its object to the select manager.
    /// </summary>
    void OnTakeOutIsoObj(ArrangeIsoItem  arrangeitem)
    {
        arrangeitem.m_bOutOfSlot = true;

        MyUIManager.instance.m_SelectManager.OnTakeOutIsoObjFromArrangeSlot(arrangeitem.m_IsoObj);
    }

    /// <summary>
    /// Called by a button when a drag leaves the UI; takes the first stacked object out and hands
    /// it to the select manager.
    /// </summary>
    public void CreateIsoItem(GameObject isoitembtn)
    {
        m_bDirty = true;

        ReleaseCurBtn();

        ArrangeItemBtn item_btn = isoitembtn.GetComponent<ArrangeItemBtn>();

        ArrangeIsoItem ariso_item = item_btn.GetFirstArrangeItem();

        if (ariso_item == null)
            return;

        // The first item was just read from this button, so it is present to remove.
        bool bRemove = item_btn.RemoveArrangeItem(ariso_item);

        // An emptied button is hidden and dropped from m_ArrangeItemBtns, which lets OnSaveBtn
        // proceed once all are gone.
        if(item_btn.m_ListIsoObjSameLevel.Count < 1)
        {
            NGUITools.SetActive(isoitembtn, false);
            bool _bRemove = m_ArrangeItemBtns.Remove(isoitembtn);

            UpdateObjSlotPanel();
        }

        OnTakeOutIsoObj(ariso_item);
    }

    /// <summary>
    /// Same take-out as CreateIsoItem, chosen by type and level, but returns the object to the
    /// caller instead of notifying the select manager; null if no such button or it is empty.
    /// </summary>
    public IsoObject TakeOut(ObjectTypeEnum objtype, int ilevel)
    {
        m_bDirty = true;

        ReleaseCurBtn();

        ArrangeItemBtn item_btn = GetArrangeItemBtn(objtype, ilevel);

        if (item_btn == null)
            return null;

        ArrangeIsoItem ariso_item = item_btn.GetFirstArrangeItem();

        if (ariso_item == null)
            return null;

        bool bRemove = item_btn.RemoveArrangeItem(ariso_item);

        if (item_btn.m_ListIsoObjSameLevel.Count < 1)
        {
            NGUITools.SetActive(item_btn.gameObject, false);
            bool _bRemove = m_ArrangeItemBtns.Remove(item_btn.gameObject);

            UpdateObjSlotPanel();
        }

        ariso_item.m_bOutOfSlot = true;

        return ariso_item.m_IsoObj;
    }

    void UpdateObjSlotPanel()
    {
        UIScrollView item_scrollview = m_ArrangeItemDragPanel.GetComponent<UIScrollView>();

        // The template is active only while its children are searched for the UIGrid, then hidden
        // again.
        NGUITools.SetActive(m_ArrangItemButtonTemplate, true);

        UIGrid uigrid = NGUITools.FindInChild<UIGrid>(m_ArrangItemButtonTemplate);

        NGUITools.SetActive(m_ArrangItemButtonTemplate, false);

        if(uigrid != null)
            uigrid.Reposition();

        if (item_scrollview)
            item_scrollview.ResetPosition();
    }

    void EditModeOff()
    {
        // Without changes nothing is moved back; the HUD is still closed.
        if(m_bDirty)
        {
            for (int i = 0; i < m_ArrangeItemList.Count; ++i)
            {
                for (int j = 0; j < m_ArrangeItemList[i].m_ObjTypeList.Count; ++j)
                {
                    for(int k = 0; k < m_ArrangeItemList[i].m_ObjTypeList[j].m_Items.Count; ++k)
                    {
                        ArrangeIsoItem iso_item = m_ArrangeItemList[i].m_ObjTypeList[j].m_Items[k];

                        if (iso_item.m_IsoObj.m_CurrentMapLocIndex != iso_item.m_OriginLocIndex)
                            iso_item.m_IsoObj.m_AIO.PrepareResetPos();
                    }
                }
            }

            // The first pass finishes PrepareResetPos for every moved object before this pass
            // calls OnResetPos on any of them.
            for (int i = 0; i < m_ArrangeItemList.Count; ++i)
            {
                for (int j = 0; j < m_ArrangeItemList[i].m_ObjTypeList.Count; ++j)
                {
                    for (int k = 0; k < m_ArrangeItemList[i].m_ObjTypeList[j].m_Items.Count; ++k)
                    {
                        ArrangeIsoItem iso_item = m_ArrangeItemList[i].m_ObjTypeList[j].m_Items[k];

                        // Objects still sitting in a slot are drawn back out before being reset.
                        if(!iso_item.m_bOutOfSlot)
                            iso_item.m_IsoObj.m_AIO.OnDrawFromArrangeSlot();

                        // Every tracked object, moved or not, is reset to the location recorded
                        // when it was first added.
                        iso_item.m_IsoObj.m_AIO.OnResetPos(iso_item.m_OriginLocIndex);
                    }
                }
            }
        }

        MyUIManager.instance.m_SelectManager.OnArrangeModeOff();

        DeactiveArrangeHud();
    }

    void OnEditModeOffBtn(GameObject sender)
    {
        if(m_bDirty)
        {
            // The string "EditModeOff" is handed to the popup next to the OK label, so renaming
            // that method means changing this string too.
            MyUIManager.instance.ShowPopupMsgBox(
                null,
                "Really?\\nYou will lose current setting.",
                gameObject,
                true,
                "OK",
                "EditModeOff",
                true,
                "Cancel",
                string.Empty
                );
        }
        else EditModeOff();
    }

    void OnSaveBtn(GameObject sender)
    {
        // Any remaining button means some building is still in a slot, so nothing is saved.
        if (m_ArrangeItemBtns.Count > 0)
            return;

        // On failure CheckAllVaildPos has already moved every badly placed building back into
        // slots.
        if (!CheckAllVaildPos())
            return;

        m_bDirty = false;

        List<ArrangeIsoItem> changedItemList = new List<ArrangeIsoItem>();

        GameClient cur_gc = MyGameManager.instance.m_ActivePlayer;

        // Collects only tracked buildings whose current location differs from their recorded
        // origin.
        foreach(var ele in cur_gc.czt)
        {
            if (ele.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING)
                continue;

            ArrangeIsoItem item = GetArrangeItem(ele.Value);

            if (item == null)
                continue;

            if (item.m_OriginLocIndex == ele.Value.m_CurrentMapLocIndex)
                continue;

            changedItemList.Add(item);
        }

        GamePacketSend.dvq.dvr(
            changedItemList
            );

        // Clears every object from the group tree so a later edit records fresh origins.
        foreach(var ele in cur_gc.czt)
        {
            RemoveIsoObj(ele.Value);
        }

        MyUIManager.instance.m_SelectManager.RegisterSelected(null);

        MyUIManager.instance.CreateMsgBox("Saved", false);
    }

    bool CheckAllVaildPos()
    {
        bool isValid = true;

        GameClient cur_gc = MyGameManager.instance.m_ActivePlayer;

        foreach(var ele in cur_gc.czt)
        {
            ObjectTypeEnum iObjectType = ele.Value.m_AIO.m_AIRecord.m_ObjectTypeEnum;

            // Objects of these two types get RemoveCurrentStatic before any building is checked.
            switch(iObjectType)
            {
                case ObjectTypeEnum.UPGRADEFENCE:
                    {
                        ele.Value.RemoveCurrentStatic();
                    }
                    break;

                case ObjectTypeEnum.GEMINGAME:
                    {
                        ele.Value.RemoveCurrentStatic();
                    }
                    break;
            }
        }

        // Checks every building without stopping at the first failure, so all invalid ones are
        // sent back to slots in one call.
        foreach(var ele in cur_gc.czt)
        {
            if (ele.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING)
                continue;

            IsoObject iso = ele.Value;

            // Example: location (10,12) with SettingTileStart (-1,-1) checks from tile (9,11) over
            // SettingTileDimension.
            Vector2 vStart = iso.m_CurrentMapLocIndex;

            vStart.x += iso.Def.SettingTileStart.x;
            vStart.y += iso.Def.SettingTileStart.y;

            bool bMoveEnable = false;

            // The check runs between OnStartMove and OnPostMove at the building's current
            // location.
            iso.m_AIO.OnStartMove(iso.m_CurrentMapLoc, true);

            bMoveEnable = IsoMapManager.instance.m_ObjCursor.CheckMoveEnableFromSettingStart(
                iso,
                vStart,
                (int)iso.Def.SettingTileDimension.x,
                (int)iso.Def.SettingTileDimension.y
                );

            iso.m_AIO.OnPostMove(iso.m_CurrentMapLoc, true);

            if (!bMoveEnable)
            {
                isValid = false;

                AddIsoObj(iso, true);

                iso.m_AIO.OnMoveToArrangeSlot();
            }
        }

        return isValid;
    }

    /// <summary>
    /// Searches only the first group with a matching class type; null if none or the object is not
    /// in it.
    /// </summary>
    ArrangeIsoItem GetArrangeItem(IsoObject iso)
    {
        ObjectClassTypeEnum iClassType = iso.m_AIO.m_AIRecord.m_ObjectClassType;

        for (int i = 0; i < m_ArrangeItemList.Count; ++i)
        {
            if (iClassType != m_ArrangeItemList[i].m_ClassType)
                continue;

            return m_ArrangeItemList[i].FindItem(iso);
        }

        return null;
    }

    /// <summary>
    /// Returns how many objects are stacked on the button for this type and level, or 0 if there is
    /// no such button.
    /// </summary>
    public int GetSlotStack(ObjectTypeEnum objtype, int ilevel)
    {
        for (int i = 0; i < m_ArrangeItemBtns.Count; ++i)
        {
            ArrangeItemBtn item_btn = m_ArrangeItemBtns[i].GetComponent<ArrangeItemBtn>();

            if (item_btn.m_ObjType != objtype)
                continue;

            if (item_btn.m_iObjLevel != ilevel)
                continue;

            return item_btn.m_ListIsoObjSameLevel.Count;
        }

        return 0;
    }

    public ArrangeItemBtn GetArrangeItemBtn(ObjectTypeEnum objtype, int ilevel)
    {
        for (int i = 0; i < m_ArrangeItemBtns.Count; ++i)
        {
            ArrangeItemBtn item_btn = m_ArrangeItemBtns[i].GetComponent<ArrangeItemBtn>();

            if (item_btn.m_ObjType != objtype)
                continue;

            if (item_btn.m_iObjLevel != ilevel)
                continue;

            return item_btn;
        }

        return null;
    }

    /// <summary>
    /// An object still in a slot is removed from its button first, dropping the button when it
    /// empties; it is then removed from tracking either way.
    /// </summary>
    public void OnDespawnIsoObj(IsoObject iso)
    {
        ArrangeIsoItem iso_item = GetArrangeItem(iso);

        if (iso_item != null)
        {
            if (!iso_item.m_bOutOfSlot)
            {
                ArrangeItemBtn item_btn = GetArrangeItemBtn(iso.m_AIO.m_AIRecord.m_ObjectTypeEnum, iso.m_AIO.Level);

                if (item_btn != null)
                {
                    bool bRemove = item_btn.RemoveArrangeItem(iso_item);

                    if (item_btn.m_ListIsoObjSameLevel.Count < 1)
                    {
                        NGUITools.SetActive(item_btn.gameObject, false);
                        bool _bRemove = m_ArrangeItemBtns.Remove(item_btn.gameObject);

                        UpdateObjSlotPanel();
                    }
                }
            }
        }

        RemoveIsoObj(iso);
    }
}

/// <summary>
/// One tracked object with the map location recorded when it first entered the tracking tree.
/// </summary>
public class ArrangeIsoItem
{
    public IsoObject m_IsoObj;
    public IsoObject m_Object { get { return m_IsoObj; } }
    public Vector2 m_OriginLocIndex;

    /// <summary>
    /// True while the object stands on the map rather than stacked in a slot button.
    /// </summary>
    public bool m_bOutOfSlot = false;
}

/// <summary>
/// Holds the items of one object type, kept in ascending level order.
/// </summary>
public class ArrangeIsoItemObjType
{
    public ObjectTypeEnum m_ObjType = ObjectTypeEnum.NONE;
    /// <summary>
    /// Negative means the type has no configured order; such groups are kept after ordered ones by
    /// the class-type group.
    /// </summary>
    public int m_iTypeOrder = -1;

    public List<ArrangeIsoItem> m_Items = new List<ArrangeIsoItem>();

    public ArrangeIsoItem AddIsoObj(IsoObject iso)
    {
        ArrangeIsoItem get_it = FindItem(iso);

        // Re-adding a known object only marks it back in the slot, keeping its first recorded
        // origin.
        if(get_it != null)
        {
            get_it.m_bOutOfSlot = false;

            return get_it;
        }

        get_it = new ArrangeIsoItem();

        get_it.m_IsoObj = iso;
        get_it.m_OriginLocIndex = iso.m_CurrentMapLocIndex;
        get_it.m_bOutOfSlot = false;

        int ilevel = iso.m_AIO.Level;

        // Example: levels [1,3,3] and a new level 3 object go after both 3s; a level 2 goes at
        // index 1.
        for(int i = 0; i < m_Items.Count; ++i)
        {
            if (ilevel < m_Items[i].m_IsoObj.m_AIO.Level)
            {
                m_Items.Insert(i, get_it);

                return get_it;
            }
        }

        m_Items.Add(get_it);

        return get_it;
    }

    public ArrangeIsoItem FindItem(IsoObject iso)
    {
        for(int i = 0; i < m_Items.Count; ++i)
        {
            if (m_Items[i].m_IsoObj == iso)
                return m_Items[i];
        }

        return null;
    }

    public void RemoveIsoObj(IsoObject iso)
    {
        for(int i = 0; i < m_Items.Count; ++i)
        {
            if (m_Items[i].m_IsoObj != iso)
                continue;

            m_Items.RemoveAt(i);

            break;
        }
    }
}

/// <summary>
/// Groups object-type groups under one class type, ordered by type order with unordered types at
/// the end.
/// </summary>
public class ArrangeIsoItemClassType
{
    public ObjectClassTypeEnum m_ClassType;
    public int m_iOrder;

    public List<ArrangeIsoItemObjType> m_ObjTypeList = new List<ArrangeIsoItemObjType>();

    void Clear()
    {
        m_ObjTypeList.Clear();
    }

    int GetTypeOrder(ObjectTypeEnum objtype)
    {
        ObjectAlignOrderXmlDb orderDb = MyGameManager.instance.m_XmlDb.m_ObjectAlignOrderXmlDb;

        return orderDb.GetTypeOrder(objtype);
    }

    ArrangeIsoItemObjType CreateObjType(IsoObject iso, int iTypeOrder)
    {
        ArrangeIsoItemObjType iNewObjType = new ArrangeIsoItemObjType();

        iNewObjType.m_ObjType = iso.m_AIO.m_AIRecord.m_ObjectTypeEnum;
        iNewObjType.m_iTypeOrder = iTypeOrder;

        return iNewObjType;
    }

    public ArrangeIsoItem AddIsoObj(IsoObject iso)
    {
        ObjectTypeEnum iObjType = iso.m_AIO.m_AIRecord.m_ObjectTypeEnum;

        for (int i = 0; i < m_ObjTypeList.Count; ++i)
        {
            if (iObjType != m_ObjTypeList[i].m_ObjType)
                continue;

            return m_ObjTypeList[i].AddIsoObj(iso);
        }

        int iTypeOrder = GetTypeOrder(iObjType);

        // An unordered type is appended, staying after all ordered types.
        if (iTypeOrder < 0)
        {
            ArrangeIsoItemObjType iNewObjType = CreateObjType(iso, iTypeOrder);

            m_ObjTypeList.Add(iNewObjType);

            return iNewObjType.AddIsoObj(iso);
        }

        for (int i = 0; i < m_ObjTypeList.Count; ++i)
        {
            // Example: orders [2,5,-1]; a new type of order 4 goes at index 1, and order 7 goes at
            // index 2, before the unordered group.
            if (iTypeOrder < m_ObjTypeList[i].m_iTypeOrder || m_ObjTypeList[i].m_iTypeOrder < 0)
            {
                ArrangeIsoItemObjType iNewObjType = CreateObjType(iso, iTypeOrder);

                m_ObjTypeList.Insert(i, iNewObjType);

                return iNewObjType.AddIsoObj(iso);
            }
        }

        ArrangeIsoItemObjType iNewObjType_1 = CreateObjType(iso, iTypeOrder);

        m_ObjTypeList.Add(iNewObjType_1);

        return iNewObjType_1.AddIsoObj(iso);
    }

    public void RemoveIsoObj(IsoObject iso)
    {
        ObjectTypeEnum iObjType = iso.m_AIO.m_AIRecord.m_ObjectTypeEnum;

        for (int i = 0; i < m_ObjTypeList.Count; ++i)
        {
            if (iObjType != m_ObjTypeList[i].m_ObjType)
                continue;

            m_ObjTypeList[i].RemoveIsoObj(iso);

            break;
        }
    }

    public ArrangeIsoItem FindItem(IsoObject iso)
    {
        ObjectTypeEnum iObjType = iso.m_AIO.m_AIRecord.m_ObjectTypeEnum;

        for (int i = 0; i < m_ObjTypeList.Count; ++i)
        {
            if (iObjType != m_ObjTypeList[i].m_ObjType)
                continue;

            return m_ObjTypeList[i].FindItem(iso);
        }

        return null;
    }
}
