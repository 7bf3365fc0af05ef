/*
 * Keeps one shared registry of players in two dictionaries: ecm keyed by session key and ecn keyed
 * by player key. The ecq overloads fill, empty and search these maps, and _findPlayer_ searches by
 * player key. The static parameterless ecq hands out increasing ids.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace ObraRo
{
    public class PlayerManager
    {
        // 管理所有玩家
        // key 是 SessionID
        // key2 PlayerKey
        public Dictionary<ulong, Player> ecm = new Dictionary<ulong, Player>();

        public Dictionary<ulong, Player> ecn = new Dictionary<ulong, Player>();

        public PlayerManager()
        {
        }

        public static PlayerManager Instance = new PlayerManager();

        private static long s_NextId = 1L;



        // 添加玩家对象
        public bool ecq(UInt64 sessionKey, UInt64 playerKey, Player player)
        {
            // A player key that is already present without its session key is rejected before
            // either map changes. A duplicate session key makes the first Dictionary.Add throw
            // instead, also before the player map is touched.
            bool flag = ecm.ContainsKey(sessionKey);
            bool flag2 = ecn.ContainsKey(playerKey);
            if (flag2 && !flag)
            {
                throw new ArgumentException("An item with the same key has already been added.", "playerKey");
            }
            ecm.Add(sessionKey, player);
            ecn.Add(playerKey, player);
            if (flag && flag2)
            {
                return true;
            }
            return false;
        }

        // 删除玩家对象
        public bool ecq(UInt64 sessionKey, UInt64 playerKey)
        {
            // Both removals are attempted even if the first finds nothing; the result is true only
            // when both keys were present.
            bool removed = ecm.Remove(sessionKey);
            bool removed2 = ecn.Remove(playerKey);
            if (removed && removed2)
            {
                return true;
            }
            return false;
        }

        // 通过sessionKey获取对象
        public Player ecq(ulong sessionKey)
        {
            Player result;
            // Returns null when the session key is unknown.
            bool flag = ecm.TryGetValue(sessionKey, out result);
            return result;
        }

        // 通过PlayerKey获取对象
        public Player _findPlayer_(ulong playerKey)
        {
            Player result;
            bool flag = ecn.TryGetValue(playerKey, out result);
            return result; // 用到的地方注意考虑null的情况
        }

        public static long ecq()
        {
            // Interlocked.Increment gives concurrent callers distinct values; because s_NextId
            // starts at 1, the first id returned is 2.
            return Interlocked.Increment(ref s_NextId);
        }
    }
}
