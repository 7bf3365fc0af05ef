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
            v.Until(() => false, 200);
            System.Console.WriteLine("STAGE " + MyGameManager.instance.GameStage.currentState + " win=" + MyUIManager.instance.WarResultWin.IsActivated());
            MyUIManager.instance.WarResultWin.gameObject.SendMessage("OnClickGotoHome", null);
            v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld), 600);
            System.Console.WriteLine("STAGE " + MyGameManager.instance.GameStage.currentState);
            MyUIManager.instance.OpenCommunityWindow();
            MyUIManager.instance.CommunityWin.gameObject.SendMessage("OnClickAttackHistoryTab");
            Assert.True(v.Until(() => UnityEngine.GameObject.Find("BattleHistoryItem_000") != null));
            UnityEngine.GameObject.Find("BattleHistoryItem_000").SendMessage("OnReplayBtn", null);
            v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowReplay), 600);
            System.Console.WriteLine("STAGE " + MyGameManager.instance.GameStage.currentState);
            v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld), 1200);
            System.Console.WriteLine("STAGE " + MyGameManager.instance.GameStage.currentState);
            foreach (string l in v.Log) if (l.Contains("[tcp]") && !l.Contains("PINGPONG")) System.Console.WriteLine("LOG " + l);
        });
            /// <summary>The confirmation the client opened last (PopupSpecialWindow), null when none is open.</summary>
        static PopupSpecialWindow Popup()
        {
            return System.Linq.Enumerable.LastOrDefault(UnityEngine.Object.FindObjectsOfType<PopupSpecialWindow>(), w => w.gameObject.activeInHierarchy);
        }

        /// <summary>The PvE list's rows (copies of its template) by map id.</summary>
        static PveMapListItem MapItem(int map)
        {
            return System.Array.Find(UnityEngine.Object.FindObjectsOfType<PveMapListItem>(), it => it.MapID == map);
        }

        [Fact]
        public void PveMapList_TheAttackWindowsPveButtonShowsTheMapsAndTheClearedOnes() => Village.Run(v =>
        {
            // Map 1 of 2 was taken whole before (a PvE war's result keeps it so), 200 of its 500 gold taken.
            v.Player.PveRecords[1] = new GameServer.PveRecord { Rate = 100, Gold = 200, Lumber = 100 };
            Settled(v);
            // The attack window (the menu's attack button opens it when the camps hold units): its PvE button.
            MyUIManager.instance.AttackWin.OpenWindow(null);
            MyUIManager.instance.AttackWin.gameObject.SendMessage("OnClickOpenPveMap", null);
            PveMapListWindow win = MyUIManager.instance.PveMapListWin;
            // The list comes with the server's records (GETPVECLEAREDMAP); the next map is selected.
            Assert.True(v.Until(() => MapItem(2) != null && win.m_infoTxtTitleGO.GetComponent<UILabel>().text == PveMapHelper.GetStageName(2)));
            Assert.Equal("1/2", win.m_txtClearCountGO.GetComponent<UILabel>().text);
            Assert.True(MapItem(1).IsSameState(PveMapListItemState.Clear));
            Assert.True(MapItem(1).m_UnLockClearGO.activeSelf);
            Assert.All(MapItem(1).m_UnLockAchieveStarGOs, star => Assert.True(star.activeSelf));
            Assert.True(MapItem(2).IsSameState(PveMapListItemState.Open));
            Assert.Equal("0%", win.m_infoTxtAchiveRateGO.GetComponent<UILabel>().text);
            // The cleared map, picked: its best and the gold still to take.
            MapItem(1).gameObject.SendMessage("OnClick");
            Assert.Equal("100%", win.m_infoTxtAchiveRateGO.GetComponent<UILabel>().text);
            Assert.Equal(MyUIManager.GetHundredNumberString(300), win.m_infoTxtRewardGoldGO.GetComponent<UILabel>().text);
            // Its attack button: without stamina the client says so and offers the shop; stamina bought there, the map is readied.
            win.m_infoBtnAttackEnableGO.SendMessage("OnClick");
            Assert.True(v.Until(() => Popup() != null, 30));
            Assert.True(Popup().m_NEnoughGotoShopWindow.activeSelf);
            Popup().SendMessage("OnOKBtn", Popup().gameObject);
            Assert.True(v.Until(() => MyUIManager.instance.mShopWin.IsActivated(), 30));
            MyUIManager.instance.mShopWin.OnShopItemSelected(System.Linq.Enumerable.First(MyUIManager.instance.mShopWin.GetListScrollItems(),
                go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == global::ObjectTypeEnum.ITEM_STAMINA_5));
            Assert.True(v.Until(() => Popup() != null, 30));
            Popup().SendMessage("OnOKBtn", Popup().gameObject);
            Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.m_iStamina == 5));
            MyUIManager.instance.mShopWin.CloseWindow();
            MyUIManager.instance.AttackWin.OpenWindow(null);
            MyUIManager.instance.AttackWin.gameObject.SendMessage("OnClickOpenPveMap", null);
            Assert.True(v.Until(() => MapItem(1) != null));
            MapItem(1).gameObject.SendMessage("OnClick");
            win.m_infoBtnAttackEnableGO.SendMessage("OnClick");
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowPveAttackPreview), 900));
            Assert.Equal(1, v.Player.PveMap);
        });
            [Fact]
        public void Explore_PveEnd() => Village.Run(v =>
        {
            MyGameManager.instance.m_ActivePlayer.userDeck.AddUnitCount(global::ObjectGroupEnum.MOVEUNIT, global::ObjectTypeEnum.KNIGHT, 3);
            Settled(v);
            MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToPveAttack;
            MyUIManager.instance.m_InGameLoadManager.m_iPveMapID = 1;
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowPveAttackPreview), 900));
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            for (int i = 0; i < 3; i++) MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            v.Until(() => Village.InStage(GameStageFsm.GameStageState.PveAttackResult), 6000);
            System.Console.WriteLine("STAGE " + MyGameManager.instance.GameStage.currentState);
            v.Until(() => false, 100);
            foreach (string l in v.Log) if (l.Contains("[tcp]") && !l.Contains("PINGPONG")) System.Console.WriteLine("LOG " + l);
        });
    }
}
