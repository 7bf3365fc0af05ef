// Stand-in of the game's servers: the social requests (chat, guild, mail, friends, missions,
// ranking, events), answered from the state the world keeps of its players.
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    public partial class GameWorld
    {
        /// <summary>Players in a chat channel at most (more get Error_CHAT_Chat_NumberOver).</summary>
        public int ChatChannelLimit = 50;
        private int m_NextChatMsgId = 1;

        public List<Player> Players()
        {
            lock (m_Players) return new List<Player>(m_Players.Values);
        }

        public int NextChatMsgId() { lock (m_Players) return m_NextChatMsgId++; }

        private ulong m_NextMailId = 1;

        /// <summary>
        /// Running events: id (the client's EventRewardXmlDb), EventTypeEnum, reward (EventRewardTypeEnum)
        /// and amount. Event 1 is the daily attendance: 100 gold by mail once a day.
        /// </summary>
        public readonly List<int[]> Events = new List<int[]> { new[] { 1, 1, 2, 100 } };
        public readonly System.DateTime EventsStart = System.DateTime.UtcNow.Date;

        public readonly List<Guild> Guilds = new List<Guild>();
        public readonly List<TroopRequest> TroopRequests = new List<TroopRequest>();
        private int m_NextGuildId = 1;

        public Guild FindGuild(int id)
        {
            lock (Guilds) return Guilds.Find(g => g.Id == id);
        }

        public Guild AddGuild(Guild g)
        {
            lock (Guilds)
            {
                g.Id = m_NextGuildId++;
                Guilds.Add(g);
            }
            return g;
        }

        /// <summary>Puts a mail in the player's mailbox and tells its client (SNNewMailNotifyServerSend, 813).</summary>
        public Mail SendMail(Player to, Mail mail)
        {
            lock (m_Players) mail.Id = m_NextMailId++;
            lock (to.Mails) to.Mails.Add(mail);
            Push(to, 813, new SNNewMailNotifyServerSend { __ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS });
            return mail;
        }

        /// <summary>Sends a server message to the player's client if it is connected (a closed connection is forgotten).</summary>
        public static void Push(Player to, int id, object message)
        {
            GameConnection c = to.Connection;
            if (c == null) return;
            try { c.Send(id, message); }
            catch (System.IO.IOException) { to.Connection = null; }
            catch (System.ObjectDisposedException) { to.Connection = null; }
        }

        public int ChatMembers(int channel)
        {
            int n = 0;
            foreach (Player p in Players()) if (p.Connection != null && p.ChatChannel == channel) n++;
            return n;
        }
    }

    public partial class Player
    {
        /// <summary>The connection the server pushes to (set when the player joins the chat) and its chat channel.</summary>
        public GameConnection Connection;
        public int ChatChannel;
        /// <summary>The guild the player is in (0: none).</summary>
        public int GuildId;
        public List<Mail> Mails = new List<Mail>();
        /// <summary>Missions (MissionTypeEnum): what the player did so far, and the levels rewarded.</summary>
        public Dictionary<int, int> MissionCounts = new Dictionary<int, int>();
        public Dictionary<int, int> MissionRewarded = new Dictionary<int, int>();
        /// <summary>Friends by account key.</summary>
        public List<ulong> Friends = new List<ulong>();
        /// <summary>The player whose village this player is visiting (0: at home).</summary>
        public ulong Visiting;
        /// <summary>The day (UTC) the attendance reward was last given.</summary>
        public System.DateTime AttendedOn;
        /// <summary>Units guild mates sent to this player's guild house, by unit type.</summary>
        public Dictionary<int, int> GuildTroops = new Dictionary<int, int>();

        public void CountMission(int type)
        {
            int n;
            MissionCounts.TryGetValue(type, out n);
            MissionCounts[type] = n + 1;
        }
    }

    /// <summary>A guild: its members by account key with their GuildPositionEnum (4 master, 3 sub-master, 1 member).</summary>
    public class Guild
    {
        public const int MaxMembers = 30;
        public int Id;
        public string Name;
        public int Mark;
        public int JoinMethod;
        public const int NoCondition = 3; // GuildJoinConditionEnum.NONE: no limit
        /// <summary>GuildJoinConditionEnum and the limit's rank index in RankXmlDb (0: none).</summary>
        public int JoinCondition = NoCondition;
        public int ConditionValue;

        /// <summary>
        /// The condition as the client's windows send it: no rank (the create panel's NONE, the manage
        /// window's UserSelect with 0) is kept as NONE, the condition the client reads as no limit.
        /// </summary>
        public void SetCondition(int type, int rankIndex)
        {
            JoinCondition = rankIndex == 0 ? NoCondition : type;
            ConditionValue = rankIndex;
        }
        public readonly Dictionary<ulong, int> Members = new Dictionary<ulong, int>();
        /// <summary>The guild's place in the league when last asked (0: never).</summary>
        public int LeagueRank;

        public ulong Leader()
        {
            foreach (KeyValuePair<ulong, int> m in Members) if (m.Value == 4) return m.Key;
            return 0;
        }
    }

    /// <summary>A guild house's call for troops (a guild chat message): how many it takes, has, and who sent them.</summary>
    public class TroopRequest
    {
        public const int MaxPerSender = 5;
        public int MsgId;
        public ulong Requester;
        public int GuildId;
        public int Max;
        public int Cur;
        public readonly Dictionary<ulong, int> Sent = new Dictionary<ulong, int>();
    }

    /// <summary>A mail or report (MailTypeEnum, EventTypeEnum, EventRewardTypeEnum by number).</summary>
    public class Mail
    {
        public ulong Id;
        public int Type;
        public string Text = "";
        public int Count;
        public int ItemLevel;
        public int ObjType;
        public int RemainTime = 7 * 24 * 3600;
        public ulong From;
        public int EventType;
        public int RewardType;
        public int GuildId;
        public bool New = true;
    }

    public static partial class Handlers
    {
        static partial void AddSocial()
        {
            s_Table[(int)PROTODEF.CHATJOIN_REQ] = JoinChat;
            s_Table[(int)PROTODEF.CHATMOVE_REQ] = MoveChat;
            s_Table[(int)PROTODEF.CHATMESSAGE_REQ] = ChatMessage;
            s_Table[(int)PROTODEF.REQUEST_CREATE_REQ] = CreateGuild;
            s_Table[(int)PROTODEF.GUILD_RANDOMLIST_REQ] = RandomGuilds;
            s_Table[(int)PROTODEF.GUILD_SEARCH_REQ] = SearchGuilds;
            s_Table[(int)PROTODEF.GUILD_JOIN_REQ] = AskToJoinGuild;
            s_Table[(int)PROTODEF.GUILD_MEMBER_LIST_REQ] = GuildMembers;
            s_Table[(int)PROTODEF.GUILD_LEADEVE_REQ] = LeaveGuild;
            s_Table[(int)PROTODEF.GUILD_KICK_REQ] = KickFromGuild;
            s_Table[(int)PROTODEF.GUILD_INVITE_REQ] = InviteToGuild;
            s_Table[(int)PROTODEF.GUILD_GRANT_AUTHORITY_REQ] = GrantGuildPosition;
            s_Table[(int)PROTODEF.GUILD_DELEGATE_AUTHORITY_REQ] = DelegateGuild;
            s_Table[(int)PROTODEF.GUILD_MANAGEMENT_REQ] = ManageGuild;
            s_Table[(int)PROTODEF.GUILD_UNITSENDTROOP_REQ] = SendTroop;
            s_ReplyIds[(int)PROTODEF.GUILD_UNITSENDTROOP_REQ] = 905; // SNGuildUnitSendTroopResponse
            s_Table[(int)PROTODEF.PLAYERRANKING_REQ] = PlayerRanking;
            s_Table[(int)PROTODEF.GUILDRANKING_REQ] = GuildRanking;
            s_Table[(int)PROTODEF.MYGUILDLEAGUE_REQ] = MyGuildLeague;
            s_Table[(int)PROTODEF.MISSIONLIST_REQ] = ListMissions;
            s_Table[(int)PROTODEF.MISSIONREWARD_REQ] = RewardMission;
            s_Table[(int)PROTODEF.DIRECTEVENTLIST_REQ] = ListEvents;
            s_Table[(int)PROTODEF.FRIENDLIST_REQ] = ListFriends;
            s_Table[(int)PROTODEF.REGISTERFRIEND_REQ] = RegisterFriend;
            s_Table[(int)PROTODEF.VISITFRIEND_REQ] = VisitFriend;
            s_Table[(int)PROTODEF.SEARCHFRIEND_REQ] = SearchVillage;
            s_Table[(int)PROTODEF.ENDFRIEND_REQ] = EndVisit;
            s_Table[(int)PROTODEF.REPORTLIST_REQ] = Mailbox;
            s_Table[(int)PROTODEF.CONFIRMREPORT_REQ] = ConfirmMail;
        }

        // ---- chat ----

        /// <summary>Joins the first channel with room; the server names it to the client (821).</summary>
        private static object JoinChat(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<CHATJOIN_cs_REQ>(packet);
            int channel = 1;
            while (server.World.ChatMembers(channel) >= server.World.ChatChannelLimit) channel++;
            p.Connection = conn;
            p.ChatChannel = channel;
            SNGetChatRoomIdServerSend room = new SNGetChatRoomIdServerSend();
            room.RoomId.Add(channel);
            conn.Send(821, room);
            return new SNChatJoinResponse { __ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS };
        }

        private static object MoveChat(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            CHATMOVE_cs_REQ req = conn.Read<CHATMOVE_cs_REQ>(packet);
            SNChatMoveResponse reply = new SNChatMoveResponse { ichannel = req.RoomKey };
            if (req.RoomKey <= 0 || req.RoomKey != p.ChatChannel && server.World.ChatMembers(req.RoomKey) >= server.World.ChatChannelLimit)
            {
                reply.__ndbc1b4c900ffe48d575b5da5 = RET.Error_CHAT_Chat_NumberOver;
                return reply;
            }
            p.Connection = conn;
            p.ChatChannel = req.RoomKey;
            reply.__ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>A message goes to every member of the sender's channel (or guild), the sender too (811).</summary>
        private static object ChatMessage(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            CHATMESSAGE_cs_REQ req = conn.Read<CHATMESSAGE_cs_REQ>(packet);
            bool guild = req.RoomType == 1; // ChatRoomTypeEnum.GUILD
            if (string.IsNullOrEmpty(req.Message) || (guild ? p.GuildId == 0 : p.Connection == null))
                return new SNChatMessageResponse { __ndbc1b4c900ffe48d575b5da5 = RET.FAILED };
            SNChatMessageServerSend msg = new SNChatMessageServerSend
            {
                __n084fed08b978af4d7d196a74 = req.MessageType, __n2b4c342f5433ebe591a1da77 = server.World.NextChatMsgId(),
                __ne77b9a9ae9e30b0dbdb6f510 = req.RoomType, __ndbc1b4c900ffe48d575b5da5 = req.Message,
                iRoomID = guild ? p.GuildId : p.ChatChannel, italker = p.DbKey, talker = p.Nick,
            };
            if (guild && req.MessageType == 5) // SUPPLY_TROOPS_REQUEST: the guild house's capacity (Cost) and troops (GachaId)
            {
                TroopRequest call = new TroopRequest { MsgId = msg.__n2b4c342f5433ebe591a1da77, Requester = p.DbKey, GuildId = p.GuildId, Max = req.Cost, Cur = req.GachaId };
                lock (server.World.TroopRequests) server.World.TroopRequests.Add(call);
                // Read by the client as (troops, capacity, seconds left).
                msg.__nca358758f6d27e6cf4527293 = call.Cur;
                msg.__n67586e98fad27da0b9968bc0 = call.Max;
                msg.__nbeead77994cf573341ec17b5 = 1800;
            }
            foreach (Player to in server.World.Players())
                if (to.Connection != null && (guild ? to.GuildId == p.GuildId : to.ChatChannel == p.ChatChannel))
                    GameWorld.Push(to, 811, msg);
            return new SNChatMessageResponse { __ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS };
        }

        // ---- guilds ----

        private static object CreateGuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            REQUEST_CREATE_cs_REQ req = conn.Read<REQUEST_CREATE_cs_REQ>(packet);
            // GuildCreatePanel sends the mark as GuildLevel, the limit rank as GuildInconType, the gems as
            // ResourceConditionValue and the gold as ConsumeRsType.
            GuildInfo info = req.GuildInfo ?? new GuildInfo();
            SNGuildCreateResponse reply = new SNGuildCreateResponse { Result = RET.RET_SUCCESS, GuildName = info.GuildName, RemainGold = p.Gold };
            string name = info.GuildName ?? "";
            bool taken;
            lock (server.World.Guilds) taken = server.World.Guilds.Exists(g => g.Name == name);
            if (name.Length > 12)
                reply.Result = (RET)(-35); // the client's "too long" message
            else if (p.GuildId != 0)
                reply.Result = RET.ERR_InGuild;
            else if (taken)
                reply.Result = RET.ERR_Packet_Duplicate_GuildName;
            else if (name.Length < 2)
                reply.Result = RET.FAILED;
            else if (req.ConsumeRsType > p.Gold || req.ResourceConditionValue > p.Gem)
                reply.Result = RET.ERR_Packet_NotEnough_Rsc;
            if (reply.Result != RET.RET_SUCCESS) return reply;
            p.Gold -= req.ConsumeRsType;
            p.Gem -= req.ResourceConditionValue;
            Guild guild = new Guild { Name = name, Mark = info.GuildLevel, JoinMethod = info.JoinMethodType };
            guild.SetCondition(info.JoinConditionType, info.GuildInconType);
            server.World.AddGuild(guild);
            guild.Members[p.DbKey] = 4;
            p.GuildId = guild.Id;
            p.CountMission(MissionJoinGuild);
            // The client keeps GuildID as the guild's key and CurrMembers as its id (GameClient.dav, daw).
            reply.GuildID = guild.Id;
            reply.CurrMembers = guild.Id;
            reply.RemainGold = p.Gold;
            return reply;
        }

        private static object RandomGuilds(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<GUILD_RANDOMLIST_cs_REQ>(packet);
            SNGuildRandomListResponse reply = new SNGuildRandomListResponse { Result = RET.RET_SUCCESS };
            lock (server.World.Guilds)
                foreach (Guild g in server.World.Guilds)
                    if (g.Id != p.GuildId && g.Members.Count < Guild.MaxMembers && reply.Guilds.Count < 10)
                        reply.Guilds.Add(new SNGuildRandomListResponse.GuildsRecord { GuildID = g.Id, GuildName = g.Name, JoinMethod = g.JoinMethod, JoinCond = g.JoinCondition, GuildInconType = g.ConditionValue, CurrMembers = g.Members.Count, MaxMembers = Guild.MaxMembers });
            return reply;
        }

        private static object SearchGuilds(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GUILD_SEARCH_cs_REQ req = conn.Read<GUILD_SEARCH_cs_REQ>(packet);
            SNGuildSearchListResponse reply = new SNGuildSearchListResponse { Result = RET.RET_SUCCESS };
            lock (server.World.Guilds)
                foreach (Guild g in server.World.Guilds)
                    if (!string.IsNullOrEmpty(req.GuildName) && g.Name.IndexOf(req.GuildName, System.StringComparison.OrdinalIgnoreCase) >= 0)
                        reply.Guilds.Add(new SNGuildSearchListResponse.GuildsRecord { GuildID = g.Id, GuildName = g.Name, JoinMethod = g.JoinMethod, JoinCond = g.JoinCondition, GuildInconType = g.ConditionValue, CurrMembers = g.Members.Count, MaxMembers = Guild.MaxMembers });
            return reply;
        }

        /// <summary>An open guild takes the player at once; one that approves gets a request mail to its master.</summary>
        private static object AskToJoinGuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GUILD_JOIN_cs_REQ req = conn.Read<GUILD_JOIN_cs_REQ>(packet);
            Guild g = server.World.FindGuild(req.GuildId);
            SNGuildJoinResponse reply = new SNGuildJoinResponse { GuildID = req.GuildId };
            if (g == null || p.GuildId != 0 || g.Members.Count >= Guild.MaxMembers || g.JoinMethod == 2 || g.JoinMethod == 3)
            {
                reply.Result = g == null ? RET.ERR_No_GuildInfo : p.GuildId != 0 ? RET.ERR_Already_Join_Guild : RET.FAILED;
                return reply;
            }
            if (g.JoinMethod == 1) // Approval
            {
                Player master = server.World.FindByKey(g.Leader());
                if (master != null) server.World.SendMail(master, new Mail { Type = 2, From = p.DbKey, GuildId = g.Id, Text = p.Nick });
                reply.Result = RET.RET_SUCCESS;
                return reply;
            }
            JoinGuild(server, p, g.Id);
            reply.GuildName = g.Name;
            reply.CurrMembers = g.Id; // the guild's id as the client reads it (see CreateGuild)
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>A guild joined, as the client keeps it: key, id (both the guild's id) and name.</summary>
        static SNGuildInviteAcceptServerSendResponse GuildJoined(StandInServer server, int guildId)
        {
            Guild g = server.World.FindGuild(guildId);
            return new SNGuildInviteAcceptServerSendResponse { __ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS, nGuildUniqueKey = g.Id, __n084fed08b978af4d7d196a74 = g.Id, sGuildName = g.Name };
        }

        public static bool JoinGuild(StandInServer server, Player p, int guildId)
        {
            Guild g = server.World.FindGuild(guildId);
            if (g == null || p.GuildId != 0 || g.Members.Count >= Guild.MaxMembers) return false;
            lock (g) g.Members[p.DbKey] = 1;
            p.GuildId = g.Id;
            p.CountMission(MissionJoinGuild);
            return true;
        }

        private static object GuildMembers(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GUILD_MEMBER_LIST_cs_REQ req = conn.Read<GUILD_MEMBER_LIST_cs_REQ>(packet);
            Guild g = server.World.FindGuild(req.GuildId);
            SNGuildMemberListResponse reply = new SNGuildMemberListResponse();
            if (g == null)
            {
                reply.Result = RET.FAILED;
                return reply;
            }
            Player leader = server.World.FindByKey(g.Leader());
            // The mark goes in GuildLevel and the limit rank in GuildInconType, where the client's create panel puts them.
            reply.GuildInfo = new GuildInfo { GuildID = g.Id, GuildName = g.Name, JoinMethod = g.JoinMethod, JoinCond = g.JoinCondition, GuildInconType = g.ConditionValue, CurrMembers = g.Id, MaxMembers = Guild.MaxMembers, LeaderName = leader != null ? leader.Nick : "", GuildLevel = g.Mark };
            lock (g)
                foreach (KeyValuePair<ulong, int> m in g.Members)
                {
                    Player member = server.World.FindByKey(m.Key);
                    // Read by the client as (honor, level, name, id, position, rank, troops received, troops sent, state).
                    reply.GuildMembers.Add(new SNGuildMemberListResponse.Member
                    {
                        MemberName = member != null ? member.Trophy : 0, MemberID = member != null ? member.Level : 1, MemberDBKey = member != null ? member.Nick : "",
                        MemberPos = m.Key, BuildingCnt = m.Value, MemberState = 0, DailyDonateCredit = m.Value == 4 ? 7 : 1,
                    });
                }
            reply.Result = RET.RET_SUCCESS;
            return reply;
        }

        private static object LeaveGuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GUILD_LEADEVE_cs_REQ req = conn.Read<GUILD_LEADEVE_cs_REQ>(packet);
            Guild g = server.World.FindGuild(req.GuildId);
            if (g == null || p.GuildId != g.Id) return new SNGuildLeaveResponse { Result = RET.FAILED };
            lock (g)
            {
                bool master = g.Members[p.DbKey] == 4;
                g.Members.Remove(p.DbKey);
                // A master who leaves hands the guild on to the longest member; the last one closes it.
                if (master && g.Members.Count > 0)
                    foreach (ulong k in new List<ulong>(g.Members.Keys)) { g.Members[k] = 4; break; }
            }
            if (g.Members.Count == 0) lock (server.World.Guilds) server.World.Guilds.Remove(g);
            p.GuildId = 0;
            return new SNGuildLeaveResponse { Result = RET.RET_SUCCESS };
        }

        /// <summary>The master (or a sub-master, of plain members) puts a member out; the member gets a GuildKick mail.</summary>
        private static object KickFromGuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GUILD_KICK_cs_REQ req = conn.Read<GUILD_KICK_cs_REQ>(packet);
            Guild g = server.World.FindGuild(req.GuildId);
            int mine, theirs;
            if (g == null) return new SNGuildKickMemberResponse { Result = RET.ERR_No_GuildInfo };
            if (!g.Members.TryGetValue(req.TargetDbKey, out theirs)) return new SNGuildKickMemberResponse { Result = RET.ERR_NOT_EXIST_GUILDMEMBER };
            if (!g.Members.TryGetValue(p.DbKey, out mine) || mine < 3 || theirs >= mine)
                return new SNGuildKickMemberResponse { Result = RET.ERR_Guild_Not_Auth };
            lock (g) g.Members.Remove(req.TargetDbKey);
            Player target = server.World.FindByKey(req.TargetDbKey);
            if (target != null)
            {
                target.GuildId = 0;
                server.World.SendMail(target, new Mail { Type = 4, GuildId = g.Id, Text = g.Name });
            }
            return new SNGuildKickMemberResponse { Result = RET.RET_SUCCESS };
        }

        /// <summary>An invitation is a GuildInvite mail to the player; accepting it joins.</summary>
        private static object InviteToGuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GUILD_INVITE_cs_REQ req = conn.Read<GUILD_INVITE_cs_REQ>(packet);
            Guild g = server.World.FindGuild(req.GuildId);
            Player target = server.World.FindByKey(req.TargetDbKey);
            int mine;
            if (g == null || target == null || target.GuildId != 0 || !g.Members.TryGetValue(p.DbKey, out mine) || mine < 3)
                return new SNGuildInviteResponse { Result = RET.FAILED };
            server.World.SendMail(target, new Mail { Type = 1, From = p.DbKey, GuildId = g.Id, Text = g.Name });
            return new SNGuildInviteResponse { Result = RET.RET_SUCCESS };
        }

        /// <summary>The master gives a member a position below master.</summary>
        private static object GrantGuildPosition(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GUILD_GRANT_AUTHORITY_cs_REQ req = conn.Read<GUILD_GRANT_AUTHORITY_cs_REQ>(packet);
            Guild g = server.World.FindGuild(req.GuildId);
            int mine;
            bool ok = g != null && g.Members.TryGetValue(p.DbKey, out mine) && mine == 4 && req.TargetDbKey != p.DbKey
                && g.Members.ContainsKey(req.TargetDbKey) && req.PositionType >= 1 && req.PositionType < 4;
            if (ok) lock (g) g.Members[req.TargetDbKey] = req.PositionType;
            return new SNGuildGrantAuthorityResponse { __ndbc1b4c900ffe48d575b5da5 = ok ? RET.RET_SUCCESS : RET.ERR_Guild_Not_Auth };
        }

        /// <summary>The master hands the guild to a member and becomes sub-master.</summary>
        private static object DelegateGuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GUILD_DELEGATE_AUTHORITY_cs_REQ req = conn.Read<GUILD_DELEGATE_AUTHORITY_cs_REQ>(packet);
            Guild g = server.World.FindGuild(req.GuildId);
            int mine;
            bool ok = g != null && g.Members.TryGetValue(p.DbKey, out mine) && mine == 4 && req.TargetDbKey != p.DbKey && g.Members.ContainsKey(req.TargetDbKey);
            if (ok) lock (g) { g.Members[req.TargetDbKey] = 4; g.Members[p.DbKey] = 3; }
            return new SNGuildDelegateAuthorityResponse { __ndbc1b4c900ffe48d575b5da5 = ok ? RET.RET_SUCCESS : RET.ERR_Guild_Not_Auth };
        }

        /// <summary>The master changes how the guild takes members (method, condition and limit rank) and its mark.</summary>
        private static object ManageGuild(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GUILD_MANAGEMENT_cs_REQ req = conn.Read<GUILD_MANAGEMENT_cs_REQ>(packet);
            Guild g = server.World.FindGuild(req.GuildId);
            int mine;
            SNGuildManagementResponse reply = new SNGuildManagementResponse { guildId = req.GuildId };
            if (g == null || !g.Members.TryGetValue(p.DbKey, out mine) || mine != 4)
            {
                reply.__ndbc1b4c900ffe48d575b5da5 = g == null ? RET.ERR_No_GuildInfo : RET.ERR_Guild_Not_Auth;
                return reply;
            }
            g.JoinMethod = req.MethodType;
            g.SetCondition(req.ConditionType, req.ConditionValue);
            g.Mark = req.IconType;
            // Read by the client as (its guild id (GameClient.daw) and the mark, join method, condition, condition value).
            reply.__n67586e98fad27da0b9968bc0 = g.Id;
            reply.__n084fed08b978af4d7d196a74 = g.JoinMethod;
            reply.__ne52d9c508c502347344d8c07 = g.JoinCondition;
            reply.__ne77b9a9ae9e30b0dbdb6f510 = g.ConditionValue;
            reply.__ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>
        /// A guild mate answers a call for troops (EnumId: the call's chat message, EnumType: the unit
        /// type) with a unit of the army: it goes to the caller's guild house, and the guild hears it
        /// (SNGuildSendTroopServerSend, 812).
        /// </summary>
        private static object SendTroop(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            GUILD_UNITSENDTROOP_cs_REQ req = conn.Read<GUILD_UNITSENDTROOP_cs_REQ>(packet);
            SNGuildUnitSendTroopResponse reply = new SNGuildUnitSendTroopResponse { Result = RET.RET_SUCCESS, ItemPosID = req.EnumType, HabitatUnitType = req.EnumType };
            TroopRequest call;
            lock (server.World.TroopRequests) call = server.World.TroopRequests.Find(r => r.MsgId == req.EnumId);
            int units, sent;
            p.Units.TryGetValue(req.EnumType, out units);
            if (call == null || call.GuildId != p.GuildId || call.Requester == p.DbKey) reply.Result = RET.FAILED;
            else if (call.Cur >= call.Max || call.Sent.TryGetValue(p.DbKey, out sent) && sent >= TroopRequest.MaxPerSender) reply.Result = RET.FAILED;
            else if (units < 1) reply.Result = RET.ERR_Packet_NotEnough_Rsc;
            if (reply.Result != RET.RET_SUCCESS) return reply;
            Player caller = server.World.FindByKey(call.Requester);
            lock (call)
            {
                call.Cur++;
                call.Sent.TryGetValue(p.DbKey, out sent);
                call.Sent[p.DbKey] = sent + 1;
            }
            p.Units[req.EnumType] = units - 1;
            int stationed;
            caller.GuildTroops.TryGetValue(req.EnumType, out stationed);
            caller.GuildTroops[req.EnumType] = stationed + 1;
            // The caller's client gets the unit in its guild house (SNGuildReceiveTroopServerSend, 817;
            // the item of a kind stacks; read as (item, group, type, level, count, .., house type, .., house)).
            Building house = caller.Buildings.Find(b => b.Type == 37); // GUILDHOUSE
            if (house != null)
                GameWorld.Push(caller, 817, new SNGuildReceiveTroopServerSend
                {
                    __ndbc1b4c900ffe48d575b5da5 = new __nee9040f65c341855e070ff43
                    {
                        __ndbc1b4c900ffe48d575b5da5 = house.Id * 100000 + req.EnumType, __ne77b9a9ae9e30b0dbdb6f510 = 2, __n084fed08b978af4d7d196a74 = req.EnumType, // MOVEUNIT
                        __ne52d9c508c502347344d8c07 = p.UnitLevel(req.EnumType), __n67586e98fad27da0b9968bc0 = 1, __n2b4c342f5433ebe591a1da77 = house.Type, __nbeead77994cf573341ec17b5 = house.Id,
                    },
                });
            SNGuildSendTroopServerSend news = new SNGuildSendTroopServerSend { __ndbc1b4c900ffe48d575b5da5 = call.MsgId, __ne77b9a9ae9e30b0dbdb6f510 = 1, nSender = p.DbKey }; // ChatRoomTypeEnum.GUILD
            foreach (Player to in server.World.Players())
                if (to.GuildId == call.GuildId) GameWorld.Push(to, 812, news);
            return reply;
        }

        // ---- friends ----

        private static object ListFriends(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<FRIENDLIST_cs_REQ>(packet);
            SFriendListResponse reply = new SFriendListResponse();
            foreach (ulong key in p.Friends) reply.Friends.Add(new SFriendListResponse.FriendsRecord { Userdbkey = key });
            return reply;
        }

        /// <summary>Two players become friends of each other (the AddFriend mission counts it for both).</summary>
        private static object RegisterFriend(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            REGISTERFRIEND_cs_REQ req = conn.Read<REGISTERFRIEND_cs_REQ>(packet);
            Player friend = server.World.FindByKey(req.UserDbKey);
            if (friend == null || friend == p || p.Friends.Contains(friend.DbKey)) return new SRegisterFriendResponse { Ret = RET.FAILED };
            p.Friends.Add(friend.DbKey);
            p.CountMission(MissionAddFriend);
            lock (friend)
            {
                friend.Friends.Add(p.DbKey);
                friend.CountMission(MissionAddFriend);
            }
            return new SRegisterFriendResponse { Ret = RET.RET_SUCCESS };
        }

        static SNPlayer VillageOf(Player p)
        {
            return new SNPlayer { nick = p.Nick, info = ZoneOf(p), query = new SNPlayer.QueryRecord { playerDbKey = p.DbKey } };
        }

        /// <summary>Another player's village to look at (no Work: there is none).</summary>
        private static object VisitFriend(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            VISITFRIEND_cs_REQ req = conn.Read<VISITFRIEND_cs_REQ>(packet);
            Player friend = server.World.FindByKey(req.UserDbKey);
            if (friend == null || friend == p) return new SVisitFriendResponse();
            p.Visiting = friend.DbKey;
            return new SVisitFriendResponse { Work = VillageOf(friend) };
        }

        /// <summary>A village of another player, the first one after the one being looked at.</summary>
        private static object SearchVillage(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<SEARCHFRIEND_cs_REQ>(packet);
            List<Player> others = server.World.Players().FindAll(o => o != p);
            others.Sort((a, b) => a.DbKey.CompareTo(b.DbKey));
            if (others.Count == 0) return new SSearchFriendResponse();
            Player next = others.Find(o => o.DbKey > p.Visiting) ?? others[0];
            p.Visiting = next.DbKey;
            return new SSearchFriendResponse { Work = VillageOf(next) };
        }

        /// <summary>Back home from a visit: the own village.</summary>
        private static object EndVisit(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<ENDFRIEND_cs_REQ>(packet);
            p.Visiting = 0;
            return new SEndFriendResponse { Work = VillageOf(p) };
        }

        // ---- missions ----

        public const int MissionJoinGuild = 19, MissionAddFriend = 22;

        /// <summary>
        /// The missions and their five levels as the client's MissionXmlDb has them: level n wants
        /// n times, and pays 5 n gems.
        /// </summary>
        public static readonly int[] Missions = { MissionJoinGuild, MissionAddFriend };
        public const int MissionLevels = 5;

        static SNMissionListResponse.Mission MissionOf(Player p, int type)
        {
            int count, rewarded;
            p.MissionCounts.TryGetValue(type, out count);
            p.MissionRewarded.TryGetValue(type, out rewarded);
            // Read by the client as (type, levels reached, levels rewarded, count).
            return new SNMissionListResponse.Mission { MissionType = type, Step = System.Math.Min(count, MissionLevels), StepGroup = rewarded, Completed = count };
        }

        private static object ListMissions(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<MISSIONLIST_cs_REQ>(packet);
            SNMissionListResponse reply = new SNMissionListResponse { Result = RET.RET_SUCCESS };
            foreach (int type in Missions) reply.List.Add(MissionOf(p, type));
            return reply;
        }

        /// <summary>Pays the next level of a mission the player has reached.</summary>
        private static object RewardMission(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            MISSIONREWARD_cs_REQ req = conn.Read<MISSIONREWARD_cs_REQ>(packet);
            if (System.Array.IndexOf(Missions, req.missionSeq) < 0) return new SNMissionRewardResponse { Result = RET.FAILED };
            SNMissionListResponse.Mission m = MissionOf(p, req.missionSeq);
            if (m.StepGroup >= m.Step) return new SNMissionRewardResponse { Result = RET.FAILED };
            int level = m.StepGroup + 1;
            p.MissionRewarded[req.missionSeq] = level;
            p.Gem += 5 * level;
            m.StepGroup = level;
            return new SNMissionRewardResponse
            {
                Result = RET.RET_SUCCESS, RewardType = 1, Point = 5 * level, // EventRewardTypeEnum.Rsc_Cash
                Mission = new SNMissionRewardResponse.MissionRecord { MissionType = m.MissionType, Step = m.Step, StepGroup = m.StepGroup, Completed = m.Completed },
            };
        }

        // ---- events ----

        /// <summary>
        /// The running events; the first list of a day also gives each attendance event's reward
        /// by mail and tells the client (SNMailEventRewardServerSend, 824).
        /// </summary>
        private static object ListEvents(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<DIRECTEVENTLIST_cs_REQ>(packet);
            SNDirectEventListResponse reply = new SNDirectEventListResponse { Result = RET.RET_SUCCESS };
            System.DateTime today = System.DateTime.UtcNow.Date;
            foreach (int[] e in server.World.Events)
            {
                reply.EventList.Add(new SNDirectEventListResponse.Event { EventId = e[0], StartTime = (int)(server.World.EventsStart - new System.DateTime(1970, 1, 1)).TotalSeconds });
                if (e[1] != 1 || p.AttendedOn == today) continue; // EVT_ATTENDANCE
                p.AttendedOn = today;
                Mail mail = server.World.SendMail(p, new Mail { Type = 9, EventType = e[1], RewardType = e[2], Count = e[3] }); // EventReward
                conn.Send(824, new SNMailEventRewardServerSend { MailType = mail.Type, EventId = e[0], SenderId = e[1], AbilityUp = e[2], Point = e[3], ObjectId = mail.Id });
            }
            return reply;
        }

        // ---- ranking ----

        /// <summary>Players by trophies (then by account), first 50, and the asker's own row.</summary>
        private static object PlayerRanking(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<PLAYERRANKING_cs_REQ>(packet);
            List<Player> players = server.World.Players();
            players.Sort((a, b) => a.Trophy != b.Trophy ? b.Trophy.CompareTo(a.Trophy) : a.DbKey.CompareTo(b.DbKey));
            SNPlayerRankingListResponse reply = new SNPlayerRankingListResponse { __ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS };
            for (int i = 0; i < players.Count; i++)
            {
                if (i >= 50 && players[i] != p) continue;
                Guild g = server.World.FindGuild(players[i].GuildId);
                // Read by the client as (guild id, guild mark, guild name, honor, player, level, name, rank, previous rank).
                reply.playerRankInfos.Add(new __n8553b42f632bfb7fa1f436ce
                {
                    __ne52d9c508c502347344d8c07 = players[i].GuildId, __ne77b9a9ae9e30b0dbdb6f510 = g != null ? g.Mark : 0, __n084fed08b978af4d7d196a74 = g != null ? g.Name : "",
                    honor = players[i].Trophy, __ndbc1b4c900ffe48d575b5da5 = players[i].DbKey, playerLv = players[i].Level, playerName = players[i].Nick,
                    __nca358758f6d27e6cf4527293 = i + 1, __n67586e98fad27da0b9968bc0 = i + 1,
                });
            }
            return reply;
        }

        /// <summary>Guilds by the trophies of their members, first 100.</summary>
        private static object GuildRanking(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<GUILDRANKING_cs_REQ>(packet);
            List<KeyValuePair<Guild, int>> guilds = RankedGuilds(server);
            SNGuildRankingListResponse reply = new SNGuildRankingListResponse { __ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS };
            for (int i = 0; i < guilds.Count && (i < 100 || guilds[i].Key.Id == p.GuildId); i++)
            {
                Guild g = guilds[i].Key;
                // Read by the client as (rank, id, honor, join method, join condition, honor limit, mark, members, name, previous rank, league state).
                reply.guildRankInfos.Add(new __n662bb6846ad57116d123d130
                {
                    __n01ba4719c80b6fe911b091a7 = i + 1, __ndbc1b4c900ffe48d575b5da5 = g.Id, __ne52d9c508c502347344d8c07 = guilds[i].Value,
                    __n67586e98fad27da0b9968bc0 = g.JoinMethod, __nca358758f6d27e6cf4527293 = g.JoinCondition, __nbeead77994cf573341ec17b5 = g.ConditionValue,
                    __n084fed08b978af4d7d196a74 = g.Mark, __ne77b9a9ae9e30b0dbdb6f510 = g.Members.Count, name = g.Name, __n2b4c342f5433ebe591a1da77 = i + 1,
                });
            }
            return reply;
        }

        /// <summary>
        /// The guild league: every guild, ranked by its members' trophies, in a season of a week
        /// (ending Monday 00:00 UTC). A guild's change is against its place when last asked.
        /// </summary>
        private static object MyGuildLeague(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<MYGUILDLEAGUE_cs_REQ>(packet);
            List<KeyValuePair<Guild, int>> guilds = RankedGuilds(server);
            System.DateTime now = System.DateTime.UtcNow;
            int days = ((int)System.DayOfWeek.Monday - (int)now.DayOfWeek + 7) % 7;
            System.DateTime end = now.Date.AddDays(days == 0 ? 7 : days);
            SNGetMyGuildLeagueResonse reply = new SNGetMyGuildLeagueResonse
            {
                Result = RET.RET_SUCCESS, TotalLeageGuildCnt = guilds.Count, RemainLeagueTime = (int)(end - now).TotalSeconds,
                MyLeagueState = guilds.Exists(g => g.Key.Id == p.GuildId) ? 3 : 0, // LeagueStateEnum Progress, None
            };
            for (int i = 0; i < guilds.Count; i++)
            {
                Guild g = guilds[i].Key;
                Player leader = server.World.FindByKey(g.Leader());
                reply.List.Add(new SNGetMyGuildLeagueResonse.ListRecord
                {
                    Guild = new SNGetMyGuildLeagueResonse.ListRecord.GuildRecord { GuildId = g.Id, GuildName = g.Name },
                    Boss = new SNGetMyGuildLeagueResonse.ListRecord.BossRecord { Level = leader != null ? leader.Level : 0, UserId = g.Leader(), Nickname = leader != null ? leader.Nick : "", Emblem = g.Mark },
                    MemberCnt = g.Members.Count, Ranking = i + 1, ChangeRanking = g.LeagueRank == 0 ? 0 : g.LeagueRank - (i + 1),
                });
                g.LeagueRank = i + 1;
            }
            return reply;
        }

        /// <summary>The guilds with the trophies of their members, most first (then the oldest).</summary>
        static List<KeyValuePair<Guild, int>> RankedGuilds(StandInServer server)
        {
            List<KeyValuePair<Guild, int>> guilds = new List<KeyValuePair<Guild, int>>();
            lock (server.World.Guilds)
                foreach (Guild g in server.World.Guilds)
                {
                    int honor = 0;
                    foreach (ulong key in g.Members.Keys)
                    {
                        Player member = server.World.FindByKey(key);
                        if (member != null) honor += member.Trophy;
                    }
                    guilds.Add(new KeyValuePair<Guild, int>(g, honor));
                }
            guilds.Sort((a, b) => a.Value != b.Value ? b.Value.CompareTo(a.Value) : a.Key.Id.CompareTo(b.Key.Id));
            return guilds;
        }

        // ---- mail and reports ----

        private static object Mailbox(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<REPORTLIST_cs_REQ>(packet);
            SNMailBoxListResponse reply = new SNMailBoxListResponse { __ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS };
            lock (p.Mails)
                foreach (Mail m in p.Mails)
                {
                    reply.mailInfos.Add(new __n1e2eadba7fb98449151906ce
                    {
                        newMail = m.New, __ne77b9a9ae9e30b0dbdb6f510 = m.Count, __ne52d9c508c502347344d8c07 = m.ItemLevel,
                        __ndbc1b4c900ffe48d575b5da5 = m.Id, mailType = m.Type, msg = m.Text, __n084fed08b978af4d7d196a74 = m.ObjType,
                        __n67586e98fad27da0b9968bc0 = m.RemainTime, fromPlayerId = m.From, __nbeead77994cf573341ec17b5 = m.EventType,
                        __nca358758f6d27e6cf4527293 = m.RewardType,
                    });
                    m.New = false;
                }
            return reply;
        }

        /// <summary>
        /// Confirms (or refuses) a mail: a reward mail pays its reward, a guild invite or request
        /// joins the guild when accepted; the mail is gone either way.
        /// </summary>
        private static object ConfirmMail(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            CONFIRMREPORT_cs_REQ req = conn.Read<CONFIRMREPORT_cs_REQ>(packet);
            SNMailConfirmResponse reply = new SNMailConfirmResponse { mailId = req.ReportKey, cash = p.Gem };
            Mail mail;
            lock (p.Mails) mail = p.Mails.Find(m => m.Id == req.ReportKey);
            if (mail == null)
            {
                reply.__ndbc1b4c900ffe48d575b5da5 = RET.FAILED;
                return reply;
            }
            if (req.bConfirm)
            {
                switch (mail.Type)
                {
                    case 6: case 7: case 8: case 9: case 10: // League, guild ranking, friend present, event, tutorial rewards
                        Reward(p, mail.RewardType, mail.Count);
                        break;
                    case 1: // GuildInvite: the player joins, and the client hears it (SNGuildInviteAcceptServerSendResponse, 814)
                        if (JoinGuild(server, p, mail.GuildId)) conn.Send(814, GuildJoined(server, mail.GuildId));
                        break;
                    case 2: // GuildApproval: the one who asked joins, and hears it if connected (SNGuildApprovalServerSend, 816)
                        Player asker = server.World.FindByKey(mail.From);
                        if (asker != null && JoinGuild(server, asker, mail.GuildId))
                        {
                            SNGuildInviteAcceptServerSendResponse joined = GuildJoined(server, mail.GuildId);
                            GameWorld.Push(asker, 816, new SNGuildApprovalServerSend { __ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS, nGuildUniqueKey = joined.nGuildUniqueKey, __n084fed08b978af4d7d196a74 = joined.__n084fed08b978af4d7d196a74, sGuildName = joined.sGuildName });
                        }
                        break;
                }
            }
            lock (p.Mails) p.Mails.Remove(mail);
            reply.cash = p.Gem;
            reply.__ndbc1b4c900ffe48d575b5da5 = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>Pays a reward by EventRewardTypeEnum: 1 gems, 2 gold, 3 lumber, 4 both, 5 medals.</summary>
        public static void Reward(Player p, int rewardType, int count)
        {
            switch (rewardType)
            {
                case 1: p.Gem += count; break;
                case 2: p.Gold += count; break;
                case 3: p.Elixir += count; break;
                case 4: p.Gold += count; p.Elixir += count; break;
                case 5: p.AddResource(4, count); break; // RSC_NORMAL_MEDAL
            }
        }
    }
}
