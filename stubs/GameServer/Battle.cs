// Stand-in of the game's servers: the battles. An attack finds an enemy village in the world (the
// one asked for by key, else another account's, else one the world makes), keeps the war while it
// runs and settles its result on both accounts; the attacked account learns of it at its next
// login (DefenceResults, GetAlarmList).
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    /// <summary>One war between two accounts, kept for both players' history and replay.</summary>
    public class BattleRecord
    {
        public int Id;
        public Player Attacker;
        public Player Defender;
        public bool Victory;
        public int Gold;
        public int Wood;
        public int Trophies;
        public int Time;
        /// <summary>The share (percent) of the defender's buildings reported destroyed in the war.</summary>
        public int Destruction;
        /// <summary>What the attacker's client recorded (LOADWARINFO with data); null until it is sent.</summary>
        public __nc3cc23dd4a7202e19f344b6a Replay;
    }

    public partial class GameWorld
    {
        private int m_Generated;
        public readonly List<BattleRecord> Battles = new List<BattleRecord>();

        /// <summary>The village made when no other account has one: the start village with defences.</summary>
        public List<int[]> GeneratedVillage = new List<int[]>
        {
            new[] { 9, 20, 20, 1 },   // CASTLE
            new[] { 14, 26, 20, 1 },  // HUT
            new[] { 3, 14, 20, 1 },   // ARROWTOWER
        };

        /// <summary>An enemy for asker: the account of key enemyKey (0: any other; none: a made one).</summary>
        public Player FindEnemy(Player asker, ulong enemyKey)
        {
            if (enemyKey != 0) return asker.DbKey == enemyKey ? null : FindByKey(enemyKey);
            lock (m_Players)
            {
                foreach (Player p in m_Players.Values)
                    if (p != asker && p.Buildings.Count > 0) return p;
            }
            List<int[]> start = StartVillage;
            StartVillage = GeneratedVillage;
            Player made = FindOrCreate("world-village-" + (++m_Generated));
            StartVillage = start;
            made.Nick = "Village " + m_Generated;
            return made;
        }
    }

    public partial class Player
    {
        /// <summary>The village under attack by this player (null when not at war).</summary>
        public Player WarEnemy;
        public bool WarStarted;
        /// <summary>Buildings of WarEnemy reported destroyed in this war, by id.</summary>
        public List<int> WarDestroyed = new List<int>();
        public int WarLootGold;
        public int WarLootElixir;
        /// <summary>The last war's record, waiting for its replay data.</summary>
        public BattleRecord LastBattle;
        /// <summary>The PvE map made ready (READYPVEWAR) and whether its war started.</summary>
        public int PveMap;
        public bool PveStarted;
    }

    public static partial class Handlers
    {
        static partial void AddBattle()
        {
            s_Table[(int)PROTODEF.SEARCHENEMY_REQ] = SearchEnemy;
            s_Table[(int)PROTODEF.STARTEMULATEBATTLE_REQ] = StartEmulateBattle;
            s_ReplyIds[(int)PROTODEF.STARTEMULATEBATTLE_REQ] = 456; // SNEnemyStateResponse
            s_Table[(int)PROTODEF.STARTWAR_REQ] = StartWar;
            s_Table[(int)PROTODEF.COMBATDESTRUCTSUCCESS_REQ] = CombatDestructSuccess;
            s_Table[(int)PROTODEF.COMBATRESULT_REQ] = CombatResult;
            s_Table[(int)PROTODEF.ENDWAR_REQ] = EndWar;
            s_Table[(int)PROTODEF.REPLAYLIST_REQ] = ReplayList;
            s_Table[(int)PROTODEF.LOADWARINFO_REQ] = LoadWarInfo;
            s_Table[(int)PROTODEF.REPLAYEND_REQ] = ReplayEnd;
            s_Table[(int)PROTODEF.READYPVEWAR_REQ] = ReadyPveWar;
            s_Table[(int)PROTODEF.STARTPVEWAR_REQ] = StartPveWar;
            s_Table[(int)PROTODEF.ENDPVEWAR_REQ] = EndPveWar;
        }

        // ---- attack ----

        /// <summary>The search's fee in gold by the searcher's rank: (the rank's lowest trophies, fee) (RankXmlDb m_Min, m_SearchFee).</summary>
        private static readonly int[][] s_SearchFee = { new[] { 0, 50 }, new[] { 1000, 100 } };

        /// <summary>
        /// The search costs its rank's fee in gold (the gold the player lacks in gems, as the client
        /// reckons them); the enemy's village comes back as its SNPlayer.
        /// </summary>
        private static object SearchEnemy(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            SEARCHENEMY_cs_REQ req = conn.Read<SEARCHENEMY_cs_REQ>(packet);
            SSearchEnemyResponse reply = new SSearchEnemyResponse();
            Player enemy = server.World.FindEnemy(p, req.EnemyId);
            if (enemy == null)
            {
                reply.Ret = RET.ERR_Packet_Fail_SearchEnemy;
                return reply;
            }
            int fee = System.Array.FindLast(s_SearchFee, r => p.Trophy >= r[0])[1], gold = System.Math.Min(fee, p.Gold);
            if (!Pay(p, gold < fee ? GemsFor(fee - gold) : 0, gold, 0))
            {
                reply.Ret = RET.ERR_Packet_NotEnough_Rsc;
                return reply;
            }
            p.WarEnemy = enemy;
            p.WarStarted = false;
            p.WarDestroyed.Clear();
            p.WarLootGold = p.WarLootElixir = 0;
            reply.Work = new SNPlayer { pveModeCode = 0, nick = enemy.Nick, info = ZoneOf(enemy), query = new SNPlayer.QueryRecord { playerDbKey = enemy.DbKey } };
            reply.Ret = RET.RET_SUCCESS;
            return reply;
        }

        /// <summary>The preview of the enemy: what can be taken from it (half its resources).</summary>
        private static object StartEmulateBattle(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            STARTEMULATEBATTLE_cs_REQ req = conn.Read<STARTEMULATEBATTLE_cs_REQ>(packet);
            Player enemy = p.WarEnemy;
            if (enemy == null || enemy.DbKey != req.PlayerDbKey)
                return new SNEnemyStateResponse { ret = RET.ERR_Packet_Fail_SearchEnemy };
            return new SNEnemyStateResponse
            {
                ret = RET.RET_SUCCESS, maxSize = enemy.Buildings.Count, maxGold = enemy.Gold / 2, maxWood = enemy.Elixir / 2,
                maxGoldCastle = enemy.Gold / 10, maxWoodCastle = enemy.Elixir / 10,
            };
        }

        private static object StartWar(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<STARTWAR_cs_REQ>(packet);
            if (p.WarEnemy == null) return new SStartWarResponse { Ret = RET.FAILED };
            p.WarStarted = true;
            return new SStartWarResponse { Ret = RET.RET_SUCCESS, WarSerialize = (int)p.WarEnemy.DbKey, TotalResource = p.Gold, TotalPower = p.Elixir };
        }

        /// <summary>A building of the enemy is down; the client reads no reply.</summary>
        private static object CombatDestructSuccess(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            COMBATDESTRUCTSUCCESS_cs_REQ req = conn.Read<COMBATDESTRUCTSUCCESS_cs_REQ>(packet);
            Building b = p.WarEnemy == null ? null : p.WarEnemy.Find(ObjectId(req.ObjId), req.ObjType);
            if (b == null || !p.WarStarted)
            {
                server.Log("[tcp] COMBATDESTRUCTSUCCESS_REQ: no building " + ObjectId(req.ObjId) + " of type " + req.ObjType + " in the war");
                return null;
            }
            if (!p.WarDestroyed.Contains(b.Id)) p.WarDestroyed.Add(b.Id);
            if (req.UpdateSiloType == 0) p.WarLootGold += req.UpdateSiloGold;
            else if (req.UpdateSiloType == 2) p.WarLootElixir += req.UpdateSiloGold;
            return null;
        }

        /// <summary>
        /// The war's end: the loot the client counted (at most what the enemy has) moves from the
        /// enemy to the attacker, the trophies with the victory; the enemy is told at its next login.
        /// </summary>
        private static object CombatResult(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            COMBATRESULT_cs_REQ req = conn.Read<COMBATRESULT_cs_REQ>(packet);
            Player enemy = p.WarEnemy;
            if (enemy == null || enemy.DbKey != req.EnemyDbKeyId) return new SEndWarResultResponse { Ret = RET.FAILED };
            // The loot the client counted: what it took from each resource building (gold from the
            // gold ones, lumber from the others) and from the castle.
            int gold = req.GoldFromCastle, wood = req.WoodFromCastle;
            foreach (RESOURCEBUILDINGDATA r in req.ResourceBuildingData)
            {
                Building b = enemy.Find(ObjectId(r.Id), r.Type);
                if (b != null && IsGoldBuilding(b.Type)) gold += r.Counter;
                else wood += r.Counter;
            }
            gold = System.Math.Min(enemy.Gold, System.Math.Max(0, gold));
            wood = System.Math.Min(enemy.Elixir, System.Math.Max(0, wood));
            enemy.Gold -= gold; enemy.Elixir -= wood;
            p.Gold += gold; p.Elixir += wood;
            int trophies = req.Victory ? System.Math.Max(0, req.MyRankPoint) : 0;
            p.Trophy += trophies;
            enemy.Trophy = System.Math.Max(0, enemy.Trophy - trophies);
            SpendUnits(p, req.AttackUnit);
            // DefenceHistoryWindow.AddDefenceInfo: attacker, his level, when (0: just now), honor, lost gold and lumber.
            enemy.DefenceResults.Add(new SNDefenseResultResponse.SNDefenceResult
            {
                nAttackerId = p.Nick, nAttackerName = p.Level, nBuildingType = 0, nHonor = -trophies, nDurabilityAtack = gold, nTime = wood,
            });
            lock (server.World.Battles)
            {
                p.LastBattle = new BattleRecord
                {
                    Id = server.World.Battles.Count + 1, Attacker = p, Defender = enemy, Victory = req.Victory, Gold = gold, Wood = wood,
                    Trophies = trophies, Time = (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                    Destruction = enemy.Buildings.Count == 0 ? 0 : p.WarDestroyed.Count * 100 / enemy.Buildings.Count,
                };
                server.World.Battles.Add(p.LastBattle);
            }
            p.WarStarted = false;
            p.WarEnemy = null;
            SEndWarResultResponse reply = new SEndWarResultResponse { Ret = RET.RET_SUCCESS, AddResource = gold + wood, AddPower = trophies };
            return reply;
        }

        static bool IsGoldBuilding(int type)
        {
            return type == 1100 || type == 1200; // RSC_MINE_GOLD, RSC_SILO_GOLD
        }

        /// <summary>Back home from a war (or its preview): the own village.</summary>
        private static object EndWar(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            // The client leaves the war before it sends the war's result: the war is kept for it.
            conn.Read<ENDWAR_cs_REQ>(packet);
            if (!p.WarStarted) p.WarEnemy = null;
            return new SEndWarResponse { Work = new SNPlayer { pveModeCode = 0, nick = p.Nick, info = ZoneOf(p), query = new SNPlayer.QueryRecord { playerDbKey = p.DbKey } } };
        }

        // ---- replays ----

        /// <summary>The wars this player fought as attacker (the client's flag) or defender, with a replay.</summary>
        private static object ReplayList(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            REPLAYLIST_cs_REQ req = conn.Read<REPLAYLIST_cs_REQ>(packet);
            // ReplayWindow sends its attack-history flag in IsPve.
            SNBattleListResponse reply = new SNBattleListResponse { isAttacker = req.IsPve };
            lock (server.World.Battles)
            {
                foreach (BattleRecord b in server.World.Battles)
                {
                    if ((req.IsPve ? b.Attacker : b.Defender) != p || b.Replay == null) continue;
                    Player other = req.IsPve ? b.Defender : b.Attacker;
                    reply.battleInfo.Add(new SNBattleListResponse.battleInfoRecord
                    {
                        index = b.Id, dateCreated = b.Time, userID = (int)other.DbKey, goldLooted = b.Gold, wanLooted = b.Wood,
                        dueTime = (int)System.Math.Ceiling(b.Replay.time), // the recording's length: the replay HUD counts it down
                        honorPoint = b.Victory ? b.Trophies : 0, userLevel = other.Level, playerName = other.Nick, worldID = other.ZoneNo,
                    });
                }
            }
            return reply;
        }

        /// <summary>
        /// LOADWARINFO both ways: after a war the client sends its recording (Key = attacker, HeroId =
        /// defender; no answer); to watch one it sends the replay's id alone and gets the recording.
        /// </summary>
        private static object LoadWarInfo(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            LOADWARINFO_cs_REQ req = conn.Read<LOADWARINFO_cs_REQ>(packet);
            if (req.WebManagerWithServerIoData != null)
            {
                BattleRecord last = p.LastBattle;
                if (last == null || req.Key != p.DbKey || req.HeroId != last.Defender.DbKey)
                    server.Log("[tcp] LOADWARINFO_REQ: no war of " + req.Key + " on " + req.HeroId + " to keep the recording of");
                else
                    last.Replay = req.WebManagerWithServerIoData;
                p.LastBattle = null;
                return null;
            }
            BattleRecord b = null;
            lock (server.World.Battles)
                b = server.World.Battles.Find(x => x.Id == (int)req.Key && (x.Attacker == p || x.Defender == p) && x.Replay != null);
            if (b == null) return new SNPacketLoadReplayResponse { errorCode = RET.FAILED };
            return new SNPacketLoadReplayResponse { errorCode = RET.RET_SUCCESS, isAttack = b.Attacker == p, m_ReplayData = b.Replay };
        }

        /// <summary>Back home from a replay: the own village.</summary>
        private static object ReplayEnd(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<REPLAYEND_cs_REQ>(packet);
            return new SEndReplayResponse { Work = new SNPlayer { pveModeCode = 0, nick = p.Nick, info = ZoneOf(p), query = new SNPlayer.QueryRecord { playerDbKey = p.DbKey } } };
        }

        // ---- PvE ----

        /// <summary>
        /// The world's PvE map of an id: the map file the game ships (data/Resources/MyPrefab/R/r&lt;id&gt;.bytes,
        /// beside the patch folder), its MD5 as PveMapFileManager.MD5File writes it, and the village it holds.
        /// </summary>
        public static SNPlayer PveMap(StandInServer server, int mapId, out string checksum)
        {
            checksum = string.Empty;
            if (server.PatchDir == null) return null;
            string file = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(server.PatchDir), "Resources", "MyPrefab", "R", "r" + mapId + ".bytes");
            if (!System.IO.File.Exists(file)) return null;
            byte[] bytes = System.IO.File.ReadAllBytes(file);
            checksum = System.Convert.ToHexString(System.Security.Cryptography.MD5.HashData(bytes)).ToLowerInvariant();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes))
                return (SNPlayer)new GameProtocolModel().DeserializeWithLengthPrefix(ms, null, typeof(SNPlayer), ProtoBuf.PrefixStyle.Fixed32, 0);
        }

        /// <summary>The map's defender and buildings; the client's copy of the map must be the server's.</summary>
        private static object ReadyPveWar(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            READYPVEWAR_cs_REQ req = conn.Read<READYPVEWAR_cs_REQ>(packet);
            string checksum;
            SNPlayer map = PveMap(server, req.iPveMapId, out checksum);
            if (map == null || map.info == null || req.ClientCheckSum != checksum)
            {
                server.Log("[tcp] READYPVEWAR_REQ: map " + req.iPveMapId + (map == null ? " not in the world" : " differs from the client's (" + req.ClientCheckSum + ")"));
                return new PROTOCOL_SN_READY_PVE_WAR_RES { m_enCode = RET.ERR_Packet_NoExist_PveMap, m_iMapID = req.iPveMapId };
            }
            __PVE_PLAYER_DATA__ owner = new __PVE_PLAYER_DATA__
            {
                m_iOwnerPID = map.info.PlayerDbKey, m_iOwnerPlayerLevel = map.info.PlayerLevel, m_strOwnerPlayerName = map.nick ?? map.info.PlayerName,
                m_iOwnerPlayerRP = map.info.Trophy,
            };
            foreach (ZoneInfoAck.ZoneObject o in map.info.Objects)
                owner.m_stListBuildingInfo.Add(new __PVE_BUILDING_DATA__ { m_iBuildingInfoID = o.Type });
            p.PveMap = req.iPveMapId;
            p.PveStarted = false;
            return new PROTOCOL_SN_READY_PVE_WAR_RES
            {
                m_enCode = RET.RET_SUCCESS, m_iMapID = req.iPveMapId, m_stPvePlayerInfo = owner, m_iMapValue = map.info.Objects.Count,
            };
        }

        private static object StartPveWar(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<STARTPVEWAR_cs_REQ>(packet);
            if (p.PveMap == 0) return new PROTOCOL_SN_START_PVE_WAR_RES { m_enCode = RET.FAILED };
            p.PveStarted = true;
            return new PROTOCOL_SN_START_PVE_WAR_RES { m_enCode = RET.RET_SUCCESS, m_iSerialID = p.PveMap, m_iMaxChoiceGold = p.Gold, m_iMaxChoiceLumber = p.Elixir };
        }

        /// <summary>The units a war's result says were put down leave the camp (COMBATRESULT, ENDPVEWAR_RESULT).</summary>
        private static void SpendUnits(Player p, List<GACHACOMBATUNIT> used)
        {
            foreach (GACHACOMBATUNIT u in used)
            {
                int n;
                if (p.Units.TryGetValue(u.EnumType, out n)) p.Units[u.EnumType] = System.Math.Max(0, n - u.Deploy);
            }
        }

        /// <summary>Leaving the PvE map: the player's own data back (the client then asks for its village).</summary>
        private static object EndPveWar(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<ENDPVEWAR_cs_REQ>(packet);
            // The client leaves the map before it sends the war's result: a started war keeps its map for it (Replay.cs,
            // ENDPVEWAR_RESULT), and the player stays there until the result window's home button (Replay.cs, NEXTSTAGE).
            if (p.PveStarted) return null;
            p.PveMap = 0;
            return new PROTOCOL_SN_END_PVE_WAR_RES
            {
                m_enCode = RET.RET_SUCCESS,
                m_stGetResource = new __PVE_PLAYER_DATA__ { m_iOwnerPID = p.DbKey, m_iOwnerPlayerLevel = p.Level, m_strOwnerPlayerName = p.Nick, m_iOwnerPlayerRP = p.Trophy },
            };
        }
    }
}
