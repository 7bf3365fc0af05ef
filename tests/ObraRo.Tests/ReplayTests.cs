// Replays: the history lists (REPLAYLIST), playing a war's recording (LOADWARINFO, ReplayZone, REPLAYEND),
// the PvE map list (GETPVECLEAREDMAP).
using Xunit;

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class ReplayTests
    {
        /// <summary>The player acts once the village's loading clouds are gone.</summary>
        static void Settled(Village v)
        {
            Assert.True(v.Until(() => !MyUIManager.instance.m_InGameLoadManager.m_Loading1.activeSelf));
        }

        /// <summary>Another account's won war on the player's village, as the server keeps it with that attacker's recording.</summary>
        static GameServer.BattleRecord Attacked(Village v)
        {
            GameServer.Player attacker = v.Server.World.FindOrCreate("raider");
            attacker.Nick = "Raider";
            GameServer.BattleRecord war = new GameServer.BattleRecord
            {
                Id = 1, Attacker = attacker, Defender = v.Player, Victory = true, Gold = 120, Wood = 80, Trophies = 7,
                Time = (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 600,
                Replay = new GameProtocol.__nc3cc23dd4a7202e19f344b6a
                {
                    __ndbc1b4c900ffe48d575b5da5 = new GameProtocol.SNPlayer { nick = v.Player.Nick, info = GameServer.Handlers.ZoneOf(v.Player) },
                },
            };
            v.Server.World.Battles.Add(war);
            return war;
        }

        [Fact]
        public void DefenceHistory_TheCommunityWindowsTabListsTheWarsOnTheVillage() => Village.Run(v =>
        {
            Attacked(v);
            Settled(v);
            MyUIManager.instance.OpenCommunityWindow();
            CommunityWindow win = MyUIManager.instance.CommunityWin;
            win.gameObject.SendMessage("OnClickDefenceHistoryTab");
            Assert.True(v.Until(() => UnityEngine.GameObject.Find("BattleHistoryItem_000") != null));
            Assert.Single(MyGameManager.instance.m_ActivePlayer.m_playerInfo.m_defenceHistoryList);
            ReplayWindowItem row = UnityEngine.GameObject.Find("BattleHistoryItem_000").GetComponent<ReplayWindowItem>();
            Assert.Equal("Raider", row.m_LabelEnemyName.GetComponent<LabelSelector>().m_Label.GetComponent<UILabel>().text);
            Assert.Equal(MyUIManager.GetHundredNumberString(120), row.m_LabelGold.GetComponent<UILabel>().text);
            Assert.Contains(v.Log, l => l.Contains("REPLAYLIST_REQ -> 453") && l.Contains("isAttacker=False"));
        });
            [Fact]
        public void Explore_PlayDefence() => Village.Run(v =>
        {
            Attacked(v);
            Settled(v);
            MyUIManager.instance.OpenCommunityWindow();
            MyUIManager.instance.CommunityWin.gameObject.SendMessage("OnClickDefenceHistoryTab");
            Assert.True(v.Until(() => UnityEngine.GameObject.Find("BattleHistoryItem_000") != null));
            UnityEngine.GameObject.Find("BattleHistoryItem_000").SendMessage("OnReplayBtn", null);
            bool r = v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowReplay), 600);
            System.Console.WriteLine("STAGE " + MyGameManager.instance.GameStage.currentState);
            foreach (ReplayHud h in UnityEngine.Object.FindObjectsOfType<ReplayHud>()) System.Console.WriteLine("HUD " + h.name + " " + (h.m_LabelRemainedTime == null) + " " + (PeldeRixTime.instance == null) + " " + (MyUIManager.instance.m_InGameLoadManager.m_ReplayData == null));
            v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld), 600);
            System.Console.WriteLine("STAGE " + MyGameManager.instance.GameStage.currentState);
            foreach (string l in v.Log) if (l.Contains("[tcp]")) System.Console.WriteLine("LOG " + l);
        });
            [Fact]
        public void Explore_War() => Village.Run(v =>
        {
            v.Server.World.GeneratedVillage.RemoveAll(b => b[0] == (int)global::ObjectTypeEnum.ARROWTOWER);
            MyGameManager.instance.m_ActivePlayer.userDeck.AddUnitCount(global::ObjectGroupEnum.MOVEUNIT, global::ObjectTypeEnum.KNIGHT, 3);
            Settled(v);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            for (int i = 0; i < 3; i++)
                MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            Assert.True(v.Until(() => v.Server.World.Battles.Count == 1 && v.Server.World.Battles[0].Replay != null, 3000));
            var rep = v.Server.World.Battles[0].Replay;
            System.Console.WriteLine("REPLAY time=" + rep.time + " n=" + rep.list.Count + " enemy=" + (rep.__ndbc1b4c900ffe48d575b5da5 == null ? "null" : rep.__ndbc1b4c900ffe48d575b5da5.info.Objects.Count.ToString()));
            foreach (var c in rep.list) System.Console.WriteLine("CMD " + (StateCommandEnum)c.command + " t=" + c.time + " obj=" + c.ObjectId + " tgt=" + c.TargetId + " cell=" + c.MapIndex + " pos=" + c.PosIndex + " key=" + c.stateKey);
        });
    }
}
