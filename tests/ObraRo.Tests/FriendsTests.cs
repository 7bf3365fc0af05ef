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
        static GameServer.StandInServer SignedVillage(string friends)
        {
            System.Environment.SetEnvironmentVariable("C2S_SIGNED_VID", "me");
            System.Environment.SetEnvironmentVariable("C2S_FRIENDS", friends);
            var server = new GameServer.StandInServer { Log = s => { } };
            server.World.FindOrCreate("rival").Nick = "Rival";
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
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
            GameServer.StandInServer server = SignedVillage("rival,nobody");
            try
            {
                GameServer.Player rival = server.World.Find("rival");
                Assert.Equal("me", PlatformManager.GetLoginID());
                // The platform's friends came with the sign-in; the friend window asks the game which of them play.
                Assert.Equal(new[] { "nobody", "rival" }, PlatformManager.instance.m_AppFriends.Keys.OrderBy(k => k));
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
                Assert.Equal("Rival", MyUIManager.instance.m_VisitMenuManager.m_NameLblGO.GetComponent<UILabel>().text);
            }
            finally { SignOut(server); }
        });
    
        [Fact]
        public void NoPlatformFriendPlays() => Village.Alone(() =>
        {
            GameServer.StandInServer server = SignedVillage("nobody");
            try
            {
                // The platform friend has no village in the game: the friend window's playing-friends tab shows its empty state.
                MyUIManager.instance.OpenFriendsWindow();
                FriendWithGameTabWin tab = MyUIManager.instance.mFriendsWin.m_FriendWithGameGO.GetComponent<FriendWithGameTabWin>();
                Assert.True(Until(() => tab.m_EmptyStateGO.activeSelf, 120));
                Until(() => false, 60);
                Assert.Empty(MyUIManager.instance.m_FriendDataManager.m_FriendsInSameApp);
                Assert.True(tab.m_EmptyStateGO.activeSelf);
                Assert.DoesNotContain(Object.FindObjectsOfType<FriendItem>(), r => r.gameObject.activeInHierarchy);
            }
            finally { SignOut(server); }
        });
    }
}
