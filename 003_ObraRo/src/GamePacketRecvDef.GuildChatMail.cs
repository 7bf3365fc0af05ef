/*
 * Handles server packets for guild management, chat, mail, and the guild and player ranking lists,
 * as part of the packet receive class. Most handlers log receipt and cast the payload object to
 * its protocol type. On a RET other than RET_SUCCESS they pass it to Check_Progress_Return_State
 * and return before touching any state; the chat message and troop push handlers have no such
 * check. Successful replies write into the active player held by MyGameManager and hand the rest
 * to singleton managers for guilds, mail, ranks and chat, which rebuild their lists by clearing,
 * adding each entry, then updating. _UpdateGuildInfoToActivePlayer is the shared step that writes
 * guild fields to the player and then calls OnSetGuildMarkBuilding.
 */
using ObraRo;
using LitJson;
using System;

public partial class GamePacketRecvDef : IGamePacketRecvDef
{
    /// <summary>
    /// On success this calls MyGuildManager.OnDelegateAuthority with no field from the reply, so
    /// any detail the manager needs must come from its own state.
    /// </summary>
    void Handle_SNGuildDelegateAuthorityResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildDelegateAuthorityResponse");
        GameProtocol.SNGuildDelegateAuthorityResponse msg = obj as GameProtocol.SNGuildDelegateAuthorityResponse;

        // A failed RET goes to Check_Progress_Return_State and the handler stops, so no guild
        // state changes on error; the same guard opens most handlers below.
        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);
            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildDelegateAuthorityResponse error!!");
            return;
        }

        MyGuildManager.Instance.OnDelegateAuthority();
    }

    /// <summary>
    /// Same shape as the delegate handler: the reply only signals success, and OnGrantAuthority
    /// gets no data from it.
    /// </summary>
    void Handle_SNGuildGrantAuthorityResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildGrantAuthorityResponse");
        GameProtocol.SNGuildGrantAuthorityResponse msg = obj as GameProtocol.SNGuildGrantAuthorityResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);
            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildGrantAuthorityResponse error!!");
            return;
        }

        MyGuildManager.Instance.OnGrantAuthority();
    }

    void Handle_SNGuildManagementResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildManagementResponse");
        GameProtocol.SNGuildManagementResponse msg = obj as GameProtocol.SNGuildManagementResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);
            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildManagementResponse error!!");
            return;
        }

        // dav is set from guildId here but from nGuildUniqueKey in _UpdateGuildInfoToActivePlayer,
        // so both paths fill dav with the same kind of key. The player fields are written before
        // OnManageGuild runs, so the manager sees the new values if it reads the player.
        MyGameManager.instance.m_ActivePlayer.dav = msg.guildId;
        MyGameManager.instance.m_ActivePlayer.daw = msg.__n67586e98fad27da0b9968bc0;

        // The two integer fields are cast to GuildJoinMethodEnum and GuildJoinConditionEnum with
        // no range check, so a number the enums do not define passes through unchanged.
        MyGuildManager.Instance.OnManageGuild(msg.guildId, (GuildJoinMethodEnum)msg.__n084fed08b978af4d7d196a74,
                                                (GuildJoinConditionEnum)msg.__ne52d9c508c502347344d8c07, msg.__ne77b9a9ae9e30b0dbdb6f510, msg.__n67586e98fad27da0b9968bc0);
        return;
    }

    void Handle_SNGuildVisitPlayerResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildVisitPlayerResponse");
        GameProtocol.SNGuildVisitPlayerResponse msg = obj as GameProtocol.SNGuildVisitPlayerResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);
            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildVisitPlayerResponse error!!");
            return;
        }

        // The only effect of a successful visit is closing the advice UI held by m_AdviceMgr.
        MyUIManager.instance.m_AdviceMgr.Close();
    }

    void Handle_SNGuildSendTroopResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        // The net lock is cleared before the RET check, so the UI unlocks whether the send
        // succeeded or failed.
        MyUIManager.instance.m_bNetLock = false;

        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildSendTroopResponse");

        GameProtocol.SNGuildSendTroopResponse msg = obj as GameProtocol.SNGuildSendTroopResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);

            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildSendTroopResponse error!!");
            return;
        }

        // The resource changes happen only after success: dbg gets one reply value, and
        // DecreaseRsc gets two more plus 0.
        MyGameManager.instance.m_ActivePlayer.dbg(msg.__ne52d9c508c502347344d8c07);
        bool result = MyUIManager.instance.m_GameMenuManager.DecreaseRsc(msg.__ne77b9a9ae9e30b0dbdb6f510, msg.__n67586e98fad27da0b9968bc0, 0);
        // The silo check runs after DecreaseRsc, so it sees local resources after the deduction;
        // the handler name is passed as a label.
        MyUIManager.instance.CheckSilosWithServer("Handle_SNGuildSendTroopResponse", msg.silos);
    }

    void Handle_SNChatJoinResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNChatJoinResponse");
        GameProtocol.SNChatJoinResponse msg = obj as GameProtocol.SNChatJoinResponse;

        // A successful join needs no local work; only the failure path does anything.
        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);

            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNChatJoinResponse error!!");
            return;
        }
    }

    void Handle_SNChatMoveResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNChatMoveResponse");
        GameProtocol.SNChatMoveResponse msg = obj as GameProtocol.SNChatMoveResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);

            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNChatMoveResponse error!!");

            // Error_CHAT_Chat_NumberOver also shows an OK box with the ERR_NoMore_ChatChannel
            // text, after Check_Progress_Return_State, so both run for that code.
            if (msg.__ndbc1b4c900ffe48d575b5da5 == GameProtocol.RET.Error_CHAT_Chat_NumberOver)
                MsgBoxManager.instance.ShowRMsgBox(Localization.instance.Get("ERR_NoMore_ChatChannel"), null, true, Localization.instance.Get("AGREE"), string.Empty, false, string.Empty, string.Empty, MsgBoxType.MBT_OK, 0.0f);
            return;
        }

        // The UI singleton may not exist, so the channel switch is skipped rather than
        // dereferencing null.
        if (MyUIManager.instance != null)
        {
            MyUIManager.instance.m_ChatDataManager.ChangeNormalChannel(msg.ichannel, false);
        }
    }

    void Handle_SNChatMessageResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNChatMessageResponse");
        GameProtocol.SNChatMessageResponse msg = obj as GameProtocol.SNChatMessageResponse;

        // Success needs no work here; failure is logged and passed to Check_Progress_Return_State.
        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);

            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNChatMessageResponse error!!");
            return;
        }
    }

    void Handle_SNChatMessageServerSend(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNChatMessageServerSend");
        // There is no RET guard: __ndbc1b4c900ffe48d575b5da5 is passed to AddChatMsg as data, not
        // checked as a result code.
        GameProtocol.SNChatMessageServerSend msg = obj as GameProtocol.SNChatMessageServerSend;

        if (MyUIManager.instance != null)
        {
            // A System-type message removes the chat entry keyed by __n2b4c342f5433ebe591a1da77.
            // Every other type adds one, passing thirteen values with the type and room fields
            // cast to their enums.
            if (msg.__n084fed08b978af4d7d196a74 == (int)ChatMessagetypeEnum.System)
            {
                MyUIManager.instance.m_ChatDataManager.RemoveChatMsg(msg.__n2b4c342f5433ebe591a1da77);
            }
            else
            {
                MyUIManager.instance.m_ChatDataManager.AddChatMsg(msg.__n2b4c342f5433ebe591a1da77, (ChatRoomTypeEnum)msg.__ne77b9a9ae9e30b0dbdb6f510, msg.iRoomID,
                                                    (ChatMessagetypeEnum)msg.__n084fed08b978af4d7d196a74, msg.italker, msg.talker, msg.__ndbc1b4c900ffe48d575b5da5,
                                                    msg.__ne52d9c508c502347344d8c07, msg.__nca358758f6d27e6cf4527293, msg.__n67586e98fad27da0b9968bc0, msg.__nbeead77994cf573341ec17b5,
                                                    msg.__n01ba4719c80b6fe911b091a7, msg.__nef6cbd2161eaea7943ce8693);

                // Guild messages raise m_iNumNewGuildMsg and show a box with the talker formatted
                // into Req_Guild_Troops_Message. Private-room messages raise the same counter with
                // no box. Because the branches are if/else-if, a Guild-type message in a PRIVATE
                // room raises the counter once, and other types leave it alone.
                if (msg.__n084fed08b978af4d7d196a74 == (int)ChatMessagetypeEnum.Guild)
                {
                    MyUIManager.instance.m_iNumNewGuildMsg++;

                    string sMsg = Localization.instance.Get("Req_Guild_Troops_Message");
                    MyUIManager.instance.CreateMsgBox(string.Format(sMsg, msg.talker), false, false);
                }
                else if (msg.__ne77b9a9ae9e30b0dbdb6f510 == (int)ChatRoomTypeEnum.PRIVATE)
                {
                    MyUIManager.instance.m_iNumNewGuildMsg++;
                }
            }
        }
    }

    void Handle_SNGuildSendTroopServerSend(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildSendTroopServerSend");
        GameProtocol.SNGuildSendTroopServerSend msg = obj as GameProtocol.SNGuildSendTroopServerSend;

        // With no UI instance the notice is dropped; otherwise OnTroopSendRecv gets the first
        // field, the room type cast to ChatRoomTypeEnum, and the sender.
        if (MyUIManager.instance != null)
        {
            MyUIManager.instance.m_ChatDataManager.OnTroopSendRecv(msg.__ndbc1b4c900ffe48d575b5da5, (ChatRoomTypeEnum)msg.__ne77b9a9ae9e30b0dbdb6f510, msg.nSender);
        }
    }

    void Handle_SNNewMailNotifyServerSend(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNNewMailNotifyServerSend");
        GameProtocol.SNNewMailNotifyServerSend msg = obj as GameProtocol.SNNewMailNotifyServerSend;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);

            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNNewMailNotifyServerSend error!!");
            return;
        }

        // A new mail: the mailbox asks for the list when it opens next.
        MyMailManager.Instance.OnIncreaseNewMail();
    }

    void Handle_SNMailBoxListResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNMailBoxListResponse");
        GameProtocol.SNMailBoxListResponse msg = obj as GameProtocol.SNMailBoxListResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);

            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNMailBoxListResponse error!!");
            return;
        }

        // The list is rebuilt from scratch: clear, add each entry, then OnUpdateMailList, so a
        // mail the server no longer sends disappears locally.
        MyMailManager.Instance.OnClearMailInfos();

        foreach (GameProtocol.__n1e2eadba7fb98449151906ce mailInfo in msg.mailInfos)
        {
            // Each integer code is cast to its enum (mail, object, event and reward types) without
            // a range check.
            MyMailManager.Instance.OnAddMailInfo(mailInfo.newMail, mailInfo.__ne77b9a9ae9e30b0dbdb6f510, mailInfo.__ne52d9c508c502347344d8c07,
                                        mailInfo.__ndbc1b4c900ffe48d575b5da5, (MailTypeEnum)mailInfo.mailType, mailInfo.msg, (ObjectTypeEnum)mailInfo.__n084fed08b978af4d7d196a74,
                                        mailInfo.__n67586e98fad27da0b9968bc0, mailInfo.fromPlayerId, (EventTypeEnum)mailInfo.__nbeead77994cf573341ec17b5, (EventRewardTypeEnum)mailInfo.__nca358758f6d27e6cf4527293);
        }

        MyMailManager.Instance.OnUpdateMailList();

        // The full-mailbox box appears once the count reaches 50, after the list is refreshed: 49
        // mails show nothing, while 50 or more show ERR_Full_MailBox.
        if (50 <= msg.mailInfos.Count)
        {
            MyUIManager.instance.CreateMsgBox(Localization.instance.Get("ERR_Full_MailBox"), false, true);
        }
    }

    void Handle_SNMailConfirmResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNMailConfirmResponse");
        GameProtocol.SNMailConfirmResponse msg = obj as GameProtocol.SNMailConfirmResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);

            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNMailConfirmResponse error!!");
            return;
        }

        // The reply identifies the mail only by mailId, so type, reward kind and count come from
        // the local MailInfo. If the mail is not in the local list, the handler returns before any
        // resource, silo or list update, and the mail is not deleted.
        MailInfo MailInfo = MyMailManager.Instance.GetMailInfo(msg.mailId);
        if (MailInfo == null)
        {
            return;
        }

        // nAmount is the stored count. For Rsc_GoldLumber the same amount is passed to dbf for
        // both RSC_GOLD and RSC_LUMBER; a count of 500 sends 500 for each.
        int nAmount = MailInfo.m_count;
        // Only these five mail types touch player state. Any other type goes straight to the info
        // refresh, silo check and delete.
        if (MailInfo.m_mailType == MailTypeEnum.LeagueReward ||
            MailInfo.m_mailType == MailTypeEnum.GuildRankingReward ||
            MailInfo.m_mailType == MailTypeEnum.FriendSendPresent ||
            MailInfo.m_mailType == MailTypeEnum.EventReward ||
            MailInfo.m_mailType == MailTypeEnum.TutorialReward)
        {
            if (MailInfo.m_evtRewardType == EventRewardTypeEnum.Rsc_Cash)
            {
                // Cash is the one case that uses a reply value (msg.cash) rather than the mail's
                // stored count.
                MyGameManager.instance.m_ActivePlayer.dbg(msg.cash);
            }
            else if (MailInfo.m_evtRewardType == EventRewardTypeEnum.Rsc_Gold)
            {
                int nGold = MyGameManager.instance.m_ActivePlayer.dbf(RscTypeEnum.RSC_GOLD, nAmount);
            }
            else if (MailInfo.m_evtRewardType == EventRewardTypeEnum.Rsc_Lumber)
            {
                int nLumber = MyGameManager.instance.m_ActivePlayer.dbf(RscTypeEnum.RSC_LUMBER, nAmount);
            }
            else if (MailInfo.m_evtRewardType == EventRewardTypeEnum.Rsc_GoldLumber)
            {
                int nGold = MyGameManager.instance.m_ActivePlayer.dbf(RscTypeEnum.RSC_GOLD, nAmount);
                int nLumber = MyGameManager.instance.m_ActivePlayer.dbf(RscTypeEnum.RSC_LUMBER, nAmount);
            }
            else if (MailInfo.m_evtRewardType == EventRewardTypeEnum.GachaItem)
            {
                // objGroup is looked up from the mail's object type through the UI manager.
                ObjectGroupEnum objGroup = MyUIManager.instance.GetObjGroup(MailInfo.m_objType);
                // The item id is the reply's __n084fed08b978af4d7d196a74 cast to ulong, while
                // object type, level and count come from MailInfo.
                GachaItem nomal_item = MyGameManager.instance.m_ActivePlayer.czn.MakeUsingItem((ulong)msg.__n084fed08b978af4d7d196a74, objGroup,
                                                    MailInfo.m_objType, MailInfo.m_itemLv, MailInfo.m_count, 0, -1);
            }
            else if (MailInfo.m_evtRewardType == EventRewardTypeEnum.Medal)
            {
                int nMedal = MyGameManager.instance.m_ActivePlayer.dbf(RscTypeEnum.RSC_NORMAL_MEDAL, nAmount);
                // After the medal change, m_iNumGachaToken is copied from the player's dal so the
                // UI counter matches it.
                MyUIManager.instance.m_iNumGachaToken = MyGameManager.instance.m_ActivePlayer.dal;
            }
        }

        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
        MyUIManager.instance.CheckSilosWithServer("Handle_SNMailConfirmResponse", msg.silos);

        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
        // The delete runs last, after the info refresh and silo check, so the mail leaves the
        // local list only once its reward has been applied.
        MyMailManager.Instance.OnDelMailInfo(msg.mailId);

    }

    void Handle_SNGuildSimpleInfoResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildSimpleInfoResponse");
        GameProtocol.SNGuildSimpleInfoResponse msg = obj as GameProtocol.SNGuildSimpleInfoResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);
            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildSimpleInfoResponse error!!");
            return;
        }

        // The reply's position is cast to GuildPositionEnum and the state is set to Invited.
        // UpdateMyInfo then refreshes the menu with the new guild fields.
        _UpdateGuildInfoToActivePlayer(msg.nGuildUniqueKey, msg.__n084fed08b978af4d7d196a74, msg.sGuildName, (GuildPositionEnum)msg.__ne52d9c508c502347344d8c07, GuildMemberStateEnum.Invited);

        MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
    }

    void Handle_SNGuildRankingListResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildRankingListResponse");
        GameProtocol.SNGuildRankingListResponse msg = obj as GameProtocol.SNGuildRankingListResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);
            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildRankingListResponse error!!");
            return;
        }

        // The remaining time is set before the lists are cleared. Both my-guild info and the list
        // are emptied, so a reply that no longer contains the player's guild leaves no stale
        // entry.
        MyRankManager.Instance.OnSetGuildRankReaminTime(msg.remainTime);

        MyRankManager.Instance.OnClearMyGuildRankInfo();
        MyRankManager.Instance.OnClearGuildRankList();

        int ntCount = msg.guildRankInfos.Count;
        for (int i = 0; i < ntCount; ++i)
        {
            GameProtocol.__n662bb6846ad57116d123d130 guildRankInfo = msg.guildRankInfos[i];
            // The player's own guild is found by matching __ndbc1b4c900ffe48d575b5da5 against dav,
            // the key written by the guild handlers above.
            if (guildRankInfo.__ndbc1b4c900ffe48d575b5da5 == MyGameManager.instance.m_ActivePlayer.dav)
            {
                MyRankManager.Instance.OnSetMyGuildRankInfo(guildRankInfo.__n01ba4719c80b6fe911b091a7, guildRankInfo.__ndbc1b4c900ffe48d575b5da5, guildRankInfo.__ne52d9c508c502347344d8c07,
                                                            (GuildJoinMethodEnum)guildRankInfo.__n67586e98fad27da0b9968bc0, (GuildJoinConditionEnum)guildRankInfo.__nca358758f6d27e6cf4527293, guildRankInfo.__nbeead77994cf573341ec17b5,
                                                            guildRankInfo.__n084fed08b978af4d7d196a74, guildRankInfo.__ne77b9a9ae9e30b0dbdb6f510, guildRankInfo.name,
                                                            guildRankInfo.__n2b4c342f5433ebe591a1da77, (LeagueStateEnum)guildRankInfo.__ne7cf46a078fed4fafd0b5e3a);
                // The own guild is always stored as my-guild info but joins the shared list only
                // if __n01ba4719c80b6fe911b091a7 is 100 or less: 37 is added to both, while 150
                // only sets my-guild info.
                if (100 < guildRankInfo.__n01ba4719c80b6fe911b091a7)
                {
                    continue;
                }
            }

            MyRankManager.Instance.OnAddGuildRank(guildRankInfo.__n01ba4719c80b6fe911b091a7, guildRankInfo.__ndbc1b4c900ffe48d575b5da5, guildRankInfo.__ne52d9c508c502347344d8c07,
                                                (GuildJoinMethodEnum)guildRankInfo.__n67586e98fad27da0b9968bc0, (GuildJoinConditionEnum)guildRankInfo.__nca358758f6d27e6cf4527293, guildRankInfo.__nbeead77994cf573341ec17b5,
                                                guildRankInfo.__n084fed08b978af4d7d196a74, guildRankInfo.__ne77b9a9ae9e30b0dbdb6f510, guildRankInfo.name,
                                                guildRankInfo.__n2b4c342f5433ebe591a1da77, (LeagueStateEnum)guildRankInfo.__ne7cf46a078fed4fafd0b5e3a);
        }

        // The ranking view is refreshed once, after every entry is in place.
        MyRankManager.Instance.OnUpdateGuildRankList();
    }

    void Handle_SNGuildInviteAcceptServerSendResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildInviteAcceptServerSendResponse");
        GameProtocol.SNGuildInviteAcceptServerSendResponse msg = obj as GameProtocol.SNGuildInviteAcceptServerSendResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);
            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildInviteAcceptServerSendResponse error!!");
            return;
        }

        // An accepted invite records the guild with position NONE and state Invited.
        _UpdateGuildInfoToActivePlayer(msg.nGuildUniqueKey, msg.__n084fed08b978af4d7d196a74, msg.sGuildName,
                                    GuildPositionEnum.NONE, GuildMemberStateEnum.Invited);
    }

    void Handle_SNGuildApprovalServerSend(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildApprovalServerSend");
        GameProtocol.SNGuildApprovalServerSend msg = obj as GameProtocol.SNGuildApprovalServerSend;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);
            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNChatMessageResponse error!!");
            return;
        }

        // Approval passes the same arguments as an accepted invite, so the player's recorded state
        // is Invited in both cases.
        _UpdateGuildInfoToActivePlayer(msg.nGuildUniqueKey, msg.__n084fed08b978af4d7d196a74, msg.sGuildName,
                                    GuildPositionEnum.NONE, GuildMemberStateEnum.Invited);
    }

    /// <summary>
    /// Writes the five guild fields dav to daz on the active player before calling
    /// OnSetGuildMarkBuilding, so that call sees the new values. The defaults (position 0, Invited)
    /// are never used here, because every call in this class passes both arguments.
    /// </summary>
    private void _UpdateGuildInfoToActivePlayer(int nGuildUniqueKey, int nGuildID, string sGuildName, GuildPositionEnum positionType = 0, GuildMemberStateEnum stateType = GuildMemberStateEnum.Invited)
    {
        MyGameManager.instance.m_ActivePlayer.dav = nGuildUniqueKey;
        MyGameManager.instance.m_ActivePlayer.daw = nGuildID;
        MyGameManager.instance.m_ActivePlayer.dax = sGuildName;
        MyGameManager.instance.m_ActivePlayer.day = positionType;
        MyGameManager.instance.m_ActivePlayer.daz = stateType;

        MyGuildManager.Instance.OnSetGuildMarkBuilding();
    }

    // The guild replies in GamePacketRecvDef.GuildMembership reach _UpdateGuildInfoToActivePlayer under this name.
    private void Handle_SNGuildCreateResponse(int nGuildUniqueKey, int nGuildID, string sGuildName, GuildPositionEnum positionType, GuildMemberStateEnum stateType)
    {
        // All five arguments pass through unchanged, so the effect is exactly that of
        // _UpdateGuildInfoToActivePlayer.
        _UpdateGuildInfoToActivePlayer(nGuildUniqueKey, nGuildID, sGuildName, positionType, stateType);
    }

    void Handle_SNGuildReceiveTroopServerSend(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNGuildReceiveTroopServerSend");
        GameProtocol.SNGuildReceiveTroopServerSend msg = obj as GameProtocol.SNGuildReceiveTroopServerSend;

        // There is no RET guard: here __ndbc1b4c900ffe48d575b5da5 holds the received troop item,
        // not a result code.
        GameProtocol.__nee9040f65c341855e070ff43 item = msg.__ndbc1b4c900ffe48d575b5da5;

        // index is built by GenerateID.dxk from two item fields with Relation.defender, and is
        // passed to MakeUsingItem with the item's other fields.
        ulong index = GenerateID.dxk((ulong)item.__nbeead77994cf573341ec17b5, Relation.defender, item.__n2b4c342f5433ebe591a1da77);

        UsingGachaItem gachaItem = MyGameManager.instance.m_ActivePlayer.czn.MakeUsingItem(
            (ulong)item.__ndbc1b4c900ffe48d575b5da5, (ObjectGroupEnum)item.__ne77b9a9ae9e30b0dbdb6f510, (ObjectTypeEnum)item.__n084fed08b978af4d7d196a74, item.__ne52d9c508c502347344d8c07, item.__n67586e98fad27da0b9968bc0, index, item.__nca358758f6d27e6cf4527293, item.__n2b4c342f5433ebe591a1da77,
            (ItemState)item.__ne7cf46a078fed4fafd0b5e3a, true, false);
        // fmi is set on the returned item after MakeUsingItem has created it.
        gachaItem.fmi = item.__nef6cbd2161eaea7943ce8693;

        // The text is fetched before the UI null check. The item is created either way, but the
        // box appears only if the UI exists.
        string sMsg = Localization.instance.Get("ReceiveTroops");
        if (MyUIManager.instance != null)
            MyUIManager.instance.CreateMsgBox(sMsg, false, false);
    }

    void Handle_SNPlayerRankingListResponse(PlayerSessionProxy ss, object obj, Action<PlayerSessionProxy, object> preHandleUserRelateFunc)
    {
        FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNPlayerRankingListResponse");
        GameProtocol.SNPlayerRankingListResponse msg = obj as GameProtocol.SNPlayerRankingListResponse;

        if (msg.__ndbc1b4c900ffe48d575b5da5 != GameProtocol.RET.RET_SUCCESS)
        {
            bool ret = Check_Progress_Return_State(msg.__ndbc1b4c900ffe48d575b5da5);
            FPacket.FLog.__n67586e98fad27da0b9968bc0("Recv Handle_SNChatMessageResponse error!!");
            return;
        }

        // Both my-rank info and the list are cleared first, so the list reflects only this reply.
        MyRankManager.Instance.OnClearMyPleyrerRankInfo();
        MyRankManager.Instance.OnClearPlayerRankList();

        foreach (GameProtocol.__n8553b42f632bfb7fa1f436ce item in msg.playerRankInfos)
        {
            // The player's own entry is found by matching m_PlayerDbKey.
            if (item.__ndbc1b4c900ffe48d575b5da5 == MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey)
            {
                MyRankManager.Instance.OnSetMyPlayerRankInfo(item.__ne52d9c508c502347344d8c07, item.__ne77b9a9ae9e30b0dbdb6f510, item.__n084fed08b978af4d7d196a74, item.honor, item.__ndbc1b4c900ffe48d575b5da5,
                                                            item.playerLv, item.playerName, item.__nca358758f6d27e6cf4527293, item.__n67586e98fad27da0b9968bc0);

                // The own entry always sets my-rank info but joins the list only if
                // __nca358758f6d27e6cf4527293 is 50 or less: 12 is added to both, while 80 only
                // sets my info. The guild list uses 100 as its limit instead.
                if (50 < item.__nca358758f6d27e6cf4527293)
                {
                    continue;
                }
            }

            MyRankManager.Instance.OnAddPlayerRank(item.__ne52d9c508c502347344d8c07, item.__ne77b9a9ae9e30b0dbdb6f510, item.__n084fed08b978af4d7d196a74, item.honor, item.__ndbc1b4c900ffe48d575b5da5,
                                                item.playerLv, item.playerName, item.__nca358758f6d27e6cf4527293, item.__n67586e98fad27da0b9968bc0);
        }
        // The list view is refreshed once, after the loop has added every entry.
        MyRankManager.Instance.OnUpdatePlayerRankList();
    }
}
