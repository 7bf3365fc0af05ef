/*
 * Handles server replies about the player's village: the login player packet, building and unit
 * construction and upgrades, replay loading, gem and resource purchases and cheat replies, plus a
 * helper that picks a random deploy tile. Every handler receives the decoded packet as an object
 * and casts it with as to its own packet type. None of them call response_callback. Several
 * handlers first compare the active player's myzone version with MYZONE_VERSION.CURRENT and stop
 * on a mismatch, either by shutting down all connections or by showing a restart box. Failed
 * replies usually go through RollbackAndDelete, and success paths update IsoMapManager,
 * MyGameManager and MyUIManager state and send tutorial ProcCondition messages.
 */
using System.Collections.Generic;
using ObraRo;
using System;
using GameProtocol;
using UnityEngine;
using ProtoBuf;
using SecureTypeForUnity;

public partial class GamePacketRecvDef : IGamePacketRecvDef
{

    /// <summary>
    /// Picks a tile for io by random sampling, then falls back to a tile in the outer zone. tilePos
    /// is always assigned: it starts as a zero vector and each step overwrites it.
    /// </summary>
    private void FindRandomDeployPosition(IsoObject io, out Vector2 tilePos)
    {
        // Read once here; it sets how many border lines on each side count as outer zone in the
        // fallback.
        int outerZoneWidth = IsoMapManager.m_ObjectLayer.m_OuterZoneBlockWidth;
        tilePos = new Vector2();
        int x = 0;
        int y = 0;
        // Because the counter is decremented before the check, the loop makes at most 100 random
        // attempts: after the hundredth it reaches -1 and breaks. That negative value is what
        // later tells the fallback to run.
        int tryCount = 100;
        while (true)
        {
            // A successful break further down leaves tryCount at zero or above, so the fallback
            // block is skipped.
            if (--tryCount < 0)
                break;

            // Unity's integer Random.Range excludes the upper bound, so x falls in 0 to
            // TILE_COUNT.x - 1. The same holds for y.
            x = UnityEngine.Random.Range(0, (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x);
            y = UnityEngine.Random.Range(0, (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.y);
            tilePos.Set(x, y);

            Vector2 alignedPos;
            // When the alignment check fails, the position is replaced by the aligned one that the
            // check returns. It is this adjusted tile that gets tested for deployment.
            if (!IsoObjectCursor.DoubleSizeAlignCheck(io, tilePos, out alignedPos))
                tilePos = alignedPos;

            // With no object cursor, nothing can pass the deploy test, so all 100 attempts are
            // used up and the fallback always runs.
            if (IsoMapManager.instance.m_ObjCursor != null)
            {
                if (IsoMapManager.instance.m_ObjCursor.CheckEnableBuildingDeploy(tilePos, io.Def))
                    break;
            }
        }

        // Fallback after every random try has failed. This position is aligned but never passed to
        // CheckEnableBuildingDeploy.
        if (tryCount < 0)
        {
            // 바깥 영역의 줄 목록.
            List<int> outerLines = new List<int>();
            for (int i = 1; i <= outerZoneWidth; i++)
                outerLines.Add(i);
            for (int i = (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x - outerZoneWidth + 1; i < IsoMapManager.m_ObjectLayer.TILE_COUNT.x; i++)
                outerLines.Add(i);

            int index = 0;
            if (UnityEngine.Random.Range(0, 1) == 0)
            {
                index = UnityEngine.Random.Range(0, outerLines.Count - 1);
                x = outerLines[index];
                y = UnityEngine.Random.Range(1, (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.y);
            }
            else
            {
                x = UnityEngine.Random.Range(1, (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x);
                index = UnityEngine.Random.Range(0, outerLines.Count - 1);
                y = outerLines[index];
            }
            // The chosen outer line supplies one coordinate and a random value from 1 upward
            // supplies the other. The result then gets the same double-size alignment as the
            // random tries.
            tilePos.Set(x, y);

            Vector2 alignedPos;
            if (!IsoObjectCursor.DoubleSizeAlignCheck(io, tilePos, out alignedPos))
                tilePos = alignedPos;
        }
    }
   
    /// <summary>
    /// Runs when the player packet arrives at login. It applies the player data, switches the stage
    /// to the player's own world, refreshes the UI, sends the follow-up requests and sets up in-app
    /// purchases.
    /// </summary>
    private void Handle_SNPlayer(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        FPacket.D_WriteLine("got player response");
        SNPlayer snPlayer = down_packet as SNPlayer;

        // The player packet is applied to the active player with Relation.OWN. The level values
        // read below come from the active player after this call.
        Handle_SNPacketInitSiegeMode(MyGameManager.instance.m_ActivePlayer, snPlayer, Relation.OWN);
        if (IsoMapManager.m_ObjectLayer != null)
            IsoMapManager.m_ObjectLayer.m_PveEditPlayerLevel = MyGameManager.instance.m_ActivePlayer.Level;
        
        if(MyUIManager.instance)
            MyUIManager.instance.m_Serialize = snPlayer.pveModeCode;



        // The stage switches to NormalMyWorld before the UI refresh and the follow-up packets
        // below.
        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NormalMyWorld;
        
        if (MyUIManager.instance)
        {
            MyUIManager.instance.m_Serialize = snPlayer.pveModeCode;
            // The true flag is passed through as is. The current level is stored next, and the
            // level-up action is loaded after it.
            MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer , true);
            MyUIManager.instance.m_CurPlayerLevel = MyGameManager.instance.m_ActivePlayer.Level;
            MyUIManager.instance.LoadPlayerLevelUpAction();
        }


        // send sync packet.
        GamePacketSend.instance.CsPacket_SCheckResourceSync();
        // Resource and price sync requests go out on every player packet, before the nickname
        // check.
        GamePacketSend.instance.CsPacket_SCheckPriceSync();

        // An empty or null nick opens the nickname window. Otherwise the server is asked to show
        // the existing nickname.
        if (string.IsNullOrEmpty(snPlayer.nick))
        {
            MyUIManager.instance.OpenNicknameWindow();
        }
        else
        {
            GamePacketSend.instance.CsPacket_ShowNickName();
        }

        MyUIManager.instance.UpdateNumEnableShopItem();
        // Cooldowns are reset first and then refilled, one entry per shop cool time in the packet.
        // A second player packet therefore replaces the list instead of adding to it.
        MyUIManager.instance.InitShopCoolTime();
        for (int i = 0; i < snPlayer.shopCoolTimes.Count; ++i)
        {
            MyUIManager.instance.AddShopCoolTime((ObjectTypeEnum)snPlayer.shopCoolTimes[i].itemType, snPlayer.shopCoolTimes[i].Expiredtime);
        }
        UIFontManager.SetNeedRequestFontHack();

        GamePacketSend.instance.CsPacket_FriendAll();


        // The nick is stored for error reports even when it is empty. In-app purchasing is
        // initialised and then restored, in that order.
        ErrorReportManager.m_nick = snPlayer.nick;
        PlatformManager.InAppInit(true);
        PlatformManager.InAppRestore();
    }

    /// <summary>
    /// Sends tutorial hints about the active player's hero altars and about every object of
    /// gClient. It then runs the buff-skill check in the parameterless overload.
    /// </summary>
    void Handle_SNPacketInitSiegeMode(GameClient gClient)
    {
        ulong heroAltarUniqueId = 0;
        ItemManager im = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
        Dictionary<ulong, IsoObject> dHeroAltars = MyGameManager.instance.m_ActivePlayer.GetObjectListByType(ObjectTypeEnum.HEROALTAR);
        if (dHeroAltars != null)
        {
            foreach (KeyValuePair<ulong, IsoObject> kvPair in dHeroAltars)
            {
                IsoObject io = kvPair.Value;
                if (io == null)
                    continue;
                // heroAltarUniqueId holds the current altar's id. It is matched against each using
                // item's parent and passed in the tutorial message.
                heroAltarUniqueId = io.m_UniqueId;
                foreach (UsingGachaItem gItem in im.m_UsingItems)
                {
                    if (gItem.m_ParentAIO == heroAltarUniqueId)
                    {
                        // Only using items below their max level that are level-up buff skills can
                        // trigger the hint.
                        if(gItem.m_Level != gItem.GetMaxLevel())
                        {
                            if (gItem.IsLevelUpBuffSkill()) 
                            {
                                int currentGrade = 0;
                                int currentLevel = 0;
                                // A failed grade lookup makes continue skip to the next using
                                // item. In every other case the break further down stops at the
                                // first using item attached to this altar.
                                if (MyUIManager.instance.GetGachaGradeLevel(gItem.m_ObjectType, gItem.m_Level, out currentGrade, out currentLevel) == false)
                                    continue;
                                foreach (GachaItem gachaItem in im.m_GachaItems)
                                {
                                    int gachaItemGrade = 0;
                                    int gachaItemLevel = 0;
                                    if (MyUIManager.instance.GetGachaGradeLevel(gachaItem.m_ObjectType, gachaItem.m_Level, out gachaItemGrade, out gachaItemLevel) == false)
                                        continue;

                                    // A hint is sent when any owned gacha item has the same grade
                                    // as the attached item. Only the first such match counts,
                                    // because of the break.
                                    if (currentGrade == gachaItemGrade)
                                    {
                                        MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.DEPLOY_GACHA_ITEM, gItem.m_GachaItemGroup.ToString(), heroAltarUniqueId));
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
        }

        // Visits every object of gClient, grouped by object type. For each one it sends a tutorial
        // message whose type is mapped from the object's AI level; NIX means no message.
        Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> _tempDict = gClient.m_DcIsoObejct;
        foreach (KeyValuePair<ObjectTypeEnum, Dictionary<ulong, IsoObject>> kvPair in _tempDict)
        {
            Dictionary<ulong, IsoObject> ioDict = kvPair.Value;
            foreach (KeyValuePair<ulong, IsoObject> _kvPair in ioDict)
            {
                IsoObject io = _kvPair.Value;
                ProcConditionType PCTypeByObjType = ProcConditionHelper.GetPCTypeByObjType(io.m_AIO.Level);
                if (PCTypeByObjType != ProcConditionType.NIX)
                {
                    MyUIManager.instance.SendTutorialMessage(new ProcCondition(PCTypeByObjType, io.m_AIO.m_AIRecord.m_ObjectTypeEnum.ToString(), 0));
                }

            }
        }
        // 빌드할수 있는 가챠를 상대에게 보지 않는다..

        Handle_SNPacketInitSiegeMode();
    }

    /// <summary>
    /// Hints for speed-skill deployment: for each buff-skill using item, it looks for owned
    /// BUFFSKILL gacha items of the same type and level with at least one in stack.
    /// </summary>
    void Handle_SNPacketInitSiegeMode()
    {

        ItemManager im = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
        foreach (UsingGachaItem usingItem in im.m_BuffSkillItems)
        {
            foreach (GachaItem gItem in im.m_GachaItems)
            {
                if (gItem == null)
                {
                    continue;
                }

                if (gItem.m_GachaItemGroup != ObjectGroupEnum.BUFFSKILL)
                {
                    continue;
                }

                // Type and level must both match. A different level of the same skill does not
                // trigger the hint.
                if (usingItem.m_ObjectType != gItem.m_ObjectType || usingItem.m_Level != gItem.m_Level)
                {
                    continue;
                }

                if (gItem.m_Stack >= 1)
                {
                    // The altar id in the message is taken from the using item that
                    // FindUsingGachaItem returns for the parent. Each matching gacha item sends
                    // its own message, so duplicates are possible.
                    UsingGachaItem item = im.FindUsingGachaItem(usingItem.m_ParentAIO);
                    MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.DEPLOY_SPEED_SKILL, ObjectTypeEnum.HEROALTAR.ToString(), item.m_ParentAIO));
                }
            }
        }
    }

    /// <summary>
    /// The server says a build has finished. Only a building still in BSelfBuild is affected, and
    /// its remaining time is cleared. Any other state means the client already finished it, and
    /// this is only logged.
    /// </summary>
    private void Handle_SNPacketBuildEnd(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        // A version mismatch closes every connection and ignores the packet.
        if (MyGameManager.instance.m_ActivePlayer.m_MyzoneState.encMyzoneVersion != GameProtocol.MYZONE_VERSION.CURRENT)
        {
            // 클라 버전이 다름.
            MyNetManager.instance.ShutdownAll();
            return;
        }

        SNPacketBuildEnd snPacketBuildEnd = down_packet as SNPacketBuildEnd;

        IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(snPacketBuildEnd.objectUniqueId);
        // An unknown id only logs and returns, and the gacha button state is not refreshed.
        if (io == null)
        {
            // 다른건물을 건설중이었던 상황.

            FPacket.D_WriteLine("duplicate serven build end" + snPacketBuildEnd.objectUniqueId);
            return;
        }

        if (io.m_AIO.currentState != null)
        {
            
            if (io.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BSelfBuild))
            {
                io.m_AIO.SetRemainedTime(0);               // 내부적으로 물고있다가 timer에 의해서 끝나므로. 없앤다.
                FPacket.D_WriteLine("server to order finish build in client");

            }
            else
            {
                FPacket.D_WriteLine("late server,already built in client");
            }
        }
        else
        {
            FPacket.D_WriteLine("late server,already built in client");
        }

        // The gacha button state is refreshed whether or not the build was finished here.
        MyUIManager.instance.m_GameMenuManager.UpdateGachaBtnState();
    }

    /// <summary>
    /// Works like the build-end handler above, but for upgrades: only a building in BUpgrade has
    /// its remaining time cleared.
    /// </summary>
    private void Handle_SNPacketUpgradeEnd(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        FPacket.D_WriteLine("Recv SUpgradeBuildingEnd  Response .+++++++++++++++");

        if (MyGameManager.instance.m_ActivePlayer.m_MyzoneState.encMyzoneVersion != GameProtocol.MYZONE_VERSION.CURRENT)
        {
            // 클라 버전이 다름.
            MyNetManager.instance.ShutdownAll();
            return;
        }
        SNPacketUpgradeEnd snPacketUpgradeEnd = down_packet as SNPacketUpgradeEnd;
        
        // The packet's objectUniqueId is used directly as the key, with no GenerateID call.
        IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(snPacketUpgradeEnd.objectUniqueId);

        if (io == null)
        {
            FPacket.D_WriteLine("duplicate serven build end" + snPacketUpgradeEnd.objectUniqueId);
            return;
        }

        if (io.m_AIO.currentState != null)
        {
            // Any state other than BUpgrade, or no state at all, counts as already upgraded on the
            // client and is only logged.
            if (io.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BUpgrade))
            {
                io.m_AIO.SetRemainedTime(0);               // 내부적으로 물고있다가 timer에 의해서 끝나므로. 없앤다.
                FPacket.D_WriteLine("server to order finish upgrade in client");                
            }
            else
            {
                FPacket.D_WriteLine("late server,already upgraded in client");
            }
        }
        else
        {
            FPacket.D_WriteLine("late server,already upgraded in client");
        }


        MyUIManager.instance.m_GameMenuManager.UpdateGachaBtnState();
    }

    /// <summary>
    /// Confirms an upgrade request. On success the UI is told the building's type before and after
    /// the upgrade. On failure a restart box is shown.
    /// </summary>
    private void Handle_SNPacketUpgradeBuildingResponse(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        FPacket.D_WriteLine("Recv UpgradeBuildingResponse +++++++++++++++");
        // The net lock is released first, so it is cleared even when the version check below shuts
        // everything down.
        MyUIManager.instance.m_bNetLock = false;

        if (MyGameManager.instance.m_ActivePlayer.m_MyzoneState.encMyzoneVersion != GameProtocol.MYZONE_VERSION.CURRENT)
        {
            // 클라 버전이 다름.
            MyNetManager.instance.ShutdownAll();
            return;
        }


        SNPacketUpgradeBuildingResponse myResponse = down_packet as SNPacketUpgradeBuildingResponse;

        // The object key is built from buildingUniqueId, Relation.OWN and ownerId.
        IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.CreateId(myResponse.buildingUniqueId, Relation.OWN, myResponse.ownerId));
        if (io == null)
        {

            // A missing building shows error code 9910, which is separate from the server error
            // codes used below.
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SUpgradeBuildingResponse : building is NULL :  id : " + myResponse.errorCode.ToString(), 9910, true);
            return;
        }

        if (myResponse.errorCode != RET.RET_SUCCESS)
        {
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SUpgradeBuildingResponse ERRor : Err : " + myResponse.errorCode.ToString(), (int)myResponse.errorCode, true);
            return;
        }

        // 업그레이드에 성공했다.
        MyUIManager.instance.OnRecvUpgradeBuilding(io.m_UniqueId, (ObjectTypeEnum)myResponse.beforeType, (ObjectTypeEnum)myResponse.aftertype);

    }

    /// <summary>
    /// Answers a build request. On success a building waiting in BSpawnWaitFromServer, or with no state, is moved
    /// from its temporary id to the server id. On failure it is rolled back and destroyed.
    /// </summary>
    private void Handle_SNPacketBuildBuildingResponse(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        // Unlike the end packets, a version mismatch here shows restart box 9909 instead of
        // shutting down.
        if (MyGameManager.instance.m_ActivePlayer.m_MyzoneState.encMyzoneVersion != GameProtocol.MYZONE_VERSION.CURRENT)
        {
            // 클라 버전이 다름.
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SBuildBuildingResponse : MyZone error!!", 9909, true);
            return;
        }


        SNPacketBuildBuildingResponse myResponse = down_packet as SNPacketBuildBuildingResponse;

        FPacket.D_WriteLine("build respose" + myResponse.objectId);

        // myResponse.objectId is the id the building was created under on the client. Later it is
        // compared with the selection manager's local build id.
        IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(myResponse.objectId);
        // The building must exist and be either stateless or waiting in BSpawnWaitFromServer. Any
        // other state shows restart box 9908 and logs the state number.
        if (io == null || (io.m_AIO.currentState != null && io.m_AIO.GetCurrentStateToInt() != (int)AIBuilding.AIBuildingStates.BSpawnWaitFromServer))
        {
            if (io != null)
                FPacket.D_WriteLine(io.m_AIO.GetCurrentStateToInt().ToString());
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SBuildBuildingResponse : No Building error!!", 9908, true);
            return;
        }

        bool bDestroyObjectPool = true;
        // On failure the rollback runs first and the building is then destroyed with the pool flag
        // set, before the restart box appears.
        if ((int)myResponse.errorCode != (int)RET.RET_SUCCESS)
        {
            bool bRet = RollbackAndDelete(myResponse.errorCode);


            io.DestroyMe(bDestroyObjectPool, false);
            // 실패했을경우 
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SBuildBuildingResponse error!!" + myResponse.errorCode.ToString(), (int)myResponse.errorCode, true);
            return;
        }

        // 레지스터에 바로 넣지 못한다. server response의 좌표로 바로 넣는건 중복 오브젝트 생성에러가 발생할 수 있다.
        // 서버의 응답에 의해 제어하겠다.
        // 성공했을경우.



        bool bApplyToMyServer = false;
        // bApplyToMyServer is set only when the building is the one the selection manager is
        // spawning and its local id matches. Any other case notifies the selection manager with
        // null straight away.
        if(MyUIManager.instance.m_SelectManager.m_BuildSpawnIso == io)
        {
            if (MyUIManager.instance.m_SelectManager.m_BuildLocalID == myResponse.objectId)
            {
                bApplyToMyServer = true;
            }
            else
            {
                MyUIManager.instance.m_SelectManager.OnRecvBuildResponse(null);
            }
        }
        else
        {

            MyUIManager.instance.m_SelectManager.OnRecvBuildResponse(null);
        }

        // All of the re-keying below runs only when the object manager reports the id as
        // spawnable. Otherwise the handler ends with no further changes.
        bool bRecvSpawn = IsoMapManager.instance.m_IsoObjectManager.IsRecvSpawnable(myResponse.objectId);
        if (bRecvSpawn)
        {


            // If the building has an AI object but cannot be removed from the collector, an
            // exception is thrown and the building is not moved to the new id.
            if ((io.m_AIO != null) &&  !MyGameManager.instance.m_ActivePlayer.m_MyzoneState.RemoveFromRegisterCollector(io.m_AIO))
            {
                throw (new Exception());
            }

            // Street tiles and the abnormal cache are released before the id changes. They are
            // restored after it, in reverse order.
            GroundManager.instance.ReleaseStreet(io);
            AbnormalManager.instance.RemoveCache(io.m_AIO);

            // The new id is built from ownerAccountId, OWN and the object's type, as the village's objects are keyed when loaded.
            io.m_UniqueId =  GenerateID.CreateId(myResponse.ownerAccountId, Relation.OWN, (int)io.Def.m_ObjectTypeEnum);                     // dbid면 flow control이 발생할 가능성이 크다.

            // The building is tiled back in with its street, and registered as a collector if
            // collectable, only after the new id is set.
            GroundManager.instance.TileInWithStreet(io);


            if (io.m_AIO != null)
            {
                MyGameManager.instance.m_ActivePlayer.m_MyzoneState.RegisterCollectorIfCollectable(io.m_AIO, Relation.OWN);
            }

            // The building is registered again under the server-based id, because later lookups
            // use that id.
            IsoMapManager.instance.m_IsoObjectManager.Register(io.m_UniqueId, io);


            // Example: at local level 1 with a response level of 3, LevelUp(3) runs. At level 3 or
            // above, the level and health are set directly to the response level.
            if (io.m_AIO.Level < myResponse.level)
            {
                io.m_AIO.LevelUp((ushort)myResponse.level);
            }
            else
            {
                io.m_AIO.SetLevelAndHealth((ushort)myResponse.level);
            }

            // SetSpawn runs only after the level is applied, and the abnormal cache is reset after
            // that.
            io.m_AIO.SetSpawn();
            AbnormalManager.instance.ResetCache(io.m_AIO);


            // The selection manager gets the real AI object only in the matching case found
            // earlier.
            if (bApplyToMyServer)
            {
                MyUIManager.instance.m_SelectManager.OnRecvBuildResponse(io.m_AIO);
            }

            // A nonzero robotStorageUniqueId means the build consumed that stored item, so it is
            // decremented.
            if(myResponse.robotStorageUniqueId != 0)
            {
                MyGameManager.instance.m_ActivePlayer.m_ItemManager.DecItem((ulong)myResponse.robotStorageUniqueId);
            }
            if (null != MyUIManager.instance.m_NewTutorialMgr)
            {
                // During the buy-bank tutorial the gold silo capacity is changed by 2000. The
                // first gold mine found then gets its counter set to 500 and its icon registered.
                if (MyUIManager.instance.m_NewTutorialMgr.IsBuyBankTutorial())
                {
                    bool bExist = MyGameManager.instance.m_ActivePlayer.ChangeSiloCapacity(ObjectTypeEnum.RSC_SILO_GOLD, 2000);
                    MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);

                    Dictionary<ulong, IsoObject> goldDict = MyGameManager.instance.m_ActivePlayer.GetObjectListByType(ObjectTypeEnum.RSC_MINE_GOLD);

                    if (goldDict != null)
                    {
                        IsoObject goldMine = null;
                        // The loop breaks at once, so it only takes the first entry of the
                        // dictionary.
                        foreach (var kvp in goldDict)
                        {
                            goldMine = kvp.Value;
                            break;
                        }

                        if (goldMine)
                        {
                            RscMine rscMine = goldMine.m_AIO as RscMine;
                            rscMine.m_Counter = 500;
                            rscMine.RegisterIcon();
                        }
                    }
                }
            }
            // The build-end tutorial message is sent only on the spawnable path, after every state
            // change above.
            MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.BUILD_OBJECT_END, io.m_AIO.m_AIRecord.m_ObjectTypeEnum.ToString(), 0));


        }

    }

    /// <summary>
    /// Only handles failure: it rolls back, logs and shows a restart box with the server error
    /// code. A successful reply changes nothing here.
    /// </summary>
    private void Handle_SNPacketUpgradeUnitResponse(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        FPacket.D_WriteLine("Recv Handle_SUpgradeUnitResponse");


        // A myzone version mismatch shows restart box 9907.
        if (MyGameManager.instance.m_ActivePlayer.m_MyzoneState.encMyzoneVersion != GameProtocol.MYZONE_VERSION.CURRENT)
        {
            // 클라 버전이 다름.
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SUpgradeUnitResponse : Myzone error!!", 9907, true);
            return;
        }



        SNPacketUpgradeUnitResponse myResponse = down_packet as SNPacketUpgradeUnitResponse;

        if (myResponse.errorCode != RET.RET_SUCCESS)
        {
            bool bRet = RollbackAndDelete(myResponse.errorCode);
            FPacket.D_WriteLine("Recv Handle_SUpgradeUnitResponse error!!");                
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SUpgradeUnitResponse error!!" + myResponse.errorCode.ToString(), (int)myResponse.errorCode, true);
            return;
        }
        
        return;
    }

    private void Handle_SNPacketBuildHeroResponse(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        FPacket.D_WriteLine("Recv Handle_SBuildHeroResponse");

        SNPacketBuildHeroResponse myResponse = down_packet as SNPacketBuildHeroResponse;
    }


    /// <summary>
    /// After a version check, a failed retry sets the building's AI state back to BIdle. Success
    /// needs no action here.
    /// </summary>
    private void Handle_SNPacketRetryBuildResponse(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        if (MyGameManager.instance.m_ActivePlayer.m_MyzoneState.encMyzoneVersion != GameProtocol.MYZONE_VERSION.CURRENT)
        {
            // 클라 버전이 다름.
            MyNetManager.instance.ShutdownAll();
            return;
        }
        SNPacketRetryBuildResponse myResponse = down_packet as SNPacketRetryBuildResponse;

        // The key is built from dbId, Relation.OWN and uniqueId.
        IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.CreateId(myResponse.dbId , Relation.OWN,myResponse.uniqueId));


        if (myResponse.errorCode != RET.RET_SUCCESS)
        {
            // 전 상태로 다시 롤백..
            io.m_AIO.currentState = AIBuilding.AIBuildingStates.BIdle;
            return;
        }
    }

    /// <summary>
    /// Stores on the unit's AI object the child object id and level sent by the server. The child
    /// id is built the same way as object keys, from childDbId, Relation.OWN and
    /// childObjectUniqueId.
    /// </summary>
    private void Handle_SNPacketUnitChildObject(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        if (MyGameManager.instance.m_ActivePlayer.m_MyzoneState.encMyzoneVersion != GameProtocol.MYZONE_VERSION.CURRENT)
        {
            // 클라 버전이 다름.
            MyNetManager.instance.ShutdownAll();
            return;
        }
        SNPacketUnitChildObject myResponse = down_packet as SNPacketUnitChildObject;
        IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.CreateId(myResponse.unitObjectId , Relation.OWN , myResponse.unitObjectUniqueId));
        io.m_AIO.m_UniqueChildIdFromServer = GenerateID.CreateId(myResponse.childDbId, Relation.OWN, myResponse.childObjectUniqueId);
        io.m_AIO.m_LevelFromServer = (ushort)myResponse.level;
        return;
    }

    /// <summary>
    /// Loads a replay. On failure it rolls back and returns the stage to NormalMyWorld. On success
    /// it builds a copied player inside a replay zone and switches the stage to NowReplay.
    /// </summary>
    private void Handle_SLoadReplayResponse(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        FPacket.D_WriteLine("Recv Handle_SLoadReplayResponse");
        SNPacketLoadReplayResponse snPacketLoadReplayResponse = down_packet as SNPacketLoadReplayResponse;

        if (snPacketLoadReplayResponse.errorCode != RET.RET_SUCCESS)
        {
            bool bRet = RollbackAndDelete(snPacketLoadReplayResponse.errorCode);
            FPacket.D_WriteLine("Recv Handle_SLoadReplayResponse error!!");

            MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NormalMyWorld;
            return;
        }
        
        // Clears the active player's girls before either replay zone is built.
        MyGameManager.instance.m_ActivePlayer.m_MyzoneState.ClearGirls();

        // isAttack picks ReplayZone. Otherwise DefenseReplayZone is used. Both branches then run
        // the same data steps.
        if (snPacketLoadReplayResponse.isAttack == true)
        {
            CopiedPlayer newCopiedPlayer = new CopiedPlayer();
            ReplayZone replayZone = new ReplayZone(MyGameManager.instance.m_ActivePlayer, newCopiedPlayer);
            // SetData has to come before GetEnemyData, which reads back from the same
            // ReplayManager. The enemy data is applied to the copied player with Relation.REPLAY.
            ReplayManager.Instance.SetData(snPacketLoadReplayResponse.m_ReplayData);
            Handle_SNPacketInitSiegeMode(newCopiedPlayer, ReplayManager.Instance.GetEnemyData(), Relation.REPLAY);
        }
        else
        {
            CopiedPlayer newCopiedPlayer = new CopiedPlayer();
            DefenseReplayZone replayZone = new DefenseReplayZone(MyGameManager.instance.m_ActivePlayer, newCopiedPlayer);
            ReplayManager.Instance.SetData(snPacketLoadReplayResponse.m_ReplayData);
            Handle_SNPacketInitSiegeMode(newCopiedPlayer, ReplayManager.Instance.GetEnemyData(), Relation.REPLAY);
        }
        // The stage becomes NowReplay only after the replay zone and enemy data are set up, and
        // the advice window is then closed.
        MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.NowReplay;
        MyUIManager.instance.m_AdviceMgr.Close();
    }

    /// <summary>
    /// Handles a gem-paid item purchase. On success the item is registered, enchant results are
    /// checked, and the price is taken from the currency chosen by buyType.
    /// </summary>
    private void Handle_SNPurchaseGem(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        FPacket.D_WriteLine("Recv Purchase Gem");

        SNPurchaseGem myResponse = down_packet as SNPurchaseGem;

        if (myResponse.errorCode != RET.RET_SUCCESS)
        {
            bool bRet = RollbackAndDelete(myResponse.errorCode);
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNPurchaseResponse error!! : " + myResponse.errorCode.ToString(), (int)myResponse.errorCode, true);
        }
        else
        {
            ObjectTypeEnum eType = (ObjectTypeEnum)myResponse.objectType;
            // The item is registered under the server's itemUniqueId, with the gem amount wrapped
            // as SecureInt.
            Item newItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.RegistItem(eType, (ulong)myResponse.itemUniqueId, 0, (SecureInt)myResponse.gem);

            if (newItem != null)
            {
                // Enchant result types are cast to EnchantResultItem so their state can be checked
                // at once.
                if (ItemManager.IsItemEnchantType(eType))
                {
                    EnchantResultItem eItem = newItem as EnchantResultItem;
                    eItem.CheckState();
                }
            }

            // buyType 0 deducts cash from the first DecreaseRsc slot, 2 from the second and 1 from
            // the third. Type 3 deducts hearts, and any other value deducts nothing.
            if (myResponse.buyType == 0)
                MyUIManager.instance.m_GameMenuManager.DecreaseRsc(myResponse.cash, 0, 0);
            else if (myResponse.buyType == 2) // ellye
                MyUIManager.instance.m_GameMenuManager.DecreaseRsc(0, myResponse.cash, 0);
            else if (myResponse.buyType == 1) // gem
                MyUIManager.instance.m_GameMenuManager.DecreaseRsc(0, 0, myResponse.cash);
            else if (myResponse.buyType == 3) // heart
            {
                MyGameManager.instance.m_ActivePlayer.DecreaseHeart(myResponse.cash);
                MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);
            }
            // The purchase event is fired for every successful purchase, whatever the buyType.
            RUIEventMgr.instance.FireEvent("OnRecv_ItemPurchase", null);
        }

        return;
    }

    /// <summary>
    /// Handles buying a resource with gems. It releases the net lock, then applies the purchase
    /// locally and checks the silos against the server's values.
    /// </summary>
    private void Handle_SNPurchaseResourceResponse(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        // Released before anything else, so the UI unlocks on both success and failure.
        MyUIManager.instance.m_bNetLock = false;
        FPacket.D_WriteLine("Recv PurchaseResource Gem");

        SNPurchaseResourceResponse myResponse = down_packet as SNPurchaseResourceResponse;

        if (myResponse.errorCode != RET.RET_SUCCESS)
        {
            bool bRet = RollbackAndDelete(myResponse.errorCode);
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNPurchaseResourceResponse error!! : " + myResponse.errorCode.ToString(), (int)myResponse.errorCode, true);
        }
        else
        {
            // The gems are always deducted. Medal types add to the medal counts; any other type
            // raises the matching silo by count.
            MyGameManager.instance.m_ActivePlayer.DecreaseCash(myResponse.cash);
            RscTypeEnum eType = (RscTypeEnum)myResponse.gemType;
            if (eType == RscTypeEnum.RSC_NORMAL_MEDAL)
            {
                MyGameManager.instance.m_ActivePlayer.NormalMedal += myResponse.count;
            }
            else if (eType == RscTypeEnum.RSC_GOLD_MEDAL)
            {
                MyGameManager.instance.m_ActivePlayer.GoldMedal += myResponse.count;
            }
            else
            {
                // Non-medal types are mapped to their silo type, and count is added to that silo.
                ObjectTypeEnum type = MyUIManager.GetSiloType((RscTypeEnum)myResponse.gemType);
				bool ret = MyGameManager.instance.m_ActivePlayer.AddRscToSilo(type, myResponse.count);
            }
            // The UI is updated once after the local add and once after CheckSilosWithServer
            // compares against the server's silo list. The second update shows whatever that check
            // leaves.
            MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
            MyUIManager.instance.CheckSilosWithServer("Handle_SNPurchaseResourceResponse", myResponse.silos);
            MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
            RUIEventMgr.instance.FireEvent("OnRecv_RscPurchase", null);
        }
    }

    /// <summary>
    /// Only handles a failed cheat reply: it rolls back and shows a localized network-error box
    /// that points to the restartgame action. Success needs nothing.
    /// </summary>
    private void Handle_SNPacketCheat(PlayerSessionProxy playerproxy, object down_packet, Action<PlayerSessionProxy, object> response_callback)
    {
        FPacket.D_WriteLine("Recv CheatResponse");
        SNPacketCheat myResponse = down_packet as SNPacketCheat;

        if (myResponse.errorCode != RET.RET_SUCCESS)
        {
            bool bRet = RollbackAndDelete(myResponse.errorCode);
            MsgBoxManager.instance.ShowRMsgBox(Localization.instance.Get("Net_Error"), MyGameManager.instance.gameObject, true, Localization.instance.Get("AGREE"), "restartgame");
            return;
        }
    }
}
