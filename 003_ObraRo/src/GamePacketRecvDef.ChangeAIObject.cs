/*
 * Handles server replies for grading up gacha items, buying from the shop, and changing one map
 * building into another. The change has a start, a timed end, an instant end paid in diamonds, and
 * a cancel. Each handler casts the packet and checks RetCode. On failure it reports through
 * Handle_ErrorCode and a restart message box, then stops. On success it updates the active
 * player's ItemManager and the iso map objects, then refreshes the player info display. A change
 * start ties a BUILDING_CHANGE using item to the building. Ending the change replaces the building
 * with a spawned object of the using item's type, while cancelling stops it and returns an
 * inventory item. Map objects are found by an id built with GenerateID.Generate from an object id,
 * Relation.FRIENDS and an object type.
 */
using UnityEngine;
using System;
using ObraRo;
using GameProtocol;

public partial class GamePacketRecvDef : IGamePacketRecvDef {
    /// <summary>
    /// Applies a grade-up to one of three targets chosen by ObjectGroup: a placed map object, a
    /// using item, or an inventory item that the server replaces. After that, the consumed material
    /// is taken out and the UI is refreshed.
    /// </summary>
    void Handle_SNGradeUpGachaItemResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> del)
    {
        FPacket.DebugError("Recv Handle_SNGradeUpGachaItemResponse");

        // This is cleared before the result check, so the net lock is released on both the error
        // path and the success path.
        MyUIManager.instance.m_bNetLock = false;

        var obj = packet as SNGradeUpGachaItemResponse;

        var retCode = obj.RetCode;
        if (retCode != RET.RET_SUCCESS)
        {
            var retCode1 = obj.RetCode;
            Handle_ErrorCode(retCode1);
            FPacket.DebugError("Recv Handle_SNGradeUpGachaItemResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNGradeUpGachaItemResponse error!! : " + obj.RetCode.ToString(), (int)obj.RetCode);	// 확인버튼 누르면 종료
            return;
        }

        var objectTypeEnum = ObjectTypeEnum.NONE;

        uint changeTime = 0;

        var objectGroup = obj.ObjectGroup;
        // Group 0 is a map object, group 2 is a using item, and any other value is an inventory
        // item. For example, ObjectGroup 0 with a building at level 3 calls LevelUp(4).
        if (objectGroup == 0)
        {
            var objectId = obj.ObjectId;
            var zisTemplate = Relation.FRIENDS;
            var objectType = obj.ObjectType;
            var szid = GenerateID.Generate((ulong)objectId, zisTemplate, objectType);

            var isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(szid);

            if (isoObject != null && isoObject.m_AIO != null)
            {
                // The new level is the local level plus one rather than a value read from the
                // packet.
                isoObject.m_AIO.LevelUp(isoObject.m_AIO.Level + 1);

                objectTypeEnum = isoObject.m_AIO.m_AIRecord.m_ObjectTypeEnum;
                changeTime = (uint)isoObject.m_AIO.Level;
            }	
        }
        else if (objectGroup == 2)
        {
            var itemManager = MyGameManager.instance.m_ActivePlayer.ItemManager;
            var sid = (ulong)obj.ObjectId;

            var usingItem0 = itemManager.FindUsingGachaItem(sid);

            var usingItem = usingItem0;
            if (usingItem != null)
            {
                // The grade is raised one step from the current type variable, so a variable of 2
                // is graded up to 3.
                var b = usingItem.GradeUpGachaItem(usingItem.m_objectTypeVariable + 1, true);

                objectTypeEnum = usingItem.m_objectTypeEnum;
                changeTime = (uint)usingItem.m_objectTypeVariable;

                // For a hero with a nonzero m_usingItemId, that id is used directly as the map
                // key, so the altar holding the hero can be told about the level-up.
                if (usingItem.m_group == ObjectGroupEnum.HERO && usingItem.m_usingItemId != 0)
                {
                    var isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(usingItem.m_usingItemId);

                    if (isoObject != null && isoObject.m_AIO != null)
                    {
                        var aiHero = isoObject.m_AIO as AIHeroAltar;
                        // An object that is not an altar makes the as-cast give null, and this
                        // test then skips it through the type's bool conversion.
                        if (aiHero)
                        {
                            aiHero.OnHeroLevelUp();
                        }
                    }
                }
            }	
        }
        else
        {
            var itemManager = MyGameManager.instance.m_ActivePlayer.ItemManager;
            // The old entry is removed by obj.Sid and a new one is registered from NewItem with
            // count 1. In this group the grade-up replaces the inventory entry instead of changing
            // it.
            var forUpdatedItem = itemManager.UnregistGachaItem((ulong)obj.Sid);

            GachaItem generateItem = MyGameManager.instance.m_ActivePlayer.ItemManager.RegisterGachaItem((uint)obj.NewItem.ItemObjectId, (ObjectGroupEnum)obj.NewItem.ItemObjectGroup, (ObjectTypeEnum)obj.NewItem.ItemObjectType, obj.NewItem.ItemObjectTypeVariable, 1, 0);

            objectTypeEnum = (ObjectTypeEnum)obj.NewItem.ItemObjectType;
            changeTime = (uint)obj.NewItem.ItemObjectTypeVariable;
        }

        // The material is decremented by its sid in every success case, even when neither branch
        // above found its object.
        bool b2 = MyGameManager.instance.m_ActivePlayer.ItemManager.DecItem((ulong)obj.NeedConsumeItemSid, false);
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);

        // 승급 정보 갱신
        if (MyUIManager.instance.mHeroPopupWin != null)
        {
            // The hero popup refreshes its grade-up view only when it is open; the broadcast below
            // reaches any other listeners.
            MyUIManager.instance.mHeroPopupWin.OnRecvGradeUp();
        }
        RUIEventMgr.instance.BroadCastEvent("OnRecv_GradeUp", null);

    }
    /// <summary>
    /// Registers the bought item with count 1. The shop window is notified only when IsNewObject is
    /// false, and only if the window exists.
    /// </summary>
    void Handle_SNShopBuyItemResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> del)
    {
        FPacket.DebugError("Recv Handle_SNShopBuyItemResponse");

        var obj = packet as SNShopBuyItemResponse;
        if (obj.RetCode != RET.RET_SUCCESS)
        {
            this.Handle_ErrorCode(obj.RetCode);
            FPacket.DebugError("Recv Handle_SNShopBuyItemResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNShopBuyItemResponse error!! : " + obj.RetCode.ToString(), (int)obj.RetCode);	// 확인버튼 누르면 종료
            return;
        }

        GachaItem newItem = MyGameManager.instance.m_ActivePlayer.ItemManager.RegisterGachaItem((uint)obj.NewItem.ItemObjectId, (ObjectGroupEnum)obj.NewItem.ItemObjectGroup, (ObjectTypeEnum)obj.NewItem.ItemObjectType, obj.NewItem.ItemObjectTypeVariable, 1, 0);

        if (!obj.IsNewObject)	// 이미 있는것
        {
            if (MyUIManager.instance.mShopWin != null)
            {
                MyUIManager.instance.mShopWin.OnRecvBuyItem((ObjectTypeEnum)obj.NewItem.ItemObjectType, obj.NewItem.ItemObjectTypeVariable, newItem);
            }
        }
    }
    /// <summary>
    /// Starts a building change. It creates a using item from the target inventory item, attaches
    /// it to the building, sets the building's timer, removes the replaced inventory item, and
    /// registers any reward items.
    /// </summary>
    void Handle_SNChangeAIObjectResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> del)
    {
        FPacket.DebugError("Recv Handle_SNChangeAIObjectResponse");

        var obj = packet as SNChangeAIObjectResponse;
        if (obj.RetCode != RET.RET_SUCCESS)
        {
            this.Handle_ErrorCode(obj.RetCode);
            FPacket.DebugError("Recv Handle_SNChangeAIObjectResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNChangeAIObjectResponse error!! : " + obj.RetCode.ToString(), (int)obj.RetCode);	// 확인버튼 누르면 종료
            return;
        }

        var objectId = obj.BaseItemObjectId;
        var zid = Relation.FRIENDS;
        var objectType = obj.BaseItemObjectType;
        // The building on the map is identified from the BaseItem fields of the response.
        var sid1 = GenerateID.Generate((ulong)objectId, zid, objectType);

        // This stays 0 when the target inventory item is not found, so the building's timer is
        // then set to 0.
        int remainedTime = 0;

        var itemManager = MyGameManager.instance.m_ActivePlayer.ItemManager;
        var objectId1 = obj.NewUsingItemObjectId;
        
        // The item the building will become is looked up by NewUsingItemObjectId.
        GachaItem baseItem = itemManager.FindGachaItem((uint)objectId1);
        UsingGachaItem changeItem = null;
        if (baseItem != null)
        {
            // The change duration comes from the UI manager and depends on the item's type and
            // level.
            var remainingTime = (int)MyUIManager.instance.GetChangeTime(baseItem.m_ObjectType, baseItem.m_Level);
            remainedTime = remainingTime;

            var itemManager1 = MyGameManager.instance.m_ActivePlayer.ItemManager;
            var newUsingItemObjectType = obj.NewUsingItemObjectType;
            var m_itemStateEnum = ItemState.BUILDING_CHANGE;
            bool inUse = true;
            
            // The using item copies the base item's group, type and level with count 1. It is tied
            // to the building id sid1, is set to BUILDING_CHANGE and is marked in use.
            var usingItem = itemManager1.MakeUsingItem((uint)newUsingItemObjectType, baseItem.m_ObjectGroup, baseItem.m_ObjectType, baseItem.m_Level, 1, sid1, -1, 0, m_itemStateEnum, inUse);
            changeItem = usingItem;
            
            var itemManager2 = MyGameManager.instance.m_ActivePlayer.ItemManager;
            var replaceItemObjectId = obj.ReplaceItemObjectId;
            // The inventory entry at ReplaceItemObjectId is dropped now that a using item stands
            // for the change.
            var b = itemManager2.UnregistGachaItem((uint)replaceItemObjectId);
        }

        var isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(sid1);
        if (isoObject != null && isoObject.m_AIO != null)
        {
            // The timer is set whenever the map object exists, including the 0 case when the base
            // item was missing.
            isoObject.m_AIO.SetRemainedTime(remainedTime);


            var aiBuilding = isoObject.m_AIO as AIBuilding;
            if (aiBuilding != null)
            {
                // changeItem is null here if the base item was not found.
                bool b = aiBuilding.SetChangeBuildingItem(changeItem);

                MyUIManager.instance.m_SelectManager.UpdateTargetMenu(aiBuilding);
            }
        }

        int i;
        // Rewards are registered with the count the server sends, unlike the other registrations
        // in this file, which pass 1.
        for (i = 0; i < obj.RewardItems.Count; i = i + 1)
        {
            var itemManager1 = MyGameManager.instance.m_ActivePlayer.ItemManager;
            var itemObjectId = obj.RewardItems[i].ItemObjectId;
            var itemObjectGroup = obj.RewardItems[i].ItemObjectGroup;
            var itemObjectType = obj.RewardItems[i].ItemObjectType;
            var itemObjectTypeVariable = obj.RewardItems[i].ItemObjectTypeVariable;
            var itemCount = obj.RewardItems[i].ItemCount;
            var b1 = itemManager1.RegisterGachaItem((ulong)itemObjectId, (ObjectGroupEnum)itemObjectGroup, (ObjectTypeEnum)itemObjectType, itemObjectTypeVariable, itemCount, 0);
        }

        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
    }
    /// <summary>
    /// Finishes a timed building change. The old building is returned to inventory and destroyed,
    /// and an object of the using item's type is spawned at the same map index. The using item is
    /// then unregistered.
    /// </summary>
    void Handle_SNEndChangeAIObjectResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> del)
    {
        FPacket.DebugError("Recv Handle_SNEndChangeAIObjectResponse");

        var obj = packet as SNEndChangeAIObjectResponse;
        if (obj.RetCode != RET.RET_SUCCESS)
        {
            this.Handle_ErrorCode(obj.RetCode);
            FPacket.DebugError("Recv Handle_SNEndChangeAIObjectResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNEndChangeAIObjectResponse error!! : " + obj.RetCode.ToString(), (int)obj.RetCode);	// 확인버튼 누르면 종료
            return;
        }

        var itemManager = MyGameManager.instance.m_ActivePlayer.ItemManager;

        // If no using item matches NewUsingItemObjectType, the handler returns at once without
        // refreshing the player info.
        var usingItem0 = MyGameManager.instance.m_ActivePlayer.ItemManager.FindUsingGachaItem((uint)obj.NewUsingItemObjectType);
       
        var usingItem = usingItem0;
        if (usingItem == null)
            return;

        GachaItem levelUpItem = null;

        {
            var objectId = obj.ObjectId;
            var zid = Relation.FRIENDS;
            var objectType = obj.ObjectType;
            var sid1 = GenerateID.Generate((ulong)objectId, zid, objectType);

            var isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(sid1);
            if (isoObject != null && isoObject.m_AIO != null)
            {
                var aiBuilding = isoObject.m_AIO as AIBuilding;
                if (aiBuilding != null)
                {
                    // The selection state is read before the old building is destroyed, so the new
                    // object can take over the target menu.
                    var bSelected = false;
                    if (MyUIManager.instance.m_SelectManager.m_CurrentTarget == aiBuilding)
                        bSelected = true;

                    // The counter and map index are saved here because the old object is destroyed
                    // below, and both are reapplied to the new object.
                    var count = aiBuilding.m_Counter;
                    var mapIndex = isoObject.m_CurrentMapLocIndex;

                    var itemManager1 = MyGameManager.instance.m_ActivePlayer.ItemManager;
                    var baseItemObjectId = obj.BaseItemObjectId;
                    var aiRecord = aiBuilding.m_AIRecord;
                    var objectGroupEnum = aiRecord.m_ObjectGroupEnum;
                    var objectTypeEnum = aiRecord.m_ObjectTypeEnum;
                    var level = aiBuilding.Level;
                    
                    // The old building's group, type and level go back into inventory as one item
                    // under BaseItemObjectId.
                    GachaItem baseItem = itemManager1.RegisterGachaItem((uint)baseItemObjectId, objectGroupEnum, objectTypeEnum, level, 1, 0);
                    levelUpItem = baseItem;

                    // The object is marked for despawn before DestroyMe removes it from the map.
                    isoObject.m_AIO.WantToDespawn = true;
                    bool b = true;
                    isoObject.DestroyMe(b, true);

                    var set = IsoMapManager.m_ObjectLayer.GetObjectSet();

                    // The prefab to spawn is picked from the object layer's set by the using
                    // item's type.
                    var obj1 = set.Find(usingItem.m_objectTypeEnum);

                    var newObject = obj1.GetComponent<IsoObject>();

                    IsoObject target = null;

                    if (newObject != null)
                    {
                        bool b3 = false;

                        IsoObjectLayer isoObjectLayer = IsoMapManager.m_ObjectLayer;
                        var obj2 = newObject.gameObject;
                        var location = mapIndex;

                        var objectId1 = obj.NewObjectId;
                        var zid1 = Relation.FRIENDS;
                        var objectType1 = obj.NewObjectType;
                        var szid0 = GenerateID.Generate((ulong)objectId1, zid1, objectType1);
                        var szid = szid0;
                        // The spawn uses the saved map index, the server's new object id and the
                        // using item's type variable. A failed spawn returns here, before the
                        // using item is unregistered and before the player info is refreshed.
                        var bSpawn = isoObjectLayer.SpawnObject(obj2, location, out target, szid, Relation.FRIENDS, usingItem.m_objectTypeVariable, b3);
                        if (bSpawn == false)
                            return;

                        var isoObject1 = target.m_AIO;

                        // The new object starts with no timer, no target and a zero target
                        // location, then takes the old counter. It is flagged as server-created
                        // and set to idle.
                        isoObject1.SetRemainedTime(0);
                        isoObject1.TargetGuid = 0;

                        var targetLoc = new Vector2();
                        isoObject1.TargetLoc = targetLoc;
                        isoObject1.TargetLoc.x = 0;
                        isoObject1.TargetLoc.y = 0;

                        isoObject1.m_Counter = count;

                        isoObject1.m_CreatedFromServer = true;
                        isoObject1.SetIdle();
                        // The target menu moves to the new object only if the old building was the
                        // current selection.
                        if (bSelected)
                        {
                            MyUIManager.instance.m_SelectManager.UpdateTargetMenu(isoObject1);
                        }

                        MyUIManager.instance.m_SelectManager.OnNewBuilding(target);
                    }

                    // The using item is removed now that its building exists on the map.
                    var b1 = MyGameManager.instance.m_ActivePlayer.ItemManager.UnregistGachaItem(usingItem);
                }
            }
        }

        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
    }
    /// <summary>
    /// Finishes a building change at once. It follows the same steps as the timed end, but first
    /// applies the diamond value from the response and finds the using item by UsingItemSid.
    /// </summary>
    void Handle_SNImmediatelyChangeAIObjectResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> del)
    {
        FPacket.DebugError("Recv Handle_SNImmediatelyChangeAIObjectResponse");

        var obj = packet as SNImmediatelyChangeAIObjectResponse;
        if (obj.RetCode != RET.RET_SUCCESS)
        {
            this.Handle_ErrorCode(obj.RetCode);
            FPacket.DebugError("Recv Handle_SNImmediatelyChangeAIObjectResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNImmediatelyChangeAIObjectResponse error!! : " + obj.RetCode.ToString(), (int)obj.RetCode);	// 확인버튼 누르면 종료
            return;
        }

        // Diamonds are applied before the using-item lookup, so they take effect even if the
        // handler returns early below.
        MyGameManager.instance.m_ActivePlayer.ApplyDiamond(obj.MyDiamond);


        var itemManager = MyGameManager.instance.m_ActivePlayer.ItemManager;

        var usingItem0 = MyGameManager.instance.m_ActivePlayer.ItemManager.FindUsingGachaItem((uint)obj.UsingItemSid);
        
        var usingItem = usingItem0;
        if (usingItem == null)
            return;
        
        GachaItem levelUpItem = null;

        {
            var objectId = obj.ObjectId;
            var zid = Relation.FRIENDS;
            var objectType = obj.ObjectType;
            var sidAIO = GenerateID.Generate((ulong)objectId, zid, objectType);

            var isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(sidAIO);
            if (isoObject != null && isoObject.m_AIO != null)
            {
                var aiBuilding = isoObject.m_AIO as AIBuilding;
                if (aiBuilding != null)
                {
                    var bSelected = false;
                    if (MyUIManager.instance.m_SelectManager.m_CurrentTarget == aiBuilding)
                        bSelected = true;

                    var count = aiBuilding.m_Counter;
                    var mapIndex = isoObject.m_CurrentMapLocIndex;

                    var itemManager1 = MyGameManager.instance.m_ActivePlayer.ItemManager;
                    var baseItemObjectId = obj.BaseItemObjectId;
                    var aiRecord = aiBuilding.m_AIRecord;
                    var objectGroupEnum = aiRecord.m_ObjectGroupEnum;
                    var objectTypeEnum = aiRecord.m_ObjectTypeEnum;
                    var level = aiBuilding.Level;
                    
                    GachaItem baseItem = itemManager1.RegisterGachaItem((uint)baseItemObjectId, objectGroupEnum, objectTypeEnum, level, 1, 0);
                    levelUpItem = baseItem;

                    isoObject.m_AIO.WantToDespawn = true;
                    bool b = true;
                    isoObject.DestroyMe(b, true);

                    var set = IsoMapManager.m_ObjectLayer.GetObjectSet();

                    var obj1 = set.Find(usingItem.m_objectTypeEnum);

                    var newObject = obj1.GetComponent<IsoObject>();

                    IsoObject target = null;

                    // When the spawn succeeds, the new object takes the old building's timer
                    // reset, target reset, counter and selection, as in the timed end. This
                    // handler does not call OnNewBuilding.
                    if (newObject != null)
                    {
                        bool b3 = false;

                        IsoObjectLayer isoObjectLayer = IsoMapManager.m_ObjectLayer;
                        var obj2 = newObject.gameObject;
                        var location = mapIndex;

                        var objectId1 = obj.NewObjectId;
                        var zid1 = Relation.FRIENDS;
                        var objectType1 = obj.NewObjectType;
                        var szid0 = GenerateID.Generate((ulong)objectId1, zid1, objectType1);
                        var szid = szid0;
                        var bSpawn = isoObjectLayer.SpawnObject(obj2, location, out target, szid, Relation.FRIENDS, usingItem.m_objectTypeVariable, b3);
                        if (bSpawn == false)
                            return;

                        var isoObject1 = target.m_AIO;

                        isoObject1.SetRemainedTime(0);
                        isoObject1.TargetGuid = 0;

                        var targetLoc = new Vector2();
                        isoObject1.TargetLoc = targetLoc;
                        isoObject1.TargetLoc.x = 0;
                        isoObject1.TargetLoc.y = 0;

                        isoObject1.m_Counter = count;

                        isoObject1.m_CreatedFromServer = true;
                        isoObject1.SetIdle();
                        if (bSelected)
                        {
                            MyUIManager.instance.m_SelectManager.UpdateTargetMenu(isoObject1);
                        }
                    }

                    // The using item is unregistered only after the old building has been
                    // replaced; any early return above leaves it registered.
                    var b1 = MyGameManager.instance.m_ActivePlayer.ItemManager.UnregistGachaItem(usingItem);
                }
            }
        }

        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
    }
    /// <summary>
    /// Cancels a building change. The building is told to stop, the using item is returned to
    /// NORMAL, an inventory item is registered from it, and the using item is unregistered.
    /// </summary>
    void Handle_SNCancelChangeAIObjectResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> del)
    {
        FPacket.DebugError("Recv Handle_SNCancelChangeAIObjectResponse");

        var obj = packet as SNCancelChangeAIObjectResponse;
        if (obj.RetCode != RET.RET_SUCCESS)
        {
            this.Handle_ErrorCode(obj.RetCode);
            FPacket.DebugError("Recv Handle_SNCancelChangeAIObjectResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNCancelChangeAIObjectResponse error!! : " + obj.RetCode.ToString(), (int)obj.RetCode);	// 확인버튼 누르면 종료
            return;
        }

        var objectId = obj.BaseItemObjectId;
        var zid = Relation.FRIENDS;
        var objectType = obj.BaseItemObjectType;
        // The building is located from the BaseItem fields, as in the change-start handler.
        var szid = GenerateID.Generate((ulong)objectId, zid, objectType);

        var isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(szid);
        if (isoObject != null)
        {
            var aiBuilding = isoObject.m_AIO as AIBuilding;
            if (aiBuilding != null)
            {
                // The stop is attempted only when the map object is an AIBuilding, and its boolean
                // result is not checked.
                bool b = aiBuilding.TryStopChangeBuildingItem();
            }
        }

        GachaItem currentItem = null;

        var usingItem0 = MyGameManager.instance.m_ActivePlayer.ItemManager.FindUsingGachaItem((uint)obj.CancelUsingItemObjectId);
        var usingItem = usingItem0;
        // Unlike the end handlers, this path still refreshes the player info before returning when
        // no using item is found.
        if (usingItem == null)
        {
            MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
            return;
        }
        // The state is reset before the using item's fields are copied into the backup entry.
        usingItem.m_itemStateEnum = ItemState.NORMAL;
        var itemManager = MyGameManager.instance.m_ActivePlayer.ItemManager;
        var backupItemObjectId = obj.BackupItemObjectId;

        var m_objectTypeEnum = usingItem.m_objectTypeEnum;
        var m_objectTypeVariable = usingItem.m_objectTypeVariable;
        var m_group = usingItem.m_group;

        // The inventory entry is created under BackupItemObjectId with the using item's group,
        // type and variable, and count 1.
        GachaItem backupItem = itemManager.RegisterGachaItem((ulong)backupItemObjectId, m_group, m_objectTypeEnum, m_objectTypeVariable, 1, 0);	
        currentItem = backupItem;
        
        // The using item is removed last, after its fields have been copied into the backup entry.
        var b1 = MyGameManager.instance.m_ActivePlayer.ItemManager.UnregistGachaItem(usingItem);

        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
    }
}
