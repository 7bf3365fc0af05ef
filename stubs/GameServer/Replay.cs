// Stand-in of the game's servers: the PvE maps' records. A PvE war's result (ENDPVEWAR_RESULT) keeps
// the player's best on the map (how much of it was destroyed, the gold and lumber taken) and pays the
// loot; the map list (GETPVECLEAREDMAP) gives these records back. The result window's home button
// (NEXTSTAGE) takes the player from the map back to the own village.
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    /// <summary>The player's best on one PvE map.</summary>
    public class PveRecord
    {
        /// <summary>Percent of the map's buildings destroyed (the client's stars come from it).</summary>
        public int Rate;
        public int Gold;
        public int Lumber;
    }

    public partial class Player
    {
        /// <summary>The PvE maps played, by map id.</summary>
        public Dictionary<int, PveRecord> PveRecords = new Dictionary<int, PveRecord>();
    }

    public static partial class Handlers
    {
        static partial void AddReplay()
        {
            s_Table[(int)PROTODEF.GETPVECLEAREDMAP_REQ] = PveMapRecords;
            s_Table[(int)PROTODEF.ENDPVEWAR_RESULT_REQ] = EndPveWarResult;
            s_Table[(int)PROTODEF.NEXTSTAGE_REQ] = NextStage;
            s_ReplyIds[(int)PROTODEF.NEXTSTAGE_REQ] = 481; // PROTOCOL_SN_END_PVE_WAR_RES
        }

        /// <summary>
        /// Home from the PvE war's result (PveWarResultWindow.OnClickGotoHome): the map is left as
        /// ENDPVEWAR leaves it before a war, with the player's own data; the client then builds its
        /// village and asks for it (Handle_SNEndPveWarResponse).
        /// </summary>
        private static object NextStage(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<NEXTSTAGE_cs_REQ>(packet);
            p.PveStarted = false;
            p.PveMap = 0;
            return new PROTOCOL_SN_END_PVE_WAR_RES
            {
                m_enCode = RET.RET_SUCCESS,
                m_stGetResource = new __PVE_PLAYER_DATA__ { m_iOwnerPID = p.DbKey, m_iOwnerPlayerLevel = p.Level, m_strOwnerPlayerName = p.Nick, m_iOwnerPlayerRP = p.Trophy },
            };
        }

        /// <summary>The maps played with their best (the maps in ClearedPveMaps without a record count as played, nothing taken).</summary>
        private static object PveMapRecords(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<GETPVECLEAREDMAP_cs_REQ>(packet);
            PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES reply = new PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES { m_enCode = RET.RET_SUCCESS };
            foreach (int map in p.ClearedPveMaps)
                if (!p.PveRecords.ContainsKey(map)) reply.m_stListClearMapInfo.Add(new __CLEAR_PVE_ATTACK_MAP_DATA__ { m_iMapId = map });
            foreach (KeyValuePair<int, PveRecord> r in p.PveRecords)
                reply.m_stListClearMapInfo.Add(new __CLEAR_PVE_ATTACK_MAP_DATA__
                {
                    m_iMapId = r.Key, m_iMaxGetGoldRate = r.Value.Rate, m_iMaxStarsMine = r.Value.Gold, m_iMaxStarsLumberMill = r.Value.Lumber,
                });
            return reply;
        }

        /// <summary>
        /// The PvE war's end: the map's buildings the client reports destroyed give the rate, the loot it
        /// counted (resource buildings, gold from the castle as reward) goes to the player; the map keeps
        /// the best rate and the most taken.
        /// </summary>
        private static object EndPveWarResult(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            ENDPVEWAR_RESULT_cs_REQ req = conn.Read<ENDPVEWAR_RESULT_cs_REQ>(packet);
            string checksum;
            SNPlayer map = PveMap(server, req.PveId, out checksum);
            if (map == null || map.info == null || req.PveId != p.PveMap || !p.PveStarted)
            {
                server.Log("[tcp] ENDPVEWAR_RESULT_REQ: map " + req.PveId + " is not the PvE war of the player");
                return new PROTOCOL_SN_END_PVE_WAR_RESULT_RES { m_enCode = RET.FAILED };
            }
            // The map's buildings: its objects but the walls and the trees or rocks around.
            int buildings = 0, destroyed = 0;
            foreach (ZoneInfoAck.ZoneObject o in map.info.Objects)
                if (o.Type != (int)WallType && o.Type < EnvTypes) buildings++;
            foreach (DESTRUCTSUCCESSBUILDINGDATA d in req.DestructBuildingData)
                if (d.Type != (int)WallType && d.Type < EnvTypes) destroyed++;
            int rate = buildings == 0 ? 0 : System.Math.Min(100, destroyed * 100 / buildings);
            int gold = req.RewardGold, lumber = req.RewardWood;
            foreach (RESOURCEBUILDINGDATA r in req.ResourceBuildingData)
            {
                ZoneInfoAck.ZoneObject o = map.info.Objects.Find(x => x.Id == (int)ObjectId(r.Id));
                if (o != null && IsGoldBuilding(o.Type)) gold += r.Counter;
                else lumber += r.Counter;
            }
            gold = System.Math.Max(0, gold);
            lumber = System.Math.Max(0, lumber);
            p.Gold += gold;
            p.Elixir += lumber;
            SpendUnits(p, req.AttackUnit);
            PveRecord best;
            if (!p.PveRecords.TryGetValue(req.PveId, out best)) p.PveRecords[req.PveId] = best = new PveRecord();
            best.Rate = System.Math.Max(best.Rate, rate);
            best.Gold += gold;
            best.Lumber += lumber;
            p.PveStarted = false;
            p.PveMap = 0;
            return new PROTOCOL_SN_END_PVE_WAR_RESULT_RES { m_enCode = RET.RET_SUCCESS, m_iKingdomLevel = p.Level };
        }

        const int WallType = 7;     // FENCE
        const int EnvTypes = 6000;  // environment objects (ROCK_SMALL_ENV, TREE1_ENV...) are numbered from here
    }
}
