using System.Linq;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    /// <summary>
    /// xUnit runs tests that share a collection name one at a time, so no test here overlaps
    /// another test in the "Engine" collection that drives the same client singletons.
    /// </summary>
    [Collection("Engine")]
    public class SocialTests
    {
        /// <summary>The open confirmation box (a copy of MsgBoxManager's special window) is clicked OK.</summary>
        static void ConfirmOk()
        {
            // Takes the last active special popup, so that when several exist the most recent one
            // is the box being answered. If none is active, Last throws and the test fails.
            PopupSpecialWindow box = Object.FindObjectsOfType<PopupSpecialWindow>().Last(w => w.gameObject.activeInHierarchy);
            // OnOKBtn is reached by SendMessage rather than called directly, so whatever method of
            // that name the box's components carry runs, with the box itself as the argument.
            box.gameObject.SendMessage("OnOKBtn", box.gameObject);
        }

        /// <summary>The texts of the client's notice messages (MyUIManager.CreateMsgBox).</summary>
        static string[] Notices()
        {
            // Only boxes whose names start with "NoticeMsg_" count, so other message boxes never
            // show up here. Callers compare the whole array, which means any extra or missing
            // notice fails the assertion.
            return Object.FindObjectsOfType<UIMsgBox>().Where(m => m.name.StartsWith("NoticeMsg_")).Select(m => m.m_LabelMsg.GetComponent<UILabel>().text).ToArray();
        }

        /// <summary>Another player ("rival") who leads a guild of the given name on the server.</summary>
        static GameServer.Guild RivalGuild(Village v, string name)
        {
            // FindOrCreate makes the account "rival" on first use. A later call in the same test
            // returns the same player, so repeated setup does not create duplicates.
            GameServer.Player rival = v.Server.World.FindOrCreate("rival");
            // AddGuild returns the guild the world keeps. The Members dictionary and Id used below
            // therefore belong to that stored guild.
            GameServer.Guild guild = v.Server.World.AddGuild(new GameServer.Guild { Name = name });
            // Members maps a player's DbKey to a position value. The rival goes in with 4, and
            // GuildId is also set on the player so both directions of the membership agree.
            guild.Members[rival.DbKey] = 4;
            rival.GuildId = guild.Id;
            return guild;
        }

        /// <summary>Another player's client on the game protocol: logs in, joins the chat, sends and reads frames.</summary>
        sealed class OtherClient : System.IDisposable
        {
            /// <summary>
            /// The socket is kept only so Dispose can close it. All traffic goes through m_Stream.
            /// </summary>
            readonly System.Net.Sockets.TcpClient m_Tcp;
            readonly System.IO.Stream m_Stream;
            /// <summary>
            /// A single protocol model serves every Send and Receive after login, so request and
            /// response types are written and read the same way.
            /// </summary>
            readonly GameProtocolModel m_Model = new GameProtocolModel();

            public OtherClient(Village v, string loginId)
            {
                // With ReceiveTimeout at 10000 ms, a blocking read on the stream throws after ten
                // seconds of silence. A Receive for a message that never comes then fails the test
                // instead of hanging it.
                m_Tcp = new System.Net.Sockets.TcpClient(GameServer.StandInServer.Host, v.Server.TcpPort) { ReceiveTimeout = 10000 };
                m_Stream = m_Tcp.GetStream();
                var login = new System.IO.MemoryStream();
                // The login body uses ProtoBuf's default serializer, not m_Model, with a 4-byte
                // fixed length prefix. The frame wrapped around it adds its own header.
                ProtoBuf.Serializer.SerializeWithLengthPrefix(login, new GameMessages.LoginRequest { Username = loginId, IsGuest = true }, ProtoBuf.PrefixStyle.Fixed32);
                // The login goes out first, inside the constructor, so every later Send on this
                // client is made as the logged-in guest named loginId.
                Frame(1800, login.ToArray());
            }

            /// <summary>
            /// The id becomes the frame's message id, and the request is serialized with its
            /// runtime type. Callers therefore pass the concrete request object, not a base type.
            /// </summary>
            public void Send(GameProtocol.PROTODEF id, object request)
            {
                var body = new System.IO.MemoryStream();
                // The serialized body carries its own 4-byte length prefix, using field number 0
                // so no field tag is written. Receive reads bodies back the same way.
                m_Model.SerializeWithLengthPrefix(body, request, request.GetType(), ProtoBuf.PrefixStyle.Fixed32, 0);
                Frame((int)id, body.ToArray());
            }

            void Frame(int id, byte[] body)
            {
                // A frame is a 7-byte header followed by the body. A 20-byte body makes a 27-byte
                // frame.
                byte[] frame = new byte[7 + body.Length];
                // Bytes 3 and 4 hold the whole frame's length as a 16-bit value in BitConverter's
                // machine byte order: 27 for the 20-byte example. Bytes 0 to 2 are left zero.
                System.BitConverter.GetBytes((ushort)frame.Length).CopyTo(frame, 3);
                // Bytes 5 and 6 hold the message id as a 16-bit value. Receive matches on these
                // same two bytes.
                System.BitConverter.GetBytes((ushort)id).CopyTo(frame, 5);
                body.CopyTo(frame, 7);
                // The whole frame is written in one call, so the header and body reach the server
                // back to back.
                m_Stream.Write(frame, 0, frame.Length);
            }

            /// <summary>The next message with this id the server sends (others are skipped).</summary>
            public T Receive<T>(int id)
            {
                // One header buffer is reused for every frame read. Each read overwrites all 7
                // bytes before they are used.
                byte[] header = new byte[7];
                while (true)
                {
                    // The loop keeps reading whole frames until one carries the wanted id. Frames
                    // with other ids are read fully and dropped, so the stream stays aligned on
                    // frame boundaries.
                    Read(header);
                    // The body length is the header's frame length minus the 7 header bytes. A
                    // frame length of 27 gives a 20-byte body.
                    byte[] body = new byte[System.BitConverter.ToUInt16(header, 3) - 7];
                    Read(body);
                    // Only the id decides the match. Two waits for the same id, as in the chat
                    // test, take frames in the order the server sent them.
                    if (System.BitConverter.ToUInt16(header, 5) == id)
                        return (T)m_Model.DeserializeWithLengthPrefix(new System.IO.MemoryStream(body), null, typeof(T), ProtoBuf.PrefixStyle.Fixed32, 0);
                }
            }

            void Read(byte[] buf)
            {
                // Stream.Read can return fewer bytes than asked for, so the loop adds up what each
                // call delivers until the buffer is full.
                for (int n = 0; n < buf.Length; ) n += m_Stream.Read(buf, n, buf.Length - n);
            }

            /// <summary>
            /// Closing the TcpClient ends the session. The using blocks in the tests make sure this
            /// runs even when an assertion throws.
            /// </summary>
            public void Dispose() { m_Tcp.Close(); }
        }

        /// <summary>
        /// A new account starts without a nickname, so the client opens the nickname window by
        /// itself. The test only has to wait for it.
        /// </summary>
        [Fact]
        public void Nickname()
        {
            Village.Run(v =>
            {
                // A new account has no nickname: the village opens the nickname window.
                NickNameCreateWindow win = MyUIManager.instance.mCreateNickWin;
                Assert.True(v.Until(() => win.gameObject.activeInHierarchy));
                win.m_InputNickName.GetComponent<UIInput>().value = "Hero1";
                // Submitting does not send the name yet. It raises a confirmation box, and
                // ConfirmOk is what lets the request go out.
                win.OnNickNameInputSubmit();
                ConfirmOk();
                // Both conditions are checked in one wait: the server stored the nickname, and the
                // client closed the window after its answer.
                Assert.True(v.Until(() => v.Player.Nick == "Hero1" && !win.gameObject.activeInHierarchy));
                // The client's active player keeps the nickname in czz. The value must match what
                // the server stored.
                Assert.Equal("Hero1", MyGameManager.instance.m_ActivePlayer.czz);
            });
        }

        /// <summary>
        /// Three names are each refused by the client's own checks, one reason per name, and none
        /// of them is ever sent to the server.
        /// </summary>
        [Fact]
        public void NicknameBannedOrTooLong()
        {
            Village.Run(v =>
            {
                NickNameCreateWindow win = MyUIManager.instance.mCreateNickWin;
                Assert.True(v.Until(() => win.gameObject.activeInHierarchy));
                UIInput input = win.m_InputNickName.GetComponent<UIInput>();
                // "Admin" triggers ERR_ProhibitedID. Each refusal adds one notice, so the order of
                // the three submits fixes the order of the expected texts below.
                input.value = "Admin";
                win.OnNickNameInputSubmit();
                input.value = "darnit";
                win.OnNickNameInputSubmit();
                // "ThirteenChars" has 13 characters, one more than the 12 formatted into
                // ERR_Too_long_For_Name_1, which is the limit the message names.
                input.value = "ThirteenChars";
                win.OnNickNameInputSubmit();
                Assert.Equal(new[] { Localization.instance.Get("ERR_ProhibitedID"), Localization.instance.Get("ERR_ABUSEWORD"),
                    string.Format(Localization.instance.Get("ERR_Too_long_For_Name_1"), 12) }, Notices());
                // The predicate never holds, so this waits the full 30 rounds and any request sent
                // late would have time to reach the server log before the checks.
                v.Until(() => false, 30);
                Assert.Equal("", v.Player.Nick);
                // No log line names REGISTER_NICKNAME, which shows that none of the three names
                // ever became a request.
                Assert.DoesNotContain(v.Log, l => l.Contains("REGISTER_NICKNAME"));
            });
        }
    
        [Fact]
        public void NicknameTakenRefusedByTheServer()
        {
            Village.Run(v =>
            {
                // Another account already holds "Hero1", so the server has to refuse the player's
                // identical request.
                GameServer.Player other = v.Server.World.FindOrCreate("other");
                other.Nick = "Hero1";
                NickNameCreateWindow win = MyUIManager.instance.mCreateNickWin;
                Assert.True(v.Until(() => win.gameObject.activeInHierarchy));
                win.m_InputNickName.GetComponent<UIInput>().value = "Hero1";
                win.OnNickNameInputSubmit();
                ConfirmOk();
                // This refusal comes from the server, unlike the local checks in the previous
                // test. The client shows Err_CreateNick_Already as a notice.
                Assert.True(v.Until(() => Notices().Contains(Localization.instance.Get("Err_CreateNick_Already"))));
                Assert.Equal("", v.Player.Nick);
                // After the refusal the window stays open, so the player can try another name.
                Assert.True(win.gameObject.activeInHierarchy);
                // m_bNetLock being false shows the client released its network lock once the
                // refusal arrived, so further requests can go out.
                Assert.False(MyUIManager.instance.m_bNetLock);
            });
        }

    
        [Fact]
        public void MailReward()
        {
            Village.Run(v =>
            {
                // A friend's present arrives; the mailbox lists it and its reward button pays it.
                Assert.True(v.Until(() => v.Player.Connection != null));
                // The gem count is read before the mail arrives, so the later check measures
                // exactly the mail's 5.
                int gems = v.Player.Gem;
                // Sending the mail waits until the player has a connection, so the server can
                // notify the running client, which then marks its mail list as needing a refresh.
                v.Server.World.SendMail(v.Player, new GameServer.Mail { Type = (int)MailTypeEnum.FriendSendPresent, RewardType = (int)EventRewardTypeEnum.Rsc_Cash, Count = 5 });
                Assert.True(v.Until(() => MyMailManager.Instance.IsNeedGetMailList()));
                MyUIManager.instance.OpenCommunityWindow();
                // Opening the community window fetches the list. Exactly one mail must arrive, so
                // Single below finds exactly one active row.
                Assert.True(v.Until(() => MyMailManager.Instance.GetMailInfos().Count == 1));
                MailListItem item = Object.FindObjectsOfType<MailListItem>().Single(i => i.gameObject.activeInHierarchy);
                item.gameObject.SendMessage("OnClickRewardBtn", item.gameObject);
                // Claiming removes the mail on both sides: from the client's list and from the
                // server player's Mails.
                Assert.True(v.Until(() => MyMailManager.Instance.GetMailInfos().Count == 0 && v.Player.Mails.Count == 0));
                Assert.Equal(gems + 5, v.Player.Gem);
                // The client's cash has to equal the server's gem count, showing the reward's
                // result was passed back to the client.
                Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCurrentCash());
            });
        }

        [Fact]
        public void Ranking()
        {
            Village.Run(v =>
            {
                // Another player with more trophies leads a guild; the ranking window's tabs list both.
                GameServer.Player rival = v.Server.World.FindOrCreate("rival");
                rival.Nick = "Rival";
                rival.Trophy = 50;
                GameServer.Guild guild = v.Server.World.AddGuild(new GameServer.Guild { Name = "Lions" });
                guild.Members[rival.DbKey] = 4;
                rival.GuildId = guild.Id;
                MyUIManager.instance.OpenRankMainWindow();
                RankMainWindow win = MyUIManager.instance.RankMainWin;
                win.gameObject.SendMessage("OnClickPlayerRankTab");
                Assert.True(v.Until(() => MyRankManager.Instance.GetPlayerRankList().Count == 2));
                // The player has no nickname yet, so the second row's name is the empty string.
                Assert.Equal(new[] { "Rival", "" }, MyRankManager.Instance.GetPlayerRankList().Select(r => r.m_playerName));
                Assert.Equal("Lions", MyRankManager.Instance.GetPlayerRankList()[0].m_guildName);
                // The guild tab fetches a separate list. Only the rival leads a guild, so exactly
                // one row is expected.
                win.gameObject.SendMessage("OnClickGuildRankTab");
                Assert.True(v.Until(() => MyRankManager.Instance.GetGuildRankList().Count == 1));
                Assert.Equal("Lions", MyRankManager.Instance.GetGuildRankList()[0].m_name);
            });
        }

        [Fact]
        public void MissionReward()
        {
            Village.Run(v =>
            {
                // The player has joined a guild once: the mission window shows the first level ready and its button pays it.
                v.Player.CountMission((int)MissionTypeEnum.JoinGuild);
                int gems = v.Player.Gem;
                MyUIManager.instance.OpenMissionWindow();
                Assert.True(v.Until(() => MyMissionManager.Instance.GetMissionInfo(MissionTypeEnum.JoinGuild) != null));
                MissionListItem row = Object.FindObjectsOfType<MissionListItem>().Single(i => i.gameObject.activeInHierarchy && i.MissionType == MissionTypeEnum.JoinGuild);
                // The reward button is already shown, so the client knows the level is reached
                // before anything is pressed.
                Assert.True(row.m_BtnRewardGO.activeSelf);
                // The mission window gets the row's button object as the handler argument, which
                // is how it tells which mission's reward is claimed.
                MyUIManager.instance.MissionWin.gameObject.SendMessage("OnClickRewardButton", row.m_BtnRewardGO);
                // mCurMissionRewardLv becoming 1 shows the first level is paid and the mission
                // moved on.
                Assert.True(v.Until(() => MyMissionManager.Instance.GetMissionInfo(MissionTypeEnum.JoinGuild).mCurMissionRewardLv == 1));
                Assert.Equal(gems + 5, v.Player.Gem);
                Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCurrentCash());
                // With the level paid, the row hides its reward button, so the same reward cannot
                // be claimed twice from this row.
                Assert.False(row.m_BtnRewardGO.activeSelf);
            });
        }

        [Fact]
        public void EventsAndDailyReward()
        {
            Village.Run(v =>
            {
                // After the nickname the client lists the running events; the day's attendance reward comes by mail.
                NickNameCreateWindow win = MyUIManager.instance.mCreateNickWin;
                Assert.True(v.Until(() => win.gameObject.activeInHierarchy));
                win.m_InputNickName.GetComponent<UIInput>().value = "Hero2";
                win.OnNickNameInputSubmit();
                // The flow only continues once the nickname is confirmed, which lets the client go
                // on to ask for events and mail.
                ConfirmOk();
                // The wait needs both the attendance event in the client's list and the
                // mail-refresh flag, so both server answers have arrived before the mail is
                // checked.
                Assert.True(v.Until(() => MyEventManager.Instance.GetEventByEventType(EventTypeEnum.EVT_ATTENDANCE) != null && MyMailManager.Instance.IsNeedGetMailList()));
                // Single with a predicate also requires that no other mail exists: there must be
                // exactly one mail, and it must be the 100-gold event reward.
                Assert.Single(v.Player.Mails, m => m.Type == (int)MailTypeEnum.EventReward && m.RewardType == (int)EventRewardTypeEnum.Rsc_Gold && m.Count == 100);
            });
        }

        [Fact]
        public void VisitAnotherVillage()
        {
            Village.Run(v =>
            {
                // From the player ranking the player visits another player's village and goes home again.
                GameServer.Player rival = v.Server.World.FindOrCreate("rival");
                rival.Nick = "Rival";
                rival.Trophy = 50;
                MyUIManager.instance.OpenRankMainWindow();
                RankMainWindow win = MyUIManager.instance.RankMainWin;
                win.gameObject.SendMessage("OnClickPlayerRankTab");
                // Rows are made asynchronously after the tab asks for the ranking, so the test
                // waits until an active row carries the rival's key.
                Assert.True(v.Until(() => Object.FindObjectsOfType<PlayerRankListItem>().Any(r => r.gameObject.activeInHierarchy && r.PlayerId == rival.DbKey)));
                PlayerRankListItem row = Object.FindObjectsOfType<PlayerRankListItem>().First(r => r.gameObject.activeInHierarchy && r.PlayerId == rival.DbKey);
                // Picking the row before the visit button tells the ranking window whose village
                // to visit.
                win.gameObject.SendMessage("OnClickPlayerItem", row.gameObject);
                win.gameObject.SendMessage("OnClickVisitBtn");
                Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowFriend)));
                // The server records whose village the player is in, using the rival's DbKey.
                Assert.Equal(rival.DbKey, v.Player.Visiting);
                Assert.Equal("Rival", MyUIManager.instance.m_VisitMenuManager.m_NameLblGO.GetComponent<UILabel>().text);
                MyUIManager.instance.m_VisitMenuManager.gameObject.SendMessage("OnClickGoHome", null);
                // Going home clears Visiting back to 0 on the server as the client returns to its
                // own world.
                Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld) && v.Player.Visiting == 0));
            });
        }

        [Fact]
        public void GuildWindowOpensFromTheGuildHouse()
        {
            Village.Run(v =>
            {
                // With no guild house the guild button opens nothing.
                MyUIManager.instance.m_SelectManager.OnClickGuildButton();
                // No guild house exists yet, so pressing the guild button must leave the guild
                // window closed.
                Assert.False(MyUIManager.instance.GuildMainWin.IsActivated());
                // The player builds one from the shop, selects it and presses its guild button: the guild window opens.
                AIObject house = BuildGuildHouse(v);
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(house);
                // RegisterSelected alone selects the building. The guild button appears in its
                // menu within 60 rounds.
                Assert.True(v.Until(() => sm.m_ButtonGuild.activeSelf, 60)); // its menu shows the guild button
                // The select manager routes every menu press through OnSelectButtonClick, with the
                // pressed button object as the argument, so this press is identified as the guild
                // button.
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonGuild);
                Assert.True(v.Until(() => MyUIManager.instance.GuildMainWin.IsActivated(), 30));
            });
        }

        /// <summary>The player builds a guild house from the shop's building page (200 gold, built at once); gives it when idle.</summary>
        static AIObject BuildGuildHouse(Village v)
        {
            // The building page is opened first, so the scroll list holds the building shop items
            // the guild house is picked from.
            MyUIManager.instance.OpenBuildingShopWindow(null);
            Shop shop = MyUIManager.instance.mShopWin;
            shop.OnShopItemSelected(shop.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == global::ObjectTypeEnum.GUILDHOUSE));
            // Confirming the placement sends the build. The wait below then checks the server's
            // record rather than the client.
            MyUIManager.instance.m_SelectManager.OnBuildOKClick(null);
            // The house must exist on the server and no longer be busy, meaning building has
            // finished.
            Assert.True(v.Until(() => v.Player.Buildings.Any(b => b.Type == (int)global::ObjectTypeEnum.GUILDHOUSE && !b.Busy)));
            // The check for 800 gold holds for a player who starts with 1000, less the house's
            // 200.
            Assert.Equal(800, v.Player.Gold);
            // Single also ensures only one guild house was built.
            GameServer.Building house = v.Player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.GUILDHOUSE);
            AIObject ai = null;
            // The client's id for the server building comes from MakeGuid with the building's id,
            // Relation.OWN and its type. The loop waits until that object exists and is fully
            // idle, then returns it.
            Assert.True(v.Until(() => (ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)house.Id, Relation.OWN, house.Type))) != null && ai.IsComprehensiveIdleState()));
            return ai;
        }

        [Fact]
        public void GuildMateSendsTroopsToTheGuildHouse()
        {
            Village.Run(v =>
            {
                // The player's guild house calls the guild for troops (a guild chat message with its
                // capacity); a guild mate's client answers with a knight of its army.
                AIObject house = BuildGuildHouse(v);
                // Creating a guild needs a guild house, so the house is built first. The window is
                // then closed so the building's own menu can be used.
                CreateGuild(v).CloseWindow(null);
                using (OtherClient mate = new OtherClient(v, "mate"))
                {
                    // The mate joins chat so the server can deliver the guild chat call for troops
                    // to this connection.
                    mate.Send(GameProtocol.PROTODEF.CHATJOIN_REQ, new GameProtocol.CHATJOIN_cs_REQ());
                    // Waiting for the room id answer ensures the join is done before anything
                    // depends on it.
                    mate.Receive<GameProtocol.SNGetChatRoomIdServerSend>(821);
                    GameServer.Player other = v.Server.World.Find("mate");
                    // The mate is put into the player's guild directly through the server's
                    // handler, skipping the mate's UI. The handler returns true when the join
                    // succeeds.
                    Assert.True(GameServer.Handlers.JoinGuild(v.Server, other, v.Player.GuildId));
                    // The mate gets exactly one knight, so the first send can succeed and the
                    // second has nothing left.
                    other.Units[(int)global::ObjectTypeEnum.KNIGHT] = 1;
                    SelectManager sm = MyUIManager.instance.m_SelectManager;
                    sm.RegisterSelected(house);
                        Assert.True(v.Until(() => sm.m_ButtonRequestTroops.activeSelf, 60)); // the master's house asks for troops
                    // Pressing the house's request button sends the guild's call for troops. The
                    // mate reads it below as a chat message.
                    sm.SendMessage("OnSelectButtonClick", sm.m_ButtonRequestTroops);
                    // Receive skips any other frames until the chat message arrives. It carries
                    // the fields that the send below copies.
                    GameProtocol.SNChatMessageServerSend call = mate.Receive<GameProtocol.SNChatMessageServerSend>(811);
                    Assert.Equal((int)AIBuilding.AIBuildingStates.BRequestTroops, house.GetCurrentStateToInt()); // waits for its troops
                    Assert.Equal((int)ChatMessagetypeEnum.SUPPLY_TROOPS_REQUEST, call.__n084fed08b978af4d7d196a74);
                    Assert.Equal(10, call.__n67586e98fad27da0b9968bc0); // the guild house's capacity
                    ChatMsgData data = null;
                    // The client looks up its own copy of the same call by the id it shares with
                    // the mate's message, in the guild room. data then tracks how many troops have
                    // arrived.
                    Assert.True(v.Until(() => (data = MyUIManager.instance.m_ChatDataManager.GetMsgData(call.__n2b4c342f5433ebe591a1da77, ChatRoomTypeEnum.GUILD)) != null));
                    // The request is built from the received call: its id field, a knight as the
                    // unit type, and the call's room id as the guild key.
                    mate.Send(GameProtocol.PROTODEF.GUILD_UNITSENDTROOP_REQ, new GameProtocol.GUILD_UNITSENDTROOP_cs_REQ { EnumId = call.__n2b4c342f5433ebe591a1da77, EnumType = (int)global::ObjectTypeEnum.KNIGHT, GuildDbkey = (ulong)call.iRoomID });
                    Assert.Equal(GameProtocol.RET.RET_SUCCESS, mate.Receive<GameProtocol.SNGuildUnitSendTroopResponse>(905).Result);
                    // The client's count on the call rises to 1 after the single knight is sent.
                    Assert.True(v.Until(() => data.m_iCurTroops == 1));
                    // The knight is counted in the house's equipped objects, as one used slot.
                    Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.m_PlayerDataManager.GetEquipedObject(house.m_IO.m_UniqueId).Sum(i => i.m_UsingSlot) == 1)); // the guild house holds it
                    Assert.Contains(Localization.instance.Get("ReceiveTroops"), Notices());
                    // The server moved the unit between players: one knight added to the player's
                    // guild troops and none left in the mate's units.
                    Assert.Equal(1, v.Player.GuildTroops[(int)global::ObjectTypeEnum.KNIGHT]);
                    Assert.Equal(0, other.Units[(int)global::ObjectTypeEnum.KNIGHT]);
                    // A mate with no knight left sends none.
                    mate.Send(GameProtocol.PROTODEF.GUILD_UNITSENDTROOP_REQ, new GameProtocol.GUILD_UNITSENDTROOP_cs_REQ { EnumId = call.__n2b4c342f5433ebe591a1da77, EnumType = (int)global::ObjectTypeEnum.KNIGHT, GuildDbkey = (ulong)call.iRoomID });
                    // The second send is refused with ERR_Packet_NotEnough_Rsc because the mate's
                    // knight count is 0, and the player's guild troops stay at 1.
                    Assert.Equal(GameProtocol.RET.ERR_Packet_NotEnough_Rsc, mate.Receive<GameProtocol.SNGuildUnitSendTroopResponse>(905).Result);
                    Assert.Equal(1, v.Player.GuildTroops[(int)global::ObjectTypeEnum.KNIGHT]);
                }
            });
        }

        [Fact]
        public void GuildLeague()
        {
            Village.Run(v =>
            {
                // Another guild, led by a player with trophies, and the player's new guild: the info
                // tab asks the guild's league (MYGUILDLEAGUE); the league tab lists both guilds, the
                // player's second.
                GameServer.Player rival = v.Server.World.FindOrCreate("rival");
                // With 50 trophies for the rival's guild against none for "Knights", the league
                // ranks "Lions" first and the player's guild second.
                rival.Trophy = 50;
                GameServer.Guild lions = v.Server.World.AddGuild(new GameServer.Guild { Name = "Lions" });
                lions.Members[rival.DbKey] = 4;
                rival.GuildId = lions.Id;
                GuildMainWindow win = CreateGuild(v);
                win.gameObject.SendMessage("OnClickJoinedGuildInfoTab");
                // Opening the info tab asks for the league. The list holds both guilds once the
                // answer arrives.
                Assert.True(v.Until(() => MyGuildManager.Instance.GetGuildLeagueList().Count == 2));
                Assert.Equal(LeagueStateEnum.Progress, MyGuildManager.Instance.GetMyGuildLeagueState());
                Assert.Equal(2, MyGuildManager.Instance.GetMyGuildLeagueRank());
                // The info tab draws the guild's league entry and place.
                UIGuildLeagueStateDraw entry = win.m_GuildInfoGO.GetComponentInChildren<UIGuildLeagueStateDraw>();
                // The info tab's league entry becomes visible and shows the place as the text "2".
                Assert.True(entry.m_EntryGO.activeSelf);
                Assert.Equal("2", entry.m_RankLabelGO.GetComponent<UILabel>().text);
                win.gameObject.SendMessage("OnClickJoinedLeagueTab");
                GuildLeaguePanel panel = win.m_GuildLeagueGO.GetComponent<GuildLeaguePanel>();
                // The league tab's challenge label shows the same place, 2.
                Assert.Equal("2", panel.m_LeagueChallengeLblGO.GetComponent<UILabel>().text);
                int[] rows = Object.FindObjectsOfType<GuildLeagueListItem>().Where(i => i.gameObject.activeInHierarchy).Select(i => i.GuildId).ToArray();
                // Rows follow the league order: the rival's guild id first, then the player's.
                Assert.Equal(new[] { lions.Id, v.Player.GuildId }, rows);
                // Each row names its guild.
                string[] names = Object.FindObjectsOfType<GuildLeagueListItem>().Where(i => i.gameObject.activeInHierarchy).Select(i => i.m_LblNameGO.GetComponent<LabelSelector>().m_Label.GetComponent<UILabel>().text).ToArray();
                // Each row's name is read through its LabelSelector's label, giving "Lions" then
                // "Knights".
                Assert.Equal(new[] { "Lions", "Knights" }, names);
            });
        }

        [Fact]
        public void GuildSearchAndJoin()
        {
            Village.Run(v =>
            {
                // Another player's open guild: the player finds it by name in the guild window's
                // search tab and opens its info window. Its join button first wants a guild house
                // (the client's notice, nothing sent); with one built from the shop it joins.
                GameServer.Guild lions = RivalGuild(v, "Lions");
                GuildMainWindow win = MyUIManager.instance.GuildMainWin;
                // The player is in no guild, so the window opens to its tabs for players outside a
                // guild, including search.
                win.OpenWindow(null);
                win.gameObject.SendMessage("OnClickSearchGuildTab");
                // The lower-case fragment "lio" has to find "Lions", so the search matches part of
                // a name and is not case-sensitive.
                win.m_SearchInputGO.GetComponent<UIInput>().value = "lio";
                win.gameObject.SendMessage("OnClickSearchGuild");
                GuildListItem row = null;
                // The search answer arrives asynchronously, so the test waits for an active row
                // with the rival guild's id.
                Assert.True(v.Until(() => (row = Object.FindObjectsOfType<GuildListItem>().FirstOrDefault(i => i.gameObject.activeInHierarchy && i.GuildId == lions.Id)) != null));
                GuildInfoPanel info = MyUIManager.instance.GuildInfoWin.m_GuildInfoGO.GetComponent<GuildInfoPanel>();
                // Clicking the row makes the guild info window load that guild. m_curGuildId shows
                // which guild is on display.
                win.OnClickGuildItem(row.gameObject);
                Assert.True(v.Until(() => info.m_curGuildId == lions.Id)); // the info window shows the guild
                info.gameObject.SendMessage("OnClickJoinBtn");
                // Without a guild house the join button raises ERR_Need_GuildHouse on the client
                // at once.
                Assert.Contains(Localization.instance.Get("ERR_Need_GuildHouse"), Notices());
                v.Until(() => false, 30);
                // After the full wait the log still has no GUILD_JOIN_REQ, showing the refusal was
                // local.
                Assert.DoesNotContain(v.Log, l => l.Contains("GUILD_JOIN_REQ"));
                // With a house built, clicking the row again reloads the info window, and the same
                // button now sends the join.
                BuildGuildHouse(v);
                win.OnClickGuildItem(row.gameObject);
                Assert.True(v.Until(() => info.m_curGuildId == lions.Id));
                info.gameObject.SendMessage("OnClickJoinBtn");
                Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.GuildId == lions.Id));
                Assert.Equal(lions.Id, v.Player.GuildId);
                // The server now lists the player in the guild with position 1.
                Assert.Equal(1, lions.Members[v.Player.DbKey]);
                // A member (not the leader) gets the guild window's chat tab beside league and
                // info; the member search stays the leader's.
                win.UpdateMain();
                Assert.True(win.m_JoinedGuildInfoTabGO.activeSelf);
                // The search tab is hidden for this member, while the info and chat tabs are
                // shown.
                Assert.False(win.m_JoinedSearchGuildTabGO.activeSelf);
                Assert.True(win.m_GuildChatTabGO.activeSelf);
            });
        }

        [Fact]
        public void GuildMasterInvitesFromTheRanking()
        {
            Village.Run(v =>
            {
                // The player's guild invites another player picked in the player ranking: the
                // invited player gets the guild's invitation in the mailbox.
                CreateGuild(v).CloseWindow(null);
                GameServer.Player rival = v.Server.World.FindOrCreate("rival");
                rival.Trophy = 50;
                MyUIManager.instance.OpenRankMainWindow();
                RankMainWindow win = MyUIManager.instance.RankMainWin;
                win.gameObject.SendMessage("OnClickPlayerRankTab");
                PlayerRankListItem row = null;
                // The invite works on the rival's row in the ranking, which the test waits for
                // before picking it.
                Assert.True(v.Until(() => (row = Object.FindObjectsOfType<PlayerRankListItem>().FirstOrDefault(r => r.gameObject.activeInHierarchy && r.PlayerId == rival.DbKey)) != null));
                win.gameObject.SendMessage("OnClickPlayerItem", row.gameObject);
                win.gameObject.SendMessage("OnClickInviteBtn");
                // The invitation reaches the rival as a single mail that names the player's guild.
                Assert.True(v.Until(() => rival.Mails.Count == 1));
                Assert.Equal((int)MailTypeEnum.GuildInvite, rival.Mails[0].Type);
                Assert.Equal(v.Player.GuildId, rival.Mails[0].GuildId);
            });
        }

        [Fact]
        public void GuildCreateAndLeave()
        {
            Village.Run(v =>
            {
                // The guild window's create tab makes a guild led by the player; its info tab's leave button ends it.
                GuildMainWindow win = CreateGuild(v);
                Assert.True(v.Until(() => v.Player.GuildId != 0 && MyGameManager.instance.m_ActivePlayer.GuildId == v.Player.GuildId));
                GameServer.Guild guild = v.Server.World.FindGuild(v.Player.GuildId);
                Assert.Equal("Knights", guild.Name);
                // Leader() returns the player's DbKey, so the creator leads the new guild.
                Assert.Equal(v.Player.DbKey, guild.Leader());
                GuildInfoPanel info = win.m_GuildInfoGO.GetComponent<GuildInfoPanel>();
                // The leave button needs the member list, so the test waits until the client has
                // the player as a member of this guild.
                Assert.True(v.Until(() => MyGuildManager.Instance.GetGuildMember(guild.Id, v.Player.DbKey) != null));
                // Leaving raises a confirmation, and only OK sends the request.
                info.gameObject.SendMessage("OnClickLeaveBtn");
                ConfirmOk();
                Assert.True(v.Until(() => v.Player.GuildId == 0 && MyGameManager.instance.m_ActivePlayer.GuildId == 0));
                // The player was the only member, so leaving removes the guild from the server's
                // world entirely.
                Assert.Null(v.Server.World.FindGuild(guild.Id));
            });
        }

        [Fact]
        public void Chat()
        {
            Village.Run(v =>
            {
                // Another player in the same channel: each receives what the other writes; then the player changes channel.
                ChatDataManager chat = MyUIManager.instance.m_ChatDataManager;
                // The client joins normal channel 1 by itself after login. The test waits for that
                // before the other player joins.
                Assert.True(v.Until(() => chat.GetNormalChannel() == 1));
                using (OtherClient other = new OtherClient(v, "rival"))
                {
                    other.Send(GameProtocol.PROTODEF.CHATJOIN_REQ, new GameProtocol.CHATJOIN_cs_REQ());
                    // The other client's first room id is 1, the same channel as the player.
                    Assert.Equal(1, other.Receive<GameProtocol.SNGetChatRoomIdServerSend>(821).RoomId[0]);
                    // The nickname is set on the server after the join but before sending, so the
                    // message goes out under the talker name "Rival".
                    v.Server.World.Find("rival").Nick = "Rival";
                    other.Send(GameProtocol.PROTODEF.CHATMESSAGE_REQ, new GameProtocol.CHATMESSAGE_cs_REQ { RoomKey = 1, Message = "hi there" });
                    // The player's client must store the message with both its text and talker.
                    Assert.True(v.Until(() => chat.m_NormalChatMsgs.Any(m => m.m_szChatMessage == "hi there" && m.m_szTalker == "Rival")));
                    MyUIManager.instance.OpenCommunityWindow();
                    CommunityWindow win = MyUIManager.instance.CommunityWin;
                    win.gameObject.SendMessage("OnClickNormalChatTab");
                    // Five rounds let the newly opened chat tab finish setting up before its input
                    // is used.
                    v.Until(() => false, 5);
                    ChatWindowBase tab = win.m_NormalChatGO.GetComponent<ChatWindowBase>();
                    tab.m_ChatInputGO.GetComponent<UIInput>().value = "hello";
                    tab.OnChatInputSubmit();
                    // Both waits are for message id 811, so they read in arrival order: the other
                    // player's own message first, then the player's "hello".
                    Assert.Equal("hi there", other.Receive<GameProtocol.SNChatMessageServerSend>(811).__ndbc1b4c900ffe48d575b5da5); // its own, first
                    Assert.Equal("hello", other.Receive<GameProtocol.SNChatMessageServerSend>(811).__ndbc1b4c900ffe48d575b5da5);
                    tab.m_ChannelInputGO.GetComponent<UIInput>().value = "7";
                    // Submitting the channel input asks for channel 7. Both the client and the
                    // server must show 7 afterwards.
                    tab.OnChannelChangeSubmit();
                    Assert.True(v.Until(() => chat.GetNormalChannel() == 7 && v.Player.ChatChannel == 7));
                }
            });
        }

        [Fact]
        public void ChatChannelFull()
        {
            Village.Run(v =>
            {
                // Channels take one player here: the other player's channel refuses the move with the client's message.
                ChatDataManager chat = MyUIManager.instance.m_ChatDataManager;
                Assert.True(v.Until(() => chat.GetNormalChannel() == 1));
                // Setting the limit to 1 after the player is already in channel 1 leaves that
                // channel full.
                v.Server.World.ChatChannelLimit = 1;
                using (OtherClient other = new OtherClient(v, "rival"))
                {
                    other.Send(GameProtocol.PROTODEF.CHATJOIN_REQ, new GameProtocol.CHATJOIN_cs_REQ());
                    // Because channel 1 is full, the server places the other player in channel 2.
                    Assert.Equal(2, other.Receive<GameProtocol.SNGetChatRoomIdServerSend>(821).RoomId[0]);
                    MyUIManager.instance.OpenCommunityWindow();
                    CommunityWindow win = MyUIManager.instance.CommunityWin;
                    win.gameObject.SendMessage("OnClickNormalChatTab");
                    v.Until(() => false, 5);
                    ChatWindowBase tab = win.m_NormalChatGO.GetComponent<ChatWindowBase>();
                    tab.m_ChannelInputGO.GetComponent<UIInput>().value = "2";
                    // Moving to channel 2 fails because it holds its one player. The refusal is an
                    // RMsgBox with ERR_NoMore_ChatChannel.
                    tab.OnChannelChangeSubmit();
                    Assert.True(v.Until(() => Object.FindObjectsOfType<RMsgBox>().Any(b => b.gameObject.activeInHierarchy && b.m_Msg.GetComponent<UILabel>().text == Localization.instance.Get("ERR_NoMore_ChatChannel"))));
                    Assert.Equal(1, chat.GetNormalChannel());
                    // After the refusal the channel is unchanged on both sides.
                    Assert.Equal(1, v.Player.ChatChannel);
                }
            });
        }

        [Fact]
        public void ChatRefusesAbusiveWords()
        {
            Village.Run(v =>
            {
                ChatDataManager chat = MyUIManager.instance.m_ChatDataManager;
                Assert.True(v.Until(() => chat.GetNormalChannel() == 1));
                MyUIManager.instance.OpenCommunityWindow();
                CommunityWindow win = MyUIManager.instance.CommunityWin;
                win.gameObject.SendMessage("OnClickNormalChatTab");
                v.Until(() => false, 5);
                ChatWindowBase tab = win.m_NormalChatGO.GetComponent<ChatWindowBase>();
                tab.m_ChatInputGO.GetComponent<UIInput>().value = "oh darn";
                // "oh darn" is refused by the client's word check before anything is sent.
                tab.OnChatInputSubmit();
                v.Until(() => false, 30);
                // The refusal's only trace is one ERR_ABUSEWORD notice. No message is stored, and
                // no CHATMESSAGE request shows in the log.
                Assert.Equal(new[] { Localization.instance.Get("ERR_ABUSEWORD") }, Notices());
                Assert.Empty(chat.m_NormalChatMsgs);
                Assert.DoesNotContain(v.Log, l => l.Contains("CHATMESSAGE"));
            });
        }

        [Fact]
        public void GuildNameRefused()
        {
            Village.Run(v =>
            {
                GuildMainWindow win = MyUIManager.instance.GuildMainWin;
                win.OpenWindow(null);
                win.gameObject.SendMessage("OnClickCreateGuildTab");
                GuildCreatePanel create = win.m_CreateGuildGO.GetComponent<GuildCreatePanel>();
                UIInput name = create.m_CreateNameInputGO.GetComponent<UIInput>();
                // "K" is refused as ERR_INVALID_GUILDNAME and "GM" as ERR_ABUSEWORD, in submit
                // order, matching the expected notices.
                name.value = "K";
                create.gameObject.SendMessage("OnClickCreateGuild", create.gameObject);
                name.value = "GM";
                create.gameObject.SendMessage("OnClickCreateGuild", create.gameObject);
                v.Until(() => false, 30);
                Assert.Equal(new[] { Localization.instance.Get("ERR_INVALID_GUILDNAME"), Localization.instance.Get("ERR_ABUSEWORD") }, Notices());
                Assert.Equal(0, v.Player.GuildId);
                // No REQUEST_CREATE appears in the log, so both refusals happened in the client.
                Assert.DoesNotContain(v.Log, l => l.Contains("REQUEST_CREATE"));
            });
        }

        [Fact]
        public void GuildNameTakenRefusedByTheServer()
        {
            Village.Run(v =>
            {
                // Another player's guild has the name: the server refuses it with the code the client
                // shows its own message for.
                GameServer.Guild knights = RivalGuild(v, "Knights");
                GuildMainWindow win = MyUIManager.instance.GuildMainWin;
                win.OpenWindow(null);
                win.gameObject.SendMessage("OnClickCreateGuildTab");
                GuildCreatePanel create = win.m_CreateGuildGO.GetComponent<GuildCreatePanel>();
                create.m_CreateNameInputGO.GetComponent<UIInput>().value = "Knights";
                create.gameObject.SendMessage("OnClickCreateGuild", create.gameObject);
                // The server's ERR_Packet_Duplicate_GuildName code arrives as a notice with that
                // key's localized text.
                Assert.True(v.Until(() => Notices().Contains(Localization.instance.Get("ERR_Packet_Duplicate_GuildName"))));
                Assert.Equal(0, v.Player.GuildId);
                Assert.Equal(0, MyGameManager.instance.m_ActivePlayer.GuildId);
                // The world still holds only the rival's guild, so the refused request created
                // nothing.
                Assert.Single(v.Server.World.Guilds);
            });
        }

        [Fact]
        public void GuildInviteAcceptedFromTheMailbox()
        {
            Village.Run(v =>
            {
                // Another player's guild invites the player; the invite's join button in the mailbox makes the player a member.
                GameServer.Guild guild = RivalGuild(v, "Lions");
                // The mail is sent only after the player is connected, as in the mail reward test,
                // so the client learns there is new mail.
                Assert.True(v.Until(() => v.Player.Connection != null));
                // The invite carries the sender's key, the guild's id and, as its text, the
                // guild's name.
                v.Server.World.SendMail(v.Player, new GameServer.Mail { Type = (int)MailTypeEnum.GuildInvite, From = v.Server.World.Find("rival").DbKey, GuildId = guild.Id, Text = guild.Name });
                Assert.True(v.Until(() => MyMailManager.Instance.IsNeedGetMailList()));
                MyUIManager.instance.OpenCommunityWindow();
                Assert.True(v.Until(() => MyMailManager.Instance.GetMailInfos().Count == 1));
                MailListItem item = Object.FindObjectsOfType<MailListItem>().Single(i => i.gameObject.activeInHierarchy);
                // The mail row's join button both joins the guild and uses up the mail, so the
                // wait checks the guild id and an empty mail list together.
                item.gameObject.SendMessage("OnClickJoinBtn", item.gameObject);
                Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.GuildId == guild.Id && MyMailManager.Instance.GetMailInfos().Count == 0));
                Assert.Equal("Lions", MyGameManager.instance.m_ActivePlayer.m_GuildName);
                Assert.Equal(guild.Id, v.Player.GuildId);
                // Joining through the invite gives the player position 1 on the server.
                Assert.Equal(1, guild.Members[v.Player.DbKey]);
            });
        }

        /// <summary>The guild window's create tab makes the guild "Knights", led by the player.</summary>
        static GuildMainWindow CreateGuild(Village v)
        {
            GuildMainWindow win = MyUIManager.instance.GuildMainWin;
            // The window opens on a player with no guild, so the create tab is present.
            win.OpenWindow(null);
            win.gameObject.SendMessage("OnClickCreateGuildTab");
            GuildCreatePanel create = win.m_CreateGuildGO.GetComponent<GuildCreatePanel>();
            create.m_CreateNameInputGO.GetComponent<UIInput>().value = "Knights";
            create.gameObject.SendMessage("OnClickCreateGuild", create.gameObject);
            // Only the client's guild id is awaited. Callers that need the server's record wait
            // for it themselves.
            Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.GuildId != 0));
            return win;
        }

        /// <summary>The player creates a guild that another player then joins; the info tab lists both.</summary>
        static GameServer.Player GuildWithAMember(Village v)
        {
            GuildMainWindow win = CreateGuild(v);
            // The member is created on the server and added through the join handler, with no
            // second client.
            GameServer.Player rival = v.Server.World.FindOrCreate("rival");
            rival.Nick = "Rival";
            Assert.True(GameServer.Handlers.JoinGuild(v.Server, rival, v.Player.GuildId));
            // Closing and reopening the window makes it load the member list again, so the newly
            // added member appears.
            win.CloseWindow(null);
            win.OpenWindow(null);
            // The id is copied before the wait so the condition checks this guild.
            int guildId = v.Player.GuildId;
            Assert.True(v.Until(() => MyGuildManager.Instance.GetGuildMember(guildId, rival.DbKey) != null));
            return rival;
        }

        /// <summary>The master picks the member in the guild info tab, chooses a menu button and confirms.</summary>
        static void OnMember(GameServer.Player member, string menuButton)
        {
            GuildInfoPanel info = MyUIManager.instance.GuildMainWin.m_GuildInfoGO.GetComponent<GuildInfoPanel>();
            // Member rows carry the player's key, cast to int, as the button's user data. This is
            // how the member's row is found.
            GameObject item = Object.FindObjectsOfType<GuildMemberItem>().Single(m => m.gameObject.activeInHierarchy && m.GetComponent<UIButtonMessage>().m_iUserData == (int)member.DbKey).gameObject;
            // Selecting the row comes first because the menu buttons act on the selected member.
            info.gameObject.SendMessage("OnClickMemberItem", item);
            info.gameObject.SendMessage(menuButton);
            PopupMsgBox confirm = MyUIManager.instance.m_PopupMsgBox.GetComponent<PopupMsgBox>();
            // Each of these actions is confirmed through the shared PopupMsgBox by pressing its OK
            // button directly.
            confirm.OnOKBtn(confirm.m_OKBtn);
        }

        [Fact]
        public void GuildChatReachesTheGuild()
        {
            Village.Run(v =>
            {
                GuildWithAMember(v);
                GuildMainWindow win = MyUIManager.instance.GuildMainWin;
                win.gameObject.SendMessage("OnClickJoinedGuildChatTab");
                // Five rounds let the guild chat tab open before text is typed into it.
                v.Until(() => false, 5);
                ChatWindowBase tab = win.m_GuildChatGO.GetComponent<ChatWindowBase>();
                tab.m_ChatInputGO.GetComponent<UIInput>().value = "to arms";
                tab.OnChatInputSubmit();
                ChatDataManager chat = MyUIManager.instance.m_ChatDataManager;
                // The message has to come back in the guild list for the player's own guild id as
                // the room.
                Assert.True(v.Until(() => chat.m_GuildChatMsgs.Any(m => m.m_szChatMessage == "to arms" && m.m_iChatRoomID == v.Player.GuildId)));
                // A guild message must not end up in normal chat.
                Assert.Empty(chat.m_NormalChatMsgs);
            });
        }

        [Fact]
        public void GuildMasterApprovesAJoinRequest()
        {
            Village.Run(v =>
            {
                // The player's guild takes members on approval; another player asks, the master's mailbox accepts it.
                GuildMainWindow win = CreateGuild(v);
                win.CloseWindow(null);
                GameServer.Guild guild = v.Server.World.FindGuild(v.Player.GuildId);
                // Setting Approval on the server means a join request waits for the master instead
                // of joining at once.
                guild.JoinMethod = (int)GuildJoinMethodEnum.Approval;
                using (OtherClient other = new OtherClient(v, "rival"))
                {
                    // The rival joins chat first so the server can push the approval notice to
                    // this connection.
                    other.Send(GameProtocol.PROTODEF.CHATJOIN_REQ, new GameProtocol.CHATJOIN_cs_REQ());
                    other.Send(GameProtocol.PROTODEF.GUILD_JOIN_REQ, new GameProtocol.GUILD_JOIN_cs_REQ { GuildId = guild.Id });
                    // The server answers SUCCESS even though the rival is not a member yet. The
                    // request goes to the master's mailbox.
                    Assert.Equal(GameProtocol.RET.RET_SUCCESS, other.Receive<GameProtocol.SNGuildJoinResponse>(488).Result);
                    Assert.True(v.Until(() => MyMailManager.Instance.IsNeedGetMailList()));
                    MyUIManager.instance.OpenCommunityWindow();
                    Assert.True(v.Until(() => MyMailManager.Instance.GetMailInfos().Count == 1));
                    MailListItem item = Object.FindObjectsOfType<MailListItem>().Single(i => i.gameObject.activeInHierarchy);
                    // The request mail shows the permission button that only this kind of mail
                    // has.
                    Assert.True(item.m_GuildPermissionBtnGO.activeSelf);
                    item.gameObject.SendMessage("OnClickPermission", item.gameObject);
                    // Approving sends the rival the guild's name, and the server has set the
                    // rival's guild id.
                    Assert.Equal("Knights", other.Receive<GameProtocol.SNGuildApprovalServerSend>(816).sGuildName);
                    Assert.Equal(guild.Id, v.Server.World.Find("rival").GuildId);
                }
            });
        }

        [Fact]
        public void GuildMasterGrantsAndKicks()
        {
            Village.Run(v =>
            {
                // The master makes the member sub-master, then puts it out of the guild (it gets a GuildKick mail).
                GameServer.Player rival = GuildWithAMember(v);
                GameServer.Guild guild = v.Server.World.FindGuild(v.Player.GuildId);
                // The client shows the guild's name as "Knights" before the member actions begin.
                Assert.Equal("Knights", MyGameManager.instance.m_ActivePlayer.m_GuildName); // the own guild's member list keeps its name
                OnMember(rival, "OnClickGiveBtn");
                // The grant gives the member SubMaster on the server, and the master keeps Master.
                Assert.True(v.Until(() => guild.Members[rival.DbKey] == (int)GuildPositionEnum.SubMaster));
                Assert.Equal((int)GuildPositionEnum.Master, guild.Members[v.Player.DbKey]);
                OnMember(rival, "OnClickKickBtn");
                Assert.True(v.Until(() => rival.GuildId == 0));
                Assert.False(guild.Members.ContainsKey(rival.DbKey));
                // Kicking clears the member's guild id, drops it from Members and leaves exactly
                // one GuildKick mail.
                Assert.Single(rival.Mails, m => m.Type == (int)MailTypeEnum.GuildKick);
            });
        }

        [Fact]
        public void GuildMasterHandsTheGuildOn()
        {
            Village.Run(v =>
            {
                // The master hands the guild on to the member (member menu -> delegate -> OK): the
                // member leads it, the player is its sub-master.
                GameServer.Player rival = GuildWithAMember(v);
                GameServer.Guild guild = v.Server.World.FindGuild(v.Player.GuildId);
                OnMember(rival, "OnClickDelegateBtn");
                // After handing the guild on, Leader() returns the rival and the player becomes
                // SubMaster.
                Assert.True(v.Until(() => guild.Leader() == rival.DbKey));
                Assert.Equal((int)GuildPositionEnum.SubMaster, guild.Members[v.Player.DbKey]);
            });
        }
        /// <summary>The master opens the guild's management from the info tab, steps the join condition's rank (0: not at all) and saves.</summary>
        static void SaveGuildSettings(Village v, int rankSteps)
        {
            // The management window must open at once when the button is sent. The next check
            // asserts this.
            MyUIManager.instance.GuildMainWin.m_GuildInfoGO.SendMessage("OnClickManaageBtn");
            GuildManageWindow manage = MyUIManager.instance.GuildManageWin;
            Assert.True(manage.IsActivated());
            // A throwaway button object stands in for the step button. Its user data of -1 goes to
            // each change message as the sender's value.
            GameObject next = new GameObject("NextJoinCondition");
            next.AddComponent<UIButtonMessage>().m_iUserData = -1;
            // With rankSteps 0 the condition is saved as it is, and with 1 it is stepped once.
            for (int i = 0; i < rankSteps; i++)
                manage.SendMessage("OnClickChangeJoinCondition", next);
            // Saving closes the management window. The wait requires the guild window to be back
            // and active.
            manage.SendMessage("OnClickChangeGuildInfo");
            Assert.True(v.Until(() => !manage.IsActivated() && MyUIManager.instance.GuildMainWin.IsActivated())); // a change is sent; back to the guild window
        }

        [Fact]
        public void GuildSettingsKeepTheLimitRankThroughListsAndChat()
        {
            Village.Run(v =>
            {
                // The master saves the settings with no limit (the window sends UserSelect with rank
                // 0), then with the second rank (1000 trophies): the server keeps each, and the info
                // tab, the search, guild chat and, once the player leaves, the join list go on.
                BuildGuildHouse(v); // the guild window comes back after the management only with one
                GameServer.Player rival = GuildWithAMember(v);
                GameServer.Guild guild = v.Server.World.FindGuild(v.Player.GuildId);
                GuildMainWindow win = MyUIManager.instance.GuildMainWin;
                UILabel condition = win.m_GuildInfoGO.GetComponent<GuildInfoPanel>().m_JoinCondGO.GetComponent<UILabel>();
                // This localized text is what the info tab's condition label shows when there is
                // no limit.
                string noLimit = Localization.Localize("NO_LIMIT");
                SaveGuildSettings(v, 0);
                // The first save goes to the server as a GUILD_MANAGEMENT_REQ, which the log shows
                // before the state checks.
                Assert.True(v.Until(() => v.Log.Exists(l => l.Contains("GUILD_MANAGEMENT_REQ -> "))));
                Assert.Equal((int)GuildJoinConditionEnum.NONE, guild.JoinCondition);
                // The client's guild info and the info tab label both follow the server's NONE
                // condition.
                Assert.True(v.Until(() => MyGuildManager.Instance.GetMyGuildInfo().m_joinCond == GuildJoinConditionEnum.NONE && condition.text == noLimit));
                SaveGuildSettings(v, 1);
                // One step gives the limit value 2 on the server and the label "1000". The
                // condition becomes Auto, and the client's m_limitRankIdx matches at 2.
                Assert.True(v.Until(() => guild.ConditionValue == 2 && condition.text == "1000"));
                Assert.Equal((int)GuildJoinConditionEnum.Auto, guild.JoinCondition);
                Assert.Equal(2, MyGuildManager.Instance.GetMyGuildInfo().m_limitRankIdx);
                // The search finds the guild with its limit.
                win.gameObject.SendMessage("OnClickJoinedSearchGuildTab");
                win.m_SearchInputGO.GetComponent<UIInput>().value = "kni";
                win.gameObject.SendMessage("OnClickSearchGuild");
                // listed finds, under any root object, the row for this guild and returns its
                // condition label text, or null if there is no row yet.
                System.Func<GameObject, string> listed = list => list.GetComponentsInChildren<GuildListItem>().Where(i => i.GuildId == guild.Id).Select(i => i.m_conditionGO.GetComponent<UILabel>().text).FirstOrDefault();
                // The search is run from the whole window, and the row must show the 1000-trophy
                // limit.
                Assert.True(v.Until(() => listed(win.gameObject) == "1000"));
                // Guild chat still reaches the client.
                win.gameObject.SendMessage("OnClickJoinedGuildChatTab");
                v.Until(() => false, 5);
                ChatWindowBase tab = win.m_GuildChatGO.GetComponent<ChatWindowBase>();
                tab.m_ChatInputGO.GetComponent<UIInput>().value = "to arms";
                tab.OnChatInputSubmit();
                // After the settings change, a guild chat message still reaches the player.
                Assert.True(v.Until(() => MyUIManager.instance.m_ChatDataManager.m_GuildChatMsgs.Any(m => m.m_szChatMessage == "to arms")));
                // The player leaves (the guild goes to the member): the join list shows it with its limit.
                win.gameObject.SendMessage("OnClickJoinedGuildInfoTab");
                // The leave button is sent after switching back to the info tab, which holds it.
                win.m_GuildInfoGO.SendMessage("OnClickLeaveBtn");
                ConfirmOk();
                // After leaving, the client's join list shows the guild with the same 1000 limit.
                Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.GuildId == 0 && listed(win.m_JoinGuildGO) == "1000"));
                // The guild passes to its only other member, the rival.
                Assert.Equal(rival.DbKey, guild.Leader());
            });
        }

        [Fact]
        public void GuildMasterChangesHowTheGuildTakesMembers()
        {
            Village.Run(v =>
            {
                // The master opens the guild's management from the info tab, steps the join method
                // on (open -> approval) and saves: the server keeps it, the player stays in the guild.
                GuildMainWindow win = CreateGuild(v);
                GameServer.Guild guild = v.Server.World.FindGuild(v.Player.GuildId);
                // The management window is opened only after the client's guild info matches the
                // server's mark, so it starts from the server's data.
                Assert.True(v.Until(() => MyGuildManager.Instance.GetMyGuildInfo() != null && MyGuildManager.Instance.GetMyGuildInfo().m_markId == guild.Mark));
                win.m_GuildInfoGO.SendMessage("OnClickManaageBtn");
                GuildManageWindow manage = MyUIManager.instance.GuildManageWin;
                Assert.True(manage.IsActivated());
                GameObject next = new GameObject("NextJoinMethod");
                next.AddComponent<UIButtonMessage>().m_iUserData = 1;
                manage.SendMessage("OnClickChangeJoinMethod", next);
                manage.SendMessage("OnClickChangeGuildInfo");
                // The server stores Approval first, then the client's guild info follows with the
                // same method.
                Assert.True(v.Until(() => guild.JoinMethod == (int)GuildJoinMethodEnum.Approval));
                Assert.True(v.Until(() => MyGuildManager.Instance.GetMyGuildInfo().m_joinMethod == GuildJoinMethodEnum.Approval));
                // The player is still in the same guild after saving.
                Assert.Equal(guild.Id, MyGameManager.instance.m_ActivePlayer.GuildId);
            });
        }
}
}
