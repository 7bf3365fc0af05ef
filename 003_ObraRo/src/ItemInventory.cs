/*
 * Builds and maintains a scrolling popup list of the active player's registered items. It works
 * either as a plain inventory with sell buttons or as a picker for an enchant item, its material
 * or its pearl second material. A caller first stores the mode, the target object, the current
 * item, excluded item IDs and a receiver plus message name through SetEquipInven or SetInvenMode.
 * Both calls rebuild the list by cloning a per-mode button template once for each item that passes
 * the filters, and each clone's UIButtonMessage holds its index into m_ItemIDs, which the click
 * handlers turn back into an item. Selections and unequips are reported to the receiver by
 * SendMessage before MoveToPrevWindow is called, while sales and enchant results update single
 * buttons in place through the RegisterUpdateItem batch and the OnRecv_ItemSell event.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Stored by SetInvenMode or SetEquipInven and read by ResetItemList and the button handlers to
/// choose the template, the item filter and what a click does.
/// </summary>
public enum InvenMode {
    Inven_Display,
    EnchantItem_Equip,
    EnchantItem_Material,
    EnchantItem_Second_Material,
    INVEN_REDUCETIME,       // items that shorten a building's work
    // Other names callers use
    Default = Inven_Display,
    INVENMODE_NORMAL = Inven_Display,
    Enchant = EnchantItem_Equip,
    ITEM_ENCHANT = EnchantItem_Equip,
    EnchantMaterial = EnchantItem_Material,
    SecondMaterial = EnchantItem_Second_Material,
}

/// <summary>
/// Runs as a popup window: OnOpenWindow and OnDeactivate are the BasePopupWindow hooks it overrides
/// for opening and closing.
/// </summary>
public class ItemInventory : BasePopupWindow {

    /// <summary>
    /// Its UIScrollView is handed to GridDragPanelRepos after every rebuild.
    /// </summary>
    public GameObject m_InvenScrollPanel;

    /// <summary>
    /// Inven_Display template; its ChildItem1 holds ItemEnchant, ItemScroll and ItemPearl panels
    /// that are toggled per item category.
    /// </summary>
    public GameObject m_ItemBtnTemplate;
    /// <summary>
    /// Shown only in an enchant mode when a current item exists; SetUnequipBtn fills it from
    /// m_curItem.
    /// </summary>
    public GameObject m_UnEquipBtn;
    /// <summary>
    /// Templates for EnchantItem_Equip, EnchantItem_Material and EnchantItem_Second_Material in
    /// that order; all five objects are hidden at the start of each setup call and a template is
    /// re-shown only while it is being cloned.
    /// </summary>
    public GameObject m_EnchantItemBtnTemplateForEquip;
    public GameObject m_EnchantItemBtnTemplateForMaterial;
    public GameObject m_SecondMatItemBtnTemplateForMaterial;

    /// <summary>
    /// Parallel lists: button i shows the item whose ID is m_ItemIDs[i], and that button's
    /// UIButtonMessage.m_iUserData holds i. Removing an item hides its button but keeps both
    /// entries, so indices do not shift until ClearItemBtns empties both.
    /// </summary>
    List<GameObject> m_ItemBtns = new List<GameObject>();
    List<UInt64> m_ItemIDs = new List<UInt64>();

    InvenMode m_invenmode = InvenMode.Inven_Display;

    /// <summary>
    /// Template picked by ResetItemList; the Init methods activate it while cloning so clones start
    /// active, then hide it again.
    /// </summary>
    GameObject m_CurItemBtnTemplate;
    /// <summary>
    /// Target whose enchant item is set or removed; null when SetEquipInven runs outside a server
    /// map or SetInvenMode gets no AI.
    /// </summary>
    AIObject m_curAI = null;
    /// <summary>
    /// Item currently equipped or selected for the target; the builders leave it out of the list
    /// and it feeds the unequip button and the unequip notification.
    /// </summary>
    Item m_curItem = null;

    /// <summary>
    /// Receiver and method name used with SendMessage; an empty name suppresses the notification.
    /// </summary>
    GameObject m_EventReceiver;
    string m_szEventName;

    /// <summary>
    /// Up to three item unique IDs kept out of the list; SetEquipInven and OnDeactivate set all
    /// three to 0.
    /// </summary>
    UInt64 m_ExceptItem1;
    UInt64 m_ExceptItem2;
    UInt64 m_ExceptItem3;

    /// <summary>
    /// Label showing registered count over warehouse capacity, refreshed on open by
    /// UpdateItemCount.
    /// </summary>
    public GameObject m_LabelItemNum;


    //for register list
    List<UInt64> m_NeedToUpdateItems = new List<UInt64>();

    //for warIven
    bool m_bMyHeroEquipInvenInWar = false;
    /// <summary>
    /// Target object ID, type and level. SetEquipInven takes them as arguments, SetInvenMode copies
    /// them from a non-null AI and otherwise keeps the earlier values. A zero ID makes the equip
    /// handler and the war unequip path return early, and the war unequip path sends these stored
    /// values instead of reading m_curAI.
    /// </summary>
    UInt64 m_CurObjID = 0;
    ObjectTypeEnum m_CurObjType = ObjectTypeEnum.NONE;
    int m_iObjLevel = 1;
	/// <summary>
	/// Unique ID of the target's equipped enchant item, 0 when none; SetInvenMode changes it only
	/// when the AI has such an item.
	/// </summary>
	UInt64 m_EquipItemID = 0;
    // Use this for initialization
    void Start()
    {
        // Subscribes this object to the OnRecv_ItemSell event that OnRUIEvent handles.
        bool bMessagekRegisted = RUIEventMgr.instance.AddReceiver("OnRecv_ItemSell", this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Destroys every cloned button and empties both parallel lists together so their indices stay
    /// aligned.
    /// </summary>
    void ClearItemBtns()
    {
        for (int i = 0; i < m_ItemBtns.Count; i++) {
            MyUIManager.instance.DestroyUIObject(m_ItemBtns[i]);
        }
        m_ItemBtns.Clear();
        m_ItemIDs.Clear();
    }

    /// <summary>
    /// Resets the per-open state and destroys the buttons so the next setup call starts clean;
    /// m_invenmode and the receiver object are not touched here and keep their values until the
    /// next setup call.
    /// </summary>
    override protected void OnDeactivate() {
        m_CurItemBtnTemplate = null;
        m_szEventName = String.Empty;
        m_ExceptItem1 = 0;
        m_ExceptItem2 = 0;
        m_ExceptItem3 = 0;
        m_curAI = null;
        m_curItem = null;
        m_CurObjID = 0;
        m_CurObjType = ObjectTypeEnum.NONE;
        m_iObjLevel = 1;
        m_EquipItemID = 0;
        m_bMyHeroEquipInvenInWar = false;

        ClearItemBtns();
    }

    /// <summary>
    /// Only the count label is refreshed on open; the list itself is built by the setup calls.
    /// </summary>
    override protected void OnOpenWindow() {
        UpdateItemCount();
    }

    #region public method
    /// <summary>
    /// Equip-mode setup by object ID. The AI is looked up only on a server map, so elsewhere
    /// m_curAI stays null and choosing an item only notifies the receiver without calling
    /// SetEnchantItem. curitem becomes both the excluded current item and the source of
    /// m_EquipItemID, and the excluded IDs are all cleared.
    /// </summary>
    public void SetEquipInven(UInt64 nID, ObjectTypeEnum objtype, int ilevel, EnchantResultItem curitem, bool bMyHeroEquipInven, 
        GameObject retReceiver, string szFunctionName) {
        // Hides every template and the unequip button before the rebuild; ResetItemList re-shows
        // only what the mode needs.
        NGUITools.SetActive(m_ItemBtnTemplate, false);
        NGUITools.SetActive(m_UnEquipBtn, false);
        NGUITools.SetActive(m_EnchantItemBtnTemplateForEquip, false);
        NGUITools.SetActive(m_EnchantItemBtnTemplateForMaterial, false);
        NGUITools.SetActive(m_SecondMatItemBtnTemplateForMaterial, false);

        m_curAI = null;
        if (MyGameManager.instance.m_ActivePlayer.m_PlayerMapInfo.m_askMap == AccessingServerMapKind.Server_Map) {
            AIObject pai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(nID);
            m_curAI = pai;
        }
        m_curItem = curitem;
        m_invenmode = InvenMode.EnchantItem_Equip;
        m_EventReceiver = retReceiver;
        m_szEventName = szFunctionName;
        m_ExceptItem1 = 0;
        m_ExceptItem2 = 0;
        m_ExceptItem3 = 0;
        m_bMyHeroEquipInvenInWar = bMyHeroEquipInven;
        m_CurObjID = nID;
        m_CurObjType = objtype;
        m_iObjLevel = ilevel;

        if(curitem != null)
        {
            m_EquipItemID = curitem.m_UniqueID;
        }
        else
        {
            m_EquipItemID = 0;
        }

        ResetItemList();
    }

    /// <summary>
    /// General setup: mode, AI, current item, receiver, up to three excluded IDs and the war-equip
    /// flag are stored, then the list is rebuilt. With a null ai the object ID, type, level and
    /// m_EquipItemID keep earlier values, which right after OnDeactivate are 0, NONE, 1 and 0.
    /// </summary>
    public void SetInvenMode(InvenMode mode, AIObject ai, Item item, GameObject retReceiver, string szFunctionName, 
        UInt64 nExcept1, UInt64 nExcept2, UInt64 nExcept3, bool bMyHeroEquipInven) {
        NGUITools.SetActive(m_ItemBtnTemplate, false);
        NGUITools.SetActive(m_UnEquipBtn, false);
        NGUITools.SetActive(m_EnchantItemBtnTemplateForEquip, false);
        NGUITools.SetActive(m_EnchantItemBtnTemplateForMaterial, false);
        NGUITools.SetActive(m_SecondMatItemBtnTemplateForMaterial, false);


        m_curAI = ai;
        m_curItem = item;
        m_invenmode = mode;
        m_EventReceiver = retReceiver;
        m_szEventName = szFunctionName;
        m_ExceptItem1 = nExcept1;
        m_ExceptItem2 = nExcept2;
        m_ExceptItem3 = nExcept3;
        m_bMyHeroEquipInvenInWar = bMyHeroEquipInven;

        if(ai != null)
        {
            m_CurObjID = ai.m_IO.m_UniqueId;
            m_CurObjType = ai.m_AIRecord.m_ObjectTypeEnum;
            m_iObjLevel = ai.Level;
			if(ai.m_EnchantRetItem != null)
			{
				m_EquipItemID = ai.m_EnchantRetItem.m_UniqueID;
			}
        }

        ResetItemList();
    }

    #endregion

    /// <summary>
    /// Fills the unequip button from m_curItem, which ResetItemList guarantees is non-null: icon,
    /// localized name, then either stat lines or the pearl success rate depending on the mode. Both
    /// detail panels are hidden first so only the one matching the mode shows.
    /// </summary>
    void SetUnequipBtn() {
        NGUITools.SetActive(m_UnEquipBtn, true);

        GameObject end = m_UnEquipBtn;
        GameObject obj = end.transform.FindChild("ChildItem1").gameObject;
        Item item = m_curItem;
        GameObject subobj = obj.transform.FindChild("Sprite").gameObject;
        UISprite sprite = subobj.GetComponent<UISprite>();
        if (sprite) {
            sprite.spriteName = MyUIManager.GetObjectTypeIconName((int)item.m_ObjectType);
        }

        subobj = obj.transform.FindChild("LabelName").gameObject;
        UILabel labelname = subobj.GetComponent<UILabel>();
        labelname.text = Localization.instance.Get(item.m_ObjectType.ToString());

        Transform texplain = obj.transform.FindChild("ItemEnchant");
        Transform tpearlexplain = obj.transform.FindChild("ItemPearl");

        // 초기화
        if (texplain != null) {
            NGUITools.SetActive(texplain.gameObject, false);
        }
        if (tpearlexplain != null) {
            NGUITools.SetActive(tpearlexplain.gameObject, false);
        }

        // Stat lines fill Enchant1, Enchant2 and so on in the order positive values are found; for
        // example HP 0, Damage 30 and ResourceProduce 5 put Damage in Enchant1 and ResourceProduce
        // in Enchant2, leaving iIndex at 3.
        if (m_invenmode == InvenMode.EnchantItem_Equip || m_invenmode == InvenMode.EnchantItem_Material) {
            if (texplain != null) {
                subobj = texplain.gameObject;
                NGUITools.SetActive(subobj, true);

                EnchantResultItem enchantitem = item as EnchantResultItem;
                int iIndex = 1;
                if (enchantitem != null) {
                    Int32 iValue = enchantitem.GetValueByEnchantType(ObjectTypeEnum.ADDHP);
                    if (iValue > 0) {
                        SetEnchantTypeValueText(iIndex++, "HP", iValue, subobj);
                    }

                    iValue = enchantitem.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);
                    if (iValue > 0) {
                        SetEnchantTypeValueText(iIndex++, "Damage", iValue, subobj);
                    }

                    iValue = enchantitem.GetValueByEnchantType(ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY);
                    if (iValue > 0) {
                        SetEnchantTypeValueText(iIndex++, "ResourceProduce", iValue, subobj);
                    }
                }

                GameObject itemtemp;
                // Hides the unused slots from iIndex through Enchant4, so the panel is expected to
                // hold children Enchant1 to Enchant4; in the example above Enchant3 and Enchant4
                // are hidden, and an item that is not an EnchantResultItem leaves iIndex at 1 and
                // hides all four.
                for (int index = iIndex; index < 5; index++) {
                    String str = "Enchant" + index.ToString();
                    itemtemp = subobj.transform.FindChild(str).gameObject;
                    NGUITools.SetActive(itemtemp, false);
                }
            }
        }
        else if (m_invenmode == InvenMode.EnchantItem_Second_Material) {
            if (tpearlexplain != null) {
                subobj = tpearlexplain.gameObject;
                NGUITools.SetActive(subobj, true);

                Transform tprobability = subobj.transform.FindChild("ProbabilityLabel");
                if (tprobability != null) {
                    subobj = tprobability.gameObject;
                    labelname = subobj.GetComponent<UILabel>();
                    if (item != null) {
                        // Shows the pearl's ADD_ENCHANTSUCCESS_RATE value as a bonus, so a value
                        // of 15 reads "+15%".
                        labelname.text = "+" + item.GetValueByEnchantType(ObjectTypeEnum.ADD_ENCHANTSUCCESS_RATE).ToString() + "%";
                    }
                }
            }
        }
    }


    /// <summary>
    /// Rebuilds the list from scratch: display mode uses the full inventory builder, the three
    /// enchant modes use the filtered builder, and enchant modes with a current item also show the
    /// unequip button.
    /// </summary>
    void ResetItemList() {
        ClearItemBtns();
        AIObject curObj = m_curAI;
        switch (m_invenmode) {
            case InvenMode.Inven_Display:
                m_CurItemBtnTemplate = m_ItemBtnTemplate;
                InitItemListInven();
                break;
            case InvenMode.EnchantItem_Equip:
                m_CurItemBtnTemplate = m_EnchantItemBtnTemplateForEquip;
                if (m_curItem != null) {
                    SetUnequipBtn();
                }
                InitEnchantItemEquipInven();
                break;
            case InvenMode.EnchantItem_Material:
                m_CurItemBtnTemplate = m_EnchantItemBtnTemplateForMaterial;
                if (m_curItem != null) {
                    SetUnequipBtn();
                }
                InitEnchantItemEquipInven();
                break;
            case InvenMode.EnchantItem_Second_Material:
                m_CurItemBtnTemplate = m_SecondMatItemBtnTemplateForMaterial;
                if (m_curItem != null) {
                    SetUnequipBtn();
                }
                InitEnchantItemEquipInven();
                break;
        };
    }

    /// <summary>
    /// Display-mode builder: walks every registered item, skips items awaiting removal, the current
    /// item and the excluded IDs, then clones the template, records the ID and configures the panel
    /// for the item's category.
    /// </summary>
    void InitItemListInven() {
        NGUITools.SetActive(m_CurItemBtnTemplate, true);
        UIScrollView scrollview = m_InvenScrollPanel.GetComponent<UIScrollView>();

        GameObject subobj = null;

        ItemManager itemmanager = MyGameManager.instance.m_ActivePlayer.m_itemmanager;
        for (int iItemIndex = 0; iItemIndex < itemmanager.m_registeredItems.Count; iItemIndex++) {
            Item item = itemmanager.m_registeredItems[iItemIndex];

            //지워지는 아이템은 인벤에 표시 안함. 
            if (item.m_AfterPacketBreak != 0)
                continue;

            if (item == m_curItem)
                continue;

            if (item.m_UniqueID == m_ExceptItem1 || item.m_UniqueID == m_ExceptItem2 || item.m_UniqueID == m_ExceptItem3)
                continue;

            if (m_invenmode == InvenMode.EnchantItem_Second_Material && item.m_ObjectType != ObjectTypeEnum.ITEM_PEARL)
                continue;

            // The ID is appended before cloning, so the new button's index is the last position in
            // m_ItemIDs; the object name uses the registered-list index instead, which can skip
            // numbers when items are filtered out.
            m_ItemIDs.Add(item.m_UniqueID);
            int iIndexOfItemID = m_ItemIDs.Count - 1;
            GameObject newitem = MyUIManager.instance.NewUIObject(m_CurItemBtnTemplate);
            newitem.transform.localPosition = m_CurItemBtnTemplate.transform.localPosition; ;
            newitem.transform.localScale = m_CurItemBtnTemplate.transform.localScale;
            newitem.name = "InvenItem_" + iItemIndex;

            m_ItemBtns.Add(newitem);

            GameObject childitem1 = newitem.transform.FindChild("ChildItem1").gameObject;

            // Icon, name and the button's type and index tag, shared with the refresh path in
            // UpdateRegisterInvenItems.
            SetCommonItemValue(childitem1, item, iIndexOfItemID);

            // One of ItemEnchant, ItemScroll or ItemPearl is left visible per category: enchant
            // items show stats and a sell button, pearls their success rate and sell button,
            // building gacha items only a sell button, and any other item none of the three.
            if (ItemManager.IsItemEnchantType(item.m_ObjectType)) {
                Transform tpearlexplain = childitem1.transform.FindChild("ItemPearl");
                if (tpearlexplain != null) {
                    // 초기화
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }
                subobj = childitem1.transform.FindChild("ItemScroll").gameObject;
                NGUITools.SetActive(subobj, false);
                subobj = childitem1.transform.FindChild("ItemEnchant").gameObject;
                NGUITools.SetActive(subobj, true);

                EnchantResultItem enchantitem = item as EnchantResultItem;
                SetEnchantItemInInven(subobj, enchantitem, iIndexOfItemID);
            } else if (item.m_ObjectType == ObjectTypeEnum.ITEM_PEARL) {
                Transform texplain = childitem1.transform.FindChild("ItemEnchant");
                if (texplain != null) {
                    // 초기화
                    NGUITools.SetActive(texplain.gameObject, false);
                }
                texplain = childitem1.transform.FindChild("ItemScroll");
                if (texplain != null) {
                    // 초기화
                    NGUITools.SetActive(texplain.gameObject, false);
                }
                texplain = childitem1.transform.FindChild("ItemPearl");
                if (texplain != null) {
                    NGUITools.SetActive(texplain.gameObject, true);

                    SetSecondEnchantMaterilItem(texplain.gameObject, item, iIndexOfItemID);
                }
            } else if (ItemManager.IsBuildingGacha(item.m_ObjectType)) {
                Transform tpearlexplain = childitem1.transform.FindChild("ItemPearl");
                if (tpearlexplain != null) {
                    // 초기화
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }
                subobj = childitem1.transform.FindChild("ItemEnchant").gameObject;
                NGUITools.SetActive(subobj, false);
                subobj = childitem1.transform.FindChild("ItemScroll").gameObject;
                NGUITools.SetActive(subobj, true);

                SetNormalItem(subobj, item, iIndexOfItemID);
            } else {
                Transform tpearlexplain = childitem1.transform.FindChild("ItemPearl");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }
                subobj = childitem1.transform.FindChild("ItemEnchant").gameObject;
                NGUITools.SetActive(subobj, false);
                subobj = childitem1.transform.FindChild("ItemScroll").gameObject;
                NGUITools.SetActive(subobj, false);
            }
        }

        UIGrid grid = NGUITools.FindInParents<UIGrid>(m_CurItemBtnTemplate);
        // Hiding the template after cloning keeps it out of the visible list while the clones stay
        // active.
        NGUITools.SetActive(m_CurItemBtnTemplate, false);

        Coroutine col = StartCoroutine(GridDragPanelRepos(grid, scrollview, true));
    }

    /// <summary>
    /// Picker builder for the enchant modes: admits only pearls in second-material mode and only
    /// enchant-type items otherwise, applies the same removal, current-item and exclusion filters,
    /// and fills each clone directly without the category panels.
    /// </summary>
    void InitEnchantItemEquipInven() {
        NGUITools.SetActive(m_CurItemBtnTemplate, true);
        UIScrollView scrollview = m_InvenScrollPanel.GetComponent<UIScrollView>();

        ItemManager itemmanager = MyGameManager.instance.m_ActivePlayer.m_itemmanager;
        for (int iItemIndex = 0; iItemIndex < itemmanager.m_registeredItems.Count; iItemIndex++) {
            Item item = itemmanager.m_registeredItems[iItemIndex];

            if (m_invenmode == InvenMode.EnchantItem_Second_Material) {
                if (item.m_ObjectType != ObjectTypeEnum.ITEM_PEARL)
                    continue;
            } else if (!ItemManager.IsItemEnchantType(item.m_ObjectType)) {
                continue;
            }

            //지워지는 아이템은 인벤에 표시 안함.
            if (item.m_AfterPacketBreak != 0)
                continue;

            if (item == m_curItem)
                continue;

            if (item.m_UniqueID == m_ExceptItem1 || item.m_UniqueID == m_ExceptItem2 || item.m_UniqueID == m_ExceptItem3)
                continue;

            m_ItemIDs.Add(item.m_UniqueID);
            int iIndexOfItemID = m_ItemIDs.Count - 1;
            GameObject newitem = MyUIManager.instance.NewUIObject(m_CurItemBtnTemplate);
            newitem.transform.localPosition = m_CurItemBtnTemplate.transform.localPosition; ;
            newitem.transform.localScale = m_CurItemBtnTemplate.transform.localScale;
            newitem.name = "EnchantInvenItem_" + iItemIndex;

            m_ItemBtns.Add(newitem);

            GameObject childitem1 = newitem.transform.FindChild("ChildItem1").gameObject;
            UIButtonMessage btnmessage = childitem1.GetComponent<UIButtonMessage>();
            if (btnmessage) {
                // Same tagging as SetCommonItemValue: item type in m_UniqueId and list index in
                // m_iUserData, which GetItemFromButton reads back.
                btnmessage.m_UniqueId = (ulong)item.m_ObjectType;
                btnmessage.m_iUserData = iIndexOfItemID;
            }

            GameObject subobj = childitem1.transform.FindChild("Sprite").gameObject;
            UISprite sprite = subobj.GetComponent<UISprite>();
            if (sprite) {
                sprite.spriteName = MyUIManager.GetObjectTypeIconName((int)item.m_ObjectType);
            }

            subobj = childitem1.transform.FindChild("LabelName").gameObject;
            UILabel labelname = subobj.GetComponent<UILabel>();
            labelname.text = Localization.instance.Get(item.m_ObjectType.ToString());

            // In these templates the Enchant slots are looked up directly under ChildItem1, not
            // under an ItemEnchant panel as in the display template.
            if (m_invenmode == InvenMode.EnchantItem_Equip || m_invenmode == InvenMode.EnchantItem_Material) {
                subobj = childitem1;
                EnchantResultItem enchantitem = item as EnchantResultItem;
                int iIndex = 1;
                if (enchantitem != null) {
                    Int32 iValue = enchantitem.GetValueByEnchantType(ObjectTypeEnum.ADDHP);
                    if (iValue > 0) {
                        SetEnchantTypeValueText(iIndex++, "HP", iValue, subobj);
                    }

                    iValue = enchantitem.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);
                    if (iValue > 0) {
                        SetEnchantTypeValueText(iIndex++, "Damage", iValue, subobj);
                    }

                    iValue = enchantitem.GetValueByEnchantType(ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY);
                    if (iValue > 0) {
                        SetEnchantTypeValueText(iIndex++, "ResourceProduce", iValue, subobj);
                    }
                }

                GameObject itemtemp;
                for (int index = iIndex; index < 5; index++) {
                    String str = "Enchant" + index.ToString();
                    itemtemp = subobj.transform.FindChild(str).gameObject;
                    NGUITools.SetActive(itemtemp, false);
                }
            }
            else if (m_invenmode == InvenMode.EnchantItem_Second_Material) {
                // Pearls in second-material mode show only the success-rate bonus, written only
                // when both the label and its UILabel exist.
                Transform tprobability = childitem1.transform.FindChild("ProbabilityLabel");
                if (tprobability) {
                    labelname = tprobability.gameObject.GetComponent<UILabel>();
                    if (labelname != null && item != null) {
                        labelname.text = "+" + item.GetValueByEnchantType(ObjectTypeEnum.ADD_ENCHANTSUCCESS_RATE).ToString() + "%";
                    }
                }
            }
        }

        UIGrid grid = NGUITools.FindInParents<UIGrid>(m_CurItemBtnTemplate);
        NGUITools.SetActive(m_CurItemBtnTemplate, false);

        Coroutine col = StartCoroutine(GridDragPanelRepos(grid, scrollview, true));
    }

    /// <summary>
    /// Maps a clicked button back to an item through its m_iUserData index into m_ItemIDs; a button
    /// without UIButtonMessage gives ID 0, which returns null without asking the item manager.
    /// </summary>
    Item GetItemFromButton(GameObject btn) {
        UInt64 id = 0;
        UIButtonMessage btnmsg = btn.GetComponent<UIButtonMessage>();
        if (btnmsg) {
            id = m_ItemIDs[btnmsg.m_iUserData];
        }
        if (id == 0) return null;

        return MyGameManager.instance.m_ActivePlayer.m_itemmanager.FindRegistedItem(id);
    }

    /// <summary>
    /// Writes one stat into the child named "Enchant" plus index, so index 2 targets Enchant2.
    /// </summary>
    void SetEnchantTypeValueText(int index, string typename, int ivalue, GameObject parent) {
        String str = "Enchant" + index.ToString();
        GameObject elem = parent.transform.FindChild(str).gameObject;
        if (elem != null) {
            MyUIManager.instance.SetEnchantTypeValue(elem, typename, ivalue);
        }
    }

    /// <summary>
    /// Sends a sale request at the displayed price but leaves the button in place; it is hidden
    /// only when the OnRecv_ItemSell event arrives.
    /// </summary>
    public void OnSellBtn(GameObject sender) {
        Item sellitem = GetItemFromButton(sender);
        if (sellitem == null) {
            return;   // no item
        }

        if (sellitem.m_xmlData == null)
            return;

        // Sell price is 51% of the buy price truncated, with a minimum of 1: BuyGold 10 gives 5.1
        // and sells for 5, BuyGold 1 gives 0.51, truncates to 0 and becomes 1. SetItemSellBtn
        // shows the same figure.
        float siegegold = sellitem.m_xmlData.m_BuyGold;
        siegegold *= 0.51f;
        int sellgold = (int)(siegegold);
        if (sellgold <= 0)
            sellgold = 1;

        GamePacketSend.instance.ItemSell(sellitem.m_UniqueID, sellgold);
    }

    public void OnEnchantBtn(GameObject sender) {
        Item item = GetItemFromButton(sender);
        if (item == null) {
            return;   // no item
        }
        
    }

    /// <summary>
    /// Equip choice: with no target ID it returns without leaving the window; otherwise it equips
    /// the item on m_curAI when one is known, passes the item to the receiver, and reaches
    /// MoveToPrevWindow even when the button maps to no item.
    /// </summary>
    public void OnEnchantItemEquipBtn(GameObject sender) {
        Item equipitem = GetItemFromButton(sender);

		if (m_CurObjID == 0) {
			return;
		}

		if (equipitem != null) {
			if (m_curAI != null) {
				MyGameManager.instance.m_ActivePlayer.m_itemmanager.SetEnchantItem(m_curAI, equipitem);
			}
			if (m_EventReceiver != null) {
				if (m_szEventName.Length > 0) {
					m_EventReceiver.SendMessage(m_szEventName, equipitem, SendMessageOptions.DontRequireReceiver);
				}
			}

		}

		MoveToPrevWindow(sender);
	}

    /// <summary>
    /// Unequip: in equip mode the war path uses the stored object ID and type with m_curItem and
    /// resets the item's enchant UID to 0, while the other path reads everything from m_curAI and
    /// calls RemoveEnchantItem even when it had no item to report. In every mode the receiver is
    /// then told, with m_curItem as argument when set and with none otherwise.
    /// </summary>
    public void OnUnEquipBtn(GameObject sender) {        
        if (m_invenmode == InvenMode.EnchantItem_Equip) {
			if (m_bMyHeroEquipInvenInWar) {
				if (m_CurObjID == 0) {
					return;
				}      
                Item citem = m_curItem;
                if (citem != null)
                {
                    GamePacketSend.instance.ChangeItemUnEquip(m_CurObjID, (int)m_CurObjType, citem.m_UniqueID);
                    MyGameManager.instance.m_ActivePlayer.m_itemmanager.SetEnchantItemUID(0, citem);
                }
			} else {
				if (m_curAI != null) {
					if (m_curAI.m_EnchantRetItem != null)
					{
						GamePacketSend.instance.ChangeItemUnEquip(m_curAI.m_IO.m_UniqueId, (int)m_curAI.m_AIRecord.m_ObjectTypeEnum, m_curAI.m_EnchantRetItem.m_UniqueID);
					}
					MyGameManager.instance.m_ActivePlayer.m_itemmanager.RemoveEnchantItem(m_curAI);
				}
			}
        }

        if (m_EventReceiver != null) {
            if (m_szEventName.Length > 0) {
				if (m_curItem != null) {
					m_EventReceiver.SendMessage(m_szEventName, m_curItem, SendMessageOptions.DontRequireReceiver);
				} else {
					m_EventReceiver.SendMessage(m_szEventName, SendMessageOptions.DontRequireReceiver);
				}
            }
        }

		MoveToPrevWindow(sender);
	}

    /// <summary>
    /// Material choice: a valid item is passed to the receiver, and a button without one still
    /// reaches MoveToPrevWindow.
    /// </summary>
    public void OnSelectEnchantMatItemBtn(GameObject sender) {
        Item retitem = GetItemFromButton(sender);
        if (retitem != null) {
            if (m_EventReceiver != null) {
                if (m_szEventName.Length > 0) {
                    m_EventReceiver.SendMessage(m_szEventName, retitem, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

		MoveToPrevWindow(sender);
	}

    #region message assister
    /// <summary>
    /// Starts a refresh batch: call this, queue IDs with RegisterUpdateItem, then apply them with
    /// OnEndEnchantEvent.
    /// </summary>
    public void RegisterUpdateItemStart() {
        m_NeedToUpdateItems.Clear();
    }

    /// <summary>
    /// ID 0 means no item and is never queued; a duplicate ID is queued again but only adds lookup
    /// work.
    /// </summary>
    public void RegisterUpdateItem(UInt64 nid) {
        if (nid == 0) return;
        m_NeedToUpdateItems.Add(nid);
    }

    public void OnEndEnchantEvent() {
        UpdateRegisterInvenItems();
    }

    /// <summary>
    /// Hides the button for an item ID instead of destroying it so every other button's stored
    /// index stays valid. An ID not in the list leaves iIndex at m_ItemIDs.Count, which equals
    /// m_ItemBtns.Count and skips the body; the m_iUserData check confirms the button belongs to
    /// that slot before it is hidden.
    /// </summary>
    public void OnItemRemoveEvent(UInt64 nItemID) {
        //인벤에서 아아템 삭제한다.
        int iIndex = 0;
        for (iIndex = 0; iIndex < m_ItemIDs.Count; iIndex++) {
            if (m_ItemIDs[iIndex] == nItemID) {
                break;
            }
        }

        if (iIndex < m_ItemBtns.Count) {
            GameObject child1 = m_ItemBtns[iIndex].transform.FindChild("ChildItem1").gameObject;
            if (child1 != null) {
                UIButtonMessage Btnmsg = child1.GetComponent<UIButtonMessage>();
                if (Btnmsg) {
                    if (Btnmsg.m_iUserData == iIndex) {
                        // The grid is asked to reposition after the button is hidden.
                        UIGrid grid = NGUITools.FindInParents<UIGrid>(m_ItemBtns[iIndex]);
                        NGUITools.SetActive(m_ItemBtns[iIndex], false);
                        if (grid != null) {
                             grid.Reposition();     
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Convenience form: queues up to three IDs, ignoring zeros, and applies them at once.
    /// </summary>
    public void UpdateRegisterInvenItems(UInt64 nitem1, UInt64 nitem2, UInt64 nitem3) {
        RegisterUpdateItemStart();
        RegisterUpdateItem(nitem1);
        RegisterUpdateItem(nitem2);
        RegisterUpdateItem(nitem3);
        UpdateRegisterInvenItems();
    }

    /// <summary>
    /// Enchant modes rebuild the whole list. Display mode refreshes only buttons whose ID is
    /// queued: a queued ID no longer registered is hidden through OnItemRemoveEvent, otherwise
    /// icon, name and category panel are rewritten in place at the same index. With m_ItemIDs [7,
    /// 9, 12] and queue [9], only the second button is touched.
    /// </summary>
    void UpdateRegisterInvenItems() {
        if (m_invenmode != InvenMode.Inven_Display) {
            ResetItemList();
            return;
        }
        for (int i = 0; i < m_ItemIDs.Count; i++) {
            if (m_ItemIDs[i] == 0)
                continue;
            if (i >= m_ItemBtns.Count)
                continue;
            //재 셋팅을 반드시 해야하는것 이 리스트 안에 없으면 스킵.
            bool bFind = false;
            // Linear search of the queue for each listed ID.
            for (int Updateindex = 0; Updateindex < m_NeedToUpdateItems.Count; Updateindex++) {
                if (m_ItemIDs[i] == m_NeedToUpdateItems[Updateindex]) {
                    bFind = true;
                    break;
                }
            }
            if (!bFind)
                continue;

            Item item = MyGameManager.instance.m_ActivePlayer.m_itemmanager.FindRegistedItem(m_ItemIDs[i]);
            if (item == null) {
                OnItemRemoveEvent(m_ItemIDs[i]);
                continue;
            }

            GameObject childitem1 = m_ItemBtns[i].transform.FindChild("ChildItem1").gameObject;

            SetCommonItemValue(childitem1, item, i);

            GameObject subobj = null;

            // Same category rules as InitItemListInven, but every panel is looked up with a null
            // check before it is toggled.
            if (ItemManager.IsItemEnchantType(item.m_ObjectType)) {
                Transform tpearlexplain = childitem1.transform.FindChild("ItemPearl");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }
                tpearlexplain = childitem1.transform.FindChild("ItemScroll");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }

                tpearlexplain = childitem1.transform.FindChild("ItemEnchant");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, true);
                    subobj = tpearlexplain.gameObject;
                }

                EnchantResultItem enchantitem = item as EnchantResultItem;
                SetEnchantItemInInven(subobj, enchantitem, i);
            }
            else if (item.m_ObjectType == ObjectTypeEnum.ITEM_PEARL) {
                Transform tpearlexplain = childitem1.transform.FindChild("ItemPearl");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, true);
                    subobj = tpearlexplain.gameObject;
                }

                tpearlexplain = childitem1.transform.FindChild("ItemScroll");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }

                tpearlexplain = childitem1.transform.FindChild("ItemEnchant");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }

                SetSecondEnchantMaterilItem(subobj, item, i);
            }
            else if (ItemManager.IsBuildingGacha(item.m_ObjectType)) {
                Transform tpearlexplain = childitem1.transform.FindChild("ItemPearl");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }

                tpearlexplain = childitem1.transform.FindChild("ItemEnchant");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }

                tpearlexplain = childitem1.transform.FindChild("ItemScroll");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, true);
                    SetNormalItem(tpearlexplain.gameObject, item, i);
                }
            }
            else {
                Transform tpearlexplain = childitem1.transform.FindChild("ItemPearl");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }

                tpearlexplain = childitem1.transform.FindChild("ItemEnchant");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }

                tpearlexplain = childitem1.transform.FindChild("ItemScroll");
                if (tpearlexplain != null) {
                    NGUITools.SetActive(tpearlexplain.gameObject, false);
                }
            }
        }
    }

    /// <summary>
    /// Tags the button with the item's type and list index and sets icon and localized name;
    /// missing children or components are skipped.
    /// </summary>
    void SetCommonItemValue(GameObject childitem, Item item, int iIndexOfItemID) {
        Transform childindex;
        UIButtonMessage btnmsg = childitem.GetComponent<UIButtonMessage>();
        if (btnmsg) {
            btnmsg.m_UniqueId = (ulong)item.m_ObjectType;
            btnmsg.m_iUserData = iIndexOfItemID;
        }

        childindex = childitem.transform.FindChild("Sprite");
        if (childindex) {
            GameObject subobj = childindex.gameObject;
            UISprite sprite = subobj.GetComponent<UISprite>();
            if (sprite) {
                sprite.spriteName = MyUIManager.GetObjectTypeIconName((int)item.m_ObjectType);
            }
        }

        childindex = childitem.transform.FindChild("LabelName");
        if (childindex) {
            GameObject subobj = childindex.gameObject;
            UILabel labelname = subobj.GetComponent<UILabel>();
            if (labelname) {
                // The localization key is the enum name of the item type.
                labelname.text = Localization.instance.Get(item.m_ObjectType.ToString());
            }
        }
    }

    /// <summary>
    /// Fills an ItemEnchant panel: up to three stat lines in order, hides the remaining slots
    /// through Enchant4, and tags its EnchantBtn and SellBtn with the list index so OnEnchantBtn
    /// and OnSellBtn can find the item.
    /// </summary>
    void SetEnchantItemInInven(GameObject parentobj, EnchantResultItem enchantitem, int iIndexOfItemID) {
        // 아이템 스탯을 셋팅한다.
        int iIndex = 1;

        Int32 iValue = enchantitem.GetValueByEnchantType(ObjectTypeEnum.ADDHP);
        if (iValue > 0) {
            SetEnchantTypeValueText(iIndex++, "HP", iValue, parentobj);
        }
        iValue = enchantitem.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);
        if (iValue > 0) {
            SetEnchantTypeValueText(iIndex++, "Damage", iValue, parentobj);
        }
        iValue = enchantitem.GetValueByEnchantType(ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY);
        if (iValue > 0) {
            SetEnchantTypeValueText(iIndex++, "ResourceProduce", iValue, parentobj);
        }

        Transform childindex;
        GameObject subobj;

        for (int index = iIndex; index < 5; index++) {
            String str = "Enchant" + index.ToString();
            childindex = parentobj.transform.FindChild(str);
            if (childindex) {
                subobj = childindex.gameObject;
                NGUITools.SetActive(subobj, false);
            }
        }

        childindex = parentobj.transform.FindChild("EnchantBtn");
        if (childindex) {
            subobj = childindex.gameObject;
            UIButtonMessage btnmsg = subobj.GetComponent<UIButtonMessage>();
            if (btnmsg) {
                btnmsg.m_iUserData = iIndexOfItemID;
                btnmsg.m_UniqueId = (ulong)enchantitem.m_ObjectType;
            }
        }

        childindex = parentobj.transform.FindChild("SellBtn");
        if (childindex) {
            SetItemSellBtn(childindex.gameObject, iIndexOfItemID, enchantitem.m_xmlData);
        }
    }

    /// <summary>
    /// Tags a sell button with the list index and the XML item type, or NONE without XML data, and
    /// shows the sale price, or "0" without XML data; OnSellBtn sends nothing for such an item.
    /// </summary>
    void SetItemSellBtn(GameObject btnobj, int iIndexOfItemID, ItemXml itemxml) {
        UIButtonMessage btnmsg = btnobj.GetComponent<UIButtonMessage>();
        if (btnmsg) {
            btnmsg.m_iUserData = iIndexOfItemID;
            if (itemxml != null) {
                btnmsg.m_UniqueId = (ulong)itemxml.m_ObjectType;
            } else {
                btnmsg.m_UniqueId = (ulong)ObjectTypeEnum.NONE;
            }
        }
        Transform childindex = btnobj.transform.FindChild("CurrencyType");
        childindex = btnobj.transform.FindChild("CurrencyValue");
        if (childindex) {
            GameObject subobj = childindex.gameObject;
            UILabel labelname = subobj.GetComponent<UILabel>();
            if (labelname) {
                if (itemxml != null) {
                    // Same 51% truncation and minimum of 1 as OnSellBtn, so the shown price equals
                    // the price sent.
                    float siegegold = itemxml.m_BuyGold;
                    siegegold *= 0.51f;
                    int sellgold = (int)(siegegold);
                    if (sellgold <= 0)
                        sellgold = 1;
                    labelname.text = sellgold.ToString();
                } else {
                    labelname.text = "0";
                }
            }
        }
    }

    /// <summary>
    /// Building gacha items get only their sell button filled.
    /// </summary>
    void SetNormalItem(GameObject parentobj, Item item, int iIndexOfItemID) {
        Transform childindex = parentobj.transform.FindChild("SellBtn");
        if (childindex) {
            SetItemSellBtn(childindex.gameObject, iIndexOfItemID, item.m_xmlData);
        }
    }

    /// <summary>
    /// Pearl panel: hides the sell button in second-material mode and shows and fills it otherwise,
    /// then shows the success-rate bonus only when the item has XML data.
    /// </summary>
    void SetSecondEnchantMaterilItem(GameObject parentobj, Item item, int iIndexOfItemID) {
        Transform childindex = parentobj.transform.FindChild("SellBtn");
        if (childindex) {
            if (m_invenmode == InvenMode.EnchantItem_Second_Material) {
                NGUITools.SetActive(childindex.gameObject, false);
            } else {
                NGUITools.SetActive(childindex.gameObject, true);
                SetItemSellBtn(childindex.gameObject, iIndexOfItemID, item.m_xmlData);
            }
        }

        childindex = parentobj.transform.FindChild("ProbabilityLabel");
        if (childindex) {
            GameObject subobj = childindex.gameObject;
            UILabel labelname = subobj.GetComponent<UILabel>();
            if (labelname && item.m_xmlData != null) {
                labelname.text = "+" + item.GetValueByEnchantType(ObjectTypeEnum.ADD_ENCHANTSUCCESS_RATE).ToString() + "%";
            }
        }
    }

    public void OnDeactivatePrevWindow(GameObject sender) {
    }

    /// <summary>
    /// Ignored while the window is inactive; for OnRecv_ItemSell the argument must be a boxed
    /// UInt64 item ID, which is unboxed and hidden from the list.
    /// </summary>
    public void OnRUIEvent(RUIEvent eventobj) {
        if (this.gameObject.activeSelf == false)
            return;

        if (eventobj.m_szEventName == "OnRecv_ItemSell") {
            UInt64 id = (UInt64)eventobj.m_objArg;
            OnItemRemoveEvent(id);
        }
    }
    #endregion

    /// <summary>
    /// Writes "items / capacity", where items counts every registered item, including ones hidden
    /// from the list, and capacity sums m_SiloCapacity over each WAREHOUSE in m_CachedMyHide; 12
    /// items with warehouses of 20 and 30 show "12 / 50". A null map gives capacity 0.
    /// </summary>
    public void UpdateItemCount()
    {
        int curcapable = 0;
        int itemnum = MyGameManager.instance.m_ActivePlayer.m_itemmanager.m_registeredItems.Count;
        Dictionary<UInt64, IsoObject> objectmap = MyGameManager.instance.m_ActivePlayer.m_CachedMyHide;

        if (objectmap != null)
        {
            foreach (KeyValuePair<UInt64, IsoObject> curitem in objectmap)
            {
                if (curitem.Value.m_AIO.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.WAREHOUSE)
                {
                    curcapable += curitem.Value.m_AIO.m_ObjectLevelRecord.m_SiloCapacity;
                }
            }
        }

        if (m_LabelItemNum != null)
        {
            NGUITools.SetActive(m_LabelItemNum, true);
            UILabel labelname = m_LabelItemNum.GetComponent<UILabel>();
            if (labelname)
            {
                labelname.text = itemnum.ToString() + " / " + curcapable.ToString();
            }
        }
    }
}
