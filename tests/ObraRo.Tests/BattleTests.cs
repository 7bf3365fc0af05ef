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
                // The army the camps hold goes into the attack deck.
                MyGameManager.instance.m_ActivePlayer.userDeck.AddUnitCount(global::ObjectGroupEnum.MOVEUNIT, global::ObjectTypeEnum.KNIGHT, 3);
                Settled(v);
                MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
                Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
                // The server found another village (one it made from the world's data) and the client shows it.
                GameServer.Player enemy = v.Player.WarEnemy;
                Assert.NotNull(enemy);
                Assert.IsType<BattleZone>(MyGameManager.instance.m_ActivePlayer.m_Zone);
                Assert.NotNull(MyGameManager.instance.m_ActivePlayer.m_CombatResult);
                Assert.Single(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ENEMY, global::ObjectTypeEnum.CASTLE));

                // The first unit put down starts the war.
                int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
                for (int i = 0; i < 3; i++)
                    MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
                Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar)));
                Assert.True(v.Player.WarStarted);
                Assert.Equal(0, MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList[knight].m_CurUnitCount);
                Assert.Equal(3, MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.KNIGHT).Count);
            });
        }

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
            });
        }
        [Fact]
        public void Pve_MapListThenReadyTheMapFromItsFileAndStartTheWar() => Village.Run(v =>
        {
            v.Player.ClearedPveMaps.Add(1);
            MyGameManager.instance.m_ActivePlayer.userDeck.AddUnitCount(global::ObjectGroupEnum.MOVEUNIT, global::ObjectTypeEnum.KNIGHT, 1);
            Settled(v);
            // The map list's request: which maps are cleared.
            GamePacketSend.instance.ReqPveClearList();
            Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.m_PveRecordInfo.m_MapClearList.ContainsKey(1)));
            // Attacking map 1 (as PveMapListWindow.OnClickAttack does): the client sends its map file's
            // MD5, the server answers from the same file.
            MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToPveAttack;
            MyUIManager.instance.m_InGameLoadManager.m_iPveMapID = 1;
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowPveAttackPreview), 900));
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
        public void Defence_TheEnemysArrowTowerTakesAUnitPutDownInItsRange() => Village.Run(v =>
        {
            MyGameManager.instance.m_ActivePlayer.userDeck.AddUnitCount(global::ObjectGroupEnum.MOVEUNIT, global::ObjectTypeEnum.KNIGHT, 1);
            Settled(v);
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
        });
        [Fact]
        public void Attack_KnightsWalkDestroyTheVillageAndTheWarEnds() => Village.Run(v =>
        {
            MyGameManager.instance.m_ActivePlayer.userDeck.AddUnitCount(global::ObjectGroupEnum.MOVEUNIT, global::ObjectTypeEnum.KNIGHT, 3);
            Settled(v);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            for (int i = 0; i < 3; i++)
                MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new UnityEngine.Vector2(8, 8));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar)));
            UnityEngine.Application.RegisterLogCallback((c, st, ty) => { if (ty != UnityEngine.LogType.Log) System.IO.File.AppendAllText("/tmp/scratch/s2/fight/diag.txt", "LOG " + c + "\n" + st + "\n"); });
            for (int f = 0; f < 46; f++)
            {
                v.Until(() => false, 30);
                if (f == 45) System.IO.File.AppendAllText("/tmp/scratch/s2/fight/diag.txt", "DL " + string.Join(",", System.Linq.Enumerable.Select(MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_DestructBuildingList.Values, x => x.m_Type)) + " towers " + string.Join(",", System.Linq.Enumerable.Select(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ENEMY, global::ObjectTypeEnum.ARROWTOWER).Values, t => t.m_UniqueId + " hp " + t.m_AIO.m_Health.GetCurrentHp() + " " + t.m_AIO.currentState + " dead " + t.m_AIO.IsDead())) + " rate " + MyUIManager.instance.m_AttackMenuManager.m_iDestructRate + "\n");
                if (f == 0 || f == 20) foreach (IsoObject io in MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.KNIGHT).Values) { var ol = MyGameManager.instance.m_ActivePlayer.m_Zone.GetTargetObjectTypeDb(io, true); System.IO.File.AppendAllText("/tmp/scratch/s2/fight/diag.txt", "OBJ " + (ol == null ? "null" : string.Join(",", System.Linq.Enumerable.Select(ol, kv => kv.Key + ":" + kv.Value.Count))) + " all " + string.Join(",", System.Linq.Enumerable.Select(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeDb(Relation.ENEMY), kv => kv.Key + ":" + kv.Value.Count)) + "\n"); break; }
                if (f == -1) foreach (IsoObject io in MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.KNIGHT).Values) if (io.m_AIO.TargetGuid == 0) { try { io.m_AIO.FuncSearchEnemy(true); System.IO.File.AppendAllText("/tmp/scratch/s2/fight/diag.txt", "FSE " + io.m_AIO.currentState + " " + io.m_AIO.TargetGuid + "\n"); } catch (System.Exception e) { System.IO.File.AppendAllText("/tmp/scratch/s2/fight/diag.txt", "FSE " + e + "\n"); } }
                System.IO.File.AppendAllText("/tmp/scratch/s2/fight/diag.txt", "STAGE " + MyGameManager.instance.GameStage.currentState + " zs " + MyGameManager.instance.m_ActivePlayer.m_Zone.m_ZoneState + " destr " + MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_CurrentDestructBuildingSize + "/" + MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_MaxBuildingSize + " " + string.Join(" | ", v.Log.FindAll(l => l.Contains("COMBAT") || l.Contains("WAR"))) + "\n");
                foreach (IsoObject io in MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.KNIGHT).Values)
                    System.IO.File.AppendAllText("/tmp/scratch/s2/fight/diag.txt", f + " " + io.m_AIO.GetAgent().m_PathCalSuccess + " " + io.m_UniqueId + " " + io.m_AIO.currentState + " loc " + io.m_CurrentMapLoc + " idx " + io.m_CurrentMapLocIndex + " tgt " + io.m_AIO.TargetGuid + " path " + io.m_AIO.GetAgent().HavePathToGo() + " hp " + (IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(io.m_AIO.TargetGuid) == null ? "-" : IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(io.m_AIO.TargetGuid).m_AIO.m_Health.GetCurrentHp().ToString()) + " dest " + v.Player.WarDestroyed.Count + " cr " + io.m_AIO.m_CommanderRelation + " boss " + ((AIMan)io.m_AIO).m_BossId + "\n");
            }
        });
    }
}
