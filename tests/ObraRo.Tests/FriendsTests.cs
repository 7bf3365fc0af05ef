using System.Linq;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class FriendsTests
    {
        static bool Until(System.Func<bool> done, int frames = 600)
        {
            ObraRoStart.Program.Frames(frames, done);
            return done();
        }

        /// <summary>
        /// The village of a player signed in on the platform (the sign-in stand-in's C2S_SIGNED_VID) whose
        /// platform friends are the given accounts (C2S_FRIENDS); "rival" plays the game too.
        /// </summary>
        static GameServer.StandInServer SignedVillage(string friends, System.Collections.Generic.List<string> log)
        {
            System.Environment.SetEnvironmentVariable("C2S_SIGNED_VID", "me");
            System.Environment.SetEnvironmentVariable("C2S_FRIENDS", friends);
            var server = new GameServer.StandInServer { Log = s => { lock (log) log.Add(s); } };
            server.World.FindOrCreate("rival").Nick = "Rival";
            try
            {
                server.Start(0, 0);
                ObraRoStart.Assets.Serve(server);
                ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
            }
            catch { SignOut(server); throw; }
            return server;
        }

        static void SignOut(GameServer.StandInServer server)
        {
            System.Environment.SetEnvironmentVariable("C2S_SIGNED_VID", null);
            System.Environment.SetEnvironmentVariable("C2S_FRIENDS", null);
            server.Stop();
        }

        [Fact]
        public void PlatformFriendsWhoPlayInTheFriendWindow() => Village.Alone(() =>
        {
            var log = new System.Collections.Generic.List<string>();
            GameServer.StandInServer server = SignedVillage("rival,nobody", log);
            try
            {
                GameServer.Player rival = server.World.Find("rival");
                Assert.Equal("me", PlatformManager.GetLoginID());
                // The platform's friends came with the sign-in; the friend window asks the game which of them play.
                Assert.Equal(new[] { "nobody", "rival" }, PlatformManager.instance.m_AppFriends.Keys.OrderBy(k => k));
                // The start's cloud cover is gone (until then its loader still acts on the stage it finds).
                Assert.True(Until(() => !MyUIManager.instance.m_InGameLoadManager.m_Cloud.activeSelf));
                MyUIManager.instance.OpenFriendsWindow();
                FriendsDataManager friends = MyUIManager.instance.m_FriendDataManager;
                Assert.True(Until(() => friends.m_FriendsInSameApp.Count > 0));
                Assert.Equal(rival.DbKey, friends.m_FriendsInSameApp.Single().m_HiveCode);
                // Its playing-friends tab lists the friend; the row's visit button goes to the friend's village.
                FriendItem row = null;
                Assert.True(Until(() => (row = Object.FindObjectsOfType<FriendItem>().FirstOrDefault(r => r.gameObject.activeInHierarchy && r.m_FriendData != null)) != null));
                FriendWithGameTabWin tab = MyUIManager.instance.mFriendsWin.m_FriendWithGameGO.GetComponent<FriendWithGameTabWin>();
                Assert.False(tab.m_EmptyStateGO.activeSelf);
                Assert.Equal("1 / 1", tab.m_LabelCurPage.GetComponent<UILabel>().text);
                row.gameObject.SendMessage("OnVisitBtnClick");
                Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.NowFriend)));
                Assert.Equal(rival.DbKey, server.World.Find("me").Visiting);
                lock (log) Assert.Single(log, l => l.Contains("VISITFRIEND_REQ"));
                Assert.Equal("Rival", MyUIManager.instance.m_VisitMenuManager.m_NameLblGO.GetComponent<UILabel>().text);
            }
            finally { SignOut(server); }
        });

        [Fact]
        public void NoPlatformFriendPlays() => Village.Alone(() =>
        {
            var log = new System.Collections.Generic.List<string>();
            GameServer.StandInServer server = SignedVillage("nobody", log);
            try
            {
                // The platform friend has no village in the game: the friend window's playing-friends tab shows its empty state.
                MyUIManager.instance.OpenFriendsWindow();
                FriendWithGameTabWin tab = MyUIManager.instance.mFriendsWin.m_FriendWithGameGO.GetComponent<FriendWithGameTabWin>();
                Assert.True(Until(() => { lock (log) return log.Any(l => l.Contains("SNGetFriendsGameInfoResponse")); }));
                Until(() => false, 10);
                Assert.Empty(MyUIManager.instance.m_FriendDataManager.m_FriendsInSameApp);
                Assert.True(tab.m_EmptyStateGO.activeSelf);
                Assert.DoesNotContain(Object.FindObjectsOfType<FriendItem>(), r => r.gameObject.activeInHierarchy);
            }
            finally { SignOut(server); }
        });
    
        [Fact]
        public void AFriendsHeroComesToTheWar() => Village.Run(v =>
        {
            // The player's friend has an archer hero of level 2; the player searches an enemy to attack.
            GameServer.Player friend = v.Server.World.FindOrCreate("rival");
            friend.AddItem(11, (int)global::ObjectTypeEnum.ARCHERHERO, 2);
            v.Player.Friends.Add(friend.DbKey);
            friend.Friends.Add(v.Player.DbKey);
            v.Train(global::ObjectTypeEnum.KNIGHT, 1);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            // The friend's hero came with the enemy found: the client keeps it for the war as a hero of its own kind and level.
            GameClient me = MyGameManager.instance.m_ActivePlayer;
            Assert.Equal(global::ObjectTypeEnum.ARCHERHERO, me.m_CampMgr.m_FriendHeroType);
            Assert.Equal(2, me.m_CampMgr.m_FriendHeroLevel);
            UsingGachaItem lent = MyUIManager.instance.m_FriendDataManager.m_UsingGachaItem;
            Assert.Equal(global::ObjectTypeEnum.ARCHERHERO, lent.m_ObjectType);
            Assert.Equal(2, lent.m_Level);
            Assert.Equal((int)lent.m_UniqueID, me.m_CampMgr.m_FriendHeroId);
        });
    }
}
