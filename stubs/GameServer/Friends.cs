// Stand-in of the game's servers: the friends the sign-in service knows, in the game.
using GameProtocol;

namespace GameServer
{
    public static partial class Handlers
    {
        static partial void AddFriends()
        {
            s_Table[(int)PROTODEF.FRIENDGAMEINFO_REQ] = FriendsGameInfo;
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
