/*
 * Handles server responses and pushes for building enchants, hero buff skills, hero sleep, shield
 * purchase, time-reduction items and environment objects, as part of the packet receive dispatcher
 * class. Each handler casts the untyped packet to its own message type. For responses, it then
 * checks ret against RET_SUCCESS; on failure it passes the code to Handle_RET_Error, logs, and for
 * most handlers also shows a restart message box, then returns before touching any state. On
 * success, handlers build a map key from a uid, the self relation and a server id through
 * GenerateID, look the object up in the iso object manager, update the active player's item
 * manager, resources or building state, and finally notify UI windows. Many handlers clear
 * MyUIManager's m_bNetLock before the ret check, so the UI is unlocked whether the request
 * succeeded or failed.
 */
using System;
using UnityEngine;
using GameProtocol;
using ObraRo;
public partial class GamePacketRecvDef : ObraRo.IGamePacketRecvDef
{
    /// <summary>
    /// Applies a successful building enchant: refreshes resources and the menu, consumes or updates
    /// the gacha item spent on it, and hands the building plus a second key, made from
    /// update_server_id, to the UI for the upgrade.
    /// </summary>
    private void Handle_SNBuildingEnchantResponse(PlayerSessionProxy proxy,object data, Action<PlayerSessionProxy, object> extacts)
    {
        // Cleared first, ahead of the error check, so an error reply still releases the UI.
        MyUIManager.instance.m_bNetLock = false;
        FPacket.TraceLog("Recv Handle_SNBuildingEnchantResponse");

        SNBuildingEnchantResponse recvData = data as SNBuildingEnchantResponse;
        if (recvData.ret!=((int)RET.RET_SUCCESS))
        {
            // The code goes to the shared error handler first; the restart box below is shown
            // whatever that handler returns.
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNBuildingEnchantResponse error");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNBuildingEnchantResponse error!!" + recvData.ret.ToString(), (int)recvData.ret, true);

            return;
        }

        // The resource data is handed to the player before UpdateMyInfo runs on the next line, so
        // the menu is refreshed after it.
        MyGameManager.instance.m_ActivePlayer.DebugResource(recvData.resource);
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);

        // This key names the existing building on the map; the key built further down uses the
        // same uid but update_server_id instead of building_server_id.
        ulong buildingKey = GenerateID.GenerateKey((ulong)recvData.building_uid, Relation.GetSelfRelation(), recvData.building_server_id);
        AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(buildingKey);
        // A missing building throws here, before the item manager or UI is changed.
        if (target == null) throw new Exception();

        GachaItem itemBin = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindGachaItem(recvData.gacha_item_uid);
        // A count below 1 means the item is used up and is removed; otherwise, for example a count
        // of 3, the item stays and its enchant level becomes 3.
        if (recvData.enchant_count < 1)
        {
            MyGameManager.instance.m_ActivePlayer.m_ItemManager.UnregistGachaItem(itemBin);
        }
        else
        {
            itemBin.mEnchantLevel = recvData.enchant_count;
        }

        ulong upgradeBuildingKey = GenerateID.GenerateKey((ulong)recvData.building_uid, Relation.GetSelfRelation(), recvData.update_server_id);
        // Registered before OnRecvEnchantBuilding so the UI already holds the target, its new key
        // and its new object type when notified.
        MyUIManager.instance.RegisterEnchantBuilding(target, upgradeBuildingKey, (ObjectTypeEnum)recvData.update_object_type);

        MyUIManager.instance.OnRecvEnchantBuilding();
    }
    /// <summary>
    /// Only the result code is checked; a successful reply leaves client state as it is.
    /// </summary>
    private void Handle_SNChatListResponse(PlayerSessionProxy proxy,object data, Action<PlayerSessionProxy, object> extacts)
    {
        FPacket.TraceLog("Recv Handle_SNChatListResponse");
        SNChatListResponse recvData = data as SNChatListResponse;
        if (recvData.ret != ((int)RET.RET_SUCCESS))
        {
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNChatListResponse error!!");
            return;
        }
    }
    /// <summary>
    /// Server push with no result code and no net lock: for each entry it resolves the map object
    /// from object_uid and object_server_id, then makes an in-use gacha item bound to that object's
    /// key with the sent type, speed, counts and state.
    /// </summary>
    private void Handle_SNSetUnitServerSend(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        FPacket.TraceLog("Recv Handle_SNSetUnitServerSend");
        SNSetUnitServerSend recvData = data as SNSetUnitServerSend;
        for (int i = 0; i < recvData.item.Count; ++i)
        {
            SNSetUnitServerSend.SetItem element = recvData.item[i];
            ulong buildingKey = GenerateID.GenerateKey((ulong)element.object_uid, Relation.GetSelfRelation(), element.object_server_id);
            AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(buildingKey);
            // A missing object throws, so items made for earlier entries stay and later entries
            // are not processed.
            if (target == null) throw new Exception();
            ItemState itemstate = (ItemState)element.item_state;
            UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.m_ItemManager.MakeUsingItem((ulong)element.gacha_item_uid, (ObjectGroupEnum)element.unit_vehicle_type, (ObjectTypeEnum)element.object_type, element.speed, element.specific_type, buildingKey,
                element.use_count, element.sale_count, itemstate);
            // The remaining cooldown arrives in milliseconds and is copied onto the new in-use
            // item.
            item.mCooldownTime = element.cooldown_remained_millisec;          
        }
    }
    /// <summary>
    /// Applies a buff skill equip by moving skill items between the in-use and inventory lists of
    /// the item manager, then refreshes the buff skill, hero, item and general UI windows.
    /// </summary>
    private void Handle_SNHeroBuffSkillEquipResponse(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        MyUIManager.instance.m_bNetLock = false;
        FPacket.TraceLog("Recv Handle_SNHeroBuffSkillEquipResponse");

        SNHeroBuffSkillEquipResponse recvData = data as SNHeroBuffSkillEquipResponse;
        if (recvData.ret != ((int)RET.RET_SUCCESS))
        {
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNHeroBuffSkillEquipResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNHeroBuffSkillEquipResponse error!!" + recvData.ret.ToString(), (int)recvData.ret, true);

            return;
        }

        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;

        // Stays -1 when hero_gacha_item_uid is 0; otherwise it takes the hero item's m_SelectStat,
        // and that value is passed as the server id to both item creations below.
        int heroServerID = -1;
        if (recvData.hero_gacha_item_uid != 0)
        {
            UsingGachaItem heroItem = itemManager.FindUsingGachaItem(recvData.hero_gacha_item_uid);
            heroServerID = heroItem.m_SelectStat;
        }
        
        GachaItem skillItemBin = null;
        // The skill that was previously equipped (in use under recent_buff_skill_uid) returns to
        // inventory under buff_skill_uid with its enchant level kept, and its in-use entry is deleted.
        if (itemManager.FindUsingGachaItem(recvData.recent_buff_skill_uid) != null)
        {
            UsingGachaItem item = itemManager.FindUsingGachaItem(recvData.recent_buff_skill_uid);
            skillItemBin = itemManager.RegisterGachaItem((ulong)recvData.buff_skill_uid, item.m_ObjectGroup, item.m_ObjectType, item.m_Level, 1, 0, heroServerID);
            skillItemBin.mEnchantLevel = item.mEnchantLevel;
            // The enchant level is copied before the old entry is removed, since it is read from
            // that entry.
            itemManager.UnregistGachaItem(item);
        }

        GachaItem itemBin = null;
        // The flag picks which list buff_skill_uid is looked up in; the item found is only passed
        // to the general UI as its first argument.
        if (recvData.new_buff_skill_uid)
        {
            UsingGachaItem item = itemManager.FindUsingGachaItem(recvData.buff_skill_uid);
            itemBin = item;
        }
        else
        {
            GachaItem item = itemManager.FindGachaItem(recvData.buff_skill_uid);
            itemBin = item;
        }

        UsingGachaItem heroSkillItemBin = null;
        // An inventory item found under recent_buff_skill_uid is moved onto the hero: it is
        // deleted and recreated as an in-use item under buff_skill_uid, its parent the hero,
        // keeping its enchant level.
        GachaItem item2 = itemManager.FindGachaItem(recvData.recent_buff_skill_uid);
        if (item2 != null)
        {
            // item2 is still read after removal to build the new item, so its fields must stay
            // valid past UnregistGachaItem.
            itemManager.UnregistGachaItem(item2);
            UsingGachaItem result = itemManager.MakeUsingItem((ulong)recvData.buff_skill_uid, item2.m_ObjectGroup, item2.m_ObjectType, item2.m_Level, 1, (ulong)recvData.hero_gacha_item_uid, heroServerID);
            result.mEnchantLevel = item2.mEnchantLevel;
            heroSkillItemBin = result;
        }

        // heroSkillItemBin is null when no inventory item was moved onto the hero, and every
        // window below then receives null.
        MyUIManager.instance.BuffSkillWin.OnRecvHeroBuffChange(heroSkillItemBin);
        MyUIManager.instance.mHeroPopupWin.OnRecvHeroBuffChange();
        MyUIManager.instance.mHerosWin.OnRecvHeroBuffChange();
        MyUIManager.instance.ItemMainWin.OnRecvBuffChange(heroSkillItemBin);
        MyUIManager.instance.OnRecvBuffChange(itemBin, heroSkillItemBin);
    }
    /// <summary>
    /// Removes the buff skill item found under hero_gacha_item_uid, first resolving its m_ParentAIO
    /// to an item so the UI can be told which buff item it came from.
    /// </summary>
    private void Handle_SNHeroBuffSkillClearResponse(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        MyUIManager.instance.m_bNetLock = false;
        FPacket.TraceLog("Recv Handle_SNHeroBuffSkillClearResponse");

        SNHeroBuffSkillClearResponse recvData = data as SNHeroBuffSkillClearResponse;
        if (recvData.ret != ((int)RET.RET_SUCCESS))
        {
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNHeroBuffSkillClearResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNHeroBuffSkillClearResponse error!!" + recvData.ret.ToString(), (int) recvData.ret, true);

            return;
        }

        UsingGachaItem heroSkillItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem(recvData.hero_gacha_item_uid);

        GachaItem originBuffItem = null;
        // bUse picks whether the parent is searched among in-use items or inventory items.
        if (heroSkillItem.bUse == true)
        {
            originBuffItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem(heroSkillItem.m_ParentAIO);
        }
        else
        {
            originBuffItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindGachaItem(heroSkillItem.m_ParentAIO);
        }

        bool bSuccess = MyGameManager.instance.m_ActivePlayer.m_ItemManager.UnregistGachaItem(heroSkillItem);
        MyUIManager.instance.mHeroPopupWin.OnRecvHeroBuffChange();
        MyUIManager.instance.mHerosWin.OnRecvHeroBuffChange();
        // The second argument is null because no skill item stays on the hero after the removal.
        MyUIManager.instance.OnRecvBuffChange(originBuffItem, null);
    }
    /// <summary>
    /// Applies a buff skill enchant: resolves the optional eaten item, decrements the consumed
    /// gacha item, levels up or replaces the food item, and refreshes the windows.
    /// </summary>
    private void Handle_SNHeroBuffSkillEnchantResponse(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        MyUIManager.instance.m_bNetLock = false;
        FPacket.TraceLog("Recv Handle_SNHeroBuffSkillEnchantResponse");

        SNHeroBuffSkillEnchantResponse recvData = data as SNHeroBuffSkillEnchantResponse;
        if (recvData.ret != ((int)RET.RET_SUCCESS))
        {
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNHeroBuffSkillEnchantResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNHeroBuffSkillEnchantResponse error!!" + recvData.ret.ToString(), (int) recvData.ret, true);

            return;
        }

        MyGameManager.instance.m_ActivePlayer.DebugResource(recvData.resource);

        GachaItem inputItem = null;
        // An eat_item_uid of 0 means no eaten item; otherwise is_new_eat_item decides whether it
        // is looked up among in-use or inventory items.
        if (recvData.eat_item_uid != 0)
        {
            if(recvData.is_new_eat_item == true)
                inputItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem((ulong)recvData.eat_item_uid);
            else
                inputItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindGachaItem((ulong)recvData.eat_item_uid);
        }

        bool bSuccess = MyGameManager.instance.m_ActivePlayer.m_ItemManager.DecItem((ulong)recvData.eat_gacha_item_uid, false);

        // True exactly when the eaten item was found; it widens the food lookup below and gates
        // the hero window refresh.
        bool bLoadedHeroBuff = inputItem != null ? true : false;

        // The food item is looked up (among the items on heroes when bLoadedHeroBuff); it is
        // removed below only when the enchant replaces it with a new item.
        GachaItem foodBin = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindGachaItem((ulong)recvData.food_gacha_item_uid, bLoadedHeroBuff);
        GachaItem changedBin = null;
        if (foodBin != null)
        {
            // Equal uids mean the item levels up in place; different uids mean the server issued a
            // new item, for example level 2 becoming a new item at level 3 under
            // after_gacha_item_uid.
            if(recvData.food_gacha_item_uid == recvData.after_gacha_item_uid)
            {
                MyGameManager.instance.m_ActivePlayer.m_ItemManager.LevelUpGachaItem(foodBin);
            }
            else
            {
                // The new item is registered before the old one is removed by unique id, and it
                // has no parent (0) and a server id of -1.
                changedBin = MyGameManager.instance.m_ActivePlayer.m_ItemManager.RegisterGachaItem((ulong)recvData.after_gacha_item_uid, foodBin.m_ObjectGroup, foodBin.m_ObjectType, foodBin.m_Level + 1, 1, 0L, -1);
                bool bdel = MyGameManager.instance.m_ActivePlayer.m_ItemManager.UnregistGachaItem(foodBin.m_UniqueID);
                // From here foodBin refers to the replacement, so the windows below show the new
                // item.
                foodBin = changedBin;
            }
        }
        MyUIManager.instance.BuffSkillWin.OnRecvHeroBuffChange(foodBin);

        // Hero windows are refreshed only when an eaten item was found.
        if (bLoadedHeroBuff)
        {
            MyUIManager.instance.mHeroPopupWin.OnRecvHeroBuffChange();
            MyUIManager.instance.mHerosWin.OnRecvHeroBuffChange();
        }

        MyUIManager.instance.OnRecvBuffChange(inputItem, foodBin);
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
    }
    /// <summary>
    /// Only records the push in the trace log.
    /// </summary>
    private void Handle_SNTutorialMaterialServerSend(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        FPacket.TraceLog("Recv Handle_SNTutorialMaterialServerSend");
        SNTutorialMaterialServerSend recvData = data as SNTutorialMaterialServerSend;
    }
    /// <summary>
    /// Puts the building back into the BIdle state after an immediate hero sleep.
    /// </summary>
    private void Handle_SNImmediatelyHeroSleepResponse(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        MyUIManager.instance.m_bNetLock = false;
        FPacket.TraceLog("Recv Handle_SNImmediatelyHeroSleepResponse");

        SNImmediatelyHeroSleepResponse recvData = data as SNImmediatelyHeroSleepResponse;
        if (recvData.ret != ((int)RET.RET_SUCCESS))
        {
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNImmediatelyHeroSleepResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNImmediatelyHeroSleepResponse error!!" + recvData.ret.ToString(), (int)recvData.ret, true);

            return;
        }

        ulong buildingKey = GenerateID.GenerateKey((ulong)recvData.building_uid, Relation.GetSelfRelation(), recvData.building_server_id);
        AIObject buildingHeroBinBase = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(buildingKey);

        // An absent object, or one that is not an AIBuilding, is skipped without error.
        if (buildingHeroBinBase != null)
        {
            AIBuilding buildingHeroBin = buildingHeroBinBase as AIBuilding;
            if (buildingHeroBin != null)
            {
                buildingHeroBin.currentState = AIBuilding.AIBuildingStates.BIdle;
            }
        }
    }

    /// <summary>
    /// Sets the building to BIdle like the immediate sleep handler, but leaves m_bNetLock as it is.
    /// </summary>
    private void Handle_SNEndHeroSleepResponse(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        FPacket.TraceLog("Recv Handle_SNEndHeroSleepResponse");

        SNEndHeroSleepResponse recvData = data as SNEndHeroSleepResponse;
        if (recvData.ret != ((int)RET.RET_SUCCESS))
        {
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNEndHeroSleepResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNEndHeroSleepResponse error!!" + recvData.ret.ToString(), (int)recvData.ret, true);

            return;
        }
        ulong buildingKey = GenerateID.GenerateKey((ulong)recvData.building_uid, Relation.GetSelfRelation(), recvData.building_server_id);
        AIObject buildingHeroBinBase = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(buildingKey);

        if (buildingHeroBinBase != null)
        {
            AIBuilding buildingHeroBin = buildingHeroBinBase as AIBuilding;
            if (buildingHeroBin != null)
            {
                buildingHeroBin.currentState = AIBuilding.AIBuildingStates.BIdle;
            }
        }
    }

    /// <summary>
    /// Stores the bought shield end time, turns the shield flag on for a positive time, refreshes
    /// the menu and raises the purchase UI event.
    /// </summary>
    void Handle_SNBuyCashShieldResponse(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        FPacket.TraceLog("Recv Handle_SNBuyCashShieldResponse");
        SNBuyCashShieldResponse recvData = data as SNBuyCashShieldResponse;
        if (recvData.ret!=((int) RET.RET_SUCCESS))
        {
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNBuyCashShieldResponse error");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNBuyCashShieldResponse error!!" + recvData.ret.ToString(), (int)recvData.ret, true);
            return;
        }


        MyGameManager.instance.m_ActivePlayer.m_ShieldEndTime = recvData.shield_time;
        // For a time of 0 the end time is still stored, but m_IsShieldOn keeps its previous value,
        // because this method only ever sets it to true.
        if (0 < recvData.shield_time)
        {
            MyGameManager.instance.m_ActivePlayer.m_IsShieldOn = true;
        }
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);

        object param = null;
        // The event is sent with a null parameter; listeners get only the event name.
        RUIEventMgr.instance.SendEvent("OnRecv_ShieldPurchase", param);

    }

    /// <summary>
    /// Applies a time reduction paid with items: removes each listed item, charges the resource,
    /// then cuts the building's remaining time.
    /// </summary>
    void Handle_SNReduceTimeMultiItemResponse(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        MyUIManager.instance.m_bNetLock = false;
        FPacket.TraceLog("Recv Handle_SNReduceTimeMultiItemResponse");
        SNReduceTimeMultiItemResponse recvData = data as SNReduceTimeMultiItemResponse;
        if (recvData.ret != ((int)RET.RET_SUCCESS))
        {
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNReduceTimeMultiItemResponse error");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNReduceTimeMultiItemResponse error!!" + recvData.ret.ToString(), (int)recvData.ret, true);
            return;
        }

        // An empty item_uid list removes nothing and the resource and time steps still run.
        for (int i=0; i<recvData.item_uid.Count; ++i)
        {
            bool b = MyGameManager.instance.m_ActivePlayer.m_ItemManager.UnregistGachaItem((ulong)recvData.item_uid[i]);
        }

        // The resource is charged through resource_type and used_resource_amount, independently of
        // how many items were removed.
        MyGameManager.instance.m_ActivePlayer.CalculateRsc((RscTypeEnum)recvData.resource_type, recvData.used_resource_amount);

        // This lookup uses the client iso id from GetClientIsoId, not the GenerateKey key the
        // other handlers use.
        IsoObject targetObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.GetClientIsoId((ulong)recvData.building_uid, Relation.GetSelfRelation(), recvData.building_server_id));
        if(targetObject != null)
        {
            // Both the iso object and its AI object must exist before the remaining time can
            // change; otherwise only the menu is refreshed.
            if(targetObject.m_AIO != null)
            {
                // The reduction is passed in milliseconds as received.
                MyUIManager.instance.ChangeRemainedTime(targetObject.m_AIO, recvData.reduce_remained_millisec);
            }
            
        }
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
    }
    /// <summary>
    /// Only the result code is checked; a successful reply changes nothing here.
    /// </summary>
    void Handle_SNEnvObjectCheckResponse(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        FPacket.TraceLog("Recv Handle_SNEnvObjectCheckResponse");
        SNEnvObjectCheckResponse recvData = data as SNEnvObjectCheckResponse;
        if (recvData.ret != ((int)RET.RET_SUCCESS))
        {
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNEnvObjectCheckResponse error");
            return;
        }
    }
    /// <summary>
    /// Refreshes the selection menu of the environment object whose removal the server accepted.
    /// </summary>
    void Handle_SNEnvObjectRemoveResponse(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        MyUIManager.instance.m_bNetLock = false;
        FPacket.TraceLog("Recv Handle_SNEnvObjectRemoveResponse");
        SNEnvObjectRemoveResponse recvData = data as SNEnvObjectRemoveResponse;
        if (recvData.ret != ((int)RET.RET_SUCCESS))
        {
            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNEnvObjectRemoveResponse error");
            return;
        }

        ulong buildingKey = GenerateID.GenerateKey((ulong)recvData.building_uid, Relation.GetSelfRelation(), recvData.building_server_id);
        IsoObject env = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(buildingKey);
        if (env != null)
        {
            // The menu is rebuilt for the object's AI part so it reflects the started removal.
            MyUIManager.instance.m_SelectManager.UpdateTargetMenu(env.m_AIO);
        }
    }
    /// <summary>
    /// Finishes an environment object removal: updates the shield time and lets the object remove
    /// itself and grant its reward.
    /// </summary>
    void Handle_SNEnvObjectRemoveCompleteResponse(PlayerSessionProxy proxy, object data, Action<PlayerSessionProxy, object> extacts)
    {
        FPacket.TraceLog("Recv Handle_SNEnvObjectRemoveCompleteResponse");
        SNEnvObjectRemoveCompleteResponse recvData = data as SNEnvObjectRemoveCompleteResponse;
        if (recvData.ret != ((int)RET.RET_SUCCESS))
        {
            // An already-removed object gets its own localized message box wired to restart the
            // game, and skips the shared error handler.
            if(recvData.ret == ((int)RET.ERR_Already_Remove_Env))
            {
                MsgBoxManager.instance.ShowRMsgBox(Localization.instance.Get("ERR_Aleady_Remove_Env"), MyGameManager.instance.gameObject, true, Localization.instance.Get("AGREE"), "restartgame");
                return;
            }

            bool bErr = Handle_RET_Error(recvData.ret);
            FPacket.TraceLog("Recv Handle_SNEnvObjectRemoveCompleteResponse error");
            return;
        }

        // The shield time is set before the object lookup, so it changes even when the object is
        // not found.
        MyGameManager.instance.m_ActivePlayer.SetShieldTime(recvData.shield_time);

        ulong buildingKey = GenerateID.GenerateKey((ulong)recvData.building_uid, Relation.GetSelfRelation(), recvData.building_server_id);
        IsoObject env = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(buildingKey);
        if(env != null)
        {
            AIEnv target = env.m_AIO as AIEnv;
            // The reward type and amount come from the reply; the object itself carries out the
            // removal and reward.
            target.TryRemoveAndReward((RscTypeEnum)recvData.resource_type, recvData.reward_amount);
        }
        
    }
}
