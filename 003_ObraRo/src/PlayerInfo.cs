/*
 * Holds the player's battle deck and related battle state. The attack deck is `attackUnits`. The
 * constructor seeds it with a HERO slot, a HEROEXTRA slot and four scroll slots. Per-type PET
 * entries are appended on demand by `AddUnitCount`. `PrepareAttack`, `ResetBeforeBattle` and
 * `AutoAssignHero` fill the deck before a fight, and `HandleCombatResult` deducts item stacks
 * afterwards. `BuildDefenceUnits` rebuilds `defenceUnits` from the item manager; it depends on
 * `Refresh` having stored the defence building keys and guild house fields. `RecalcAttackRoom` and
 * `RecalcDefenceRoom` both overwrite `usedCampRoom`, so it reflects whichever list was recomputed
 * last. `ScrollManager`, at the end of the file, is a separate keyed list of scroll entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerInfo
{
    public bool isRecommended = false;

    public int combatPower;

    private GameClient gameClient;

    public int barracksSpace;
    public int barracksSpaceUsed;


    /// <summary>
    /// `m_attackHistoryList` and `attackReplays` below return this same list object, so replacing
    /// the field changes what those properties return.
    /// </summary>
    public List<BattleHistoryItemData> attackHistory = new List<BattleHistoryItemData>(); // 戰鬥歷程


    /// <summary>
    /// `m_defenceHistoryList` and `defenseReplays` below return this list.
    /// </summary>
    public List<BattleHistoryItemData> defenceHistory = new List<BattleHistoryItemData>();


    private EnchantResultItem enchantResult;


    /// <summary>
    /// Per-type integer values. `SetTypeValue` writes them and ignores NONE. `GetTypeValue` and
    /// `GetAIObjAnyLevel` read them and give 0 for a type never set.
    /// </summary>
    public Dictionary<ObjectTypeEnum, int> typeValues = new Dictionary<ObjectTypeEnum, int>();


    // 英雄出擊清單
    public List<MyHeroList> heroList = new List<MyHeroList>();


    /// <summary>
    /// Layout after `ResetAttackUnits`: index 0 is the HERO slot, index 1 the HEROEXTRA slot, and
    /// indexes 2 to 5 the scroll slots with slot types 6 to 9. PET entries follow in the order
    /// `AddUnitCount` first saw their type.
    /// </summary>
    public List<UsedUnitInfo> attackUnits = new List<UsedUnitInfo>();
    /// <summary>
    /// Rebuilt by `BuildDefenceUnits` and kept ordered by `m_SlotNumber` through
    /// `InsertDefenceUnit`.
    /// </summary>
    public List<UsedUnitInfo> defenceUnits = new List<UsedUnitInfo>();


    [NonSerialized]
    public int job;


    /// <summary>
    /// Room taken by PET entries, as count times the type's `m_CampNeedRoomCount`. Both
    /// `RecalcAttackRoom` and `RecalcDefenceRoom` overwrite it, and `CanAddUnits` compares it with
    /// the attack camp capacity.
    /// </summary>
    [NonSerialized]
    public int usedCampRoom;

    /// <summary>
    /// Both capacity getters return this stored value whenever the game stage is not NormalMyWorld.
    /// </summary>
    [NonSerialized]
    public int campCapacity;

    [NonSerialized]
    public ulong roomCount;

    [NonSerialized]
    public int extraValue1;

    [NonSerialized]
    public int extraValue2;

    /// <summary>
    /// Item keys already handed out by the `GetFirstUnused` methods, so that no key is given twice.
    /// `ClearScrollSlots` empties it, and `ConsumeUsedItems` unregisters each item before emptying
    /// it.
    /// </summary>
    private List<ulong> usedItemKeys = new List<ulong>();

    /// <summary>
    /// Filled only by `AddGachaItemUnit` and cleared at the start of `BuildDefenceUnits`.
    /// `Dictionary.Add` throws if the same unique ID is added twice before a clear.
    /// </summary>
    public Dictionary<ulong, ulong> relationIds = new Dictionary<ulong, ulong>();

    [NonSerialized]
    public ObjectTypeEnum extraType = ObjectTypeEnum.NONE;

    /// <summary>
    /// Keys of the HABITAT_DEFENSE objects, refilled by `Refresh`. `BuildDefenceUnits` uses them to
    /// decide which items are defence units. `ResetAttackUnits` also empties the list.
    /// </summary>
    [NonSerialized]
    public List<ulong> defenceBuildingKeys = new List<ulong>();

    /// <summary>
    /// Starts as GUILDHOUSE and is replaced with the actual object's type once `RefreshGuildHouse`
    /// finds an `AIGuildHouse`.
    /// </summary>
    [NonSerialized]
    public ObjectTypeEnum guildHouseType = ObjectTypeEnum.GUILDHOUSE;


    /// <summary>
    /// Zero means no guild house has been found, and `AddGuildHouseUnit` then adds nothing.
    /// </summary>
    [NonSerialized]
    public ulong guildHouseKey;
    [NonSerialized]
    public int guildHouseLevel;

    [NonSerialized]
    private UsedUnitInfo extraHero = new UsedUnitInfo();

    [NonSerialized]
    public int tournamentValue;

    /// <summary>
    /// Keyed by an int map id. `m_ClearPveMapDic` and `m_MapClearList` return this same dictionary.
    /// </summary>
    public Dictionary<int, ClearPveAttackMap> clearedPveMaps = new Dictionary<int, ClearPveAttackMap>();

    /// <summary>
    /// Almost every method reaches the item manager or map objects through this client, so it has
    /// to be set. The deck is seeded with its six fixed slots here.
    /// </summary>
    public PlayerInfo(GameClient client)
    {
        gameClient = client;
        ResetAttackUnits();
    }

    private void ClearAttackUnits()
    {
        attackUnits.Clear();
    }

    /// <summary>
    /// Rebuilds the six fixed entries, each with count 0, level 1 and type NONE: a HERO slot, a
    /// HEROEXTRA slot and four SCROLL-group slots. Any PET entries are dropped with the clear.
    /// </summary>
    private void ResetAttackUnits()
    {
        this.ClearAttackUnits();
        UsedUnitInfo usedUnitInfo_base = new UsedUnitInfo();
        usedUnitInfo_base.m_CurUnitCount = 0; // 數量
        usedUnitInfo_base.m_UnitLevel = 1; // 等級
        usedUnitInfo_base.m_ObjType = ObjectTypeEnum.NONE; // 型態
        usedUnitInfo_base.m_GroupType = ObjectGroupEnum.HERO; // 物件群組
        usedUnitInfo_base.m_SlotType = AttackUnitSlotType.HERO; // 配置種類
        this.attackUnits.Add(usedUnitInfo_base);
        usedUnitInfo_base = new UsedUnitInfo();
        usedUnitInfo_base.m_CurUnitCount = 0;
        usedUnitInfo_base.m_UnitLevel = 1;
        usedUnitInfo_base.m_ObjType = ObjectTypeEnum.NONE;
        usedUnitInfo_base.m_GroupType = ObjectGroupEnum.HERO;
        usedUnitInfo_base.m_SlotType = AttackUnitSlotType.HEROEXTRA;
        this.attackUnits.Add(usedUnitInfo_base);
        // The scroll slots get slot types 6 + i, that is 6, 7, 8 and 9. These are the same numbers
        // `PrepareAttack` counts through when filling scrolls.
        for (int i = 0; i < 4; i++)
        {
            usedUnitInfo_base = new UsedUnitInfo();
            usedUnitInfo_base.m_CurUnitCount = 0;
            usedUnitInfo_base.m_UnitLevel = 1;
            usedUnitInfo_base.m_ObjType = ObjectTypeEnum.NONE;
            usedUnitInfo_base.m_GroupType = ObjectGroupEnum.SCROLL;
            int num = 6;
            num += i;
            usedUnitInfo_base.m_SlotType = (AttackUnitSlotType)num;
            this.attackUnits.Add(usedUnitInfo_base);
        }
        // The defence building keys come back only when `Refresh` runs again.
        this.defenceBuildingKeys.Clear();
    }

    /// <summary>
    /// Before a battle the deck's unit entries take the army the camps hold (their items as the last
    /// zone reply gave them and the camp trained since): one entry a kind with all its units to put
    /// down, at the item's level, carrying the item's id (the war's result counts the deploys
    /// against it). A camp item holding no units gives none.
    /// </summary>
    public void ResetBeforeBattle()
    {
        foreach (UsingGachaItem item in this.gameClient.czn.m_UsingItems)
        {
            AIRecordXml parent = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData((ObjectTypeEnum)item.m_ParentType);
            if (item.m_ObjectGroup != ObjectGroupEnum.MOVEUNIT || item.m_Stack <= 0 || parent == null || parent.m_ObjectClassType != ObjectClassTypeEnum.CAMP)
                continue;
            // Makes sure a PET entry for the type exists, created with count 0 when missing, and
            // sets its maximum to the camp's stack.
            this.SetUnitDeployCount(item.m_ObjectType, item.m_Stack);
            UsedUnitInfo unit = this.FindUnit(AttackUnitSlotType.PET, item.m_ObjectType, false);
            unit.m_Uid = item.m_UniqueID;
            unit.m_UnitLevel = item.m_Level;
            // Adds the difference so the count ends equal to the stack. With stack 5 and a current
            // count of 2, it adds 3. When two camp items share a type they land on the same entry,
            // and the later item's stack, level and id replace the earlier one's.
            this.AddUnitCount(item.m_ObjectGroup, item.m_ObjectType, item.m_Stack - unit.m_CurUnitCount);
        }
    }

    // 自動配置英雄
    public void AutoAssignHero()
    {
        // Only the HERO slot is filled here; the HEROEXTRA slot is left as it is.
        UsedUnitInfo usedUnitInfo = this.FindUnit(AttackUnitSlotType.HERO, ObjectTypeEnum.NONE, false);
        // A slot whose hero was put down in the last war is empty again for this one.
        if (usedUnitInfo.m_CurUnitCount == 0)
        {
            usedUnitInfo.m_ObjType = ObjectTypeEnum.NONE;
        }

        foreach (KeyValuePair<ulong, IsoObject> current in this.gameClient.czt)
        {
            if (current.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
            {
                IsoObject isoObject = current.Value;
                // A hero asleep on his altar (his item's state, as the altar spawns him) stays home.
                UsingGachaItem heroItem = this.gameClient.czn.FindUsingGachaItem((ulong)isoObject.m_AIO.m_iGachaItemID);
                if (heroItem != null && heroItem.m_ItemState == ItemState.SLEEP)
                {
                    continue;
                }
                // An empty slot takes the first awake hero the map yields. A slot still holding its
                // hero only accepts a hero of the same type. Which hero wins depends on the
                // dictionary's enumeration order.
                if (usedUnitInfo.m_ObjType == ObjectTypeEnum.NONE || (usedUnitInfo.m_ObjType != ObjectTypeEnum.NONE && usedUnitInfo.m_ObjType == isoObject.Def.m_ObjectTypeEnum))
                {
                    usedUnitInfo.m_Uid = (ulong)isoObject.m_AIO.m_iGachaItemID;
                    usedUnitInfo.m_ObjType = isoObject.m_AIO.m_AIRecord.m_ObjectTypeEnum;
                    usedUnitInfo.m_UnitLevel = isoObject.m_AIO.Level;
                    usedUnitInfo.m_CurUnitCount = 1;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Free room is the camp capacity minus `usedCampRoom`. The request needs the type's room per
    /// unit times `count`. For example, with capacity 20, used 14 and 2 room per unit, 3 units (6)
    /// fit and 4 units (8) do not. An unknown type gives false.
    /// </summary>
    public bool CanAddUnits(ObjectTypeEnum objType, int count)
    {
        AIRecordXml data = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objType);
        if (data != null)
        {
            int num = this.GetMaxCampCapacity();
            int num2 = data.m_CampNeedRoomCount * count;
            int num3 = num - this.usedCampRoom;
            if (num3 >= num2)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only the counts of PET entries are zeroed. `usedCampRoom` keeps its old value until
    /// `AddUnitCount` or `RemoveOneUnit` recomputes it.
    /// </summary>
    public void ClearPetCounts()
    {
        for (int i = 0; i < this.attackUnits.Count; i++)
        {
            if (this.attackUnits[i].m_SlotType == AttackUnitSlotType.PET)
            {
                this.attackUnits[i].m_CurUnitCount = 0;
            }
        }
    }

    // 改變該兵數量
    public bool AddUnitCount(ObjectGroupEnum groupType, ObjectTypeEnum objType, int count)
    {
        if (objType == ObjectTypeEnum.NONE)
        {
            return false;
        }
        bool flag = false;
        for (int i = 0; i < this.attackUnits.Count; i++)
        {
            if (objType == this.attackUnits[i].m_ObjType)
            {
                flag = true;
                this.attackUnits[i].m_CurUnitCount += count;
                break;
            }
        }
        if (!flag)
        {
            UsedUnitInfo usedUnitInfo = new UsedUnitInfo();
            usedUnitInfo.m_CurUnitCount = count;
            usedUnitInfo.m_UnitLevel = 1;
            usedUnitInfo.m_ObjType = objType;
            usedUnitInfo.m_GroupType = groupType;
            usedUnitInfo.m_SlotType = AttackUnitSlotType.PET;
            this.attackUnits.Add(usedUnitInfo);
        }
        this.RecalcAttackRoom();
        return true;
    }

    // 減一隻兵
    public bool RemoveOneUnit(ObjectTypeEnum objType)
    {
        if (objType == ObjectTypeEnum.NONE)
        {
            return false;
        }
        bool flag = false;
        for (int i = 0; i < this.attackUnits.Count; i++)
        {
            if (objType == this.attackUnits[i].m_ObjType)
            {
                flag = true;
                if (this.attackUnits[i].m_CurUnitCount > 0)
                {
                    this.attackUnits[i].m_CurUnitCount--;
                    this.RecalcAttackRoom();
                    return true;
                }
                break;
            }
        }
        return false;
    }

    // 是否為配卷slot
    private bool IsScrollSlot(AttackUnitSlotType slotNum)
    {
        if ((int)slotNum < (int)AttackUnitSlotType.SCROLL1 || (int)slotNum > (int)AttackUnitSlotType.SCROLL4)
        {
            return false;
        }
        return true;
    }

    // 對戰結果處理
    public void HandleCombatResult(CombatResult _combatResult)
    {
        if (!_combatResult.m_CombatResultInLogin)
        {
            this.DeductDeployedUnits(_combatResult);
            this.MarkHeroesDeploying(_combatResult);
        }
    }

    /// <summary>
    /// The lookup goes through the active player's item manager, not this instance's client. Heroes
    /// marked Deploying are left out of `BuildDefenceUnits`.
    /// </summary>
    private void MarkHeroesDeploying(CombatResult _combatResult)
    {
        for (int i = 0; i < _combatResult.m_ListMyHero.Count; i++)
        {
            UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.czn.FindUsingGachaItem((ulong)_combatResult.m_ListMyHero[i].m_iGachaItemID);
            if (item != null)
            {
                item.m_ItemState = ItemState.Deploying;
            }
        }
    }

    // 計算扣卷軸
    private void DeductDeployedUnits(CombatResult _combatResult)
    {
        ItemManager czn = this.gameClient.czn;
        foreach (KeyValuePair<ulong, GachaCombatUnit> current in _combatResult.m_DicAttackGuildHouseUnit)
        {
            UsingGachaItem item = czn.FindUsingGachaItem(current.Key);
            if (item != null)
            {
                item.m_Stack -= current.Value.m_iNumDeploy;
                if (item.m_Stack <= 0)
                {
                    bool flag = czn.UnregistUsingItem(item);
                }
            }
        }
    }

    /// <summary>
    /// Unregisters every item whose key was handed out since the last clear, whatever its type.
    /// Keys no longer found are skipped, and the list is then emptied.
    /// </summary>
    public void ConsumeUsedItems()
    {
        for (int i = 0; i < this.usedItemKeys.Count; i++)
        {
            GachaItem item = this.gameClient.czn.FindUsingGachaItem(this.usedItemKeys[i]);
            if (item != null)
            {
                bool flag = this.gameClient.czn.UnregistUsingItem(item);
            }
        }
        this.usedItemKeys.Clear();
    }

    /// <summary>
    /// Sets only `m_MaxUnitCount`; the current count stays as it was. A missing type first gets a
    /// MOVEUNIT PET entry with count 0. The return is false only for NONE.
    /// </summary>
    public bool SetUnitDeployCount(ObjectTypeEnum objType, int count)
    {
        if (objType == ObjectTypeEnum.NONE)
        {
            return false;
        }
        UsedUnitInfo usedUnitInfo = this.FindUnit(AttackUnitSlotType.PET, objType, false);
        if (usedUnitInfo == null)
        {
            bool flag = this.AddUnitCount(ObjectGroupEnum.MOVEUNIT, objType, 0);
            usedUnitInfo = this.FindUnit(AttackUnitSlotType.PET, objType, false);
        }
        if (usedUnitInfo != null)
        {
            usedUnitInfo.m_MaxUnitCount = count;
        }
        return true;
    }

    /// <summary>
    /// If no HABITAT_DEFENSE dictionary comes back, the list stays empty.
    /// </summary>
    private void RefreshDefenceBuildingKeys()
    {
        this.defenceBuildingKeys.Clear();
        Dictionary<ulong, IsoObject> dictionary = this.gameClient.mli(ObjectTypeEnum.HABITAT_DEFENSE);
        if (dictionary != null)
        {
            foreach (KeyValuePair<ulong, IsoObject> current in dictionary)
            {
                this.defenceBuildingKeys.Add(current.Key);
            }
        }
    }

    /// <summary>
    /// Only the first object in the GUILDHOUSE dictionary is examined. If the dictionary is null or
    /// that object is not an `AIGuildHouse`, the key, type and level keep their previous values.
    /// </summary>
    private void RefreshGuildHouse()
    {
        this.RefreshDefenceBuildingKeys();
        Dictionary<ulong, IsoObject> dictionary = null;
        dictionary = this.gameClient.mli(ObjectTypeEnum.GUILDHOUSE);
        if (dictionary != null)
        {
            AIGuildHouse aigh = null;
            foreach (KeyValuePair<ulong, IsoObject> current in dictionary)
            {
                aigh = (current.Value.m_AIO as AIGuildHouse);
                break;
            }
            if (aigh != null)
            {
                this.guildHouseKey = aigh.m_IO.m_UniqueId;
                this.guildHouseType = aigh.m_AIRecord.m_ObjectTypeEnum;
                this.guildHouseLevel = aigh.Level;
            }
        }
    }

    // 攻擊陣兵數量上限
    public int GetMaxCampCapacity()
    {
        if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
        {
            return this.campCapacity;
        }
        Dictionary<ulong, IsoObject> dictionary = this.gameClient.mli(ObjectTypeEnum.ATTACKCAMP);
        if (dictionary == null)
        {
            return 0;
        }

        AIArmyCamp aiac = null;
        foreach (KeyValuePair<ulong, IsoObject> current in dictionary)
        {
            aiac = (current.Value.m_AIO as AIArmyCamp);
            break;
        }
        if (aiac == null)
        {
            return 0;
        }
        return aiac.m_ObjectLevelRecord.m_ArmyCampCapacity;
    }

    // 防守陣兵數量上限
    public int GetMaxDefCampCapacity()
    {
        if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
        {
            return this.campCapacity;
        }
        Dictionary<ulong, IsoObject> dictionary = this.gameClient.mli(ObjectTypeEnum.HABITAT_DEFENSE);
        if (dictionary == null)
        {
            return 0;
        }

        AIArmyCamp aiac = null;
        foreach (KeyValuePair<ulong, IsoObject> current in dictionary)
        {
            aiac = (current.Value.m_AIO as AIArmyCamp);
            break;
        }
        if (aiac == null)
        {
            return 0;
        }
        return aiac.m_ObjectLevelRecord.m_ArmyCampCapacity;
    }

    /// <summary>
    /// Sums room need times stack over the active player's items whose parent is `key`. For
    /// example, two items with room 2 and stacks 5 and 3 give 16. Types with no record add nothing.
    /// </summary>
    public int GetUsedRoomCount(ulong key)
    {
        int num = 0;
        ItemManager czn = MyGameManager.instance.m_ActivePlayer.czn;
        int count = czn.m_UsingItems.Count;
        for (int i = 0; i < count; i++)
        {
            UsingGachaItem usingGachaItem = czn.m_UsingItems[i];
            if (usingGachaItem.m_ParentAIO == key)
            {
                AIRecordXml data = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(usingGachaItem.m_ObjectType);
                if (data != null)
                {
                    num += data.m_CampNeedRoomCount * usingGachaItem.m_Stack;
                }
            }
        }
        return num;
    }

    /// <summary>
    /// Only PET entries count, so hero and scroll slots take no room. Entries of unknown type count
    /// as 0 per unit. Two PET entries, 5 units at room 1 and 2 units at room 3, give 11.
    /// </summary>
    private void RecalcAttackRoom()
    {
        this.usedCampRoom = 0;
        for (int i = 0; i < this.attackUnits.Count; i++)
        {
            if (this.attackUnits[i].m_SlotType == AttackUnitSlotType.PET)
            {
                int num = 0;
                AIRecordXml data = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(this.attackUnits[i].m_ObjType);
                if (data != null)
                {
                    num = data.m_CampNeedRoomCount;
                }
                this.usedCampRoom += this.attackUnits[i].m_CurUnitCount * num;
            }
        }
    }

    /// <summary>
    /// A PET query returns the first entry of that type whose slot is PET or a scroll slot. Any
    /// other slot query ignores `objType` and returns the first entry with that slot type. It
    /// returns null when nothing matches.
    /// </summary>
    public UsedUnitInfo FindUnit(AttackUnitSlotType slotNum, ObjectTypeEnum objType, bool isDefence)
    {
        List<UsedUnitInfo> list;
        if (isDefence)
        {
            list = this.defenceUnits;
        }
        else
        {
            list = this.attackUnits;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (slotNum == AttackUnitSlotType.PET)
            {
                if (objType == list[i].m_ObjType)
                {
                    if (list[i].m_SlotType == AttackUnitSlotType.PET || ((int)list[i].m_SlotType >= (int)AttackUnitSlotType.SCROLL1 && (int)list[i].m_SlotType <= (int)AttackUnitSlotType.SCROLL4))
                    {
                        return list[i];
                    }
                }
            }
            else if (list[i].m_SlotType == slotNum)
            {
                return list[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The hero's object key goes to `m_HeroUniqId` and `m_Uid` is zeroed. Type NONE gives count 0,
    /// any other type gives 1.
    /// </summary>
    public void SetExtraHero(ObjectTypeEnum objType, int level, int extraHeroObjectKey)
    {
        UsedUnitInfo usedUnitInfo = this.extraHero;
        if (usedUnitInfo == null)
        {
            return;
        }
        usedUnitInfo.m_ObjType = objType;
        usedUnitInfo.m_GroupType = ObjectGroupEnum.HERO;
        if (objType == ObjectTypeEnum.NONE)
        {
            usedUnitInfo.m_CurUnitCount = 0;
        }
        else
        {
            usedUnitInfo.m_CurUnitCount = 1;
        }
        usedUnitInfo.m_Uid = 0UL;
        usedUnitInfo.m_HeroUniqId = (ulong)extraHeroObjectKey;
        usedUnitInfo.m_UnitLevel = level;
    }

    /// <summary>
    /// Slot types outside the scroll range are ignored. Because the slot is not PET, `FindUnit`
    /// finds it by slot type alone, and `val` then overwrites whatever type it held. `val2` becomes
    /// the count.
    /// </summary>
    public void SetScrollSlot(AttackUnitSlotType key, ObjectTypeEnum val, int val2, int level, ulong gachaItemKey)
    {
        int num = (int)key;
        if (num < (int)AttackUnitSlotType.SCROLL1 || num > (int)AttackUnitSlotType.SCROLL4)
        {
            return;
        }
        UsedUnitInfo usedUnitInfo = this.FindUnit(key, val, false);
        if (usedUnitInfo != null)
        {
            usedUnitInfo.m_UnitLevel = level;
            usedUnitInfo.m_ObjType = val;
            usedUnitInfo.m_CurUnitCount = val2;
            usedUnitInfo.m_Uid = gachaItemKey;
        }
    }

    /// <summary>
    /// Walks the item manager's using items in order and checks only their keys. The first key not
    /// yet handed out is recorded and returned, and 0 is returned when every key is taken.
    /// </summary>
    public ulong GetFirstUnusedGachaItemKey(ObjectTypeEnum mapObj, int count)
    {
        ItemManager czn = this.gameClient.czn;
        for (int i = 0; i < czn.m_UsingItems.Count; i++)
        {
            UsingGachaItem usingGachaItem = czn.m_UsingItems[i];
            if (!this.usedItemKeys.Contains(usingGachaItem.m_UniqueID))
            {
                this.usedItemKeys.Add(usingGachaItem.m_UniqueID);
                return usingGachaItem.m_UniqueID;
            }
        }
        return 0UL;
    }

    /// <summary>
    /// Like `GetFirstUnusedGachaItemKey`, but over registered items and restricted to those of type
    /// `mapObj`. Keys go into the same `usedItemKeys` list.
    /// </summary>
    public ulong GetFirstUnusedScrollKey(ObjectTypeEnum mapObj)
    {
        ItemManager czn = MyGameManager.instance.m_ActivePlayer.czn;
        for (int i = 0; i < czn.m_registeredItems.Count; i++)
        {
            if (czn.m_registeredItems[i].m_ObjectType == mapObj)
            {
                if (!this.usedItemKeys.Contains(czn.m_registeredItems[i].m_UniqueID))
                {
                    this.usedItemKeys.Add(czn.m_registeredItems[i].m_UniqueID);
                    return czn.m_registeredItems[i].m_UniqueID;
                }
            }
        }
        return 0UL;
    }

    // 攻打時清除舊資料
    private void ClearScrollSlots()
    {
        this.usedItemKeys.Clear();
        for (int i = 0; i < this.attackUnits.Count; i++)
        {
            if (this.IsScrollSlot(this.attackUnits[i].m_SlotType))
            {
                this.attackUnits[i].m_ObjType = ObjectTypeEnum.NONE;
                this.attackUnits[i].m_CurUnitCount = 0;
                this.attackUnits[i].m_Uid = 0UL;
                this.attackUnits[i].m_UnitLevel = 0;
            }
        }
    }

    // 攻擊前清除資料
    public void PrepareAttack()
    {
        this.ClearScrollSlots();
        ItemManager czn = MyGameManager.instance.m_ActivePlayer.czn;
        int num = 6;
        for (int i = 0; i < czn.m_registeredItems.Count; i++)
        {
            if (ItemManager.IsBuyUnlockSkillItem(czn.m_registeredItems[i].m_ObjectType))
            {
                this.SetScrollSlot((AttackUnitSlotType)num, czn.m_registeredItems[i].m_ObjectType, 1, czn.m_registeredItems[i].m_Level, czn.m_registeredItems[i].m_UniqueID);
                num++;
                if (num > 9)
                {
                    break;
                }
            }
        }
    }

    // 增加出擊英雄
    public void AddHero(ObjectTypeEnum objType, ulong objKey)
    {
        MyHeroList item = new MyHeroList
        {
            m_level = GetHeroLevel(objType),
            m_HeroType = objType,
            m_uid = objKey
        };
        this.heroList.Add(item);
    }

    // 取得objkey
    private ulong GetObjectKey(ObjectTypeEnum objType)
    {
        GameClient activePlayer = MyGameManager.instance.m_ActivePlayer;
        if (activePlayer.czx.zoneType == ZoneType.MYWORLD)
        {
            Dictionary<ulong, IsoObject> dictionary = activePlayer.mli(objType);
            if (dictionary != null)
            {
                foreach (KeyValuePair<ulong, IsoObject> current in dictionary)
                {
                    return current.Key;
                }
            }
        }
        else
        {
            for (int i = 0; i < this.heroList.Count; i++)
            {
                if (objType == this.heroList[i].m_HeroType)
                {
                    return this.heroList[i].m_uid;
                }
            }
        }
        return 0UL;
    }

    // 返回英雄等級,預設為1
    private int GetHeroLevel(ObjectTypeEnum objType)
    {
        GameClient activePlayer = MyGameManager.instance.m_ActivePlayer;
        if (activePlayer.czx.zoneType == ZoneType.MYWORLD)
        {
            Dictionary<ulong, IsoObject> dictionary = activePlayer.mli(objType);
            if (dictionary != null)
            {
                foreach (KeyValuePair<ulong, IsoObject> current in dictionary)
                {
                    return current.Value.m_AIO.Level;
                }
            }
        }
        else
        {
            for (int i = 0; i < this.heroList.Count; i++)
            {
                if (objType == this.heroList[i].m_HeroType)
                {
                    return this.heroList[i].m_level;
                }
            }
        }
        return 1;
    }

    /// <summary>
    /// Returns the first registered item whose parent is the HERO slot's uid. The `as` cast gives
    /// null when that item is not an `EnchantResultItem`, and no later item is tried.
    /// </summary>
    public EnchantResultItem GetHeroEnchantResult()
    {
        UsedUnitInfo usedUnitInfo = this.FindUnit(AttackUnitSlotType.HERO, ObjectTypeEnum.NONE, false);
        if (usedUnitInfo != null)
        {
            List<Item> fms = MyGameManager.instance.m_ActivePlayer.czn.m_registeredItems;
            for (int i = 0; i < fms.Count; i++)
            {
                if (fms[i].m_ParentAIO == usedUnitInfo.m_Uid)
                {
                    return (fms[i] as EnchantResultItem);
                }
            }
        }
        return null;
    }

    public void SetTypeValue(ObjectTypeEnum objType, int val)
    {
        if (objType == ObjectTypeEnum.NONE)
        {
            return;
        }
        else if (this.typeValues.ContainsKey(objType))
        {
            this.typeValues[objType] = val;
        }
        else
        {
            this.typeValues.Add(objType, val);
        }
    }

    public int GetTypeValue(ObjectTypeEnum objType)
    {
        if (this.typeValues.ContainsKey(objType))
        {
            return this.typeValues[objType];
        }
        return 0;
    }

    /// <summary>
    /// Needs to run before `BuildDefenceUnits` so that the defence building keys and guild house
    /// fields describe the current map.
    /// </summary>
    public void Refresh()
    {
        this.RefreshGuildHouse();
    }

    // 依照配兵早晚插入
    private void InsertDefenceUnit(UsedUnitInfo _usedUnitInfo)
    {
        for (int i = 0; i < this.defenceUnits.Count; i++)
        {
            if (_usedUnitInfo.m_SlotNumber <= this.defenceUnits[i].m_SlotNumber)
            {
                this.defenceUnits.Insert(i, _usedUnitInfo);
                return;
            }
        }
        this.defenceUnits.Add(_usedUnitInfo);
    }

    private bool IsDefenceBuilding(ulong key)
    {
        return this.defenceBuildingKeys.Contains(key);
    }

    /// <summary>
    /// Rebuilds the defence list from the item manager. MOVEUNIT items under a defence building
    /// become PET entries with their stack as count and `listIndex` as slot number. Heroes with a
    /// parent, unless Deploying, become HERO entries. Room is recomputed before the guild house and
    /// extra hero are added; those are not PET entries, so they would add no room anyway.
    /// </summary>
    public void BuildDefenceUnits()
    {
        this.ClearScrollSlots();
        this.defenceUnits.Clear();
        this.relationIds.Clear();
        ItemManager czn = this.gameClient.czn;
        for (int i = 0; i < czn.m_UsingItems.Count; i++)
        {
            // An item under a defence building can only become a PET entry. The hero branch below
            // is reached only for items outside those buildings.
            if (this.IsDefenceBuilding(czn.m_UsingItems[i].m_ParentAIO))
            {
                UsingGachaItem usingGachaItem = czn.m_UsingItems[i];
                if (usingGachaItem.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT)
                {
                    UsedUnitInfo usedUnitInfo = new UsedUnitInfo();
                    usedUnitInfo.m_Uid = usingGachaItem.m_UniqueID;
                    usedUnitInfo.m_GroupType = usingGachaItem.m_ObjectGroup;
                    usedUnitInfo.m_ObjType = usingGachaItem.m_ObjectType;
                    usedUnitInfo.m_UnitLevel = usingGachaItem.m_Level;
                    usedUnitInfo.m_CurUnitCount = usingGachaItem.m_Stack;
                    usedUnitInfo.m_SlotType = AttackUnitSlotType.PET;
                    usedUnitInfo.m_SlotNumber = usingGachaItem.listIndex;
                    usedUnitInfo.m_MaxUnitCount = 1;
                    usedUnitInfo.m_HeroUniqId = usingGachaItem.m_UniqueID;
                    this.InsertDefenceUnit(usedUnitInfo);
                }
            }
            else if (czn.m_UsingItems[i].m_ObjectGroup == ObjectGroupEnum.HERO)
            {
                if (czn.m_UsingItems[i].m_ParentAIO != 0UL)
                {
                    UsingGachaItem usingGachaItem2 = czn.m_UsingItems[i];
                    if (usingGachaItem2.m_ItemState != ItemState.Deploying)
                    {
                        UsedUnitInfo usedUnitInfo2 = new UsedUnitInfo();
                        usedUnitInfo2.m_Uid = usingGachaItem2.m_UniqueID;
                        usedUnitInfo2.m_GroupType = usingGachaItem2.m_ObjectGroup;
                        usedUnitInfo2.m_ObjType = usingGachaItem2.m_ObjectType;
                        usedUnitInfo2.m_UnitLevel = usingGachaItem2.m_Level;
                        usedUnitInfo2.m_CurUnitCount = 1;
                        usedUnitInfo2.m_SlotType = AttackUnitSlotType.HERO;
                        usedUnitInfo2.m_SlotNumber = 0;
                        usedUnitInfo2.m_MaxUnitCount = 1;
                        usedUnitInfo2.m_HeroUniqId = usingGachaItem2.m_UniqueID;
                        usedUnitInfo2.m_HelperUniqId = 0UL;
                        usedUnitInfo2.m_SlotNumberRandom = false;
                        this.InsertDefenceUnit(usedUnitInfo2);
                    }
                }
            }
        }
        this.RecalcDefenceRoom();
        // With no zone, or in ATTACKMYWORLD, the guild house and extra hero entries are left out.
        if (MyGameManager.instance.m_ActivePlayer.czx != null)
        {
            if (MyGameManager.instance.m_ActivePlayer.czx.zoneType != ZoneType.ATTACKMYWORLD)
            {
                this.AddGuildHouseUnit();
                this.AddExtraHeroUnit();
            }
        }
    }

    /// <summary>
    /// An extra hero of type NONE adds nothing. Otherwise a copy is inserted as HEROEXTRA at slot
    /// number 99 with `m_SlotNumberRandom` set.
    /// </summary>
    private void AddExtraHeroUnit()
    {
        if (this.extraHero == null)
        {
            return;
        }
        else if (this.extraHero.m_ObjType == ObjectTypeEnum.NONE)
        {
        }
        else
        {
            UsedUnitInfo usedUnitInfo = new UsedUnitInfo();
            usedUnitInfo.m_Uid = this.extraHero.m_Uid;
            usedUnitInfo.m_GroupType = this.extraHero.m_GroupType;
            usedUnitInfo.m_ObjType = this.extraHero.m_ObjType;
            usedUnitInfo.m_UnitLevel = this.extraHero.m_UnitLevel;
            usedUnitInfo.m_CurUnitCount = this.extraHero.m_CurUnitCount;
            usedUnitInfo.m_SlotType = AttackUnitSlotType.HEROEXTRA;
            usedUnitInfo.m_SlotNumber = 99;
            usedUnitInfo.m_MaxUnitCount = 1;
            usedUnitInfo.m_HeroUniqId = this.extraHero.m_HeroUniqId;
            usedUnitInfo.m_SlotNumberRandom = true;
            usedUnitInfo.m_HelperUniqId = this.extraHero.m_HelperUniqId;
            this.InsertDefenceUnit(usedUnitInfo);
        }
    }

    /// <summary>
    /// The guild house is added only when the items equipped on it have a total stack above 0. For
    /// example, stacks 0 and 0 add nothing, while 0 and 2 add one BUILDING entry whose helper id is
    /// the active player's database key.
    /// </summary>
    private void AddGuildHouseUnit()
    {
        if (this.guildHouseKey == 0UL)
        {
            return;
        }
        else
        {
            List<UsingGachaItem> list = MyGameManager.instance.m_ActivePlayer.czn.GetEquipedObject(this.guildHouseKey);
            if (list == null || list.Count < 1)
            {
                return;
            }
            else
            {
                int num = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    num += list[i].m_Stack;
                }
                if (num == 0)
                {
                    return;
                }
                else
                {
                    UsedUnitInfo usedUnitInfo = new UsedUnitInfo();
                    usedUnitInfo.m_Uid = this.guildHouseKey;
                    usedUnitInfo.m_GroupType = ObjectGroupEnum.BUILDING;
                    usedUnitInfo.m_ObjType = this.guildHouseType;
                    usedUnitInfo.m_UnitLevel = this.guildHouseLevel;
                    usedUnitInfo.m_CurUnitCount = 1;
                    usedUnitInfo.m_SlotType = AttackUnitSlotType.BUILDING;
                    usedUnitInfo.m_SlotNumber = 99;
                    usedUnitInfo.m_MaxUnitCount = 1;
                    usedUnitInfo.m_HeroUniqId = 0UL;
                    usedUnitInfo.m_SlotNumberRandom = false;
                    usedUnitInfo.m_HelperUniqId = MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey;
                    this.InsertDefenceUnit(usedUnitInfo);
                }
            }
        }
    }

    // 優先次序 出生時間,漸進堆疊
    private void AddGachaItemUnit(UsingGachaItem usingGachaItem)
    {
        ulong item = GenerateID.dxk(usingGachaItem.m_UniqueID, Relation.AttackCampItem, (int)usingGachaItem.m_ObjectType);
        // Throws if this unique ID was already added since `relationIds` was last cleared.
        this.relationIds.Add(usingGachaItem.m_UniqueID, item);
        for (int i = 0; i < this.defenceUnits.Count; i++)
        {
            if (this.defenceUnits[i].m_ObjType == usingGachaItem.m_ObjectType)
            {
                if (this.defenceUnits[i].m_UnitLevel == usingGachaItem.m_Level)
                {
                    this.defenceUnits[i].m_CurUnitCount++;
                    return;
                }
            }
        }
        UsedUnitInfo usedUnitInfo = new UsedUnitInfo();
        usedUnitInfo.m_Uid = usingGachaItem.m_UniqueID;
        usedUnitInfo.m_GroupType = usingGachaItem.m_ObjectGroup;
        usedUnitInfo.m_ObjType = usingGachaItem.m_ObjectType;
        usedUnitInfo.m_UnitLevel = usingGachaItem.m_Level;
        usedUnitInfo.m_CurUnitCount = 1;
        usedUnitInfo.m_SlotNumber = usingGachaItem.listIndex;
        usedUnitInfo.m_SlotType = AttackUnitSlotType.PET;
        usedUnitInfo.m_MaxUnitCount = 1;
        usedUnitInfo.m_SlotNumberRandom = false;
        usedUnitInfo.m_HelperUniqId = 0UL;
        this.InsertDefenceUnit(usedUnitInfo);
    }

    /// <summary>
    /// Counts PET entries not in the SCROLL group, using the same formula as `RecalcAttackRoom`,
    /// and overwrites the attack figure.
    /// </summary>
    private void RecalcDefenceRoom()
    {
        this.usedCampRoom = 0;
        for (int i = 0; i < this.defenceUnits.Count; i++)
        {
            if (this.defenceUnits[i].m_GroupType != ObjectGroupEnum.SCROLL)
            {
                if (this.defenceUnits[i].m_SlotType == AttackUnitSlotType.PET)
                {
                    int num = 0;
                    AIRecordXml data = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(this.defenceUnits[i].m_ObjType);
                    if (data != null)
                    {
                        num = data.m_CampNeedRoomCount;
                    }
                    this.usedCampRoom += this.defenceUnits[i].m_CurUnitCount * num;
                }
            }
        }
    }
    // Battle list state from the last battle-list reply.
    public bool m_bGetAttackHistory;   // the reply filled the attack list (else the defence list)
    public int m_unreadBattleCount;
    public bool m_isRevenge;           // the next enemy-state request is a revenge
    /// <summary>
    /// Alias that reads and writes `m_isRevenge`.
    /// </summary>
    public bool m_bIsRevenge { get { return m_isRevenge; } set { m_isRevenge = value; } }
    public int m_iTargetID;            // pve map being attacked

    // Headquarters of the player shown when it is not my own world.
    public ulong m_nHQID;
    // The headquarters' level the player kept when he left his village (GameStageFsm.NormalMyWorld_ExitState).
    public int m_nHQLevel { get { return gameClient.m_Account.NowStage; } }

    // Other names callers use for the members above.
    public List<BattleHistoryItemData> m_attackHistoryList { get { return attackHistory; } }
    public List<BattleHistoryItemData> m_defenceHistoryList { get { return defenceHistory; } }
    public List<BattleHistoryItemData> attackReplays { get { return attackHistory; } }
    public List<BattleHistoryItemData> defenseReplays { get { return defenceHistory; } }
    public Dictionary<int, ClearPveAttackMap> m_ClearPveMapDic { get { return clearedPveMaps; } }
    public Dictionary<int, ClearPveAttackMap> m_MapClearList { get { return clearedPveMaps; } }
    /// <summary>
    /// Returns the attack deck list itself, not a copy.
    /// </summary>
    public List<UsedUnitInfo> UsedObjectList { get { return attackUnits; } }

    // No set-up zone for the player: its objects can't go idle (their idle states treat it as a fault).
    public bool IsFieldAlertMode() { return gameClient.m_Zone == null || gameClient.m_Zone.IsSetupPending(); }

    /// <summary>
    /// Returns the stored type value, 0 when unset, not a level read from the map.
    /// </summary>
    public int GetAIObjAnyLevel(ObjectTypeEnum objType)
    {
        return GetTypeValue(objType);
    }

    // A finished build or upgrade gives the zone's experience for it.
    public bool OnBuildingComplete(AIObject aio, ExpEnum expEnum)
    {
        return this.gameClient.m_Zone.AddExperience(aio, expEnum);
    }

    /// <summary>
    /// For any slot but PET this returns the entry with that slot type. For PET it returns the
    /// first PET or scroll entry whose type is NONE.
    /// </summary>
    public UsedUnitInfo GetUsedUnitByUsingSlotType(AttackUnitSlotType slotNum)
    {
        return FindUnit(slotNum, ObjectTypeEnum.NONE, false);
    }
}

/// <summary>
/// A scroll entry pairing an item key with its object type.
/// </summary>
public class ScrollItem
{
    public ulong key;
    public ObjectTypeEnum type;
}

/// <summary>
/// Keeps scroll entries in insertion order. Lookups and removals match on the key and take the
/// first hit.
/// </summary>
public class ScrollManager
{
    public GameClient client;

    public List<ScrollItem> items = new List<ScrollItem>();

    public ScrollManager(GameClient client)
    {
        this.client = client;
    }

    /// <summary>
    /// Never refuses: a duplicate key is added again and the result is always true.
    /// </summary>
    public bool Add(ObjectTypeEnum Type, ulong key)
    {
        ScrollItem scrollItem = new ScrollItem();
        scrollItem.key = key;
        scrollItem.type = Type;
        this.items.Add(scrollItem);
        return true;
    }

    /// <summary>
    /// `ScrollItem` defines no equality of its own, so `Contains` matches by reference. An entry
    /// not in the list throws a plain `Exception`.
    /// </summary>
    public bool Remove(ScrollItem _CheckItem)
    {
        if (!this.items.Contains(_CheckItem))
        {
            throw new Exception();
        }
        bool flag = this.items.Remove(_CheckItem);
        return true;
    }

    /// <summary>
    /// Removes only the first entry with this key and returns false when there is none.
    /// </summary>
    public bool Remove(ulong key)
    {
        ScrollItem scrollItem = this.Find(key);
        if (scrollItem != null)
        {
            return this.Remove(scrollItem);
        }
        return false;
    }

    /// <summary>
    /// Returns the earliest-added entry with the key, or null.
    /// </summary>
    public ScrollItem Find(ulong key)
    {
        for (int i = 0; i < this.items.Count; i++)
        {
            if (this.items[i].key == key)
            {
                return this.items[i];
            }
        }
        return null;
    }
}
