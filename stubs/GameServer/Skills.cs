// Stand-in of the game's servers: heroes in battle. The war's result (COMBATRESULT) names the
// heroes the attacker put down (MyHero: the hero item's id, type and level); the server takes the
// ones that are the player's own heroes on an altar as having fought that war and answers their
// level and experience (ConsumedHero); a hero back from a war sleeps on its altar for his sleep time.
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>The player's hero items (ids) that fought in his last war.</summary>
        public List<int> HeroesInLastWar = new List<int>();
    }

    public static partial class Handlers
    {
        /// <summary>
        /// A hero's sleep after a war, in seconds, by his type and level (HeroSleepXmlDb m_iSleepTime;
        /// a type without rows takes the NONE rows, as the client's GetSleepTime does); 0: none.
        /// </summary>
        static int HeroSleepSeconds(int type, int level)
        {
            int rowType = XmlDb.Row("HeroSleepXmlDb", "m_ObjType", type) != null ? type : (int)ObjectTypeEnum.NONE;
            return XmlDb.Int(XmlDb.Row("HeroSleepXmlDb", "m_ObjType", rowType, "m_iLevel", level), "m_iSleepTime");
        }

        static partial void AddSkills()
        {
            Handler result = s_Table[(int)PROTODEF.COMBATRESULT_REQ];
            s_Table[(int)PROTODEF.COMBATRESULT_REQ] = (server, conn, p, packet) =>
            {
                SEndWarResultResponse reply = (SEndWarResultResponse)result(server, conn, p, packet);
                if (reply.Ret == RET.RET_SUCCESS)
                    HeroesInWar(server, p, conn.Read<COMBATRESULT_cs_REQ>(packet), reply);
                return reply;
            };
        }

        /// <summary>
        /// The result's heroes that are the player's own, on an altar, of the type and level he
        /// keeps; the reply tells the client each one's level and experience as the server keeps them.
        /// </summary>
        private static void HeroesInWar(StandInServer server, Player p, COMBATRESULT_cs_REQ req, SEndWarResultResponse reply)
        {
            p.HeroesInLastWar.Clear();
            foreach (GACHACOMBATHERO h in req.MyHero)
            {
                Item hero = p.Items.Find(i => i.Id == (int)h.GachaItemId);
                if (hero == null || hero.Building == 0 || hero.Type != h.EnumType || hero.Level != h.Level)
                {
                    server.Log("[tcp] COMBATRESULT_REQ: hero " + h.GachaItemId + " is no hero of " + p.Nick + " on an altar");
                    continue;
                }
                p.HeroesInLastWar.Add(hero.Id);
                int sleep = HeroSleepSeconds(hero.Type, hero.Level);
                if (sleep > 0)
                    hero.SleepEnd = System.DateTime.UtcNow.AddSeconds(sleep);
                reply.ConsumedHero.Add(new SEndWarResultResponse.ConsumedHeroRecord { GachaitemId = hero.Id, Level = hero.Level, Exp = hero.Exp });
            }
        }
    }
}
