/*
 * Keeps one game client's items. It holds owned items in three orderings: plain arrival order,
 * per-type lists sorted by level, and a display list sorted by the align-order table. It also
 * holds equipped items, registered enchant items, and the buff skills made active by equipped
 * buff-skill items. Registering builds an item through MakeGachaItem and then attaches it to a
 * parent found in the client's m_dicTotalObject, calling that object's AI hooks; unregistering
 * detaches it through the matching hooks before dropping it from the lists. Buff-skill changes go
 * through OnEquipBuffSkill or OnUnequipBuffSkill first, then through OnEquipChangeBuffSkillItem to
 * tell the parent. Static predicates sort ObjectTypeEnum values into numeric ranges.
 */
using System;
using System.Collections.Generic;

public class ItemManager
{
    public GameClient  m_Client;
    /// <summary>
    /// Counts RegisterGachaItem calls, stack merges included, since the last
    /// OnEnterResultScene_NewItemInfoHero reset; ClearAllItems leaves it unchanged.
    /// </summary>
    public int         m_NumNewItem;

    // 인벤토리에 있는 아이템
    public List<Item> m_registeredItems = new List<Item>();

    // 가챠 /레고/하트/ 재료 아이템
    public List<GachaItem> m_GachaItems = new List<GachaItem>();

    /// <summary>
    /// Per-type lists kept in ascending level order by RegistGachaItem; a new item goes in front of
    /// the first entry of equal or higher level.
    /// </summary>
    public Dictionary<ObjectTypeEnum, List<GachaItem>> m_GachaItemsByType = new Dictionary<ObjectTypeEnum, List<GachaItem>>();
    //내가 사용하고 있는 아이템
    public List<UsingGachaItem> m_UsingItems = new List<UsingGachaItem>();
    /// <summary>
    /// Buff-skill items fitted to a skill-buff building; AddBuffSkillListSub and
    /// GetEquipedBuffSkill read their candidates from here.
    /// </summary>
    public List<UsingGachaItem> m_BuffSkillItems = new List<UsingGachaItem>();
    // 버프 스킬 전투
    public List<BuffSkillXml> m_ActiveBuffSkills = new List<BuffSkillXml>();
    /// <summary>
    /// Raid-only counterpart of m_ActiveBuffSkills, rebuilt from scratch by each
    /// SetActiveBuffSkills call.
    /// </summary>
    public List<BuffSkillXml> m_ActiveBuffSkills_TempRaid = new List<BuffSkillXml>();
    /// <summary>
    /// Read only by GetNewItemCount and emptied by ClearAllItems here.
    /// </summary>
    public List<GachaItem> m_NewItems = new List<GachaItem>();
    /// <summary>
    /// Owned items ordered by the type order from ObjectAlignOrderXmlDb, then by level, as
    /// maintained by RegisterRegistedItem.
    /// </summary>
    public List<GachaItem> m_RegitItems = new List<GachaItem>();
    public int m_MaxMaterialNum = 30;

    /// <summary>
    /// Static, so one counter is shared by every ItemManager and survives ClearAllItems.
    /// </summary>
    private static UInt32 _NewItemID = 1000;

    static public UInt32 GetNewItemID()
    {
        // Post-increment: the first call returns 1000 and leaves 1001 for the next.
        return _NewItemID++;
    }

    //가챠 정보 또는 가챠 해금 정보 조합할때 필요한 정보 
    public ItemManager(GameClient a_Client)
    {
        m_Client = a_Client;
    }

    public void ClearAllItems()
    {
        // Empties every list and index; m_NumNewItem and the static id counter are not reset.
        m_registeredItems.Clear();
        m_GachaItems.Clear();
        m_GachaItemsByType.Clear();

        m_UsingItems.Clear();
        m_BuffSkillItems.Clear();

        m_ActiveBuffSkills.Clear();
        m_ActiveBuffSkills_TempRaid.Clear();

        m_NewItems.Clear();
        m_RegitItems.Clear();
    }

    // 가챠 정보에 가챠 해금에 관한 정보가 있으니 이걸로 다해야함 
    public GachaItem MakeGachaItem(ulong a_AIO, ObjectGroupEnum a_Grp, ObjectTypeEnum a_Type, int a_Lev, int _num, bool a_Equiped)
    {
        GachaItem retItem = null;

        // The gem check comes first, so a gem becomes an EnchantResultItem even when a_Equiped is
        // true.
        if (IsItemEnchantType(a_Type))
        {
            retItem = new EnchantResultItem(); // EquipItem or Goods 
        }
        else if (a_Equiped)
        {
            retItem = new UsingGachaItem();
        }
        else
        {
            retItem = new GachaItem();
        }

        retItem.m_UniqueID = a_AIO;
        retItem.m_ObjectGroup = a_Grp;
        retItem.m_ObjectType = a_Type;
        retItem.m_Level = a_Lev;
        retItem.m_Stack = _num;
        // Every new item starts detached; MakeUsingItem sets the parent afterwards from its own
        // argument.
        retItem.m_ParentAIO = 0;
       

        retItem.m_GameClient = m_Client;
        
        retItem.m_ItemState = ItemState.NONE;

        // Runs after all fields are filled, so the item's own setup sees its final type, level and
        // stack.
        retItem.InitItemData();
        return retItem;
    }

    public UsingGachaItem MakeUsingItem(ulong _AIO, ObjectGroupEnum _grp, ObjectTypeEnum _type, int _lev, int _num
                                            , ulong _parentAIO, int _selectStat, int _parentType = 0, ItemState state = ItemState.NONE, bool _isBuilding = false, bool _isSkillBuffBuilding = false)
    {
        // An id already in use is treated as more of the same item: its stack grows and the other
        // arguments (parent, state, flags) are ignored.
        GachaItem t_item = FindUsingGachaItem(_AIO);
        if (t_item != null)
        {
            t_item.m_Stack += _num;
            UsingGachaItem t_useItem = t_item as UsingGachaItem; ;
            // Removing and re-adding moves the merged item to the end of m_UsingItems.
            bool b_ret = m_UsingItems.Remove(t_useItem);
            m_UsingItems.Add(t_useItem);
            return t_useItem;
        }


        t_item = MakeGachaItem(_AIO, _grp, _type, _lev, _num, true);
        UsingGachaItem useItem = t_item as UsingGachaItem;
        // The item joins m_UsingItems before it is attached, because SetEnchantItem(AIObject,
        // ulong) below looks it up in that list by id.
        m_UsingItems.Add(useItem);
        useItem.m_ParentAIO = _parentAIO;
        useItem.m_SelectStat = _selectStat;
        useItem.m_ItemState = state;
        useItem.m_IsBuilding = _isBuilding;
        useItem.m_IsSkillBuffBuilding = _isSkillBuffBuilding;
        useItem.m_ParentType = _parentType;

        if (IsItemEnchantType(_type))//EnchantResultItem and Goods(EquipItem)
        {
            // Item table data is keyed by type and level; InitEnchantItemData runs only when an
            // entry exists.
            t_item.m_xmlData = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(_type, _lev);
            if (t_item.m_xmlData != null)
            {
                EnchantResultItem equip = t_item as EnchantResultItem;
                equip.InitEnchantItemData();
            }

            // A gem is fitted only when it is in the NONE state, has a parent, and that parent is
            // present in m_dicTotalObject.
            if (useItem.m_ItemState == ItemState.NONE && useItem.m_ParentAIO != 0)
            {
                if (m_Client.m_dicTotalObject.ContainsKey(_parentAIO))
                {
                    IsoObject target = m_Client.m_dicTotalObject[_parentAIO];
                    bool b_ret = SetEnchantItem(target.m_AIO, _AIO);
                }
            }
        }
        else if (_grp == ObjectGroupEnum.MOVEUNIT || _grp == ObjectGroupEnum.HERO) //유닛 
        {
            // Units and heroes are told through their AI's OnEquipUnitItem; a parent missing from
            // the dictionary is skipped silently.
            if (m_Client.m_dicTotalObject.ContainsKey(_parentAIO))
            {
                IsoObject target = m_Client.m_dicTotalObject[_parentAIO];
                if (target != null)
                {
                    if (target.m_AIO != null )
                    {
                        target.m_AIO.OnEquipUnitItem(useItem);

                    }
                }
            }
        }
        else if (_grp == ObjectGroupEnum.BUFFSKILL && _isSkillBuffBuilding)
        {
            // Updates the active buff list first, then tells the parent's chain, which reads
            // m_BuffSkillItems as updated by the first call.
            OnEquipBuffSkill(useItem);
            OnEquipChangeBuffSkillItem(useItem);
        }
        else if (_grp == ObjectGroupEnum.ITEM && _isBuilding)
        {
            if (IsBuildingEnchantType(_type))
            {
                // The parent id must be in m_dicTotalObject here, because the indexer is used
                // without a ContainsKey check.
                IsoObject target = m_Client.m_dicTotalObject[_parentAIO];
                if (target != null)
                {
                    if (target.m_AIO != null)
                    {
                        target.m_AIO.OnEquipBuildingEnchantItem(useItem);
                    }
                }
            }
        }
        return useItem;
    }

    /// <summary>
    /// Example: levels [1,3,5] and a new level 3 item inserts at index 1, ahead of the existing
    /// level 3; an unseen type gets its own one-item list.
    /// </summary>
    void RegistGachaItem(GachaItem a_Item) // 타입별 리스트 , 번호별 리스트에 넣어준다 
    {
        if (m_GachaItemsByType.ContainsKey(a_Item.m_ObjectType))
        {
            int i = 0;
            List<GachaItem> t_list = m_GachaItemsByType[a_Item.m_ObjectType];

            foreach (GachaItem item in t_list)
            {
                if (a_Item.m_Level <= item.m_Level)
                {
                    t_list.Insert(i, a_Item);
                    return;
                }
                ++i;
            }
            t_list.Add(a_Item);
        }
        else
        {
            List<GachaItem> t_list = new List<GachaItem>();
            t_list.Add(a_Item);
            m_GachaItemsByType.Add(a_Item.m_ObjectType, t_list);
        }

    }

    void RemoveRegistGachaItem(GachaItem a_Item)
    {
        if (m_GachaItemsByType.ContainsKey(a_Item.m_ObjectType))
        {
            List<GachaItem> t_list = m_GachaItemsByType[a_Item.m_ObjectType];

            foreach (GachaItem item in t_list)
            {
                if (a_Item == item)
                {
                    // Returning right after Remove stops the foreach before it would advance over
                    // the changed list.
                    bool b_ret = t_list.Remove(a_Item);
                    return;
                }

            }
        }
    }

    // 가챠 정보에 가챠 해금에 관한 정보가 있으니 이걸로 다해야함 
    public GachaItem RegisterGachaItem(ulong _AIO, ObjectGroupEnum _grp, ObjectTypeEnum _type, int _lev, int _num, ulong a_BuildingAIO, int _idx = -1)
    {
        // A known id merges stacks and moves to the end of m_GachaItems; the per-type and display
        // lists keep their order, and it still counts as a new item.
        GachaItem t_item = FindGachaItem(_AIO);
        if (t_item != null)
        {
            t_item.m_Stack += _num;
            bool b_ret = m_GachaItems.Remove(t_item);
            m_GachaItems.Add(t_item);
            t_item.m_Ignorable = true;
            m_NumNewItem++;
            if (RUIEventMgr.instance != null)
            {
                RUIEventMgr.instance.SendEvent("OnUpdateNumNewItem", null);
            }
            return t_item;
        }

        t_item = MakeGachaItem(_AIO, _grp, _type, _lev, _num, false);
        // Example with Count 5: _idx 4 (Count-1) or -1 appends, while _idx 3 inserts at 3; an
        // index equal to Count-1 therefore appends rather than going in front of the last item.
        if (_idx < 0 || m_GachaItems.Count - 1 <= _idx)
        {
            m_GachaItems.Add(t_item);
        }
        else
        {
            m_GachaItems.Insert(_idx, t_item);
        }

        // A new item is indexed in both derived lists so that they stay in step with m_GachaItems.
        RegistGachaItem(t_item);
        RegisterRegistedItem(t_item);
        t_item.m_Ignorable = true;
        m_NumNewItem++;
        if (RUIEventMgr.instance != null) RUIEventMgr.instance.SendEvent("OnUpdateNumNewItem", null);

        return t_item;


    }

    /// <summary>
    /// Scans m_RegitItems run by run, checking the table order of each type run once when the type
    /// changes. For example, with runs of order [1,3] and a target of order 2, the item is inserted
    /// at the start of the order-3 run. A type with no order (negative) is appended at the end.
    /// </summary>
    void RegisterRegistedItem(GachaItem a_Item)
    {
        ObjectTypeEnum prevType = ObjectTypeEnum.NONE;
        ObjectAlignOrderXmlDb db = MyGameManager.instance.m_XmlDb.m_ObjectAlignOrderXmlDb;
        int targetOrder = db.GetTypeOrder(a_Item.m_ObjectType);
        if (targetOrder < 0)
        {
            m_RegitItems.Add(a_Item);
            return;
        }

        for (int i = 0; i < m_RegitItems.Count; ++i)
        {
            ObjectTypeEnum nowType = m_RegitItems[i].m_ObjectType;
            if (prevType != nowType)
            {
                prevType = nowType;
                int nowOrder = db.GetTypeOrder(nowType);
                // Inside a run of equal order, the item goes before the first entry of another
                // type or the first entry of higher level; equal levels stay ahead of it because
                // the level test is strict.
                if (targetOrder == nowOrder)
                {
                    for (int j = i; j < m_RegitItems.Count; ++j)
                    {
                        if (a_Item.m_ObjectType != m_RegitItems[j].m_ObjectType)
                        {
                            m_RegitItems.Insert(j, a_Item);
                            return;
                        }
                        if (a_Item.m_Level < m_RegitItems[j].m_Level)
                        {
                            m_RegitItems.Insert(j, a_Item);
                            return;
                        }
                    }
                    // Reaching the end of the list inside the matching run falls through to the
                    // append below.
                    break;
                }
                else if (targetOrder < nowOrder)
                {
                    m_RegitItems.Insert(i, a_Item);
                    return;
                }
            }
        }
        m_RegitItems.Add(a_Item);
    }
    void UnRegisterRegistedItem(GachaItem a_Item)
    {
        // Break right after Remove so that the foreach does not continue over the changed list.
        foreach (GachaItem item in m_RegitItems)
        {
            if (a_Item == item)
            {
                bool ret = m_RegitItems.Remove(a_Item);
                break;
            }
        }

    }

    /// <summary>
    /// Builds a fresh item for m_registeredItems and, when it has a building parent, fits it there.
    /// </summary>
    public Item RegistItem(ObjectTypeEnum a_ItemType, ulong a_Aio, ulong a_BuildingAio, int a_Lev)
    {
        Item retItem = null;
        if (IsItemEnchantType(a_ItemType))
        {
            retItem = new EnchantResultItem(); // EquipItem or Goods 
        }
        else
        {
            retItem = new Item();
        }
        retItem.m_UniqueID = a_Aio;
        retItem.m_ObjectType = a_ItemType;
        retItem.m_Level = a_Lev;

        retItem.m_ParentAIO = a_BuildingAio;

        retItem.m_GameClient = m_Client;

        // Types 2700-2799 skip SetEquipData.
        if (IsBuyUnlockSkillItem(a_ItemType) == false)
        {
            retItem.SetEquipData();
        }

        // Contains uses Item's equality; a match throws a plain Exception.
        if (m_registeredItems.Contains(retItem))
        {
            throw (new Exception());
        }
        else
        {
            m_registeredItems.Add(retItem);
        }

        // A nonzero parent must exist in m_dicTotalObject or an Exception is thrown, even though
        // the item is already in m_registeredItems at that point. SetEnchantItem then looks a_Aio
        // up among equipped items (m_UsingItems).
        if (retItem.m_ParentAIO != 0)
        {
            if (m_Client.m_dicTotalObject.ContainsKey(a_BuildingAio))
            {
                IsoObject build = m_Client.m_dicTotalObject[a_BuildingAio];

                bool b_ret = SetEnchantItem(build.m_AIO, a_Aio);
            }
            else
            {
                throw (new Exception());
            }
        }


        return retItem;
    }

    /// <summary>
    /// Only a UsingGachaItem currently in m_UsingItems is handled. Detaching mirrors the category
    /// branches of MakeUsingItem.
    /// </summary>
    public bool UnregistUsingItem(Item a_RegisteredItem)
    {
        UsingGachaItem t_using = a_RegisteredItem as UsingGachaItem;
        if (t_using == null) return false;

        if (!m_UsingItems.Contains(t_using)) return false;

        if (a_RegisteredItem.m_ParentAIO != 0)
        {
            if (IsItemEnchantType(a_RegisteredItem.m_ObjectType))
            {
                if (m_Client.m_dicTotalObject.ContainsKey(a_RegisteredItem.m_ParentAIO))
                {
                    IsoObject target = m_Client.m_dicTotalObject[a_RegisteredItem.m_ParentAIO];

                    bool b_ret = RemoveEnchantItem(target.m_AIO, a_RegisteredItem);
                }
            }
            else if (t_using.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT || t_using.m_ObjectGroup == ObjectGroupEnum.HERO)
            {
                if (m_Client.m_dicTotalObject.ContainsKey(a_RegisteredItem.m_ParentAIO))
                {
                    IsoObject target = m_Client.m_dicTotalObject[a_RegisteredItem.m_ParentAIO];
                    target.m_AIO.OnReleaseUnitItem(t_using);
                }
            }
            else if (t_using.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL && t_using.m_IsSkillBuffBuilding)
            {
                // Runs while m_ParentAIO is still set, because OnEquipChangeBuffSkillItem follows
                // it to find the parent to notify; the parent is cleared at the end of the block.
                OnUnequipBuffSkill(t_using);
                OnEquipChangeBuffSkillItem(t_using);
            }
            else if (t_using.m_ObjectGroup == ObjectGroupEnum.ITEM && a_RegisteredItem.m_IsBuilding)
            {
                if (IsBuildingEnchantType(a_RegisteredItem.m_ObjectType))
                {
                    IsoObject target = m_Client.m_dicTotalObject[a_RegisteredItem.m_ParentAIO];
                    if (target != null)
                    {
                        if (target.m_AIO != null)
                        {
                            // The parent is cleared before the same OnEquipBuildingEnchantItem
                            // hook used for equipping is called, so the building receives an item
                            // with no parent.
                            t_using.m_ParentAIO = 0;
                            target.m_AIO.OnEquipBuildingEnchantItem(t_using);
                        }
                    }
                }
            }
            t_using.m_ParentAIO = 0;

        }

        // The item leaves m_UsingItems only after every detach hook has run; the result is true
        // even when no parent branch applied.
        bool b_ret_list = m_UsingItems.Remove(t_using);
        return true;
    }

    void OnRegisterArrayGacha(GachaItem a_Item)
    {
        // Walks backwards because UnregistUsingItem removes entries from m_UsingItems, and earlier
        // indices stay valid that way.
        for (int i = m_UsingItems.Count - 1; i >= 0; --i)
        {
            UsingGachaItem target = m_UsingItems[i];
            if (target.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
            {
                if (target.m_ParentAIO != 0 && target.m_ParentAIO == a_Item.m_UniqueID)
                {
                    // Only the buff-skill children of a_Item whose building flag equals
                    // a_Item.m_IsLevelUpDown are unequipped.
                    if (target.m_IsSkillBuffBuilding == a_Item.m_IsLevelUpDown)
                    {

                        bool bret = UnregistUsingItem(target);
                    }
                            
                }
            }
        }
    }

    public bool UnregistGachaItem(Item a_Item)
    {
        GachaItem t_gacha = a_Item as GachaItem;
        if (t_gacha == null) return false;

        if (!m_GachaItems.Contains(t_gacha)) return false;

        // The item leaves m_GachaItems and both derived lists before any parent detaching.
        bool b_ret = m_GachaItems.Remove(t_gacha);
        RemoveRegistGachaItem(t_gacha);
        UnRegisterRegistedItem(t_gacha);

        if (a_Item.m_ParentAIO != 0)
        {
            // When the parent is gone from m_dicTotalObject the method returns true early, so no
            // OnUnregisterGachaItem event is sent.
            if (m_Client.m_dicTotalObject.ContainsKey(a_Item.m_ParentAIO) == false)
                return true;

            IsoObject target = m_Client.m_dicTotalObject[a_Item.m_ParentAIO];
            bool bRet = RemoveEnchantItem(target.m_AIO, a_Item);
        }

        if ( RUIEventMgr.instance != null) RUIEventMgr.instance.SendEvent("OnUnregisterGachaItem", t_gacha);

        return true;
    }

    // An item in use (equipped on a building or a hero) leaves the items in use.
    public bool UnregistGachaItem(UsingGachaItem a_Item) { return UnregistUsingItem(a_Item); }

    // By id: the owned item with that id, if any.
    public bool UnregistGachaItem(ulong a_Aio)
    {
        // FindGachaItem returns a GachaItem, so this calls the Item overload; a failed search
        // returns false through its type check.
        return UnregistGachaItem(FindGachaItem(a_Aio));
    }

    public bool UnregistItem(Item a_Item)
    {
        if (!m_registeredItems.Contains(a_Item)) return false;

        bool b_ret = m_registeredItems.Remove(a_Item);

        // Same detach as for gacha items: the building's enchant slot is released only if the
        // parent is still present.
        if (a_Item.m_ParentAIO != 0)
        {
            if (m_Client.m_dicTotalObject.ContainsKey(a_Item.m_ParentAIO) == false)
                return true;

            IsoObject target = m_Client.m_dicTotalObject[a_Item.m_ParentAIO];
            bool bRet = RemoveEnchantItem(target.m_AIO, a_Item);
        }

        return true;
    }

    public bool UnregistItem(ulong a_Aio)
    {
        Item t_item = FindRegistedItem(a_Aio);
        if (t_item != null)
            return UnregistItem(t_item);

        return false;
    }

    /// <summary>
    /// Linear search; the first item with that id wins.
    /// </summary>
    public Item FindRegistedItem(ulong a_Aio)
    {
        for (int i = 0; i < m_registeredItems.Count; ++i)
        {
            if (m_registeredItems[i].m_UniqueID == a_Aio)
            {
                return m_registeredItems[i];
            }
        }
        return null;
    }

    public GachaItem FindGachaItem(ulong a_Aio)
    {
        for (int i = 0; i < m_GachaItems.Count; ++i)
        {
            if (m_GachaItems[i].m_UniqueID == a_Aio)
            {
                return m_GachaItems[i];
            }
        }
        return null;
    }


    public int FindGachaIndex(ulong a_Aio)
    {
        for (int i = 0; i < m_GachaItems.Count; ++i)
        {
            if (m_GachaItems[i].m_UniqueID == a_Aio)
            {
                return i;
            }
        }
        // -1 means the id is not owned.
        return -1; // 無し
    }

    //해금된 가챠 아이템 Or 레고 확인용
    public GachaItem FindGachaItem(ulong _AIO, bool bUsing)
    {
        // bUsing selects the equipped list instead of the owned one; only that list is searched.
        if (bUsing == true)
        {
            for (int i = 0; i < m_UsingItems.Count; ++i)
            {
                if (m_UsingItems[i].m_UniqueID == _AIO)
                {
                    return m_UsingItems[i];
                }
            }
        }
        else
        {
            for (int i = 0; i < m_GachaItems.Count; ++i)
            {
                if (m_GachaItems[i].m_UniqueID == _AIO)
                {
                    return m_GachaItems[i];
                }
            }
        }
        return null;
    }

    public bool DeductionGachaItemCnt(ulong _AIO, int _cnt)
    {
        for (int i = 0; i < m_GachaItems.Count; ++i)
        {
            if (m_GachaItems[i].m_UniqueID == _AIO)
            {
                // An entry is reduced only when it holds at least _cnt. Example: stack 3 and cnt 3
                // leaves 0, so the item is unregistered and the result is true; stack 2 and cnt 3
                // leaves it unchanged and returns false.
                if (m_GachaItems[i].m_Stack >= _cnt)
                {
                    m_GachaItems[i].m_Stack -= _cnt;
                    if (m_GachaItems[i].m_Stack < 1)
                    {
                        bool b_ret = UnregistGachaItem(m_GachaItems[i]);
                    }
                    return true;
                }
            }
        }
        return false;
    }
    public bool DecItem(ulong _AIO, bool isHero)
    {
        if (isHero == true)
        {
            // Hero requests are refused, so the isHero passed further down in this method is
            // always false.
            return false;
        }
        else
        {
            for (int i = 0; i < m_GachaItems.Count; ++i)
            {
                GachaItem gch = m_GachaItems[i];
                if (gch.m_UniqueID == _AIO)
                {
                    gch.m_Stack--;
                    if (gch.m_Stack < 1)
                    {
                        // When a hero item runs out, its buff-skill children that are not on a
                        // skill-buff building are unequipped before the hero itself is
                        // unregistered.
                        if (gch.m_ObjectGroup == ObjectGroupEnum.HERO)
                        {
                            List<UsingGachaItem> logItems = null;
                            logItems = FindUsingGachaSkillItems(gch.m_UniqueID, isHero);
                            for (int j = 0; j < logItems.Count; j++)
                            {
                                bool b_ret = UnregistUsingItem(logItems[j]);
                            }
                        }
                        bool b_ret2 = UnregistGachaItem(gch);
                    }
                    return true;
                }
            }
        }
        return false;
    }

    public bool DecItem(ulong a_Aio)
    {
        // Takes one unit from the first owned item with that id and unregisters it when the stack
        // drops below 1.
        for (int i = 0; i < m_GachaItems.Count; ++i)
        {
            if (m_GachaItems[i].m_UniqueID == a_Aio)
            {
                m_GachaItems[i].m_Stack--;
                if (m_GachaItems[i].m_Stack < 1)
                {
                    bool b_ret = UnregistGachaItem(m_GachaItems[i]);
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// First owned item with that type and level.
    /// </summary>
    public GachaItem FindGachaItem(ObjectTypeEnum _type, int _lev)
    {
        for (int i = 0; i < m_GachaItems.Count; ++i)
        {
            if (m_GachaItems[i].m_ObjectType == _type)
            {
                if (m_GachaItems[i].m_Level == _lev)
                {
                    return m_GachaItems[i];
                }
            }
        }
        return null;
    }

    public UsingGachaItem FindRegebItemByParent(ulong a_ParentAIO, ObjectTypeEnum a_Type)
    {
        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            if (m_UsingItems[i].m_ParentAIO == a_ParentAIO)
            {
                // m_ParentType holds the type as an int, as written by SetEnchantItemType.
                if (m_UsingItems[i].m_ParentType == (int)a_Type)
                {
                    return m_UsingItems[i];
                }
            }
        }
        return null;
    }

    public UsingGachaItem FindRegebItemByParent(ObjectTypeEnum a_Type, int a_Level, int a_ParentAIO)
    {
        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            if (m_UsingItems[i].m_ObjectType == a_Type)
            {
                if (m_UsingItems[i].m_Level == a_Level)
                {
                    // The int parent id is widened to long and compared with the item's parent
                    // read as long.
                    if ((long)m_UsingItems[i].m_ParentAIO == a_ParentAIO)
                    {
                        return m_UsingItems[i];
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Linear search of equipped items by unique id.
    /// </summary>
    public UsingGachaItem FindUsingGachaItem(ulong a_uniq_id)
    {
        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            if (m_UsingItems[i].m_UniqueID == a_uniq_id)
            {
                return m_UsingItems[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Called after the active buff lists change; its body is empty, so calling it has no effect.
    /// </summary>
    void OnChangeActiveBuffSkill()
    {
    }

    void OnEquipChangeBuffSkillItem(UsingGachaItem item)
    {
        // Buff skills hang off another equipped item: this finds that item by the skill's parent
        // id, then passes that item's equipped skills to that item's own parent object.
        UsingGachaItem t_item = FindUsingGachaItem(item.m_ParentAIO);
        if (t_item != null)
        {
            if (m_Client.m_dicTotalObject.ContainsKey(t_item.m_ParentAIO) == false)
                return;

            IsoObject target = m_Client.m_dicTotalObject[t_item.m_ParentAIO];
            if (target != null)
            {
                if (target.m_AIO != null)
                {
                    List<BuffSkillXml> args = GetEquipedBuffSkill(t_item.m_UniqueID);
                    target.m_AIO.OnChangeEquipBuffSkill(args);
                }
            }
        }

    }
    void OnEquipBuffSkill(UsingGachaItem item)
    {
        // Recorded even if no skill data exists, so a later unequip can still remove it.
        if (m_BuffSkillItems.Contains(item) == false)
            m_BuffSkillItems.Add(item);

        BuffSkillXml xml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(item.m_ObjectType, item.m_Level);
        if (xml == null)
            return;

        int prevValue = GetBuffSkillValue(xml.m_bufftype, false);
        // Replaces the active skill of the same buff type only if the new one is strictly
        // stronger. Example: active 10 and new 15 gives 15; a new 10 leaves 10. With nothing
        // active the baseline is 0, so only positive values get in.
        if (xml.m_EffectValue > prevValue)
        {
            RemoveBuffSkillListSub(xml.m_bufftype, false);
            m_ActiveBuffSkills.Add(xml);
            OnChangeActiveBuffSkill();
        }
    }
    void RemoveBuffSkillListSub(BuffSkillTypeEnum buffType, bool isTempRaid)
    {
        List<BuffSkillXml> list = m_ActiveBuffSkills;
        if (isTempRaid == true)
            list = m_ActiveBuffSkills_TempRaid;

        // Searches from the end and removes only the last entry of that buff type.
        for (int i = list.Count - 1; i >= 0; --i)
        {
            if (list[i].m_bufftype == buffType)
            {
                list.RemoveAt(i);
                break;
            }
        }
    }

    void OnUnequipBuffSkill(UsingGachaItem item)
    {
        // Removed from the candidates first, so that the rescan in AddBuffSkillListSub leaves this
        // item out.
        if (m_BuffSkillItems.Contains(item))
        {
            bool b_ret2 = m_BuffSkillItems.Remove(item);
        }

        BuffSkillXml xml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(item.m_ObjectType, item.m_Level);
        if (xml == null)
            return;

        int prevValue = GetBuffSkillValue(xml.m_bufftype, false);
        // Acts only if this skill could be the active one (value at least the active value).
        // Example: equipped 10 and 15 with 15 active; unequipping 15 promotes 10, while
        // unequipping 10 changes nothing.
        if (xml.m_EffectValue >= prevValue)
        {
            RemoveBuffSkillListSub(xml.m_bufftype, false);
            AddBuffSkillListSub(xml.m_bufftype);
            OnChangeActiveBuffSkill();
        }
    }

    void AddBuffSkillListSub(BuffSkillTypeEnum buffType)
    {
        BuffSkillXml maxSkill = null;

        // Picks the strongest remaining candidate of that buff type. The scan runs from the end
        // and replaces only on a strictly greater value, so on a tie the entry nearest the end
        // wins. Nothing is added if no candidate remains.
        for (int j = m_BuffSkillItems.Count - 1; j >= 0; --j)
        {
            UsingGachaItem item_temp = m_BuffSkillItems[j];
            BuffSkillXml xml_temp = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(item_temp.m_ObjectType, item_temp.m_Level);
            if (xml_temp == null)
                continue;

            if (xml_temp.m_bufftype != buffType)
                continue;

            if (maxSkill == null)
            {
                maxSkill = xml_temp;
            }
            else
            {
                if (maxSkill.m_EffectValue < xml_temp.m_EffectValue)
                {
                    maxSkill = xml_temp;
                }
            }
        }

        if (maxSkill != null)
        {
            m_ActiveBuffSkills.Add(maxSkill);
        }
    }

    /// <summary>
    /// Effect value of the first active entry of that type, or 0 when there is none.
    /// </summary>
    public int GetBuffSkillValue(BuffSkillTypeEnum type, bool isTempRaid)
    {
        List<BuffSkillXml> list = m_ActiveBuffSkills;
        if (isTempRaid == true)
            list = m_ActiveBuffSkills_TempRaid;

        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i].m_bufftype == type)
            {
                return list[i].m_EffectValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Reads the main active list only, never the raid list.
    /// </summary>
    public BuffSkillXml GetBuffSkill(BuffSkillTypeEnum type)
    {
        List<BuffSkillXml> list = m_ActiveBuffSkills;

        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i].m_bufftype == type)
            {
                return list[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Buff-skill items not flagged as building items, fitted to uniqueId, whose
    /// skill-buff-building flag equals isSkillBuff.
    /// </summary>
    public List<UsingGachaItem> FindUsingGachaSkillItems(ulong uniqueId, bool isSkillBuff)
    {
        List<UsingGachaItem> items = new List<UsingGachaItem>();

        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            if (m_UsingItems[i].m_ObjectGroup == ObjectGroupEnum.BUFFSKILL)
            {
                if (!m_UsingItems[i].m_IsBuilding)
                {
                    if (m_UsingItems[i].m_ParentAIO == uniqueId)
                    {
                        if (m_UsingItems[i].m_IsSkillBuffBuilding == isSkillBuff)
                        {
                            items.Add(m_UsingItems[i]);
                        }
                    }
                }
            }
        }

        return items;
    }

    /// <summary>
    /// Skill data for each buff-skill candidate fitted to uniqueID; items with no data are skipped.
    /// </summary>
    public List<BuffSkillXml> GetEquipedBuffSkill(ulong uniqueID)
    {
        List<BuffSkillXml> args = new List<BuffSkillXml>();

        for (int i = 0; i < m_BuffSkillItems.Count; ++i)
        {
            if (m_BuffSkillItems[i].m_ParentAIO == uniqueID)
            {
                BuffSkillXml xml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(m_BuffSkillItems[i].m_ObjectType, m_BuffSkillItems[i].m_Level);
                if (xml != null)
                    args.Add(xml);
            }
        }

        return args;
    }

    public void SetActiveBuffSkills(List<ulong> uIDs)
    {
        // The raid list is rebuilt from the skill-buff items of every given parent, in the order
        // the ids are passed.
        m_ActiveBuffSkills_TempRaid.Clear();

        List<UsingGachaItem> usings = new List<UsingGachaItem>();
        for (int i = 0; i < uIDs.Count; ++i)
        {
            List<UsingGachaItem> uses = FindUsingGachaSkillItems(uIDs[i], true);

            for (int j = 0; j < uses.Count; ++j)
            {
                usings.Add(uses[j]);
            }
        }

        for (int i = 0; i < usings.Count; ++i)
        {
            UsingGachaItem item = usings[i];
            BuffSkillXml xml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(item.m_ObjectType, item.m_Level);
            if (xml == null)
                continue;

            int prevValue = GetBuffSkillValue(xml.m_bufftype, true);
            // Uses >=, so among equal values the later item takes the slot. Example: 10 then 10
            // keeps the second; 10 then 8 keeps the first.
            if (xml.m_EffectValue >= prevValue)
            {
                RemoveBuffSkillListSub(xml.m_bufftype, true);
                m_ActiveBuffSkills_TempRaid.Add(xml);
            }
        }

        OnChangeActiveBuffSkill();
    }

    /// <summary>
    /// Reference check against m_UsingItems, not the owned list.
    /// </summary>
    public bool FindGachaItem(GachaItem item)
    {
        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            if (m_UsingItems[i] == item)
            {
                return true;
            }
        }
        return false;
    }

    public void SetEnchantItemUID(ulong a_StrUniqueID, Item a_Item)
    {
        a_Item.m_ParentAIO = a_StrUniqueID;
    }

    public void SetEnchantItemType(ObjectTypeEnum a_Type, Item a_Item)
    {
        a_Item.m_ParentType = (int)a_Type;
    }

    /// AIObject <string m_AIOUID >
    public bool SetEnchantItem(AIObject a_Building, ulong a_ItemAIOUID)
    {
        // Looks the id up among equipped items only.
        Item t_GachaItem = FindGachaItem(a_ItemAIOUID, true);
        if (t_GachaItem == null)
            return false;

        return SetEnchantItem(a_Building, t_GachaItem);
    }

    /// AIObject <string m_AIOUID >
    public bool SetEnchantItem(AIObject a_Building, Item a_ItemAIOUID)
    {
        //제작소에 붙일수 없는 아이템일 경우 처리하지 않음
        if (!IsItemEnchantType(a_ItemAIOUID.m_ObjectType)) return false;

        GachaItem t_item = a_ItemAIOUID as GachaItem;
        // A gacha item in any state other than NONE is refused.
        if ((t_item != null) && (t_item.m_ItemState != ItemState.NONE))
            return false;
        // A null building returns true without attaching anything.
        if (a_Building != null)
        {
            if (a_Building.m_EnchantRetItem != null)
            {
                // Any gem already in the slot is detached first: its parent is cleared and
                // OnItemChange runs for it.
                bool b_ret = RemoveEnchantItem(a_Building, a_Building.m_EnchantRetItem);
            }
            // The cast throws if a gem-type item is not an EnchantResultItem. The parent becomes
            // the building's m_IO.m_UniqueId.
            a_Building.m_EnchantRetItem = (EnchantResultItem)a_ItemAIOUID;
            a_ItemAIOUID.m_ParentAIO = a_Building.m_IO.m_UniqueId;

            //아이템 장착 후 AIObject 내부의 아이템 정보 동기화
            a_Building.OnItemChange();
        }
        

        return true;
    }

    /// AIObject <string m_AIOUID >
    public bool RemoveEnchantItem(AIObject a_Building, ulong a_UsingItem)
    {
        // Looks the id up among equipped items only.
        Item t_GachaItem = FindGachaItem(a_UsingItem, true);
        if (t_GachaItem == null)
            return false;

        return RemoveEnchantItem(a_Building, t_GachaItem);
    }

    /// AIObject <int m_AIOUID >
    public bool RemoveEnchantItem(AIObject a_Building)
    {
        if (a_Building.m_EnchantRetItem == null)
            return false;

        Item t_Usingitem = a_Building.m_EnchantRetItem;
        if (t_Usingitem == null)
        {
            return false;
        }
        else
        {
            return RemoveEnchantItem(a_Building, t_Usingitem);
        }
    }

    /// AIObject <int m_AIOUID >
    public bool RemoveEnchantItem(AIObject a_Building, Item a_Item)
    {
        //제작소에 붙일수 없는 아이템일 경우 처리하지 않음
        if (!IsItemEnchantType(a_Item.m_ObjectType)) return false;

        // Detaches only if the building currently holds exactly this object.
        if (a_Building.m_EnchantRetItem != a_Item)
            return false;

        a_Building.m_EnchantRetItem = null;
        a_Item.m_ParentAIO = 0;

        //아이템 장착 후 AIObject 내부의 아이템 정보 동기화
        a_Building.OnItemChange();
        return true;
    }

    /// <summary>
    /// Counts how many times this exact object appears in m_NewItems.
    /// </summary>
    public int GetNewItemCount(GachaItem item)
    {
        int cnt = 0;
        for (int i = 0; i < m_NewItems.Count; ++i)
        {
            if (m_NewItems[i] == item)
            {
                cnt++;
            }
        }
        return cnt;
    }

    //버프 슬롯 가챠 장착 시 레벨 up
    public void LevelUpGachaItem(GachaItem item)
    {
        // A gem is leveled, then its grade, equip data and enchant data are recomputed in that
        // order.
        if (IsItemEnchantType(item.m_ObjectType))
        {
            //부적
            item.m_Level++;
            EnchantResultItem gadget = item as EnchantResultItem;
            if (gadget != null)
            {
                gadget.SetGrade();
                gadget.SetEquipData();
                gadget.InitEnchantItemData();
            }
        }
        else
        {
            //해금 아이템 
            item.m_Level++;

            // Only types 1400-2399 recompute equip data after a level-up.
            if (IsBuildingGacha(item.m_ObjectType))
            {
                item.SetEquipData();
            }

            // A leveled buff skill on a skill-buff building is re-offered to the active list; in
            // that case the item must be a UsingGachaItem. Example: active 10 and the new level
            // gives 12, so it replaces the old entry of that buff type.
            if (item.m_IsLevelUpDown == true && item.m_ObjectGroup == ObjectGroupEnum.BUFFSKILL && item.m_IsSkillBuffBuilding == true)
            {
                UsingGachaItem gachaItem = item as UsingGachaItem;
                OnEquipBuffSkill(gachaItem);
                OnEquipChangeBuffSkillItem(gachaItem);
            }
        }
    }

    /// <summary>
    /// Moves item2's ADDHP and ADDDAMAGE values into item, refreshes item's building, then
    /// unregisters item2; the result is always true.
    /// </summary>
    public bool ResoluteEnchantItem(EnchantResultItem item, Item item2)
    {
        // Effect
        int addHp = item2.GetValueByEnchantType(ObjectTypeEnum.ADDHP);
        int addDamage = item2.GetValueByEnchantType(ObjectTypeEnum.ADDDAMAGE);

        item.AddEffect(ObjectTypeEnum.ADDHP, addHp);
        item.AddEffect(ObjectTypeEnum.ADDDAMAGE, addDamage);

        if (item.m_ParentAIO != 0)
        {
            // A fitted item's parent must be present in m_dicTotalObject here, because the indexer
            // is used directly.
            IsoObject target = m_Client.m_dicTotalObject[item.m_ParentAIO];
            target.m_AIO.OnItemChange();
        }

        bool b_ret = UnregistItem(item2);
        return true;
    }

    public EnchantResultItem FindResolugeItemByParent(ulong a_AIO)
    {
        // A parent id of 0 means unattached and is never searched.
        if (a_AIO == 0)
            return null;

        for (int i = 0; i < m_registeredItems.Count; ++i)
        {
            // The first registered item with that parent decides; the result is null if that item
            // is not an EnchantResultItem.
            if (m_registeredItems[i].m_ParentAIO == a_AIO)
                return m_registeredItems[i] as EnchantResultItem;
        }
        return null;
    }

    public static bool IsEnchantObject(ObjectTypeEnum type)
    {
        // Inclusive range 9000-9999.
        if ((int)type >= 9000 && (int)type <= 9999)
        {
            return true;
        }
        return false;
    }

    public static bool IsItemEnchantType(ObjectTypeEnum type)
    {
        if (type == ObjectTypeEnum.MAGICGEM_RUBY ||
            type == ObjectTypeEnum.MAGICGEM_EMERALD ||
            type == ObjectTypeEnum.MAGICGEM_SAPPHIRE ||
            type == ObjectTypeEnum.MAGICGEM_TOPAZ)
        {
            return true;
        }
        return false;
    }

    public static bool IsBuyUnlockSkillItem(ObjectTypeEnum type)
    {
        // Inclusive range 2700-2799; RegistItem skips SetEquipData for these.
        if ((int)type >= 2700 && (int)type <= 2799)
        {
            return true;
        }
        return false;
    }

    public static bool IsBuildingGacha(ObjectTypeEnum type)
    {
        // Inclusive range 1400-2399; GetObjGroupEnum maps these straight to ITEM.
        if ((int)type >= 1400 && (int)type <= 2399)
        {
            return true;
        }
        return false;
    }

    // Ruby 2000 ~ 2099
    public static bool IsBuildingEnchantType(ObjectTypeEnum nID)
    {
        // This range lies inside 1400-2399, so every building-enchant type also counts as
        // IsBuildingGacha.
        if ((int)nID >= 2000 && (int)nID <= 2099)
        {
            return true;
        }
        return false;
    }

    public void RequestEquipUsingItem(UsingGachaItem item, ulong parantId)
    {
        // Moves a buff skill to a new parent off the skill-buff building: the flag is cleared
        // before the unequip path, which drops the item from the candidates and re-picks the
        // active skill.
        item.m_ParentAIO = parantId;
        item.m_IsSkillBuffBuilding = false;

        OnUnequipBuffSkill(item);
        OnEquipChangeBuffSkillItem(item);
    }

    public void RequestEquipBuffSkillItem(UsingGachaItem item, ulong parantId)
    {
        // The reverse move: the flag is set before the equip path adds the item as a candidate.
        item.m_ParentAIO = parantId;
        item.m_IsSkillBuffBuilding = true;

        OnEquipBuffSkill(item);
        OnEquipChangeBuffSkillItem(item);
    }

    public void RequestEquipUsingItem(UsingGachaItem item)
    {
        // Re-runs the equip path with the item's existing parent and flags.
        OnEquipBuffSkill(item);
        OnEquipChangeBuffSkillItem(item);
    }

    //v1.2 용병 정수 및 레벨을 변경
    public void SetUsingGachaItem(CombatHero a_Hero)
    {
        // The hero's gacha item id is cast to ulong and matched against equipped items.
        UsingGachaItem usings = FindUsingGachaItem((ulong)a_Hero.m_iGachaItemID);
        if (usings != null)
        {
            // A level difference marks the item and regrades it; experience is copied whether or
            // not the level changed.
            if (usings.m_Level != a_Hero.m_iLevel)
            {
                usings.m_IsLevelChanged = true;
                usings.GradeUpGachaItem(a_Hero.m_iLevel, false);
            }
            usings.m_Exp = a_Hero.m_iExp;
        }
    }
    public ObjectGroupEnum GetObjGroupEnum(ObjectTypeEnum type)
    {
        // The range test wins over the record table; a type with no record yields NONE.
        if (IsBuildingGacha(type))
        {
            return ObjectGroupEnum.ITEM;
        }

        AIRecordXml data = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(type);
        if (data != null)
            return data.m_ObjectGroupEnum;

        return ObjectGroupEnum.NONE;
    }

    public List<UsingGachaItem> GetEquipedObject(ulong uobjid)
    {
        List<UsingGachaItem> equipedItems = new List<UsingGachaItem>();

        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            if (m_UsingItems[i].m_ParentAIO == uobjid)
            {
                UsingGachaItem item = m_UsingItems[i];
                // Only unit and hero group items fitted to uobjid count.
                if (item.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT || item.m_ObjectGroup == ObjectGroupEnum.HERO)
                {
                    equipedItems.Add(item);
                }
            }
        }
        return equipedItems;
    }

    /// <summary>
    /// True if anything of that exact type is fitted to a_uniqId.
    /// </summary>
    public bool HaveEquipObject(ulong a_uniqId, ObjectTypeEnum a_type)
    {
        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            if (m_UsingItems[i].m_ParentAIO == a_uniqId)
            {
                UsingGachaItem item = m_UsingItems[i];
                if (item.m_ObjectType == a_type)
                {
                    return true;
                }
            }
        }
        return false;
    }

    //봉인반지 사용중 체크
    public bool HaveEquipSamObject(ulong uobjid, ObjectTypeEnum type)
    {
        // Compares class types: true if any item fitted to uobjid has the same record class as
        // type; a type with no record gives false.
        ObjectClassTypeEnum inClassType = ObjectClassTypeEnum.NONE;
        AIRecordXml hidata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(type);
        if (hidata == null)
            return false;

        inClassType = hidata.m_ObjectClassType;

        ObjectTypeEnum temp = ObjectTypeEnum.NONE;
        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            if (m_UsingItems[i].m_ParentAIO == uobjid)
            {
                UsingGachaItem item = m_UsingItems[i];
                // Skips an item whose type equals the previous one checked, which saves repeated
                // record lookups for runs of the same type.
                if (temp == item.m_ObjectType)
                    continue;
                temp = item.m_ObjectType;

                AIRecordXml sdata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(item.m_ObjectType);
                if (sdata != null && sdata.m_ObjectClassType == inClassType)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public void OnEnterResultScene_NewItemInfoHero()
    {
        // Clears every owned item's new flag and the counter, then tells the UI.
        for (int i = 0; i < m_GachaItems.Count; ++i)
        {
            m_GachaItems[i].m_Ignorable = false;
        }
        m_NumNewItem = 0;
        if (RUIEventMgr.instance != null) RUIEventMgr.instance.SendEvent("OnUpdateNumNewItem", null);
    }

    /// <summary>
    /// True if any owned item is in the HERO group, whatever its new flag.
    /// </summary>
    public bool CheckHeroNewItem()
    {
        int i = 0;
        for (int end = m_GachaItems.Count; i < end; i++)
        {
            GachaItem item = m_GachaItems[i];
            if (item.m_ObjectGroup == ObjectGroupEnum.HERO)
            {
                return true;
            }
        }
        return false;
    }
    // Inventory items waiting to be used (not fitted anywhere).
    public List<GachaItem> m_StandbyItemList { get { return m_GachaItems; } }

    public UsingGachaItem GetEquiped_UsingGachaItem(ulong a_uniq_id)
    {
        return FindUsingGachaItem(a_uniq_id);
    }

    public int GetBuffTypeValue(BuffSkillTypeEnum type)
    {
        return GetBuffSkillValue(type, false);
    }

    /// <summary>
    /// A gacha won in battle: registered like any other, keeping the experience it came with.
    /// </summary>
    public GachaItem AddGacha(ulong _AIO, ObjectGroupEnum _grp, ObjectTypeEnum _type, int _lev, int _exp)
    {
        // Stack 1 with no building; on a stack merge the existing item's experience is overwritten
        // with _exp.
        GachaItem item = RegisterGachaItem(_AIO, _grp, _type, _lev, 1, 0);
        if (item != null)
        {
            item.m_Exp = _exp;
        }
        return item;
    }

    /// <summary>
    /// Moves an item fitted to one hero onto another (e.g. the hero's entry was re-issued under a
    /// new id).
    /// </summary>
    public void ChangeHeroHaveToOtherHero(UsingGachaItem a_Item, ulong a_NewParentAIO)
    {
        if (a_Item != null)
        {
            // Only the parent id changes; no hooks run and no list is updated.
            a_Item.m_ParentAIO = a_NewParentAIO;
        }
    }

    /// <summary>
    /// Every equipped item of the given group and type.
    /// </summary>
    public List<UsingGachaItem> GetUsingGachaItem(ObjectGroupEnum a_Grp, ObjectTypeEnum a_Type)
    {
        List<UsingGachaItem> items = new List<UsingGachaItem>();
        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            if (m_UsingItems[i].m_ObjectGroup == a_Grp && m_UsingItems[i].m_ObjectType == a_Type)
            {
                items.Add(m_UsingItems[i]);
            }
        }
        return items;
    }

    /// <summary>
    /// Orders the inventory by type, then by level, as the per-type lists keep them.
    /// </summary>
    public void SortItems()
    {
        // Sorts m_GachaItems by numeric type, then level; List.Sort is unstable, so equal type and
        // level may swap, and the per-type and display lists are not touched.
        m_GachaItems.Sort((a, b) => a.m_ObjectType != b.m_ObjectType ? ((int)a.m_ObjectType).CompareTo((int)b.m_ObjectType) : a.m_Level.CompareTo(b.m_Level));
    }

    // Items fitted into a building's slots (the building enchant block, 2000-2099).
    public static bool IsUsingPosItem(ObjectTypeEnum type)
    {
        return IsBuildingEnchantType(type);
    }

    // Equipment worn by buildings.
    public static bool IsEquipItem(ObjectTypeEnum type)
    {
        return IsBuildingEnchantType(type);
    }

    // The special block, 9000-9999.
    public static bool IsSpecialItem(ObjectTypeEnum type)
    {
        return IsEnchantObject(type);
    }

    // Items of the item table (1400-2399): they carry their level, not a grade, and have no
    // gauges of their own.
    public static bool IsArcItem(ObjectTypeEnum type)
    {
        return IsBuildingGacha(type);
    }

    /// <summary>
    /// Same range test as IsBuildingGacha, 1400-2399.
    /// </summary>
    public static bool AddItemsGroup(ObjectTypeEnum type)
    {
        return IsBuildingGacha(type);
    }

    // Items that shorten a building's work read their effect from the item table.
    public static bool IsPerkItem(ObjectTypeEnum type)
    {
        return IsBuildingGacha(type);
    }

    // An item (not a building) can't take a building's place.
    public static bool IsUpgradeTask(ObjectTypeEnum type)
    {
        return IsBuildingGacha(type);
    }

    // Buff skills: the skill block, 2600-2699.
    public static bool IsBuffSkillObject(ObjectTypeEnum type)
    {
        return (int)type >= 2600 && (int)type <= 2699;
    }
}
