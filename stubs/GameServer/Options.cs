// Stand-in of the game's servers: the requests of the tutorial, options and local-file jobs.
using GameProtocol;

namespace GameServer
{
    public static partial class Handlers
    {
        static partial void AddOptions()
        {
            s_Table[(int)PROTODEF.RESETTUTORIAL_REQ] = FinishTutorials;
            s_Table[(int)PROTODEF.COMBAT_RESULT_REQ_LOGIN] = CombatResultAtLogin;
            s_Table[(int)PROTODEF.ENDPVEWAR_NEXT_REQ] = PveWarResultAtLogin; // answered 483, SNoEndPveWarResultResponse
        }

        /// <summary>The player asked to be done with the tutorials: all of them count as finished.</summary>
        private static object FinishTutorials(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            conn.Read<RESETTUTORIAL_cs_REQ>(packet);
            p.TutorialDone = true;
            p.CompleteTutorials = ulong.MaxValue;
            return new SNResetTurorialResponse { Result = RET.RET_SUCCESS };
        }

        /// <summary>
        /// A war's result the client kept (rcombatret.bytes) when its war was cut off, sent again at
        /// the next start: it ends the war the server still holds open as COMBATRESULT_REQ does, and
        /// is refused for a war the server has none of.
        /// </summary>
        private static object CombatResultAtLogin(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            COMBATRESULT_cs_REQ req = conn.Read<COMBATRESULT_cs_REQ>(packet);
            if (p.WarEnemy == null || p.WarEnemy.DbKey != req.EnemyDbKeyId) return new SNoEndWarResultResponse { ret = RET.FAILED };
            SEndWarResultResponse ended = (SEndWarResultResponse)CombatResult(server, conn, p, packet);
            return new SNoEndWarResultResponse { ret = ended.Ret, nMyGold = p.Gold, nMyHonorPoint = p.Trophy };
        }

        /// <summary>
        /// A PvE war's result kept the same way, sent again at the next start (ENDPVEWAR_NEXT): it ends
        /// the PvE war the server still holds open as ENDPVEWAR_RESULT does, and is refused for a map
        /// with no war open. The silos' counters come back with the loot in them.
        /// </summary>
        private static object PveWarResultAtLogin(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            PROTOCOL_SN_END_PVE_WAR_RESULT_RES ended = (PROTOCOL_SN_END_PVE_WAR_RESULT_RES)EndPveWarResult(server, conn, p, packet);
            SNoEndPveWarResultResponse reply = new SNoEndPveWarResultResponse { ret = ended.m_enCode };
            if (ended.m_enCode != RET.RET_SUCCESS) return reply;
            // The client finds each by GenerateID.Make(uid, Relation.CHILD, type): the server's id less the
            // two team seeds' difference, as its requests name the object (ObjectId gives the server's id back).
            foreach (Building silo in p.Buildings.FindAll(b => b.Type == 1200 || b.Type == 1202))
                reply.objectCounters.Add(new SNoEndPveWarResultResponse.objectCountersRecord
                {
                    uid = unchecked((ulong)(silo.Id - 6L * 1048576)), type = silo.Type, counter = p.CounterOf(silo),
                });
            return reply;
        }
    }

    public partial class Player
    {
        /// <summary>
        /// The serial of the war the player left open (SStartWarResponse.WarSerialize, a PvE war's
        /// PROTOCOL_SN_START_PVE_WAR_RES.m_iSerialID; 0 for none), given back at login (SNPlayer.pveModeCode):
        /// the client keeps a cut-off war's result (rcombatret.bytes) under it.
        /// </summary>
        public int OpenWarSerial { get { return PveStarted ? PveMap : WarStarted && WarEnemy != null ? (int)WarEnemy.DbKey : 0; } }
    }
}
