/*
 * Applies server replies about building completion, tutorial progress, guild membership and gacha
 * item experience to the client's map, UI and guild state. Each handler casts the packet to its
 * reply type and checks Result against RET_SUCCESS. On failure it passes the code to
 * IsCommonResult and logs, and the building and gacha handlers also open a restart message box. On
 * success it updates objects reached through the IsoMapManager, MyUIManager, MyGuildManager and
 * MyGameManager singletons, keying map objects with GenerateID.MakeObjectGenerateID from a full
 * ID, Relation.MY_ENEMY and an object type. The join, leave, create and member-list handlers all
 * set the player's guild fields through a five-argument Handle_SNGuildCreateResponse overload,
 * passing zeros and an empty name to clear them.
 */
using System;
using System.Collections.Generic;
using ObraRo;
using GameProtocol;
using UnityEngine;

public partial class GamePacketRecvDef : IGamePacketRecvDef
{
    /// <summary>
    /// Applies a finished upgrade in four steps: idle the building, rebuild each army camp listed
    /// in the reply, copy item experience, then refill and restart production queues. The camps are
    /// restarted only after every queue entry has been added.
    /// </summary>
    private void Handle_SNEndUpgradeBuildingResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNEndUpgradeBuildingResponse");
        // The packet must be an SNEndUpgradeBuildingResponse, because as gives null for any other
        // type and reading Result would then throw.
        SNEndUpgradeBuildingResponse sNEndUpgradeBuildingResponse = packet as SNEndUpgradeBuildingResponse;
        if (sNEndUpgradeBuildingResponse.Result != RET.RET_SUCCESS)
        {
            GamePacketRecvDef gamePacketRecvDef = this;
            GameProtocol.RET result = sNEndUpgradeBuildingResponse.Result;
            bool flag = gamePacketRecvDef.IsCommonResult(result);
            FPacket.DebugLog("Recv Handle_SNEndUpgradeBuildingResponse error!!");
            // The message box gets the text with the code appended plus the numeric code, so the
            // player sees which failure ended the session.
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNEndUpgradeBuildingResponse error!!" + sNEndUpgradeBuildingResponse.Result.ToString(), (int)sNEndUpgradeBuildingResponse.Result, true);
        }
        else
        {
            // The full ID goes through int before it is widened to ulong, so the rebuilt key can
            // only match objects whose full ID fits in an int.
            int fullID = (int)sNEndUpgradeBuildingResponse.BuildingFullID;
            // The key is built from the full ID, relation and type id. Only an object registered
            // under that same triple is found, so a wrong BuildingTid quietly skips the building.
            ulong buildingID = GenerateID.MakeObjectGenerateID((ulong)fullID, Relation.MY_ENEMY, sNEndUpgradeBuildingResponse.BuildingTid);
            AIObject aIObject = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(buildingID);
            if (aIObject != null)
            {
                // GetAIObject can return an object that is not a building. The as cast filters it,
                // so only AIBuilding instances are idled and reported as complete.
                AIBuilding aIBuilding = aIObject as AIBuilding;
                if (aIBuilding != null)
                {
                    aIBuilding.currentState = AIBuilding.AIBuildingStates.BIdle;
                    MyUIManager.instance.OnBuildCompletion(aIObject.m_IO, false);
                }
            }
            int num = 0;
            // Each listed camp is rebuilt in a fixed order: stop production, clear the queue, run
            // the upgrade exit work, then apply the reply's remaining time and state. The server
            // values are applied last so they override whatever the reset steps leave behind.
            while (num < sNEndUpgradeBuildingResponse.ArmyCampFullID.Count)
            {
                int fullID2 = (int)sNEndUpgradeBuildingResponse.ArmyCampFullID[num].ArmyCampFullID;
                ulong objectID = GenerateID.MakeObjectGenerateID((ulong)fullID2, Relation.MY_ENEMY, sNEndUpgradeBuildingResponse.ArmyCampFullID[num].ArmyCampTid);
                IsoObject isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(objectID);
                // Camps missing from the map, or whose object has no AI part or is not an
                // AIArmyCamp, are skipped without error.
                if (isoObject != null)
                {
                    if (isoObject.m_AIO != null)
                    {
                        AIArmyCamp aIArmyCamp = isoObject.m_AIO as AIArmyCamp;
                        if (aIArmyCamp != null)
                        {
                            bool flag2 = aIArmyCamp.StopProducingUnit(true);
                            aIArmyCamp.InitProducingUnits();
                            bool flag3 = aIArmyCamp.RunUpgradeExitWork();
                            aIArmyCamp.SetRemainedTime(sNEndUpgradeBuildingResponse.ArmyCampFullID[num].RemainedTime);
                            aIArmyCamp.SetCurrentStateFromInt((int)sNEndUpgradeBuildingResponse.ArmyCampFullID[num].ArmyCampState);
                        }
                    }
                }
                num++;
            }
            int num2 = 0;
            // Only gacha items the active player's item manager can find get the new experience.
            // Unknown IDs are ignored.
            while (num2 < sNEndUpgradeBuildingResponse.InvenItemFullId.Count)
            {
                UsingGachaItem usingGachaItem = MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindUsingGachaItem((ulong)sNEndUpgradeBuildingResponse.InvenItemFullId[num2].InvenItemFullId);
                if (usingGachaItem != null)
                {
                    usingGachaItem.m_Exp = sNEndUpgradeBuildingResponse.InvenItemFullId[num2].InvenItemExp;
                }
                num2++;
            }
            // Collects each camp that received queue entries once, so that starting production and
            // adjusting unit counts run once per camp. For example, three ProducingReq entries for
            // two camps give a list of two, with two starts.
            List<AIArmyCamp> list = new List<AIArmyCamp>();
            int num3 = 0;
            while (num3 < sNEndUpgradeBuildingResponse.ProducingReq.Count)
            {
                int fullID3 = (int)sNEndUpgradeBuildingResponse.ProducingReq[num3].TroopFullID;
                // The type part of this key is fixed at 1004 rather than read from the entry, so
                // only objects registered under that type are found.
                ulong buildingID2 = GenerateID.MakeObjectGenerateID((ulong)fullID3, Relation.MY_ENEMY, 1004);
                AIArmyCamp aIArmyCamp2 = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(buildingID2) as AIArmyCamp;
                // Entries whose camp is missing, or is not an AIArmyCamp, add nothing and leave
                // the list unchanged.
                if (!(aIArmyCamp2 == null))
                {
                    int num4 = (int)sNEndUpgradeBuildingResponse.ProducingReq[num3].TroopID;
                    int productionTime = sNEndUpgradeBuildingResponse.ProducingReq[num3].ProductionTime;
                    // Each entry appends one troop with its own production time. The false
                    // argument is passed the same way to TryStartProducingSoldier below.
                    bool flag4 = aIArmyCamp2.AddProduceUnitQ((ulong)num4, productionTime, false);
                    bool flag5 = !list.Contains(aIArmyCamp2);
                    if (flag5)
                    {
                        list.Add(aIArmyCamp2);
                    }
                }
                num3++;
            }
            for (int i = 0; i < list.Count; i++)
            {
                list[i].TryStartProducingSoldier(false);
                list[i].AdjustUnitCount();
            }
        }
    }

    /// <summary>
    /// Finishes a new building: it runs the UI completion callback, sets the building to BIdle,
    /// then reports BUILD_ENTITY_COMPLETED to the tutorial. Failure opens the same restart box as
    /// the upgrade handler.
    /// </summary>
    private void Handle_SNEndBuildBuildingResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNEndBuildBuildingResponse");
        SNEndBuildBuildingResponse sNEndBuildBuildingResponse = packet as SNEndBuildBuildingResponse;
        if (sNEndBuildBuildingResponse.Result != RET.RET_SUCCESS)
        {
            GamePacketRecvDef gamePacketRecvDef = this;
            GameProtocol.RET result = sNEndBuildBuildingResponse.Result;
            bool flag = gamePacketRecvDef.IsCommonResult(result);
            FPacket.DebugLog("Recv Handle_SNEndBuildBuildingResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNEndBuildBuildingResponse error!!" + sNEndBuildBuildingResponse.Result.ToString(), (int)sNEndBuildBuildingResponse.Result, true);
        }
        else
        {
            int fullID = (int)sNEndBuildBuildingResponse.BuildingFullID;
            ulong buildingID = GenerateID.MakeObjectGenerateID((ulong)fullID, Relation.MY_ENEMY, sNEndBuildBuildingResponse.BuildingTid);
            AIObject aIObject = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(buildingID);
            if (aIObject != null)
            {
                AIBuilding aIBuilding = aIObject as AIBuilding;
                if (aIBuilding != null)
                {
                    MyUIManager.instance.OnBuildCompletion(aIObject.m_IO, false);
                    aIBuilding.currentState = AIBuilding.AIBuildingStates.BIdle;
                    // The condition carries the building's ObjectTypeEnum as its member name from
                    // ToString, so tutorial steps match completed buildings by that name.
                    MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.BUILD_ENTITY_COMPLETED, aIBuilding.m_AIRecord.m_ObjectTypeEnum.ToString(), 0UL));
                }
            }
        }
    }

    /// <summary>
    /// A successful tutorial reset clears three pieces of saved UI state: the tutorial itself, the
    /// advice records and the stored level-up action. A failure is only logged and shows no message
    /// box.
    /// </summary>
    private void Handle_SNResetTurorialResponse(PlayerSessionProxy sender, object packet, System.Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNResetTurorialResponse");
        SNResetTurorialResponse sNResetTurorialResponse = packet as SNResetTurorialResponse;
        if (sNResetTurorialResponse.Result != RET.RET_SUCCESS)
        {
            bool flag = IsCommonResult(sNResetTurorialResponse.Result);
            FPacket.DebugLog("Recv SNResetTurorialResponse error!!");
        }
        else
        {
            MyUIManager.instance.FinishForResetTutorial();
            MyUIManager.instance.m_AdviceMgr.ResetAdviceSavedInfo();
            MyUIManager.instance.ResetSavedPlayerLevelUpAction();
        }
    }

    /// <summary>
    /// Only the failure path does anything here. A successful reply changes no client state.
    /// </summary>
    private void Handle_SNTutorialStartTypeResponse(PlayerSessionProxy sender, object packet, System.Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNTutorialStartTypeResponse");
        SNTutorialStartTypeResponse sNTutorialStartTypeResponse = packet as SNTutorialStartTypeResponse;
        if (sNTutorialStartTypeResponse.Result != RET.RET_SUCCESS)
        {
            bool flag = IsCommonResult(sNTutorialStartTypeResponse.Result);
            FPacket.DebugLog("Recv SNResetTurorialResponse error!!");
        }
    }

    /// <summary>
    /// On failure this only logs. Only success touches the tutorial manager.
    /// </summary>
    private void Handle_SNTutorialGetTypeResponse(PlayerSessionProxy sender, object packet, System.Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNTutorialGetTypeResponse");
        SNTutorialGetTypeResponse sNTutorialGetTypeResponse = packet as SNTutorialGetTypeResponse;
        if (sNTutorialGetTypeResponse.Result != RET.RET_SUCCESS)
        {
            bool flag = IsCommonResult(sNTutorialGetTypeResponse.Result);
            FPacket.DebugLog("Recv SNResetTurorialResponse error!!");
        }
        else
        {
            // The reply's bit set of completed tutorials replaces the client's.
            MyUIManager.instance.m_NewTutorialMgr.OnSetCompleteTutorial(sNTutorialGetTypeResponse.CompleteTutorials);
        }
    }

    /// <summary>
    /// Clears the UI network lock before the result is checked, so input is unlocked whether the
    /// guild was created or not.
    /// </summary>
    private void Handle_SNGuildCreateResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        MyUIManager.instance.m_bNetLock = false;
        FPacket.DebugLog("Recv Handle_SNGuildCreateResponse");
        SNGuildCreateResponse sNGuildCreateResponse = packet as SNGuildCreateResponse;
        if (sNGuildCreateResponse.Result != RET.RET_SUCCESS)
        {
            GamePacketRecvDef gamePacketRecvDef = this;
            GameProtocol.RET result = sNGuildCreateResponse.Result;
            bool flag = gamePacketRecvDef.IsCommonResult(result);
            // Code -35 is taken here as a name that is too long; the message is formatted with 12
            // as the limit. Other failures show IsCommonResult's message for their code, if it has one
            // (a taken name: ERR_Packet_Duplicate_GuildName), and are logged.
            if ((int)sNGuildCreateResponse.Result == -35)
            {
                string fmt = Localization.instance.Get("ERR_Too_long_For_Name_1");
                string text = string.Format(fmt, 12);
                MyUIManager.instance.CreateMsgBox(text, false, false, NoticeMsgType.NONE);
            }
            FPacket.DebugLog("Recv Handle_SNGuildCreateResponse error!! : " + sNGuildCreateResponse.Result);
        }
        else
        {
            // The creator is recorded with GuildPositionEnum.MEMBER and OFFLINE here. The
            // member-list handler later replaces both with the values from the player's own member
            // entry.
            Handle_SNGuildCreateResponse(sNGuildCreateResponse.GuildID, sNGuildCreateResponse.CurrMembers, sNGuildCreateResponse.GuildName, GuildPositionEnum.MEMBER, GuildMemberStateEnum.OFFLINE);
            MyGuildManager.Instance.OnCreateGuild();
            // Passes the server's remaining gold, not an amount spent, so the client balance
            // follows the server after the creation cost.
            MyGameManager.instance.m_ActivePlayer.OnCostGold(sNGuildCreateResponse.RemainGold);
            // For each member in the reply, the building count is copied onto that member's map
            // object. Members whose object is not on the map, or has no AI part, are skipped.
            for (int i = 0; i < sNGuildCreateResponse.GuildMembers.Count; i++)
            {
                IsoObject isoObject = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.MakeObjectGenerateID(sNGuildCreateResponse.GuildMembers[i].FullID, Relation.MY_ENEMY, sNGuildCreateResponse.GuildMembers[i].ObjType));
                if (!(isoObject == null))
                {
                    if (!(isoObject.m_AIO == null))
                    {
                        isoObject.m_AIO.m_Counter = sNGuildCreateResponse.GuildMembers[i].BuildingCnt;
                    }
                }
            }
            // Player info is refreshed last, after the guild, gold and counters have all been set.
            MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
        }
    }

    /// <summary>
    /// Rebuilds the random guild list from scratch: clear, add each guild, then notify. An empty
    /// Guilds collection still clears the list and fires the update.
    /// </summary>
    private void Handle_SNGuildRandomListResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNGuildRandomListResponse");
        SNGuildRandomListResponse sNGuildRandomListResponse = packet as SNGuildRandomListResponse;
        if (sNGuildRandomListResponse.Result != RET.RET_SUCCESS)
        {
            bool flag = IsCommonResult(sNGuildRandomListResponse.Result);
            FPacket.DebugLog("Recv Handle_SNGuildRandomListResponse error!!");
        }
        else
        {
            MyGuildManager.Instance.ClearRandomGuildList();
            foreach (var current in sNGuildRandomListResponse.Guilds)
            {
                // Join method, join condition and league type arrive as raw numbers and are cast
                // straight to their enums. The literal zeros fill the same argument slots in the
                // search and guild-info calls.
                MyGuildManager.Instance.OnAddRandomGuild(0, current.GuildID, current.TotalPower, (GuildJoinMethodEnum)current.JoinMethod, (GuildJoinConditionEnum)current.JoinCond, current.GuildInconType, 0, current.CurrMembers, current.GuildName, 0, (LeagueStateEnum)current.LeagueType);
            }
            MyGuildManager.Instance.OnUpdateRandomGuildList();
        }
    }

    /// <summary>
    /// Builds the search results the same way as the random list: clear, add each guild, notify. It
    /// writes to the search list, so the two lists never overwrite each other.
    /// </summary>
    private void Handle_SNGuildSearchListResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNGuildSearchListResponse");
        SNGuildSearchListResponse sNGuildSearchListResponse = packet as SNGuildSearchListResponse;
        if (sNGuildSearchListResponse.Result != RET.RET_SUCCESS)
        {
            bool flag = IsCommonResult(sNGuildSearchListResponse.Result);
            FPacket.DebugLog("Recv Handle_SNGuildSearchListResponse error!!");
        }
        else
        {
            MyGuildManager.Instance.ClearSearchGuildList();
            foreach (var current in sNGuildSearchListResponse.Guilds)
            {
                MyGuildManager.Instance.OnAddSearchGuild(0, current.GuildID, current.TotalPower, (GuildJoinMethodEnum)current.JoinMethod, (GuildJoinConditionEnum)current.JoinCond, current.GuildInconType, 0, current.CurrMembers, current.GuildName, 0, (LeagueStateEnum)current.LeagueType);
            }
            MyGuildManager.Instance.OnUpdateSearchGuildList();
        }
    }

    /// <summary>
    /// After a successful join, the player's guild fields are set with MEMBER and OFFLINE. If the
    /// rank window is open with its guild ranking object active, a hall request is sent, and the
    /// guild manager is told last.
    /// </summary>
    private void Handle_SNGuildJoinResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNGuildJoinResponse");
        SNGuildJoinResponse sNGuildJoinResponse = packet as SNGuildJoinResponse;
        if (sNGuildJoinResponse.Result != RET.RET_SUCCESS)
        {
            bool flag = IsCommonResult(sNGuildJoinResponse.Result);
            FPacket.DebugLog("Recv Handle_SNGuildJoinResponse error!!");
        }
        else
        {
            Handle_SNGuildCreateResponse(sNGuildJoinResponse.GuildID, sNGuildJoinResponse.CurrMembers, sNGuildJoinResponse.GuildName, GuildPositionEnum.MEMBER, GuildMemberStateEnum.OFFLINE);
            if (MyUIManager.instance.RankMainWin.IsActivated())
            {
                if (NGUITools.GetActiveSelf(MyUIManager.instance.RankMainWin.m_GuildRankGO))
                {
                    GamePacketSend.SendHall();
                }
            }
            MyGuildManager.Instance.OnJoinGuild();
        }
    }

    /// <summary>
    /// On failure, the guild info window is closed if it is active. On success, the member list of
    /// that guild ID is replaced, and the guild record is stored as the player's own or as the last
    /// selected one.
    /// </summary>
    private void Handle_SNGuildMemberListResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNGuildMemberListResponse");
        SNGuildMemberListResponse sNGuildMemberListResponse = packet as SNGuildMemberListResponse;
        if (sNGuildMemberListResponse.Result != RET.RET_SUCCESS)
        {
            bool flag = IsCommonResult(sNGuildMemberListResponse.Result);
            FPacket.DebugLog("Recv Handle_SNGuildMemberListResponse error!!");
            if (NGUITools.GetActiveSelf(MyUIManager.instance.GuildInfoWin.gameObject))
            {
                MyUIManager.instance.GuildInfoWin.CloseWindow();
            }
        }
        else
        {
            var guildInfo = sNGuildMemberListResponse.GuildInfo;
            // Clearing first means a member missing from the reply disappears from the client list
            // instead of lingering.
            MyGuildManager.Instance.ClearGuildMembers(sNGuildMemberListResponse.GuildInfo.GuildID);
            foreach (SNGuildMemberListResponse.Member current in sNGuildMemberListResponse.GuildMembers)
            {
                MyGuildManager.Instance.OnAddGuildMember(sNGuildMemberListResponse.GuildInfo.GuildID, current.MemberName, current.MemberID, current.MemberDBKey, current.MemberPos, current.BuildingCnt, current.TotalPower, current.MemberState, current.AvgBuildLevels, current.DailyDonateCredit);
            }
            // Ownership is decided by comparing the reply's guild ID with the active player's
            // m_GuildID.
            if (guildInfo.GuildID == MyGameManager.instance.m_ActivePlayer.m_GuildID)
            {
                MyGuildManager.Instance.OnUpdateMyGuild(0, guildInfo.GuildID, guildInfo.TotalPower, (GuildJoinMethodEnum)guildInfo.JoinMethod, (GuildJoinConditionEnum)guildInfo.JoinCond, guildInfo.GuildInconType, guildInfo.GuildLevel, guildInfo.CurrMembers, guildInfo.GuildName, 0, (LeagueStateEnum)guildInfo.LeagueType);
                // The player's own entry is looked up by DB key among the members just added. When
                // it is found, its position and state are copied to the player. When it is
                // missing, the player's guild fields are reset to zero and an empty name, even
                // though the guild IDs matched.
                GuildMemberInfo guildMember = MyGuildManager.Instance.GetGuildMember(guildInfo.GuildID, MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey);
                if (guildMember != null)
                {
                    Handle_SNGuildCreateResponse(guildInfo.GuildID, guildInfo.CurrMembers, guildInfo.GuildName, guildMember.m_GuildPosition, guildMember.m_MemberState);
                }
                else
                {
                    Handle_SNGuildCreateResponse(0, 0, string.Empty, GuildPositionEnum.MEMBER, GuildMemberStateEnum.OFFLINE);
                }
            }
            else
            {
                // Another player's guild is kept as the last selected guild and leaves the
                // player's own guild record untouched.
                MyGuildManager.Instance.OnUpdateLastSelGuild(0, guildInfo.GuildID, guildInfo.TotalPower, (GuildJoinMethodEnum)guildInfo.JoinMethod, (GuildJoinConditionEnum)guildInfo.JoinCond, guildInfo.GuildInconType, guildInfo.GuildLevel, guildInfo.CurrMembers, guildInfo.GuildName, 0, (LeagueStateEnum)guildInfo.LeagueType);
            }
            // Runs after the member list and guild record are both in place, so listeners read the
            // updated data.
            MyGuildManager.Instance.OnUpdateGuildInfo(sNGuildMemberListResponse.GuildInfo.GuildID);
        }
    }

    /// <summary>
    /// A successful kick calls OnKickMember without reading anything from the reply.
    /// </summary>
    private void Handle_SNGuildKickMemberResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNGuildKickMemberResponse");
        SNGuildKickMemberResponse sNGuildKickMemberResponse = packet as SNGuildKickMemberResponse;
        if (sNGuildKickMemberResponse.Result != RET.RET_SUCCESS)
        {
            bool flag = IsCommonResult(sNGuildKickMemberResponse.Result);
            FPacket.DebugLog("Recv Handle_SNGuildKickMemberResponse error!!");
        }
        else
        {
            MyGuildManager.Instance.OnKickMember();
        }
    }

    /// <summary>
    /// Leaving clears the player's guild fields with zeros and an empty name before OnLeaveGuild
    /// runs. The hall request comes after the manager callback here, whereas the join handler sends
    /// it before.
    /// </summary>
    private void Handle_SNGuildLeaveResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNGuildLeaveResponse");
        SNGuildLeaveResponse sNGuildLeaveResponse = packet as SNGuildLeaveResponse;
        if (sNGuildLeaveResponse.Result != RET.RET_SUCCESS)
        {
            bool flag = IsCommonResult(sNGuildLeaveResponse.Result);
            FPacket.DebugLog("Recv Handle_SNGuildLeaveResponse error!!");
        }
        else
        {
            Handle_SNGuildCreateResponse(0, 0, string.Empty, GuildPositionEnum.MEMBER, GuildMemberStateEnum.OFFLINE);
            MyGuildManager.Instance.OnLeaveGuild();
            if (MyUIManager.instance.RankMainWin.IsActivated())
            {
                if (NGUITools.GetActiveSelf(MyUIManager.instance.RankMainWin.m_GuildRankGO))
                {
                    GamePacketSend.SendHall();
                }
            }
        }
    }

    /// <summary>
    /// Only failures are handled here. A successful invite changes no client state.
    /// </summary>
    private void Handle_SNGuildInviteResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        FPacket.DebugLog("Recv Handle_SNGuildInviteResponse");
        SNGuildInviteResponse sNGuildInviteResponse = packet as SNGuildInviteResponse;
        if (sNGuildInviteResponse.Result != RET.RET_SUCCESS)
        {
            bool flag = IsCommonResult(sNGuildInviteResponse.Result);
            FPacket.DebugLog("Recv Handle_SNGuildInviteResponse error!!");
        }
    }

    /// <summary>
    /// Clears the network lock first, like the create handler. On failure it opens a restart box;
    /// on success it passes the full ID and both object types to the overload below.
    /// </summary>
    private void Handle_SNGachaItemUpExpResponse(PlayerSessionProxy sender, object packet, Action<PlayerSessionProxy, object> respondToPacketSender)
    {
        MyUIManager.instance.m_bNetLock = false;
        FPacket.DebugLog("Recv Handle_SNGachaItemUpExpResponse");
        SNGachaItemUpExpResponse sNGachaItemUpExpResponse = packet as SNGachaItemUpExpResponse;
        if (sNGachaItemUpExpResponse.Result != RET.RET_SUCCESS)
        {
            GamePacketRecvDef gamePacketRecvDef = this;
            GameProtocol.RET result = sNGachaItemUpExpResponse.Result;
            bool flag = gamePacketRecvDef.IsCommonResult(result);
            FPacket.DebugLog("Recv Handle_SNGachaItemUpExpResponse error!!");
            MyGameManager.instance.ShowErrRestartMsgBox("Handle_SNGachaItemUpExpResponse error" + sNGachaItemUpExpResponse.Result.ToString(), (int)sNGachaItemUpExpResponse.Result, true);
        }
        else
        {
            this.Handle_SNGachaItemUpExpResponse((ulong)sNGachaItemUpExpResponse.FullID, (ObjectTypeEnum)sNGachaItemUpExpResponse.OldObjType, (ObjectTypeEnum)sNGachaItemUpExpResponse.NewObjType);
        }
    }

    /// <summary>
    /// Finishes an item experience upgrade on a map object found under its old type. If the type is
    /// unchanged, the object just goes idle. If it changed, the object is registered under a new
    /// key built from the new type, and the enchant-end UI step runs.
    /// </summary>
    private void Handle_SNGachaItemUpExpResponse(ulong fullID, ObjectTypeEnum oldObjectTypeEnum, ObjectTypeEnum newObjectTypeEnum)
    {
        ulong num = GenerateID.MakeObjectGenerateID(fullID, Relation.MY_ENEMY, (int)oldObjectTypeEnum);
        AIObject aIObject = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(num);
        // When the types match, a missing object is skipped. Only the changed-type branch builds a
        // second key.
        if (oldObjectTypeEnum == newObjectTypeEnum)
        {
            if (aIObject != null)
            {
                aIObject.SetIdle();
            }
        }
        else
        {
            // Only the type part differs between the old and new keys. For full ID 7 changing from
            // type A to B, the lookup used (7, A) and the registration uses (7, B).
            ulong newBuildingID = GenerateID.MakeObjectGenerateID(fullID, Relation.MY_ENEMY, (int)newObjectTypeEnum);
            MyUIManager.instance.RegisterEnchantBuilding(aIObject, newBuildingID, newObjectTypeEnum);
            // Runs after registration, so the enchant-end step sees the new ID and type already
            // recorded for this object.
            MyUIManager.instance.OnEnchantBuildingTimeEnd(aIObject);
        }
    }
}
