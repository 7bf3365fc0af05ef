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
    }

    public partial class Player
    {
        /// <summary>
        /// The serial of the war the player left open (SStartWarResponse.WarSerialize; 0 for none),
        /// given back at login (SNPlayer.pveModeCode): the client keeps a cut-off war's result
        /// (rcombatret.bytes) under it.
        /// </summary>
        public int OpenWarSerial { get { return WarStarted && WarEnemy != null ? (int)WarEnemy.DbKey : 0; } }
    }
}
