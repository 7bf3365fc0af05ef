// Replays and PvE maps: the history lists (REPLAYLIST) and the defence results at login (DEFENSERESULT),
// playing a war's recording (LOADWARINFO, ReplayZone, REPLAYEND), the PvE map list (GETPVECLEAREDMAP) and
// a PvE war's end (ENDPVEWAR, ENDPVEWAR_RESULT) and home from its result (NEXTSTAGE).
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
        public void Replay_AWarFoughtIsInTheAttackHistoryAndPlaysToItsEnd() => Village.Run(v =>
        {
            // A war won on a village without defences: one knight starts it, two more go down two seconds later.
            v.Server.World.GeneratedVillage.RemoveAll(b => b[0] == (int)global::ObjectTypeEnum.ARROWTOWER);
            v.Train(global::ObjectTypeEnum.KNIGHT, 3);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            GameServer.Player enemy = v.Player.WarEnemy;
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            float first = UnityEngine.Time.time;
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar)));
            v.Until(() => UnityEngine.Time.time - first >= 2f);
            for (int i = 0; i < 2; i++)
                MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            float batch = UnityEngine.Time.time - first;
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.WarResult), 3000));
            Assert.True(v.Until(() => v.Server.World.Battles.Count == 1 && v.Server.World.Battles[0].Replay != null));
            // Home from the result window; the community window's attack tab lists the war.
            Assert.True(v.Until(() => MyUIManager.instance.WarResultWin.IsActivated(), 30));
            MyUIManager.instance.WarResultWin.gameObject.SendMessage("OnClickGotoHome", null);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld)));
            MyUIManager.instance.OpenCommunityWindow();
            MyUIManager.instance.CommunityWin.gameObject.SendMessage("OnClickAttackHistoryTab");
            Assert.True(v.Until(() => UnityEngine.GameObject.Find("BattleHistoryItem_000") != null));
            ReplayWindowItem row = UnityEngine.GameObject.Find("BattleHistoryItem_000").GetComponent<ReplayWindowItem>();
            Assert.Equal(enemy.Nick, row.m_LabelEnemyName.GetComponent<LabelSelector>().m_Label.GetComponent<UILabel>().text);
            // Its replay: the recorded village and the knights put down in the war, when they were (by the replay's clock).
            row.gameObject.SendMessage("OnReplayBtn", null);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowReplay), 900));
            Zone zone = MyGameManager.instance.m_ActivePlayer.m_Zone;
            Assert.IsType<ReplayZone>(zone);
            Assert.Single(zone.GetObjectTypeList(Relation.ENEMY, global::ObjectTypeEnum.CASTLE));
            // The knights on the field, each count with its time since the replay's start.
            System.Collections.Generic.List<System.Tuple<int, float>> seen = new System.Collections.Generic.List<System.Tuple<int, float>>();
            System.Func<int> knights = () =>
            {
                int n = zone.GetObjectTypeList(Relation.OUR, global::ObjectTypeEnum.KNIGHT) == null ? 0 : zone.GetObjectTypeList(Relation.OUR, global::ObjectTypeEnum.KNIGHT).Count;
                if (n != (seen.Count == 0 ? 0 : seen[seen.Count - 1].Item1))
                    seen.Add(System.Tuple.Create(n, PeldeRixTime.instance.m_Time - ReplayManager.Instance.GetReplayStartTime()));
                return n;
            };
            // The HUD counts the recording's length down (REPLAYLIST's dueTime).
            int length = (int)System.Math.Ceiling(v.Server.World.Battles[0].Replay.time);
            Assert.True(v.Until(() => knights() >= 0 && MyUIManager.instance.m_CReplayHud.m_LabelRemainedTime.GetComponent<UILabel>().text == length / 60 + " : " + length % 60, 30));
            Assert.True(v.Until(() => knights() >= 3, 20000));
            Assert.Equal(new[] { 1, 3 }, seen.ConvertAll(s => s.Item1));
            Assert.InRange(seen[0].Item2, 0f, 0.5f);
            Assert.InRange(seen[1].Item2 - seen[0].Item2, batch - 0.5f, batch + 0.5f);
            // Paused and played on: the pause button is back.
            ReplayHud hud = MyUIManager.instance.m_CReplayHud;
            hud.SendMessage("OnPauseBtn");
            Assert.False(hud.m_BtnPause.activeSelf);
            Assert.True(hud.m_BtnPlay.activeSelf);
            hud.SendMessage("OnPlayBtn");
            Assert.True(hud.m_BtnPause.activeSelf);
            Assert.False(hud.m_BtnPlay.activeSelf);
            hud.SendMessage("On4SpeedBtn");
            AIObject castle = System.Linq.Enumerable.Single(zone.GetObjectTypeList(Relation.ENEMY, global::ObjectTypeEnum.CASTLE).Values).m_AIO;
            // The recording's end: the castle falls as it did, then the replay's end (REPLAYEND) brings the village back.
            Assert.True(v.Until(() => castle == null || castle.IsDead(), 20000));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld), 20000));
            Assert.Contains(v.Log, l => l.Contains("REPLAYEND_REQ -> "));
            Assert.IsType<MyZone>(MyGameManager.instance.m_ActivePlayer.m_Zone);
        });

        [Fact]
        public void Replay_TheUnitThatStartsTheWarIsRecordedWhenTheServerAnswersFramesLater() => Village.Run(v =>
        {
            v.Train(global::ObjectTypeEnum.KNIGHT, 1);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            // The war's start (STARTWAR) answered ten frames later, as by a server farther away: the stand-in
            // answers under the player's lock, held here meanwhile. The knight finds nothing to attack before the war.
            AIObject unit;
            lock (v.Player)
            {
                MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
                unit = System.Linq.Enumerable.Single(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.KNIGHT).Values).m_AIO;
                ObraRoStart.Program.Frames(10, () => false);
                Assert.True(Village.InStage(GameStageFsm.GameStageState.NowWarPreview));
                Assert.Equal(0UL, unit.TargetGuid);
            }
            // The war on, the knight goes for a target and its spawn opens the recording.
            Assert.True(v.Until(() => unit.TargetGuid != 0, 60));
            GameProtocol.__n14c85afd45ee6028313acea4 spawn = ReplayManager.Instance.GetReplayData().list.Find(c => c.command == (int)StateCommandEnum.BornSiege);
            Assert.Equal((uint)unit.m_IO.m_UniqueId, spawn.ObjectId);
            Assert.InRange(spawn.time, 0f, 0.1f);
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
        public void PveWarEnd_TheResultIsKeptForTheMapAndShown() => Village.Run(v =>
        {
            v.Train(global::ObjectTypeEnum.KNIGHT, 1);
            // Map 1 attacked (as PveMapListWindow.OnClickAttack does), a war of 3 seconds.
            v.AttackPveMap(1);
            MyUIManager.instance.m_AttackMenuManager.m_WarTimer.m_fWarDuration = 3;
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowPveAttack)));
            // The knight goes for the map's buildings (the stage's side: PveAttackZone.zonePve).
            AIObject unit = System.Linq.Enumerable.Single(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.KNIGHT).Values).m_AIO;
            Assert.True(v.Until(() => unit.TargetGuid != 0, 60));
            // The war's end: the map is left (ENDPVEWAR) and its result sent (ENDPVEWAR_RESULT); the server keeps it for the map.
            Assert.True(v.Until(() => MyUIManager.instance.PveResultWin.IsActivated(), 600));
            CombatResult result = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
            Assert.False(result.m_Victory);
            Assert.Contains(v.Log, l => l.Contains("ENDPVEWAR_RESULT_REQ -> 482") && l.Contains("m_enCode=RET_SUCCESS"));
            Assert.Equal(result.m_CurrentDestructBuildingSize * 100 / result.m_MaxBuildingSize, v.Player.PveRecords[1].Rate);
            Assert.Equal(0, v.Player.PveMap);
            // The knight put down has left the server's camp.
            Assert.True(v.Until(() => v.Player.Units[(int)global::ObjectTypeEnum.KNIGHT] == 0));
            // The window's home button (NEXTSTAGE): the own village, the loading screen gone.
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.PveAttackResult)));
            MyUIManager.instance.PveResultWin.gameObject.SendMessage("OnClickGotoHome", null);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld) && !MyUIManager.instance.m_InGameLoadManager.m_Loading1.activeSelf, 900));
            Assert.IsType<MyZone>(MyGameManager.instance.m_ActivePlayer.m_Zone);
            GameServer.Building castle = v.Player.Buildings.Find(b => b.Type == (int)global::ObjectTypeEnum.CASTLE);
            Assert.True(v.Until(() => IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)castle.Id, Relation.OWN, castle.Type)) != null));
            Assert.Equal(0, v.CampItem(global::ObjectTypeEnum.KNIGHT).m_Stack);
            // The map list has it as played.
            GamePacketSend.instance.ReqPveClearList();
            Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.m_PveRecordInfo.m_MapClearList.ContainsKey(1)));
        });

        [Fact]
        public void DefenceHistoryWindow_TheWarsOnTheVillageSinceTheLastLoginAreShownAtLogin() => Village.Alone(() =>
        {
            // While the player was away another account attacked the village: the server keeps it as that war's result does.
            GameServer.StandInServer server = new GameServer.StandInServer { Log = s => { } };
            GameServer.Player player = server.World.FindOrCreate("guest"); // the sign-in stand-in's guest account
            player.Nick = "Keeper"; // named already: no nickname window comes first
            player.DefenceResults.Add(new GameProtocol.SNDefenseResultResponse.SNDefenceResult
            {
                nAttackerId = "Raider", nAttackerName = 3, nBuildingType = 0, nHonor = -7, nDurabilityAtack = 120, nTime = 80,
            });
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
            // The login's defence results (DEFENSERESULT) open the window with one row a war.
            DefenceHistoryWindow win = MyUIManager.instance.mDefenceHistoryWin;
            ObraRoStart.Program.Frames(600, () => win.IsActivated());
            Assert.True(win.IsActivated());
            DefenceLogItem row = UnityEngine.GameObject.Find("DefenceLogItem_001").GetComponent<DefenceLogItem>();
            Assert.Equal("Raider", row.m_LabelAttackerName.GetComponent<LabelSelector>().m_Label.GetComponent<UILabel>().text);
            Assert.Equal("3", row.m_LabelAttackerLevel.GetComponent<UILabel>().text);
            Assert.EndsWith("-" + MyUIManager.GetHundredNumberString(120), row.m_LabelLostGold.GetComponent<UILabel>().text);
            Assert.Equal("-7", win.m_LabelDefenceHonorPoint.GetComponent<UILabel>().text);
            Assert.Equal(1, MyUIManager.instance.m_iNumNewDefenceMsg);
            Assert.Empty(player.DefenceResults);
            server.Stop();
        });
    }
}
