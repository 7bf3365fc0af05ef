// Stand-in of the game's servers: the player state it keeps (accounts, village buildings,
// resources, units, cleared PvE maps), in plain classes, in memory only.
using System.Collections.Generic;

namespace GameServer
{
    public partial class GameWorld
    {
        private readonly Dictionary<string, Player> m_Players = new Dictionary<string, Player>();
        private ulong m_NextKey = 1001;

        /// <summary>The village a new account starts with: (ObjectTypeEnum, x, y, level[, counter]).</summary>
        public List<int[]> StartVillage = new List<int[]>
        {
            new[] { 9, 20, 20, 1 },   // CASTLE
            new[] { 14, 26, 20, 1 },  // HUT
            new[] { 1200, 14, 20, 1 }, // RSC_SILO_GOLD: the client counts the gold held in its gold silos
            new[] { 1202, 14, 26, 1 }, // RSC_SILO_LUMBER (warehouse): the lumber held
            new[] { 1100, 20, 26, 1, 300 }, // RSC_MINE_GOLD with 300 gold gathered (its counter)
            new[] { 10, 8, 20, 1 },   // ATTACKCAMP: trains and holds the army
        };

        /// <summary>The items a new account keeps in its inventory: (ObjectGroupEnum, ObjectTypeEnum, level); none unless a test gives some.</summary>
        public List<int[]> StartItems = new List<int[]>();

        /// <summary>
        /// New accounts start with every tutorial done: a test's setting (for every server of its run)
        /// when it tests no tutorial. Off, a new account has done none.
        /// </summary>
        public static bool TutorialsDone;

        /// <summary>The unit kinds a new account's camp trains (ObjectTypeEnum), none trained yet.</summary>
        public List<int> StartUnits = new List<int> { 20 }; // KNIGHT

        /// <summary>The obstacles a new account's village has: (ObjectTypeEnum, x, y); their rewards are the data's (EnvironmentObjectXmlDb).</summary>
        public List<int[]> StartEnv = new List<int[]>
        {
            new[] { 6003, 34, 28 }, // TREE1_ENV
        };

        public Player Find(string loginId)
        {
            lock (m_Players)
            {
                Player p;
                return m_Players.TryGetValue(loginId ?? "", out p) ? p : null;
            }
        }

        public Player FindByKey(ulong dbKey)
        {
            lock (m_Players)
            {
                foreach (Player p in m_Players.Values)
                    if (p.DbKey == dbKey) return p;
                return null;
            }
        }

        public bool NickTaken(string nick, Player asker)
        {
            lock (m_Players)
            {
                foreach (Player p in m_Players.Values)
                    if (p != asker && p.Nick == nick) return true;
                return false;
            }
        }

        public Player FindOrCreate(string loginId)
        {
            loginId = loginId ?? "";
            lock (m_Players)
            {
                Player p;
                if (m_Players.TryGetValue(loginId, out p)) return p;
                p = new Player { LoginId = loginId, DbKey = m_NextKey, SessionKey = 0x5EED0000UL + m_NextKey };
                m_NextKey++;
                foreach (int[] b in StartVillage)
                    p.Add(b[0], b[1], b[2], b[3]).Counter = b.Length > 4 ? b[4] : 0;
                foreach (int[] e in StartEnv)
                    p.Env.Add(new Building { Id = p.NextId(), Type = e[0], X = e[1], Y = e[2], Level = 1 });
                foreach (int u in StartUnits)
                    p.Units[u] = 0;
                foreach (int[] i in StartItems)
                    p.AddItem(i[0], i[1], i[2]);
                if (TutorialsDone)
                {
                    p.TutorialDone = true;
                    p.CompleteTutorials = ulong.MaxValue;
                }
                m_Players[loginId] = p;
                return p;
            }
        }
    }

    public partial class Player
    {
        public string LoginId;
        public ulong DbKey;
        public ulong SessionKey;
        /// <summary>Set by the first login with a password; null for guests.</summary>
        public string Password;
        public bool LoggedInOnce;
        public string Nick = "";
        public int ZoneNo = 1;
        public int Level = 1;
        public int Exp;
        public int Gold = 1000;
        public int Elixir = 1000;
        public int Gem = 100;
        public int GachaToken;
        public int Trophy;
        public bool TutorialDone;
        public List<Building> Buildings = new List<Building>();
        /// <summary>Units trained, by unit type (the camp's item of a kind has the type as its item id).</summary>
        public Dictionary<int, int> Units = new Dictionary<int, int>();
        /// <summary>Units ordered and not yet in the camp, by unit type.</summary>
        public Dictionary<int, int> QueuedUnits = new Dictionary<int, int>();
        /// <summary>When the camp's unit in training (the first kind queued) ends (UTC).</summary>
        public System.DateTime UnitEnd;
        /// <summary>The level of each unit kind, by unit type (1 unless upgraded).</summary>
        public Dictionary<int, int> UnitLevels = new Dictionary<int, int>();

        public int UnitLevel(int type)
        {
            int level;
            return UnitLevels.TryGetValue(type, out level) ? level : 1;
        }
        /// <summary>PvE maps cleared, by map id.</summary>
        public List<int> ClearedPveMaps = new List<int>();
        /// <summary>Finished tutorials, a bit each (SNTutorialGetTypeResponse); all once TutorialDone.</summary>
        public ulong CompleteTutorials;
        /// <summary>Attacks on this village not yet reported to it (GetAlarmList).</summary>
        public List<GameProtocol.SNDefenseResultResponse.SNDefenceResult> DefenceResults = new List<GameProtocol.SNDefenseResultResponse.SNDefenceResult>();
        private int m_NextId = 1;

        /// <summary>Obstacles (trees, rocks) of the village, ZoneInfoAck.EnvObjects.</summary>
        public List<Building> Env = new List<Building>();

        public int NextId() { return m_NextId++; }

        public Building Add(int type, int x, int y, int level)
        {
            Building b = new Building { Id = m_NextId++, Type = type, X = x, Y = y, Level = level };
            Buildings.Add(b);
            return b;
        }

        public Building Find(int id, int type)
        {
            foreach (Building b in Buildings)
                if (b.Id == id && b.Type == type) return b;
            return null;
        }

        /// <summary>
        /// What a silo holds as the client counts it (the sum of its silos' counters is the player's
        /// gold or lumber): the player's amount shared among the silos of the kind, the first taking
        /// the remainder. Other buildings keep their own counter (a mine's gathered amount).
        /// </summary>
        public int CounterOf(Building b)
        {
            int amount = b.Type == 1200 ? Gold : b.Type == 1202 ? Elixir : -1;
            if (amount < 0) return b.Counter;
            List<Building> silos = Buildings.FindAll(o => o.Type == b.Type);
            return amount / silos.Count + (silos[0] == b ? amount % silos.Count : 0);
        }

        public int CastleLevel()
        {
            foreach (Building b in Buildings)
                if (b.Type == 9) return b.Level;
            return 0;
        }

        /// <summary>Resources beyond gold, lumber and gems (food, medals), by RscTypeEnum.</summary>
        public Dictionary<int, int> OtherResources = new Dictionary<int, int>();

        /// <summary>The amount of a resource by RscTypeEnum (0 gold, 2 lumber, 3 cash/gems, others kept apart).</summary>
        public int ResourceOf(int rscType)
        {
            int n;
            if (rscType == 0) return Gold;
            if (rscType == 2) return Elixir;
            if (rscType == 3) return Gem;
            OtherResources.TryGetValue(rscType, out n);
            return n;
        }

        /// <summary>Adds amount of a resource by RscTypeEnum (0 gold, 2 lumber, 3 cash/gems, others kept apart).</summary>
        public void AddResource(int rscType, int amount)
        {
            if (rscType == 0) Gold += amount;
            else if (rscType == 2) Elixir += amount;
            else if (rscType == 3) Gem += amount;
            else
            {
                int n;
                OtherResources.TryGetValue(rscType, out n);
                OtherResources[rscType] = n + amount;
            }
        }
    }

    public class Building
    {
        public int Id;
        public int Type;
        public int X;
        public int Y;
        public int Level;
        /// <summary>Construction or upgrade under way.</summary>
        public bool Busy;
        /// <summary>The work under way is an upgrade (else the construction).</summary>
        public bool Upgrading;
        /// <summary>When the construction under way ends (UTC).</summary>
        public System.DateTime WorkEnd;
        public int Counter;
        /// <summary>The price paid for the work under way (RscTypeEnum, amount), for a cancel.</summary>
        public int PaidType;
        public int Paid;

        /// <summary>The client's state of the building (AIBuilding.AIBuildingStates): BSelfBuild 2, BIdle 3, BUpgrade 21.</summary>
        public uint Status { get { return Busy ? (Upgrading ? 21u : 2u) : 3u; } }
    }
}
