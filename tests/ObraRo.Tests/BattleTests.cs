// PvE map download (PveMapFileManager.DecompressMapByte).
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using GameProtocol;
using Xunit;

public class BattleTests
{
    [Fact]
    public void DecompressMapByte_ReadsTheMapAndReturnsItsChecksum()
    {
        MemoryStream file = new MemoryStream();
        new GameProtocolModel().SerializeWithLengthPrefix(file, new SNPlayer(), typeof(SNPlayer), ProtoBuf.PrefixStyle.Fixed32, 0);
        MemoryStream packed = new MemoryStream();
        using (GZipStream gzip = new GZipStream(packed, CompressionMode.Compress, true))
            gzip.Write(file.ToArray(), 0, (int)file.Length);

        // The map is read through the receiver's model, as the net start sets it up.
        ObraRo.GamePacketRecv.instance = new ObraRo.GamePacketRecv(new GamePacketRecvDef());
        PveMapFileManager manager = new PveMapFileManager();
        string checksum = manager.DecompressMapByte(7, packed.ToArray());

        Assert.Equal(System.Convert.ToHexString(MD5.HashData(file.ToArray())).ToLowerInvariant(), checksum);
        Assert.Equal(7, manager.m_CurLevelNo);
        Assert.NotNull(manager.m_MapMaxInfo);
    }

    [Fact]
    public void DecompressMapByte_DataThatIsNoCompressedMap_GivesNoChecksumAndKeepsTheLevel()
    {
        PveMapFileManager manager = new PveMapFileManager();
        Assert.Equal(string.Empty, manager.DecompressMapByte(7, new byte[] { 1, 2, 3, 4 }));
        Assert.Equal(0, manager.m_CurLevelNo);
    }
}

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class BattleJobTests
    {
        /// <summary>The texts of the client's notice messages (MyUIManager.CreateMsgBox).</summary>
        static string[] Notices()
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(UnityEngine.Object.FindObjectsOfType<UIMsgBox>(),
                m => m.name.StartsWith("NoticeMsg_")), m => m.m_LabelMsg.GetComponent<UILabel>().text));
        }

        /// <summary>The player acts once the village's loading clouds are gone.</summary>
        static void Settled(Village v)
        {
            Assert.True(v.Until(() => !MyUIManager.instance.m_InGameLoadManager.m_Loading1.activeSelf));
        }

        [Fact]
        public void Attack_SearchAnEnemyDeployUnitsAndStartTheWar()
        {
            Village.Run(v =>
            {
                v.Train(global::ObjectTypeEnum.KNIGHT, 3);
                int gold = v.Player.Gold;
                // The attack window shows the search's fee (the rank's, 50 gold); its attack button searches.
                MyUIManager.instance.m_GameMenuManager.OnClickOpenAttackWindow();
                AttackWindow win = MyUIManager.instance.AttackWin;
                Assert.Equal(MyUIManager.GetHundredNumberString(50), win.m_LabelSearchFeeGO.GetComponent<UILabel>().text);
                win.gameObject.SendMessage("OnClickAttack", null);
                Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
                // The server found another village (one it made from the world's data), took the fee, and the client shows it.
                GameServer.Player enemy = v.Player.WarEnemy;
                Assert.NotNull(enemy);
                Assert.Equal(gold - 50, v.Player.Gold);
                Assert.IsType<BattleZone>(MyGameManager.instance.m_ActivePlayer.m_Zone);
                Assert.NotNull(MyGameManager.instance.m_ActivePlayer.m_CombatResult);
                Assert.Single(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ENEMY, global::ObjectTypeEnum.CASTLE));

                // The deck holds the camp's knights, as its item.
                int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
                UsedUnitInfo knights = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList[knight];
                Assert.Equal(3, knights.m_CurUnitCount);
                Assert.Equal(v.CampItem(global::ObjectTypeEnum.KNIGHT).m_UniqueID, knights.m_Uid);
                // The first unit put down starts the war.
                for (int i = 0; i < 3; i++)
                    MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
                Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar)));
                Assert.True(v.Player.WarStarted);
                Assert.Equal(0, knights.m_CurUnitCount);
                Assert.Equal(3, MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.KNIGHT).Count);
                Assert.Equal(3, MyGameManager.instance.m_ActivePlayer.m_CombatResult.GetUnitNumCommanded(global::ObjectTypeEnum.KNIGHT, knights.m_UnitLevel));
            });
        }

        [Fact]
        public void TwoWars_TheKnightsPutDownLeaveTheCamp_ThenAPveWarRunsInTheSameRun() => Village.Run(v =>
        {
            v.Train(global::ObjectTypeEnum.KNIGHT, 5);
            // The first war (PvP), of 3 seconds: three of the camp's five knights put down.
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 50);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            MyUIManager.instance.m_AttackMenuManager.m_WarTimer.m_fWarDuration = 3;
            PlayerInfo deck = MyGameManager.instance.m_ActivePlayer.userDeck;
            int knight = deck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            for (int i = 0; i < 3; i++)
                MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.WarResult), 600));
            // The war's result counts them against the camp's item: they leave the server's camp.
            Assert.True(v.Until(() => v.Player.Units[(int)global::ObjectTypeEnum.KNIGHT] == 2));
            // Home from the result window, the client's camp holds the two left.
            Assert.True(v.Until(() => MyUIManager.instance.WarResultWin.IsActivated(), 30));
            MyUIManager.instance.WarResultWin.gameObject.SendMessage("OnClickGotoHome", null);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld)));
            Assert.Equal(2, v.CampItem(global::ObjectTypeEnum.KNIGHT).m_Stack);
            Settled(v);
            // The second war (PvE map 1, as PveMapListWindow.OnClickAttack starts it): the deck holds the
            // camp's two knights; one put down starts it.
            v.AttackPveMap(1);
            Assert.IsType<PveAttackZone>(MyGameManager.instance.m_ActivePlayer.m_Zone);
            Assert.Equal(2, deck.UsedObjectList[knight].m_CurUnitCount);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowPveAttack)));
            Assert.True(v.Player.PveStarted);
            Assert.Single(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.KNIGHT));
        });

        [Fact]
        public void Attack_WithoutUnits_TheClientSaysSo()
        {
            Village.Run(v =>
            {
                Settled(v);
                MyUIManager.instance.m_GameMenuManager.OnClickOpenAttackWindow();
                Assert.True(v.Until(() => System.Array.IndexOf(Notices(), Localization.instance.Get("Confirm_SearchEnemy_NoUnit")) >= 0, 30));
                Assert.False(MyUIManager.instance.AttackWin.gameObject.activeSelf);
            });
        }

        [Fact]
        public void Revenge_OnAnEnemyTheServerDoesNotKnow_TheClientSaysSoAndStaysHome()
        {
            Village.Run(v =>
            {
                Settled(v);
                MyUIManager.instance.m_GameMenuManager.SearchEnemy(true, 987654, 0, 0, 0);
                Assert.True(v.Until(() => System.Array.IndexOf(Notices(), Localization.instance.Get("ERR_Packet_Fail_SearchEnemy")) >= 0, 900));
                Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld)));
                Assert.Null(v.Player.WarEnemy);
                // Under a shield bought in the shop, the revenge goes on to the same enemy once the player confirms the
                // shield's warning.
                Assert.True(v.Until(() => Notices().Length == 0));
                MyUIManager.instance.OpenStaminaShop(null);
                MyUIManager.instance.mShopWin.OnShopItemSelected(ShopTests.Entry(global::ObjectTypeEnum.ITEM_SHIELD_1DAY));
                Assert.True(v.Until(() => System.Linq.Enumerable.Any(UnityEngine.Object.FindObjectsOfType<PopupSpecialWindow>(), w => w.gameObject.activeInHierarchy), 30));
                ShopTests.Press("OnOKBtn");
                Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.m_IsShieldOn));
                MyUIManager.instance.m_GameMenuManager.SearchEnemy(true, 987654, 0, 0, 0);
                Assert.True(v.Until(() => System.Linq.Enumerable.Any(UnityEngine.Object.FindObjectsOfType<PopupSpecialWindow>(), w => w.gameObject.activeInHierarchy), 30));
                ShopTests.Press("OnOKBtn");
                Assert.True(v.Until(() => System.Array.IndexOf(Notices(), Localization.instance.Get("ERR_Packet_Fail_SearchEnemy")) >= 0, 900));
                Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld)));
                Assert.Null(v.Player.WarEnemy);
            });
        }
        [Fact]
        public void Pve_MapListThenReadyTheMapFromItsFileAndStartTheWar() => Village.Run(v =>
        {
            v.Player.ClearedPveMaps.Add(1);
            v.Train(global::ObjectTypeEnum.KNIGHT, 1);
            // The map list's request: which maps are cleared.
            GamePacketSend.instance.ReqPveClearList();
            Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.m_PveRecordInfo.m_MapClearList.ContainsKey(1)));
            // Attacking map 1 (as PveMapListWindow.OnClickAttack does): the client sends its map file's
            // MD5, the server answers from the same file.
            v.AttackPveMap(1);
            Assert.Equal(1, v.Player.PveMap);
            Assert.IsType<PveAttackZone>(MyGameManager.instance.m_ActivePlayer.m_Zone);
            Assert.Single(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ENEMY, global::ObjectTypeEnum.CASTLE));
            // The first unit put down starts the PvE war.
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowPveAttack)));
            Assert.True(v.Player.PveStarted);
        });
        [Fact]
        public void Defence_TheEnemysArrowTowerShootsAUnitPutDownInItsRangeToDeath() => Village.Run(v =>
        {
            v.Train(global::ObjectTypeEnum.KNIGHT, 1);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            // The generated village's tower stands at (14, 20) with a range of 9 tiles.
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(14, 16));
            AIObject tower = null;
            foreach (IsoObject io in MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ENEMY, global::ObjectTypeEnum.ARROWTOWER).Values) tower = io.m_AIO;
            Assert.True(v.Until(() => AIBuilding.AIBuildingStates.BAttack.Equals(tower.currentState)));
            IsoObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(tower.TargetGuid);
            Assert.Equal(global::ObjectTypeEnum.KNIGHT, target.m_AIO.m_AIRecord.m_ObjectTypeEnum);
            // Its archers' arrows fly and hit: the knight's health falls until it dies.
            AIObject unit = target.m_AIO;
            int hp = unit.m_Health.GetMaxHp();
            Assert.True(v.Until(() => unit.m_Health.GetCurrentHp() < hp, 300));
            Assert.True(v.Until(() => unit.IsDead(), 1200));
            // Its target dead, the tower watches again.
            Assert.True(v.Until(() => AIBuilding.AIBuildingStates.BIdle.Equals(tower.currentState)));
        });
        [Fact]
        public void Attack_TheWarsTimeRunsOut_TheWarEndsLost() => Village.Run(v =>
        {
            v.Train(global::ObjectTypeEnum.KNIGHT, 1);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            // A war of 3 seconds: one knight can't take the village in that time.
            PeldeRixTimer timer = MyUIManager.instance.m_AttackMenuManager.m_WarTimer;
            timer.m_fWarDuration = 3;
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar)));
            // The HUD's clock counts the war's time down; at its end the war ends (ENDWAR, then the result).
            Assert.True(v.Until(() => timer.m_TimeLabelGO.GetComponent<UILabel>().text == "0 : 02", 60));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.WarResult), 300));
            CombatResult result = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
            Assert.InRange(result.m_ElapsedTime, 3f, 4f);
            Assert.False(result.m_Victory);
            Assert.True(v.Until(() => v.Log.Exists(l => l.Contains("COMBATRESULT_REQ -> 425") && l.Contains("Ret=RET_SUCCESS"))));
            Assert.Contains(v.Log, l => l.Contains("ENDWAR_REQ"));
            Assert.False(v.Server.World.Battles[0].Victory);
        });
        [Fact]
        public void Preview_ItsWaitRunsOut_TheWarStarts() => Village.Run(v =>
        {
            v.Train(global::ObjectTypeEnum.KNIGHT, 1);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            // No unit put down: after the preview's 30 seconds the war starts by itself.
            Assert.False(v.Until(() => v.Player.WarStarted, 600));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar), 600));
            Assert.True(v.Player.WarStarted);
        });
        [Fact]
        public void Attack_AKnightGoesFromTheBuildingItDestroyedToTheNext() => Village.Run(v =>
        {
            v.Server.World.GeneratedVillage.RemoveAll(b => b[0] == (int)global::ObjectTypeEnum.ARROWTOWER);
            v.Train(global::ObjectTypeEnum.KNIGHT, 1);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            // Sent back to its search while it hits a building (as at a polymorph's end), the knight hits on where it stands.
            AIMan k = null;
            Assert.True(v.Until(() => (k = System.Linq.Enumerable.FirstOrDefault(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.KNIGHT).Values)?.m_AIO as AIMan) != null
                && k.currentState.Equals(AIMan.AIManStates.ShortAttack), 3000));
            k.ChangeState(AIMan.AIManStates.SearchEnemy);
            Assert.True(v.Until(() => !k.currentState.Equals(AIMan.AIManStates.SearchEnemy)));
            Assert.Equal(AIMan.AIManStates.ShortAttack, k.currentState);
            CombatResult result = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
            Assert.True(v.Until(() => result.m_CurrentDestructBuildingSize == 1, 3000));
            // The one knight takes the other building too: the village falls.
            Assert.True(v.Until(() => result.m_CurrentDestructBuildingSize == 2, 3000));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.WarResult)));
        });
        [Fact]
        public void Attack_TheWarsResultTakesTheEnemysCastleLevelAndRank() => Village.Run(v =>
        {
            // The village attacked: another account's, with a level 2 castle and the second rank's trophies.
            GameServer.Player rival = v.Server.World.FindOrCreate("rival");
            rival.Trophy = 1200;
            rival.Buildings.Find(b => b.Type == (int)global::ObjectTypeEnum.CASTLE).Level = 2;
            Settled(v);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            Assert.Same(rival, v.Player.WarEnemy);
            // The loot and honor formulas read the opponent's castle and rank, not the attacker's.
            CombatResult result = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
            Assert.Equal(2, result.m_EnemyCastleLevel);
            Assert.Equal(1, result.m_MyCastleLevel);
            Assert.Equal(2, result.m_EnemyRankIndex);
            Assert.Equal(1, result.m_MyRankIndex);
        });
        [Fact]
        public void Attack_TheHudsDeckButtonsShowTheUnitsLeftAndSelectAKind() => Village.Run(v =>
        {
            v.Train(global::ObjectTypeEnum.KNIGHT, 2);
            v.Train(global::ObjectTypeEnum.ARROWMAN, 1);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            AttackMenuManager menu = MyUIManager.instance.m_AttackMenuManager;
            AttackUnitButton knights = menu.m_UnitButtons.Find(b => b.m_UnitInfos[0].m_ObjType == global::ObjectTypeEnum.KNIGHT);
            AttackUnitButton archers = menu.m_UnitButtons.Find(b => b.m_UnitInfos[0].m_ObjType == global::ObjectTypeEnum.ARROWMAN);
            System.Func<AttackUnitButton, string> count = b => b.m_GachaItemIcon.GetComponent<ItemIcon>().m_LabelStackGO.GetComponent<UILabel>().text;
            Assert.Equal("1", count(archers));
            // A click on a button selects its kind (the HUD deploys it at the next tap).
            archers.gameObject.SendMessage("OnClick");
            Assert.True(archers.m_SpreteSelectedMark.activeSelf);
            Assert.False(knights.m_SpreteSelectedMark.activeSelf);
            knights.gameObject.SendMessage("OnClick");
            Assert.True(knights.m_SpreteSelectedMark.activeSelf);
            // A knight put down: its button counts one less.
            int left = int.Parse(count(knights));
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            menu.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            Assert.Equal((left - 1).ToString(), count(knights));
            // Auto deploy puts down the archer, then goes on to the knight left.
            AutoAttackManager.Instance.StartAutoDeploy();
            Assert.True(v.Until(() => count(archers) == "0" && count(knights) == "0", 10));
        });
        [Fact]
        public void Attack_KnightsWalkDestroyTheVillageAndTheWarEnds() => Village.Run(v =>
        {
            // The knights take the village down, its arrow tower too, and the war ends by itself.
            v.Train(global::ObjectTypeEnum.KNIGHT, 3);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            GameServer.Player enemy = v.Player.WarEnemy;
            int trophies = v.Player.Trophy, gold = v.Player.Gold + v.Player.Elixir, enemyGold = enemy.Gold + enemy.Elixir;
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            for (int i = 0; i < 3; i++)
                MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar)));
            // The knights walk from where they were put down to the buildings.
            Assert.True(v.Until(() => System.Linq.Enumerable.Any(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.KNIGHT).Values,
                k => k.m_CurrentMapLocIndex != new UnityEngine.Vector2(8, 8))));
            CombatResult result = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.WarResult), 3000));
            Assert.Equal(3, result.m_CurrentDestructBuildingSize);
            Assert.True(result.m_Victory);
            // Each building reported as it fell (COMBATDESTRUCTSUCCESS): the server kept all three.
            Assert.Equal(3, v.Player.WarDestroyed.Count);
            Assert.All(v.Player.WarDestroyed, id => Assert.NotNull(enemy.Buildings.Find(b => b.Id == id)));
            // The server settled what the client counted: trophies and loot from the enemy.
            Assert.True(v.Until(() => v.Log.Exists(l => l.Contains("COMBATRESULT_REQ -> 425") && l.Contains("Ret=RET_SUCCESS"))));
            Assert.Equal(trophies + result.m_RankPoint, v.Player.Trophy);
            Assert.True(v.Player.Gold + v.Player.Elixir > gold);
            Assert.Equal(v.Player.Gold + v.Player.Elixir - gold, enemyGold - enemy.Gold - enemy.Elixir);
            Assert.Single(enemy.DefenceResults);
            Assert.Null(v.Player.WarEnemy);
            // The war's recording is kept with its record for the replay list.
            Assert.True(v.Until(() => v.Server.World.Battles.Count == 1 && v.Server.World.Battles[0].Replay != null));
            Assert.Equal(100, v.Server.World.Battles[0].Destruction);
        });
    }
}
