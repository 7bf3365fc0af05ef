/*
 * Handlers for server packets covering cash, stamina and medal purchases, gacha enchant items,
 * troops, PVE maps, notices, unit builds and city guild members. Every handler takes a session, a
 * packet passed as object and a next-callback. Each one casts the packet to its protocol type and
 * logs it. Most return early on a non-success Result, and otherwise write the server's values into
 * the active player, its item manager, iso map objects or UI. Many first clear MyUIManager's
 * m_bNetLock, so input is released whether the reply succeeds or not. The PVE map pair runs in
 * order: the map reply moves PveMapFileManager's save state and sends a checksum, and the checksum
 * reply then saves the map in memory.
 */
using System;
using UnityEngine;

public partial class GamePacketRecvDef : ObraRo.IGamePacketRecvDef
{
    private void Handle_SNPurchaseCashSuccessServerSend(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {
        ObraRo.FPacket.Log("Recv Handle_SNPurchaseCashSuccessServerSend");

        var p = _packet as GameProtocol.SNPurchaseCashSuccessServerSend;
        if (p.Result != GameProtocol.RET.RET_SUCCESS)
        {
            ObraRo.FPacket.Log("Recv Handle_SNPurchaseCashSuccessServerSend error" + p.Result.ToString());
            bool bErrNoticed = CommonHandler_ErrorCode(p.Result);

            // The returned flag decides two things. It sets whether the restart box offers an
            // in-app retry, and it gates every store-side branch below: when it is true, no
            // PlatformManager call runs and the handler just returns.
            bool bRetryInApp = CommonHandler_ErrorCode(p.Result);
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNPurchaseCashSuccessServerSend error!!" + p.Result.ToString(), (int)p.Result, bRetryInApp);

            // bOneMoretime becomes true only for -25. Since -25 has its own branch below, the
            // -27/-28 branch and the fallback always pass false. For example, Result -27 calls
            // OnPurchaseRecvError(key, false, true, ...), while -25 calls it with (key, true,
            // false, ...).
            bool bOneMoretime = false;
            if ((int)p.Result == -25)
            {
                bOneMoretime = true;
            }

            // Codes -26 and -31 close the store transaction with a false flag. Codes -27, -28 and
            // -25 report through OnPurchaseRecvError, with the third argument true only for
            // -27/-28. Any other code also reports, and additionally shows a message box.
            if (bRetryInApp == false)
            {
                if ((int)p.Result == -26)
                {
                    // original signature verify fail
                    PlatformManager.RequestInAppFinish(p.KeyUseCount, false);
                }
                else if ((int)p.Result == -27 || (int)p.Result == -28)
                {
                    // productid is not the store db's productid
                    // productid is full of provider dispached count
                    PlatformManager.OnPurchaseRecvError(p.KeyUseCount, bOneMoretime, true, p.Result);
                }
                else if ((int)p.Result == -25)
                {
                    // receipt or payload signature verify err
                    PlatformManager.OnPurchaseRecvError(p.KeyUseCount, bOneMoretime, false, p.Result);
                }
                else if ((int)p.Result == -31)
                {
                    // inapp was complete of storewith play signature but has not consumed provider
                    PlatformManager.RequestInAppFinish(p.KeyUseCount, false);
                }
                else
                {
                    // Fallback for codes with no branch of their own: the error is reported to the
                    // platform and, if the UI manager exists, shown as "InApp Failed : " plus the
                    // enum name.
                    PlatformManager.OnPurchaseRecvError(p.KeyUseCount, bOneMoretime, false, p.Result);

                    string sResString = "InApp Failed : " + p.Result.ToString();
                    if (MyUIManager.instance != null)
                            MyUIManager.instance.CreateMsgBox(sResString, false);
                }
            }

            // Returning here leaves cash unchanged and skips the successful finish call, so the
            // only store call on failure is the one chosen above.
            return;
        }

        // Cash is added to the local total rather than overwritten, and the info panel is
        // refreshed before the store transaction is finished with true.
        MyGameManager.instance.m_ActivePlayer.AddCash(p.Cash);
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);

        //Cash증가.

        //ChargeCashSuccess..
        PlatformManager.RequestInAppFinish(p.KeyUseCount, true);

        // The UI learns of the credited amount only after the transaction has been finished.
        MyUIManager.instance.OnRecvInappCash(p.Cash);
    }


    private void Handle_SNPurchaseStaminaResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {
        // Cleared before the Result check, so the net lock is released on the error path as well
        // as on success.
        MyUIManager.instance.m_bNetLock = false;

        ObraRo.FPacket.Log("Recv Handle_SNPurchaseStaminaResponse");

        var p = _packet as GameProtocol.SNPurchaseStaminaResponse;
        if (p.Result != GameProtocol.RET.RET_SUCCESS)
        {
            bool bErrNoticed = CommonHandler_ErrorCode(p.Result);


            ObraRo.FPacket.Log("Recv Handle_SNPurchaseStaminaResponse Error");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNPurchaseStaminaResponse error!!" + p.Result.ToString(), (int)p.Result, true);

            return;
        }

        // Stamina is overwritten with the server's value. At 5 or more the charging timer is reset
        // to 0; for example, Stamina 5 gives timer 0, while Stamina 4 leaves the timer as it was.
        MyGameManager.instance.m_ActivePlayer.m_Stamina = p.Stamina;
        if (p.Stamina >= 5)
        {
            MyGameManager.instance.m_ActivePlayer.m_StaminaChargingTime = 0.0f;
        }

        // Cash from the packet is cast to int for AddCash, and the panel refresh passes true here.
        MyGameManager.instance.m_ActivePlayer.AddCash((int)p.Cash);
        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);

        // Listeners of OnRecv_ItemPurchase run after stamina and cash are already updated.
        RUIEventMgr.instance.Broadcast("OnRecv_ItemPurchase");
    }

    private void Handle_SNRewardMedalServerSend(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {
        ObraRo.FPacket.Log("Recv Handle_SNRewardMedalServerSend");
        var p = _packet as GameProtocol.SNRewardMedalServerSend;

        AIObject megumObj = null;
        IsoObject megumIso = null;
        // The effect's source object is looked up only when IsoObjID is non-zero and objectType is
        // not NONE. Otherwise megumObj stays null and the effect is created without an object.
        if (p.IsoObjID != 0)
        {
            if ((ObjectTypeEnum)p.objectType != ObjectTypeEnum.NONE)
            {
                // The map key combines the id, the NORMAL_BUILDING relation and the object type.
                // If no iso object matches, megumObj stays null.
                ulong IsoObjUlong = GenerateID.MakeIsoObjID(p.IsoObjID, Relation.NORMAL_BUILDING, p.objectType);
                megumIso = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(IsoObjUlong);

                if (megumIso != null)
                    megumObj = megumIso.m_AIO;
            }
        }



        // Medal replaces the token count rather than adding to it, and the same value goes to the
        // acquire effect as its amount.
        MyGameManager.instance.m_ActivePlayer.m_TokenMedal = (int)p.Medal;
        MyUIManager.instance.CreateTokenAcquireEffect(megumObj, p.Gacha, (int)p.Medal);
    }

    private void Handle_SNPurchaseMedalResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {
        MyUIManager.instance.m_bNetLock = false;

        ObraRo.FPacket.Log("Recv Handle_SNPurchaseMedalResponse");

        var p = _packet as GameProtocol.SNPurchaseMedalResponse;
        if (p.Result != GameProtocol.RET.RET_SUCCESS)
        {
            bool bErrNoticed = CommonHandler_ErrorCode(p.Result);


            ObraRo.FPacket.Log("Recv Handle_SNPurchaseMedalResponse Error");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNPurchaseMedalResponse error!!" + p.Result.ToString(), (int)p.Result, true);

            return;
        }

        // Cash is added, but the token medal count is set to Gacha. Gacha is also stored in
        // m_iNumGachaToken below, so the player and the UI hold the same count.
        MyGameManager.instance.m_ActivePlayer.AddCash((int)p.Cash);
        MyGameManager.instance.m_ActivePlayer.m_TokenMedal = p.Gacha;

        // This broadcast runs before m_iNumGachaToken and the info panel are updated, so listeners
        // see the new m_TokenMedal but the old UI token value.
        RUIEventMgr.instance.Broadcast("OnRecv_ItemPurchase");

        MyUIManager.instance.m_iNumGachaToken = p.Gacha;

        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
    }

    private void Handle_SNUpgradeBuidingEnchantItemResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {
        var UI = MyUIManager.instance;
        UI.m_bNetLock = false;

        var packet = _packet as GameProtocol.SNUpgradeBuidingEnchantItemResponse;

        ObraRo.FPacket.Log("Recv Handle_SNUpgradeBuidingEnchantItemResponse");

        GameProtocol.RET firstRes = packet.Result;
        if (GameProtocol.RET.RET_SUCCESS != firstRes)
        {
            bool bErrNoticed = CommonHandler_ErrorCode(packet.Result);

            ObraRo.FPacket.Log("Recv Handle_SNUpgradeBuidingEnchantItemResponse error");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNUpgradeBuidingEnchantItemResponse error!!" + packet.Result.ToString(), (int)packet.Result, true);

            return;
        }



        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
        // Each returned entry names an item by Item and carries its new count in Group. A Group of
        // 0 unregisters the gacha item, and any other value becomes its m_UnitCount. Ids that are
        // not found locally are skipped.
        for (int i = 0; i < packet.Item.Count; i++)
        {
            GachaItem tempItem = itemManager.FindGachaItem((ulong)packet.Item[i].Item, false);
            if (tempItem != null)
            {
                if (packet.Item[i].Group == 0)
                {
                    itemManager.UnregistGachaItem(tempItem);
                }
                else
                {
                    tempItem.m_UnitCount = packet.Item[i].Group;
                }
            } 
        }

        // The resulting item is registered from the Channel record: Level is cast to the group
        // enum and Group to the type enum, with count 1, 0 and container -1. The new item is
        // handed to OnRecv_EnchantItemDownEnchant listeners.
        GachaItem changedItem = itemManager.RegisterGachaItem((ulong)packet.Channel.Item, (ObjectGroupEnum)packet.Channel.Level,
            (ObjectTypeEnum)packet.Channel.Group, packet.Channel.Key, 1, 0, -1);

        RUIEventMgr.instance.Broadcast("OnRecv_EnchantItemDownEnchant", changedItem);
    }

    //=================================================
    //GachaItem을 Equip.
    private void Handle_SNEquipBuildingEnchantGachaItemResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {
        ObraRo.FPacket.Log("Recv Handle_SNEquipBuildingEnchantGachaItemResponse");
        var UI = MyUIManager.instance;
        UI.m_bNetLock = false;

        var packet = _packet as GameProtocol.SNEquipBuildingEnchantGachaItemResponse;

        GameProtocol.RET firstRes = packet.Result;
        // Any result other than RET_SUCCESS stops this handler before the equip is applied.
        if (GameProtocol.RET.RET_SUCCESS != firstRes)
        {
            // On failure this handler only logs; the common error handler and the restart box are
            // not called.
            ObraRo.FPacket.Log("Recv Handle_SNEquipBuildingEnchantGachaItemResponse error!!");

            return;
        }

        ItemManager itemManager = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
        // containerID stays -1 when LocationID is 0. Otherwise it is the index FindGachaIndex
        // returns for that location, and it becomes the container of the item re-registered below.
        int containerID = -1;
        if (0 != packet.LocationID)
        {
            ItemManager tempItemManager = itemManager;
            containerID = tempItemManager.FindGachaIndex((ulong)packet.LocationID);
        }

        GachaItem gachaItem = null;
        // With a non-zero LocationID, the item in use at that location returns to the gacha
        // inventory. A new gacha item under packet.Item copies its group, type, level and
        // durability, and then the in-use record is unregistered.
        if (0 !=  packet.LocationID)
        {
            ItemManager itemManagertemp = itemManager;
            UsingGachaItem tempItem = itemManagertemp.FindUsingGachaItem((ulong)packet.LocationID);

            ItemManager itemManageraddtemp = itemManager;
            gachaItem = itemManageraddtemp.RegisterGachaItem((ulong)packet.Item, tempItem.m_ObjectGroup,
                tempItem.m_ObjectType, tempItem.m_Level, 1, 0, containerID);
            gachaItem.SetDurability(tempItem.m_iDurability);

            bool bRemoved = itemManager.UnregistGachaItem(tempItem);
        }

        // The building key uses ObjectGroup as its type part. A building that is not found throws,
        // which ends the handler before the slot item or UI change, although the location item
        // above has already moved.
        ulong IsoObjUlong = GenerateID.MakeIsoObjID((ulong)packet.IsoID, Relation.NORMAL_BUILDING, (int)packet.ObjectGroup);
        AIObject AIObj = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(IsoObjUlong);
        if (null == AIObj)
            throw new System.Exception();

        UsingGachaItem SameSlotItem = null;
        // The gacha item under Channel becomes the equipped one. It leaves the inventory and is
        // rebuilt as an in-use item under SameSlotItemID, bound to the building key and IsoOwner,
        // in ENCHANTING state, keeping its durability. If there is no such item, SameSlotItem
        // stays null.
        GachaItem TempSameSlotItem = itemManager.FindGachaItem((ulong)packet.Channel);
        if (TempSameSlotItem != null)
        {
            bool bRetvalue = itemManager.UnregistGachaItem(TempSameSlotItem);

            SameSlotItem = itemManager.MakeUsingItem((ulong)packet.SameSlotItemID, TempSameSlotItem.m_ObjectGroup,
                TempSameSlotItem.m_ObjectType, TempSameSlotItem.m_Level, 1, IsoObjUlong,
                0, packet.IsoOwner, ItemState.ENCHANTING, true, true);
            SameSlotItem.SetDurability(TempSameSlotItem.m_iDurability);
        }

        // The visuals refresh after both item moves, so OnItemChange sees the final item records.
        ReAttachEquipObject((ulong)packet.IsoID, (ObjectTypeEnum)packet.ObjectType, (ObjectTypeEnum)packet.ObjectGroup);

        ItemMainWindow itemMainWindow = MyUIManager.instance.ItemMainWin;
        // The window receives the new in-use item, which is null when Channel matched no gacha
        // item.
        itemMainWindow.OnRecvEnchantChange(SameSlotItem, (ulong)packet.IsoID, (ObjectTypeEnum)packet.ObjectGroup);
    }

    private void Handle_SNGuildUnitSendTroopResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {
        MyUIManager.instance.m_bNetLock = false;

        ObraRo.FPacket.Log("Recv Handle_SNGuildUnitSendTroopResponse");

        var p = _packet as GameProtocol.SNGuildUnitSendTroopResponse;

        if (p.Result != GameProtocol.RET.RET_SUCCESS)
        {
            bool bErrNoticed = CommonHandler_ErrorCode(p.Result);

            ObraRo.FPacket.Log("Recv Handle_SNGuildUnitSendTroopResponse error!!");

            return;
        }

        // The local count is adjusted only when the player state's m_State casts to 0. Otherwise a
        // successful reply changes nothing on the client.
        if ((int)MyGameManager.instance.m_ActivePlayer.m_PlayerState.m_State == 0)
        {
            UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem((ulong)p.ItemPosID);
            if (item != null)
            {
                // The in-use item at ItemPosID loses one unit only if its type equals
                // HabitatUnitType and it still has units, so the count cannot drop below 0. For
                // example, a count of 3 becomes 2, and a count of 0 is left alone.
                if ((int)item.m_ObjectType == p.HabitatUnitType && item.m_UnitCount > 0)
                {
                    --item.m_UnitCount;

                    AIObject hObj = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(item.m_IsoId);
                    if (hObj)
                    {
                        AIArmyCamp armyCampAi = hObj as AIArmyCamp;
                        // Only a camp whose record type is HABITAT_DEFENSE recounts its units. If
                        // it is idle, it is also asked to start producing a soldier, with true
                        // passed.
                        if (armyCampAi && armyCampAi.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.HABITAT_DEFENSE)
                        {
                            armyCampAi.AdjustUnitCount();

                            if (armyCampAi.currentState.Equals(AIBuilding.AIBuildingStates.BIdle))
                            {
                                armyCampAi.TryStartProducingSoldier(true);
                            }
                        }
                    }
                }
            }
        }
    }

    private void Handle_SNGetServerPveMapResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {
        MyUIManager.instance.m_bNetLock = false;

        ObraRo.FPacket.Log("Recv Handle_SNGetServerPveMapResponse");

        var p = _packet as GameProtocol.SNGetServerPveMapResponse;

        if (p.Result != GameProtocol.RET.RET_SUCCESS)
        {
            bool bErrNoticed = CommonHandler_ErrorCode(p.Result);

            ObraRo.FPacket.Log("Recv Handle_SNGetServerPveMapResponse error!!");

            return;
        }

        // The reply must match the map id PveMapFileManager is waiting for. A different id is
        // logged alongside the waiting id and then throws, so the save state is not touched.
        if(false == PveMapFileManager.Instance.IsSameMapID(p.MapID))
        {
            ObraRo.FPacket.Log("Recv Handle_SNGetServerPveMapResponse error!! different mapid got " + p.MapID + "original request" + PveMapFileManager.Instance.m_iWaitingMapID);
            throw new System.Exception();
        }

        // The state moves to SERVER_CHECKSUM_REOCVING before decompression. If decompression
        // yields an empty string, the state stays there and no checksum is sent.
        PveMapFileManager.Instance.m_savestate = PVEMAPSAVE_STATE.SERVER_CHECKSUM_REOCVING;

        string mapDat = PveMapFileManager.Instance.DecompressMapByte(p.MapID, p.MapData);

        if (mapDat != string.Empty)
        {
            // The checksum request carries the waiting map id rather than p.MapID, plus the
            // decompressed text. The state then becomes SERVER_GIVE_CHECK until
            // Handle_SNSetCheckSumPveMapResponse answers.
            GamePacketSend.instance.DoSNSetChecksumPveMap(PveMapFileManager.Instance.m_iWaitingMapID, mapDat);
            PveMapFileManager.Instance.m_savestate = PVEMAPSAVE_STATE.SERVER_GIVE_CHECK;
        }
    }

    private void Handle_SNSetCheckSumPveMapResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {
        MyUIManager.instance.m_bNetLock = false;

        ObraRo.FPacket.Log("Recv Handle_SNSetCheckSumPveMapResponse");

        var p = _packet as GameProtocol.SNSetCheckSumPveMapResponse;

        // On failure the map is not saved, and the waiting id is logged next to the error.
        if (p.Result != GameProtocol.RET.RET_SUCCESS)
        {
            bool bErrNoticed = CommonHandler_ErrorCode(p.Result);
            
            ObraRo.FPacket.Log("Recv Handle_SNSetCheckSumPveMapResponse error!!");
            ObraRo.FPacket.Log("original map id request" + PveMapFileManager.Instance.m_iWaitingMapID);
            return;
        }

        // The map is saved in memory only after the server has accepted the checksum.
        PveMapFileManager.Instance.PveMapSaveOnMemory();
    }

    private void Handle_ServiceInGameNoticeServerSend(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {

        ObraRo.FPacket.Log("Recv Handle_ServiceInGameNoticeServerSend");

        var p = _packet as GameProtocol.SNServiceInGameNoticeServerSend;

        // Channel picks where the notice appears: 0 shows only a message box, 1 only a chat line,
        // 2 both, and any other value shows nothing.
        if (p.Channel == 0 || p.Channel == 2)
        {
			MyUIManager.instance.CreateMsgBox(p.Notice, false, false);
        }

        if (p.Channel == 1 || p.Channel == 2)
        {
            MyUIManager.instance.m_ChatDataManager.AddNoticeChatMsg(p.Notice);
        }
    }

     private void Handle_SNRecvCpiGiftResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
     {
         var p = _packet as GameProtocol.SNRecvCpiGiftResponse;
         ObraRo.FPacket.Log("Recv Handle_SNRecvCpiGiftResponse");
         // A successful reply needs no local change; a failed one goes through the common error
         // handler only, with no restart box.
         if (p.Result != GameProtocol.RET.RET_SUCCESS)
         {
             bool bErrNoticed = CommonHandler_ErrorCode(p.Result);
             ObraRo.FPacket.Log("Recv Handle_SNRecvCpiGiftResponse error");
             return;
         }
     }  
     
    private void Handle_SNCpiGiftServerSend(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
     {
         ObraRo.FPacket.Log("Recv Handle_SNCpiGiftServerSend");
         var p = _packet as GameProtocol.SNCpiGiftServerSend;
     } 

     private void Handle_SNUnknownErrorCodeCheckResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
     {
         var p = _packet as GameProtocol.SNUnknownErrorCodeCheckResponse;

         ObraRo.FPacket.Log("Recv Handle_SNUnknownErrorCodeCheckResponse");
         if (p.Result != GameProtocol.RET.RET_SUCCESS)
         {            
             ObraRo.FPacket.Log("Recv Handle_SNUnknownErrorCodeCheckResponse Error");
             // The localized ERR_Packet_Unknown text is used as a format string, with the result
             // as its argument.
             string msg = string.Format(Localization.instance.Get("ERR_Packet_Unknown"), p.Result);
             MyUIManager.instance.CreateMsgBox(msg, true, false);
             return;
         }

         MyUIManager.instance.CreateMsgBox(p.Result + " " + p.Result.ToString(), true, false);
     }   
     
    private void Handle_SNResetPingPongTimeResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
     {
         var p = _packet as GameProtocol.SNResetPingPongTimeResponse;

         ObraRo.FPacket.Log("Recv Handle_SNResetPingPongTimeResponse");
         if (p.Result != GameProtocol.RET.RET_SUCCESS)
         {
             ObraRo.FPacket.Log("Recv Handle_SNResetPingPongTimeResponse Error");
             return;
         }
     }

     private void Handle_SNSNImmediatelyAllHeroSleepResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
     {
         MyUIManager.instance.m_bNetLock = false;

         ObraRo.FPacket.Log("Recv Handle_SNSNImmediatelyAllHeroSleepResponse");

         var p = _packet as GameProtocol.SNSNImmediatelyAllHeroSleepResponse;

         if (p.Result != GameProtocol.RET.RET_SUCCESS)
         {
             bool bErrNoticed = CommonHandler_ErrorCode(p.Result);


             ObraRo.FPacket.Log("Recv Handle_SNSNImmediatelyAllHeroSleepResponse error!!");
             MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNSNImmediatelyAllHeroSleepResponse error!!" + p.Result.ToString(), (int)p.Result, true);
             return;
         }

         // Cash is added and the panel refreshed, with true passed, before the camps are reset.
         MyGameManager.instance.m_ActivePlayer.AddCash((int)p.Cash);
         MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);

         // Each returned id is turned into a CAMP building key. Camps found on the map that are
         // AIBuildings are set to BIdle, and ids with no object are skipped.
         for (int i = 0; i < p.IsoID.Count; ++i)
         {
            ulong isoobjID = GenerateID.MakeIsoObjID((ulong)p.IsoID[i], Relation.NORMAL_BUILDING, (int)ObjectTypeEnum.CAMP);

             AIObject aiO = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(isoobjID);
             if (aiO != null)
             {
                 var AIBuilding = aiO as AIBuilding;
                 if (AIBuilding != null)
                 {
                     AIBuilding.currentState = AIBuilding.AIBuildingStates.BIdle;
                 }
             }
         }
     }

     private void Handle_SNUnitBuildResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
     {
         ObraRo.FPacket.Log("Recv Handle_SNUnitBuildResponse");
         var p = _packet as GameProtocol.SNUnitBuildResponse;


         // On failure the restart box offers a retry, passing true. On success nothing changes
         // locally.
         if (p.Result != GameProtocol.RET.RET_SUCCESS)
         {
             bool bErrNoticed = CommonHandler_ErrorCode(p.Result);


             ObraRo.FPacket.Log("Recv Handle_SNUnitBuildResponse error!!");
             MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNUnitBuildResponse error!!" + p.Result.ToString(), (int)p.Result, true);
             return;
         }
     }


     private void Handle_SNImmediatelyUnitBuildResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
     {
         MyUIManager.instance.m_bNetLock = false;

         ObraRo.FPacket.Log("Recv Handle_SNImmediatelyUnitBuildResponse");

         var p = _packet as GameProtocol.SNImmediatelyUnitBuildResponse;

         if (p.Result != GameProtocol.RET.RET_SUCCESS)
         {
             bool bErrNoticed = CommonHandler_ErrorCode(p.Result);


             ObraRo.FPacket.Log("Recv Handle_SNImmediatelyUnitBuildResponse error!!");
             MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNImmediatelyUnitBuildResponse error!!" + p.Result.ToString(), (int)p.Result, true);
             return;
         }

         // On success only the cash total is added to.
         MyGameManager.instance.m_ActivePlayer.AddCash((int)p.Cash);
     }

     private void Handle_SNEndUnitBuildResponse(ObraRo.PlayerSessionProxy _session, object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
     {
         ObraRo.FPacket.Log("Recv Handle_SNEndUnitBuildResponse");
         var p = _packet as GameProtocol.SNEndUnitBuildResponse;

         // Handled like the unit build reply: errors show the restart box, and success has no
         // local effect.
         if (p.Result != GameProtocol.RET.RET_SUCCESS)
         {
             bool bErrNoticed = CommonHandler_ErrorCode(p.Result);


             ObraRo.FPacket.Log("Recv Handle_SNEndUnitBuildResponse error!!");
             MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNEndUnitBuildResponse error!!" + p.Result.ToString(), (int)p.Result, true);

             return;
         }
     }

    private void Handle_SNServiceInCityMemberChange(ObraRo.PlayerSessionProxy _session,
             object _packet, System.Action<ObraRo.PlayerSessionProxy, object> _fnNext)
    {
        var p = _packet as GameProtocol.SNServiceInCityMemberChange;
        // Non-success replies are dropped without a log or message.
        if (p.Result != GameProtocol.RET.RET_SUCCESS)
        {
            return;
        }
  
        // EnterGP and EnterGMS are cast to the guild position and member state enums before the
        // member list is updated.
        SetChangeMemberInfo(p.LeaveID, p.EnterID, p.EnterGuildID, (GuildPositionEnum)p.EnterGP, (GuildMemberStateEnum)p.EnterGMS);    
    }

    // The building's equipment visuals (its enchant gem) follow its item records again; the
    // building is found as the reply handler above finds it (IsoID, NORMAL_BUILDING, group).
    private void ReAttachEquipObject(ulong isoId, ObjectTypeEnum type, ObjectTypeEnum group)
    {
        // Unlike the lookup in the equip handler, a missing building here is ignored instead of
        // throwing.
        AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeIsoObjID(isoId, Relation.NORMAL_BUILDING, (int)group));
        if (ai != null)
            ai.OnItemChange();
    }

    // A member change in a guild's member list: the leaving member is marked Left, the entering
    // one takes the given position and state.
    private void SetChangeMemberInfo(int leaveId, int enterId, int guildId, GuildPositionEnum position, GuildMemberStateEnum state)
    {
        // Both lookups use the same guildId, the entering member's guild. A member that is not
        // found is skipped, so a change where only one side is known still applies that side.
        GuildMemberInfo left = MyGuildManager.Instance.GetGuildMember(guildId, (ulong)leaveId);
        if (left != null)
            left.m_MemberState = GuildMemberStateEnum.Left;
        GuildMemberInfo entered = MyGuildManager.Instance.GetGuildMember(guildId, (ulong)enterId);
        if (entered != null)
        {
            entered.m_GuildPosition = position;
            entered.m_MemberState = state;
        }
    }
}
