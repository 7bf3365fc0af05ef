// Stand-in of the game's servers: the friends the sign-in service knows, in the game; a friend's hero in war.
using GameProtocol;

namespace GameServer
{
    public static partial class Handlers
    {
        static partial void AddFriends()
        {
            s_Table[(int)PROTODEF.FRIENDGAMEINFO_REQ] = FriendsGameInfo;
            Handler searchEnemy = s_Table[(int)PROTODEF.SEARCHENEMY_REQ];
            s_Table[(int)PROTODEF.SEARCHENEMY_REQ] = (server, conn, p, packet) => WithFriendHero(server, p, searchEnemy(server, conn, p, packet));
        }

        /// <summary>
        /// An enemy found, a friend's hero comes along to the war (SSearchEnemyResponse.ReplayData): the hero
        /// of the first friend who has one (HERO group 11), with the friend's key.
        /// </summary>
        static object WithFriendHero(StandInServer server, Player p, object reply)
        {
            SSearchEnemyResponse found = reply as SSearchEnemyResponse;
            if (found == null || found.Ret != RET.RET_SUCCESS) return reply;
            foreach (ulong key in p.Friends.ToArray())
            {
                Player friend = server.World.FindByKey(key);
                if (friend == null) continue;
                Item hero = friend.Items.Find(i => i.Group == 11);
                if (hero == null) continue;
                found.ReplayData = new SSearchEnemyResponse.ReplayDataRecord { ObjType = hero.Type, Level = hero.Level };
                found.FriendGachaItemId = (ulong)hero.Id;
                found.FriendUserDbKey = (int)friend.DbKey;
                break;
            }
            return reply;
        }

        /// <summary>
        /// The sign-in service's friends (their account ids, the players' login ids) that play the game:
        /// each one's code, its player key (FriendItem visits a friend by it).
        /// </summary>
        private static object FriendsGameInfo(StandInServer server, GameConnection conn, Player p, byte[] packet)
        {
            FRIENDGAMEINFO_cs_REQ req = conn.Read<FRIENDGAMEINFO_cs_REQ>(packet);
            SNGetFriendsGameInfoResponse reply = new SNGetFriendsGameInfoResponse { Result = RET.RET_SUCCESS };
            foreach (string id in req.FriendIds)
            {
                Player friend = server.World.Find(id);
                if (friend != null && friend != p && !reply.List.Contains((int)friend.DbKey)) reply.List.Add((int)friend.DbKey);
            }
            return reply;
        }
    }
}
