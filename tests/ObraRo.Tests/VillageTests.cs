using System.Linq;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class VillageTests
    {
        /// <summary>The player picks a building in the shop's building page: its placement cursor shows at the screen's centre.</summary>
        static SelectManager PickInShop(global::ObjectTypeEnum type)
        {
            MyUIManager.instance.OpenBuildingShopWindow(null);
            Shop shop = MyUIManager.instance.mShopWin;
            shop.OnShopItemSelected(shop.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == type));
            return MyUIManager.instance.m_SelectManager;
        }

        static string[] Notices()
        {
            return Object.FindObjectsOfType<UIMsgBox>().Where(m => m.name.StartsWith("NoticeMsg_")).Select(m => m.m_LabelMsg.GetComponent<UILabel>().text).ToArray();
        }

        /// <summary>The server logs a line like this (it writes its line after doing the work: wait for it).</summary>
        static bool Logged(Village v, System.Func<string, bool> line)
        {
            return v.Until(() => { lock (v.Log) return v.Log.Any(line); });
        }

        /// <summary>Runs frames until done() (at most frames of them), for a test with its own server.</summary>
        static bool Until(System.Func<bool> done, int frames = 600)
        {
            ObraRoStart.Program.Frames(frames, done);
            return done();
        }

        /// <summary>The player places the building its cursor shows (the OK button beside it).</summary>
        static void PlaceAtCursor()
        {
            MyUIManager.instance.m_SelectManager.OnBuildOKClick(null);
        }

        [Fact]
        public void BuildFromTheShop()
        {
            Village.Run(v =>
            {
                // A lumber mill (150 gold) from the shop's building page, placed where its cursor
                // shows: the server takes the gold and keeps it under construction, and the client
                // re-keys its object to the server's id (as the village's objects are keyed when loaded).
                SelectManager sm = PickInShop(global::ObjectTypeEnum.RSC_MINE_LUMBER);
                Assert.NotNull(sm.m_CurBuildObj);
                PlaceAtCursor();
                Assert.True(v.Until(() => v.Player.Buildings.Any(b => b.Type == 1102 && b.Busy)));
                Assert.Equal(850, v.Player.Gold);
                GameServer.Building mine = v.Player.Buildings.First(b => b.Type == 1102);
                ulong key = GenerateID.MakeGuid((ulong)mine.Id, Relation.OWN, mine.Type);
                Assert.True(v.Until(() => IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(key) != null));
                Assert.Equal(850, MyGameManager.instance.m_ActivePlayer.m_Gold);
                // Its 10 s build time runs on the real clock; then the client tells the server it is done.
                Assert.True(v.Until(() => !mine.Busy, 20000));
                AIObject built = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(key).m_AIO;
                Assert.True(v.Until(() => built.IsComprehensiveIdleState()));
            });
        }

        [Fact]
        public void ABuildUnderWayIsKeptAcrossARelogin()
        {
            Village.Run(v =>
            {
                // A lumber mill (10 s to build) from the shop; while it builds the player logs in
                // again (MyGameManager.TryRelogin): the village the server gives shows it under way
                // with the time it has left.
                PickInShop(global::ObjectTypeEnum.RSC_MINE_LUMBER);
                PlaceAtCursor();
                Assert.True(v.Until(() => v.Player.Buildings.Any(b => b.Type == 1102 && b.Busy)));
                GameServer.Building mine = v.Player.Buildings.First(b => b.Type == 1102);
                Village.Relogin();
                AIObject built = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)mine.Id, Relation.OWN, mine.Type));
                double left = (mine.WorkEnd - System.DateTime.UtcNow).TotalSeconds;
                Assert.True(left > 1 && mine.Busy);
                Assert.Equal((int)AIBuilding.AIBuildingStates.BSelfBuild, built.GetCurrentStateToInt());
                Assert.InRange(built.GetRealRemainedTime(), (int)left - 1, (int)left + 2);
                // It ends at its time on both sides (the server takes no end before it).
                Assert.True(v.Until(() => !mine.Busy, 20000));
                Assert.True(System.DateTime.UtcNow >= mine.WorkEnd.AddSeconds(-2));
                Assert.True(v.Until(() => built.IsComprehensiveIdleState()));
                Assert.DoesNotContain(Object.FindObjectsOfType<RMsgBox>(), b => b.gameObject.activeInHierarchy);
            });
        }

        /// <summary>The open confirmation with a price (a copy of MsgBoxManager's simple window) is clicked OK.</summary>
        static void ConfirmOk()
        {
            OKSimpleWindow box = Object.FindObjectsOfType<OKSimpleWindow>().Last(w => w.gameObject.activeInHierarchy);
            box.gameObject.SendMessage("OnOkBtnClick", box.gameObject);
        }

        [Fact]
        public void FinishABuildingNowWithGems()
        {
            Village.Run(v =>
            {
                PickInShop(global::ObjectTypeEnum.RSC_MINE_LUMBER);
                PlaceAtCursor();
                Assert.True(v.Until(() => v.Player.Buildings.Any(b => b.Type == 1102 && b.Busy)));
                GameServer.Building mine = v.Player.Buildings.First(b => b.Type == 1102);
                AIObject built = null;
                Assert.True(v.Until(() => (built = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)mine.Id, Relation.OWN, mine.Type))) != null
                    && built.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BSelfBuild));
                // The new building stays selected after its build reply; the player finishes it now
                // and confirms the price in gems.
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                Assert.Same(built, sm.m_CurrentTarget);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonCompleteBuild);
                int gems = v.Player.Gem, price = MyUIManager.instance.CalcNeedGemForTime(built.GetRealRemainedTime());
                Assert.True(v.Until(() => Object.FindObjectsOfType<OKSimpleWindow>().Any(w => w.gameObject.activeInHierarchy), 30));
                ConfirmOk();
                Assert.True(v.Until(() => !mine.Busy));
                Assert.Equal(gems - price, v.Player.Gem);
                Assert.True(Logged(v, l => l.Contains("BUILD_REDUCEFINISHTIME_REQ") && l.Contains("ret=RET_SUCCESS")));
                Assert.True(v.Until(() => built.IsComprehensiveIdleState()));
                Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCurrentCash());
            });
        }

        [Fact]
        public void BuildBeyondTheCastleLevelsLimitGivesTheClientsMessage()
        {
            Village.Run(v =>
            {
                PickInShop(global::ObjectTypeEnum.RSC_MINE_LUMBER);
                PlaceAtCursor();
                Assert.True(v.Until(() => v.Player.Buildings.Any(b => b.Type == 1102)));
                // A castle of level 1 allows one lumber mill (BuildNumberXmlDb): the second is refused
                // with the client's message before any cursor or request.
                Assert.Null(PickInShop(global::ObjectTypeEnum.RSC_MINE_LUMBER).m_CurBuildObj);
                string[] full = { Localization.instance.Get("ERR_Build_ObjType_Full"), Localization.instance.Get("ERR_Build_ClassType_Full") };
                Assert.Contains(Notices(), n => full.Contains(n));
                v.Until(() => false, 30);
                Assert.Single(v.Player.Buildings, b => b.Type == 1102);
            });
        }

        [Fact]
        public void UpgradeTheCastle()
        {
            Village.Run(v =>
            {
                // The castle's upgrade costs 800 lumber (ObjectLevelXmlDb): a request that pays 100
                // (as a client with another price would send it) is refused, the client shows its
                // restart box, and nothing is taken.
                GameServer.Building castle = v.Player.Buildings.First(b => b.Type == 9);
                AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)castle.Id, Relation.OWN, castle.Type));
                GamePacketSend.instance.SendUpgradeRequest(ai.m_IO, RscTypeEnum.RSC_LUMBER, 100, 0, 0, 0, 100, null);
                Assert.True(v.Until(() => Object.FindObjectsOfType<RMsgBox>().Any(b => b.gameObject.activeInHierarchy), 60));
                Assert.True(Logged(v, l => l.Contains("UPGRADEBUILDING_REQ") && l.Contains("errorCode=ERR_Packet_NotEnough_Rsc")));
                Assert.Equal(1, castle.Level);
                Assert.Equal(1000, v.Player.Elixir);
                // The player selects the castle, opens its upgrade window and upgrades it for 800 lumber.
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonUpgrade);
                BuildingEnchantWindow win = MyUIManager.instance.BuildingEnchantWin;
                Assert.True(v.Until(() => win.gameObject.activeInHierarchy, 30));
                // Its cost widget shown in plus mode (as the shop's gem row shows a bonus) stays so
                // when the silos change.
                ResourceCostUI cost = win.m_UpgradeCostUIGO.GetComponent<ResourceCostUI>();
                cost.SetChangedCost(RscTypeEnum.RSC_CASH, 300, 330, string.Empty, true, true);
                MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer);
                Assert.True(cost.m_LabelCost.activeSelf && cost.m_LabelPlusCost.activeSelf && !cost.m_LabelPostDcCost.activeSelf);
                // A struck-through or plain cost drawn next (the window's own price) hides the plus label.
                cost.SetChangedCost(RscTypeEnum.RSC_LUMBER, 800, 700, string.Empty);
                Assert.False(cost.m_LabelPlusCost.activeSelf);
                cost.SetChangedCost(RscTypeEnum.RSC_CASH, 300, 330, string.Empty, true, true);
                cost.SetChangedCost(RscTypeEnum.RSC_LUMBER, 800, 800, string.Empty);
                Assert.False(cost.m_LabelPlusCost.activeSelf);
                win.StartCoroutine("OnUpgradeBtnClick", win.gameObject);
                Assert.True(v.Until(() => castle.Level == 2 && !castle.Busy, 300));
                Assert.Equal(200, v.Player.Elixir);
                Assert.True(v.Until(() => ai.Level == 2 && ai.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BIdle, 300));
            });
        }

        [Fact]
        public void CollectFromAMineIntoTheSilos()
        {
            Village.Run(v =>
            {
                // The village's gold mine holds 300 gathered gold: the player selects it and collects.
                GameServer.Building mine = v.Player.Buildings.First(b => b.Type == 1100);
                AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)mine.Id, Relation.OWN, mine.Type));
                Assert.Equal(300, ai.m_Counter);
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonCollectMine);
                Assert.True(v.Until(() => mine.Counter == 0));
                Assert.Equal(1300, v.Player.Gold);
                Assert.Equal(0, ai.m_Counter);
                Assert.Equal(1300, MyGameManager.instance.m_ActivePlayer.m_Gold);
                v.Until(() => false, 30);
                Assert.Equal(1000, MyGameManager.instance.m_ActivePlayer.m_Lumber);
                Assert.DoesNotContain(Object.FindObjectsOfType<RMsgBox>(), b => b.gameObject.activeInHierarchy);
                // A lumber mill holding 200 lumber (the server's, seen at a relogin): collected, the
                // lumber goes into the lumber silo and the player's lumber; his gems stay.
                GameServer.Building mill = v.Player.Add((int)global::ObjectTypeEnum.RSC_MINE_LUMBER, 26, 26, 1);
                mill.Counter = 200;
                Village.Relogin();
                ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)mill.Id, Relation.OWN, mill.Type));
                sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonCollectMine);
                Assert.True(v.Until(() => mill.Counter == 0));
                v.Until(() => false, 30);
                Assert.Equal(1200, v.Player.Elixir);
                Assert.Equal(1200, MyGameManager.instance.m_ActivePlayer.m_Lumber);
                Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCash());
                Assert.DoesNotContain(Object.FindObjectsOfType<RMsgBox>(), b => b.gameObject.activeInHierarchy);
            });
        }

        [Fact]
        public void UpgradeAMineThatHoldsGold()
        {
            Village.Run(v =>
            {
                // The castle goes to level 2 (800 lumber, at once), which lets the gold mine, holding
                // 300 gathered gold, be upgraded (300 lumber: the 200 left and gems for the rest).
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                BuildingEnchantWindow win = MyUIManager.instance.BuildingEnchantWin;
                GameServer.Building castle = v.Player.Buildings.First(b => b.Type == 9), mine = v.Player.Buildings.First(b => b.Type == 1100);
                AIObject castleAi = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)castle.Id, Relation.OWN, castle.Type));
                sm.RegisterSelected(castleAi);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonUpgrade);
                Assert.True(v.Until(() => win.gameObject.activeInHierarchy, 30));
                win.StartCoroutine("OnUpgradeBtnClick", win.gameObject);
                Assert.True(v.Until(() => castle.Level == 2 && castleAi.Level == 2 && castleAi.IsComprehensiveIdleState()));
                sm.RegisterSelected(null);
                // The mine's upgrade collects its gold first (the request names the gold silos),
                // then upgrades: both sides keep the gold and no lumber, and no restart box shows.
                AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)mine.Id, Relation.OWN, mine.Type));
                sm.RegisterSelected(ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonUpgrade);
                Assert.True(v.Until(() => win.gameObject.activeInHierarchy, 30));
                win.StartCoroutine("OnUpgradeBtnClick", win.gameObject);
                Assert.True(v.Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.m_NEnoughMoneyWindow.activeInHierarchy), 30));
                PopupSpecialWindow offer = Object.FindObjectsOfType<PopupSpecialWindow>().Single(w => w.m_NEnoughMoneyWindow.activeInHierarchy);
                offer.SendMessage("OnOKBtn", offer.gameObject);
                Assert.True(v.Until(() => mine.Busy && mine.Level == 2 && mine.Counter == 0));
                v.Until(() => false, 30);
                Assert.Equal(1300, v.Player.Gold);
                Assert.Equal(0, v.Player.Elixir);
                Assert.Equal(1300, MyGameManager.instance.m_ActivePlayer.m_Gold);
                Assert.Equal(0, MyGameManager.instance.m_ActivePlayer.m_Lumber);
                Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCash());
                Assert.DoesNotContain(Object.FindObjectsOfType<RMsgBox>(), b => b.gameObject.activeInHierarchy);
                // The player logs in again mid-way: the village shows the mine at level 1, upgrading,
                // with the time it has left.
                Village.Relogin();
                ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)mine.Id, Relation.OWN, mine.Type));
                double left = (mine.WorkEnd - System.DateTime.UtcNow).TotalSeconds;
                Assert.True(left > 1 && mine.Busy);
                Assert.Equal(1, ai.Level);
                Assert.Equal((int)AIBuilding.AIBuildingStates.BUpgrade, ai.GetCurrentStateToInt());
                Assert.InRange(ai.GetRealRemainedTime(), (int)left - 1, (int)left + 2);
                // The upgrade ends at the data's time (20 s, not at the mine's first 5 s batch): both
                // sides hold the mine at level 2 and idle, and it gathers gold again.
                Assert.True(v.Until(() => !mine.Busy && ai.Level == 2 && ai.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BProduceRsc, 30000));
                Assert.Equal(2, mine.Level);
                Assert.True(v.Until(() => ai.m_Counter > 0, 30000));
                Assert.DoesNotContain(Object.FindObjectsOfType<RMsgBox>(), b => b.gameObject.activeInHierarchy);
            });
        }

        [Fact]
        public void MoveABuilding()
        {
            Village.Run(v =>
            {
                // The player picks up the hut, drags it to free cells and lets go there: the server
                // keeps the new place, and the cells it left are free again.
                GameServer.Building hut = v.Player.Buildings.First(b => b.Type == 14);
                AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)hut.Id, Relation.OWN, hut.Type));
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(ai);
                Vector2 to = new Vector2(34, 20);
                Assert.True(sm.IsMoveEnable(to));
                sm.StartMove(to);
                sm.KeepCurMove(to);
                Assert.True(v.Until(() => hut.X == 34 && hut.Y == 20));
                Assert.Equal(to, ai.m_IO.m_CurrentMapLocIndex);
                Assert.True(sm.IsMoveEnable(new Vector2(26, 20)));
                // The castle's cells are taken: the hut can't be put there.
                Assert.False(sm.IsMoveEnable(new Vector2(20, 20)));
            });
        }

        [Fact]
        public void BuildWithoutEnoughGemsGivesTheClientsMessage()
        {
            Village.Run(v =>
            {
                // A second hut costs 250 gems; the player has 100: the client opens its not-enough-gems
                // box (to the gem shop) and asks the server nothing.
                PickInShop(global::ObjectTypeEnum.HUT);
                PlaceAtCursor();
                Assert.True(v.Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy && w.m_NEnoughGotoShopWindow.activeSelf), 30));
                v.Until(() => false, 30);
                lock (v.Log) Assert.DoesNotContain(v.Log, l => l.Contains("BUILD_BUILDING_REQ"));
                Assert.Equal(100, v.Player.Gem);
                Assert.Single(v.Player.Buildings, b => b.Type == 14);
            });
        }

        [Fact]
        public void CancelAnUpgrade()
        {
            Village.Run(v =>
            {
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                BuildingEnchantWindow win = MyUIManager.instance.BuildingEnchantWin;
                // The castle goes to level 2 (at once), which lets the lumber silo be upgraded (600 gold, 40 s).
                foreach (int type in new[] { 9, 1202 })
                {
                    GameServer.Building b = v.Player.Buildings.First(o => o.Type == type);
                    AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)b.Id, Relation.OWN, b.Type));
                    sm.RegisterSelected(target);
                    sm.SendMessage("OnSelectButtonClick", sm.m_ButtonUpgrade);
                    Assert.True(v.Until(() => win.gameObject.activeInHierarchy, 30));
                    win.StartCoroutine("OnUpgradeBtnClick", win.gameObject);
                    Assert.True(v.Until(() => b.Level == 2 && (type == 1202 || target.Level == 2 && target.IsComprehensiveIdleState())));
                    sm.RegisterSelected(null);
                }
                GameServer.Building silo = v.Player.Buildings.First(o => o.Type == 1202);
                AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)silo.Id, Relation.OWN, silo.Type));
                Assert.True(v.Until(() => ai.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BUpgrade));
                Assert.Equal(400, v.Player.Gold);
                // The player gives the upgrade up: a tenth of its price comes back, the level stays.
                sm.RegisterSelected(ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonCancel);
                Assert.True(v.Until(() => Object.FindObjectsOfType<OKSimpleWindow>().Any(w => w.gameObject.activeInHierarchy), 30));
                ConfirmOk();
                Assert.True(v.Until(() => !silo.Busy));
                Assert.Equal(1, silo.Level);
                Assert.Equal(460, v.Player.Gold);
                Assert.True(v.Until(() => ai.IsComprehensiveIdleState() && ai.Level == 1));
            });
        }

        [Fact]
        public void RemoveATree()
        {
            Village.Run(v =>
            {
                // The village's tree (100 gold to remove, 10 s, 5 gems found): the player selects it
                // and removes it.
                GameServer.Building tree = v.Player.Env.Single();
                AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)tree.Id, Relation.OWN, tree.Type));
                Assert.NotNull(ai);
                v.Until(() => false, 10); // the village shows (its objects start) before the player taps
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonRemoveEnv);
                Assert.True(v.Until(() => tree.Busy));
                Assert.Equal(900, v.Player.Gold);
                // The player logs in again mid-way: the village the server gives shows the removal
                // under way with the time it has left, and it ends at its time on both sides.
                Village.Relogin();
                ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)tree.Id, Relation.OWN, tree.Type));
                Assert.Equal((int)AIEnv.AIEnvStates.ERemove, ai.GetCurrentStateToInt());
                double left = (tree.WorkEnd - System.DateTime.UtcNow).TotalSeconds;
                Assert.True(left > 1);
                Assert.InRange(ai.GetRealRemainedTime(), (int)left - 1, (int)left + 2);
                Assert.True(v.Until(() => v.Player.Env.Count == 0, 20000)); // its 10 s, on the real clock
                Assert.True(System.DateTime.UtcNow >= tree.WorkEnd.AddSeconds(-2));
                Assert.Equal(105, v.Player.Gem);
                Assert.True(v.Until(() => IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)tree.Id, Relation.OWN, tree.Type)) == null));
                Assert.Equal(105, MyGameManager.instance.m_ActivePlayer.GetCurrentCash());
                Assert.Equal(900, MyGameManager.instance.m_ActivePlayer.m_Gold);
                Assert.DoesNotContain(Object.FindObjectsOfType<RMsgBox>(), b => b.gameObject.activeInHierarchy);
            });
        }

        /// <summary>The village's walls (FENCE) the server keeps, with the client's object of each.</summary>
        static (GameServer.Building b, AIObject ai)[] Walls(Village v)
        {
            return v.Player.Buildings.Where(b => b.Type == 7).Select(b => (b, IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)b.Id, Relation.OWN, b.Type))))
                .OrderBy(w => w.Item2.m_IO.m_CurrentMapLocIndex.x).ToArray();
        }

        /// <summary>A static object stands on the cell (x, y) of the village's map.</summary>
        static bool Taken(int x, int y)
        {
            IsoObjectLayer layer = IsoMapManager.m_ObjectLayer;
            return layer.m_ObjectCell[x + y * (int)layer.TILE_COUNT.x].IsOccupied(0);
        }

        /// <summary>Three walls in a row from the shop's defence page: after each, the next wall's cursor shows beside it.</summary>
        static void BuildThreeWalls(Village v)
        {
            MyUIManager.instance.OpenShopWin(null, ShopCategory.SHOP_CATEGORY_BUILDING_DEFENCE);
            Shop shop = MyUIManager.instance.mShopWin;
            shop.OnShopItemSelected(shop.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == global::ObjectTypeEnum.FENCE));
            for (int n = 1; n <= 3; n++)
            {
                PlaceAtCursor();
                Assert.True(v.Until(() => v.Player.Buildings.Count(b => b.Type == 7) == n && MyUIManager.instance.m_SelectManager.m_CurBuildObj != null));
            }
            MyUIManager.instance.m_SelectManager.OnBuildCancelClick(null);
            v.Until(() => false, 10); // the cursor's wall leaves the map
        }

        [Fact]
        public void BuildAndMoveWalls()
        {
            Village.Run(v =>
            {
                // Three walls (50 gold each, built at once) placed one after the other, each
                // cursor beside the last wall: their cells are taken.
                BuildThreeWalls(v);
                var walls = Walls(v);
                Assert.Equal(new[] { new Vector2(28, 28), new Vector2(30, 28), new Vector2(32, 28) }, walls.Select(w => w.ai.m_IO.m_CurrentMapLocIndex));
                Assert.All(walls, w => Assert.False(w.b.Busy));
                Assert.Equal(850, v.Player.Gold);
                Assert.True(Taken(29, 29) && Taken(33, 28));
                // The player picks the middle wall and its row, and drags the row 4 cells down
                // (MOVEMULTIWALL): the server keeps the new places, the old cells are free.
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(walls[1].ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonSelectWallsInRow);
                Assert.Equal(3, sm.m_SelectedWalls.Count);
                Assert.Equal(SelectEnum.MOVE_WALL, sm.m_SelectEnum);
                sm.SetBaseWallPos();
                sm.MoveSelectedWall(new Vector2(0, -4), true);
                sm.MoveSelectedWall(new Vector2(0, -4), false);
                Assert.True(v.Until(() => walls.All(w => w.b.Y == 32)));
                Assert.Equal(new[] { 28, 30, 32 }, walls.Select(w => w.b.X));
                Assert.True(Logged(v, l => l.Contains("MOVEMULTIWALL_REQ") && l.Contains("ret=RET_SUCCESS")));
                Assert.False(Taken(29, 29) || Taken(33, 28));
                Assert.True(Taken(29, 33) && Taken(33, 32));
                // The row turned about the picked wall (its rotate button) stands as a column.
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonRotateWalls);
                Assert.True(v.Until(() => walls.All(w => w.b.X == 30)));
                Assert.Equal(new[] { 30, 32, 34 }, walls.Select(w => w.b.Y).OrderBy(y => y));
                Assert.False(Taken(28, 32) || Taken(33, 32));
                // One wall alone (OPENWALL) to free cells.
                var last = walls.First(w => w.b.Y == 34);
                sm.RegisterSelected(null);
                sm.RegisterSelected(last.ai);
                Vector2 to = new Vector2(26, 36);
                Assert.True(sm.IsMoveEnable(to));
                sm.StartMove(to);
                sm.KeepCurMove(to);
                Assert.True(v.Until(() => last.b.Y == 36 && last.b.X == 26));
                Assert.Equal(to, last.ai.m_IO.m_CurrentMapLocIndex);
                Assert.False(Taken(30, 34));
                Assert.True(Taken(27, 37));
            });
        }

        [Fact]
        public void UpgradeARowOfWalls()
        {
            Village.Run(v =>
            {
                // Walls of level 2 need a castle of level 2 (at once, 800 lumber).
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                GameServer.Building castle = v.Player.Buildings.First(b => b.Type == 9);
                AIObject castleAi = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)castle.Id, Relation.OWN, castle.Type));
                sm.RegisterSelected(castleAi);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonUpgrade);
                BuildingEnchantWindow win = MyUIManager.instance.BuildingEnchantWin;
                Assert.True(v.Until(() => win.gameObject.activeInHierarchy, 30));
                win.StartCoroutine("OnUpgradeBtnClick", win.gameObject);
                Assert.True(v.Until(() => castle.Level == 2 && castleAi.Level == 2 && castleAi.IsComprehensiveIdleState()));
                sm.RegisterSelected(null);
                // Three walls; the row picked and upgraded with its upgrade button (100 gold each):
                // UPGRADEMULTIWALL, level 2 on both sides.
                BuildThreeWalls(v);
                var walls = Walls(v);
                sm.RegisterSelected(walls[0].ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonSelectWallsInRow);
                Assert.Equal(3, sm.m_SelectedWalls.Count);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonUpdradeMultiWalls);
                Assert.True(v.Until(() => walls.All(w => w.b.Level == 2)));
                Assert.Equal(1000 - 150 - 300, v.Player.Gold);
                Assert.True(v.Until(() => walls.All(w => w.ai.Level == 2 && w.ai.IsComprehensiveIdleState()) && !MyUIManager.instance.m_bNetLock));
                Assert.Equal(v.Player.Gold, MyGameManager.instance.m_ActivePlayer.m_Gold);
            });
        }

        [Fact]
        public void UpgradingWallsBeyondTheCastlesLevelGivesTheClientsMessage()
        {
            Village.Run(v =>
            {
                // Walls of level 2 need a castle of level 2; the castle is at 1: the row's upgrade
                // button gives the client's notice, nothing is asked or paid.
                BuildThreeWalls(v);
                var walls = Walls(v);
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(walls[0].ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonSelectWallsInRow);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonUpdradeMultiWalls);
                string needed = string.Format(Localization.instance.Get("ERR_UPGRADE_NEEDS_CastleLevel1"), 2);
                Assert.True(v.Until(() => Notices().Contains(needed), 30));
                v.Until(() => false, 30);
                lock (v.Log) Assert.DoesNotContain(v.Log, l => l.Contains("UPGRADEMULTIWALL_REQ"));
                Assert.All(walls, w => Assert.Equal(1, w.b.Level));
                Assert.Equal(850, v.Player.Gold);
                Assert.Equal(850, MyGameManager.instance.m_ActivePlayer.m_Gold);
            });
        }

        [Fact]
        public void SellAWall()
        {
            Village.Run(v =>
            {
                // A wall built and sold (its sell button, the sell window's OK): SELLBUILDING; it
                // leaves the server, the map, the player's object list, and its cells are free.
                BuildThreeWalls(v);
                var wall = Walls(v)[0];
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(wall.ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonSell);
                SellWindow win = MyUIManager.instance.mSellWin;
                win.StartCoroutine("OnSellBtn", win.gameObject);
                Assert.True(v.Until(() => !v.Player.Buildings.Contains(wall.b)));
                Assert.True(v.Until(() => IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)wall.b.Id, Relation.OWN, 7)) == null));
                Assert.Equal(2, MyGameManager.instance.m_ActivePlayer.czt.Values.Count(io => io.m_AIO.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.FENCE));
                Assert.False(Taken(29, 29));
            });
        }

        [Fact]
        public void RearrangeTheVillageInEditMode()
        {
            Village.Run(v =>
            {
                // The player turns edit mode on from the hut's menu, moves the hut and the gold
                // mine (nothing goes to the server while arranging), saves (EDITBUILDING: the server
                // keeps both places) and leaves edit mode with the new layout.
                GameServer.Building hut = v.Player.Buildings.First(b => b.Type == 14), mine = v.Player.Buildings.First(b => b.Type == 1100);
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)hut.Id, Relation.OWN, hut.Type)));
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonArrangeModeOn);
                Assert.True(sm.m_bArrangeMode);
                foreach (var (b, to) in new[] { (hut, new Vector2(34, 20)), (mine, new Vector2(28, 24)) })
                {
                    sm.RegisterSelected(IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)b.Id, Relation.OWN, b.Type)));
                    sm.StartMove(to);
                    sm.KeepCurMove(to);
                }
                v.Until(() => false, 10);
                Assert.Equal(26, hut.X);
                ArrangeHud hud = sm.m_ArrangeHudObj.GetComponent<ArrangeHud>();
                hud.SendMessage("OnSaveBtn", hud.gameObject);
                Assert.True(v.Until(() => hut.X == 34 && hut.Y == 20 && mine.X == 28 && mine.Y == 24));
                Assert.True(Logged(v, l => l.Contains("EDITBUILDING_REQ") && l.Contains("m_enCode=RET_SUCCESS")));
                Assert.Contains("Saved", Notices());
                hud.SendMessage("OnEditModeOffBtn", hud.gameObject);
                Assert.False(sm.m_bArrangeMode);
                Assert.True(Taken(35, 21) && Taken(31, 27));
                Assert.False(Taken(26, 20) || Taken(21, 27));
            });
        }

        [Fact]
        public void LeavingEditModeUnsavedPutsTheVillageBack()
        {
            Village.Run(v =>
            {
                // The hut moved in edit mode, then edit mode left without saving: the client asks
                // (its ok/cancel box), and on OK the hut is back where it was; nothing was sent.
                GameServer.Building hut = v.Player.Buildings.First(b => b.Type == 14);
                AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)hut.Id, Relation.OWN, hut.Type));
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonArrangeModeOn);
                sm.RegisterSelected(ai);
                sm.StartMove(new Vector2(34, 20));
                sm.KeepCurMove(new Vector2(34, 20));
                Assert.Equal(new Vector2(34, 20), ai.m_IO.m_CurrentMapLocIndex);
                ArrangeHud hud = sm.m_ArrangeHudObj.GetComponent<ArrangeHud>();
                hud.SendMessage("OnEditModeOffBtn", hud.gameObject);
                PopupMsgBox box = MyUIManager.instance.m_PopupMsgBox.GetComponent<PopupMsgBox>();
                Assert.True(box.gameObject.activeInHierarchy);
                box.OnOKBtn(box.m_OKBtn);
                Assert.False(sm.m_bArrangeMode);
                Assert.Equal(new Vector2(26, 20), ai.m_IO.m_CurrentMapLocIndex);
                Assert.True(Taken(27, 21));
                Assert.False(Taken(35, 21));
                v.Until(() => false, 30);
                lock (v.Log) Assert.DoesNotContain(v.Log, l => l.Contains("EDITBUILDING_REQ") || l.Contains("OPENWALL_REQ"));
                Assert.Equal(26, hut.X);
            });
        }

        [Fact]
        public void ClearTheVillageAndLayItOutAgain()
        {
            Village.Run(v =>
            {
                // In edit mode the player clears the village (every building into the tray), takes
                // each out again and puts it down, the hut and the gold mine elsewhere; saving sends
                // the two that moved.
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                GameServer.Building hut = v.Player.Buildings.First(b => b.Type == 14);
                sm.RegisterSelected(IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)hut.Id, Relation.OWN, hut.Type)));
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonArrangeModeOn);
                ArrangeHud hud = sm.m_ArrangeHudObj.GetComponent<ArrangeHud>();
                hud.SendMessage("ClearZone");
                Assert.False(Taken(21, 21) || Taken(27, 21));
                var places = v.Player.Buildings.ToDictionary(b => b, b => b == hut ? new Vector2(34, 20) : b.Type == 1100 ? new Vector2(28, 24) : new Vector2(b.X, b.Y));
                foreach (var (b, to) in places.Select(kv => (kv.Key, kv.Value)))
                {
                    AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)b.Id, Relation.OWN, b.Type));
                    hud.CreateIsoItem(hud.GetArrangeItemBtn(ai.m_AIRecord.m_ObjectTypeEnum, ai.Level).gameObject);
                    Assert.Same(ai, sm.m_CurrentTarget);
                    sm.StartMove(to);
                    sm.KeepCurMove(to);
                }
                hud.SendMessage("OnSaveBtn", hud.gameObject);
                Assert.True(Logged(v, l => l.Contains("EDITBUILDING_REQ") && l.Contains("m_enCode=RET_SUCCESS")));
                Assert.True(places.All(kv => kv.Key.X == kv.Value.x && kv.Key.Y == kv.Value.y));
                Assert.True(Taken(21, 21) && Taken(35, 21) && Taken(31, 27));
            });
        }

        [Fact]
        public void DrawALineOfWallsInEditMode()
        {
            Village.Run(v =>
            {
                // Three walls; in edit mode the village is cleared into the tray. The player puts one
                // wall down, then draws from it (the fence drag): the tray's other two walls stand in
                // a line beside it. The rest goes back where it was; saving sends the walls' places.
                BuildThreeWalls(v);
                var walls = Walls(v);
                // The player's object list holds each new wall under its server id.
                Assert.All(walls, w => Assert.Same(w.ai.m_IO, MyGameManager.instance.m_ActivePlayer.czt[w.ai.m_IO.m_UniqueId]));
                Assert.Equal(3, MyGameManager.instance.m_ActivePlayer.czt.Values.Count(io => io.m_AIO.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.FENCE));
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(walls[0].ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonArrangeModeOn);
                ArrangeHud hud = sm.m_ArrangeHudObj.GetComponent<ArrangeHud>();
                hud.SendMessage("ClearZone");
                Assert.Equal(3, hud.GetSlotStack(global::ObjectTypeEnum.FENCE, 1));
                hud.CreateIsoItem(hud.GetArrangeItemBtn(global::ObjectTypeEnum.FENCE, 1).gameObject);
                Vector2 to = new Vector2(28, 34);
                sm.StartMove(to);
                sm.KeepCurMove(to);
                Assert.True(sm.IsFenceDragBuildStart(new Vector2(32, 34)));
                sm.BuildVirtualFence(new Vector2(32, 34));
                sm.OnEndTakeOutBuildFence();
                Assert.Equal(0, hud.GetSlotStack(global::ObjectTypeEnum.FENCE, 1));
                Assert.Equal(new[] { 28, 30, 32 }, walls.Select(w => (int)w.ai.m_IO.m_CurrentMapLocIndex.x).OrderBy(x => x));
                Assert.All(walls, w => Assert.Equal(34, (int)w.ai.m_IO.m_CurrentMapLocIndex.y));
                foreach (GameServer.Building b in v.Player.Buildings.Where(b => b.Type != 7))
                {
                    AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)b.Id, Relation.OWN, b.Type));
                    hud.CreateIsoItem(hud.GetArrangeItemBtn(ai.m_AIRecord.m_ObjectTypeEnum, ai.Level).gameObject);
                    sm.StartMove(new Vector2(b.X, b.Y));
                    sm.KeepCurMove(new Vector2(b.X, b.Y));
                }
                hud.SendMessage("OnSaveBtn", hud.gameObject);
                Assert.True(Logged(v, l => l.Contains("EDITBUILDING_REQ") && l.Contains("m_enCode=RET_SUCCESS")));
                Assert.All(walls, w => Assert.Equal(34, w.b.Y));
                Assert.Equal(new[] { 28, 30, 32 }, walls.Select(w => w.b.X).OrderBy(x => x));
                Assert.True(Taken(29, 35) && Taken(33, 34) && !Taken(29, 29));
            });
        }

        [Fact]
        public void StopRemovingADecoration()
        {
            Village.Run(v =>
            {
                // The player starts removing the village's tree (100 gold), then stops it with the
                // cancel button and confirms: the tree stays and its 100 gold come back.
                GameServer.Building tree = v.Player.Env.Single();
                AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)tree.Id, Relation.OWN, tree.Type));
                v.Until(() => false, 10);
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonRemoveEnv);
                Assert.True(v.Until(() => tree.Busy && ai.GetCurrentStateToInt() == (int)AIEnv.AIEnvStates.ERemove));
                Assert.Equal(900, v.Player.Gold);
                Assert.Same(ai, sm.m_CurrentTarget);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonCancel);
                Assert.True(v.Until(() => Object.FindObjectsOfType<OKSimpleWindow>().Any(w => w.gameObject.activeInHierarchy), 30));
                ConfirmOk();
                Assert.True(v.Until(() => !tree.Busy));
                Assert.Equal(1000, v.Player.Gold);
                Assert.True(Logged(v, l => l.Contains("BUILD_CANCELBUILD_REQ") && l.Contains("ret=RET_SUCCESS")));
                Assert.True(v.Until(() => ai.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BIdle));
                Assert.Equal(1000, MyGameManager.instance.m_ActivePlayer.m_Gold);
                Assert.Single(v.Player.Env);
            });
        }

        [Fact]
        public void AWallOnATakenCellGivesTheClientsMessage()
        {
            Village.Run(v =>
            {
                // A wall stands at the screen's centre; the next wall picked in the shop shows its
                // cursor there: OK is refused with the client's notice, and nothing is asked.
                MyUIManager.instance.OpenShopWin(null, ShopCategory.SHOP_CATEGORY_BUILDING_DEFENCE);
                Shop shop = MyUIManager.instance.mShopWin;
                GameObject wall = shop.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == global::ObjectTypeEnum.FENCE);
                shop.OnShopItemSelected(wall);
                PlaceAtCursor();
                Assert.True(v.Until(() => v.Player.Buildings.Any(b => b.Type == 7) && MyUIManager.instance.m_SelectManager.m_CurBuildObj != null));
                MyUIManager.instance.m_SelectManager.OnBuildCancelClick(null);
                MyUIManager.instance.OpenShopWin(null, ShopCategory.SHOP_CATEGORY_BUILDING_DEFENCE);
                shop.OnShopItemSelected(shop.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == global::ObjectTypeEnum.FENCE));
                Assert.Equal(Walls(v).Single().ai.m_IO.m_CurrentMapLocIndex, MyUIManager.instance.m_SelectManager.m_CurBuildObj.m_CurrentMapLocIndex);
                PlaceAtCursor();
                Assert.True(v.Until(() => Notices().Contains(Localization.instance.Get("ERR_Build_DisableArea")), 30));
                v.Until(() => false, 30);
                Assert.Single(v.Player.Buildings, b => b.Type == 7);
                lock (v.Log) Assert.Single(v.Log, l => l.Contains("BUILD_BUILDING_REQ"));
                Assert.Equal(950, v.Player.Gold);
            });
        }

        [Fact]
        public void ShortenABuildWithAnItem() => Village.Alone(() =>
        {
            // The player keeps an item that takes 5 s off a building's work for 10 gold (NORMALITEM0).
            var server = new GameServer.StandInServer { Log = s => { } };
            server.World.StartItems.Add(new[] { 7, (int)global::ObjectTypeEnum.NORMALITEM0, 1 });
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
            GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
            GameServer.Item held = player.Items.Single();
            // An arrow tower (500 gold, 60 s) from the shop's defence page; while it builds, the
            // player picks the item for it (the item window's answer,
            // SelectManager.OnSelectedReduceTimeItem): REDUCETIME.
            MyUIManager.instance.OpenShopWin(null, ShopCategory.SHOP_CATEGORY_BUILDING_DEFENCE);
            Shop shop = MyUIManager.instance.mShopWin;
            shop.OnShopItemSelected(shop.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == global::ObjectTypeEnum.ARROWTOWER));
            PlaceAtCursor();
            AIObject tower = null;
            Assert.True(Until(() => player.Buildings.Any(b => b.Type == 3) && (tower = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)player.Buildings.First(b => b.Type == 3).Id, Relation.OWN, 3))) != null
                && tower.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BSelfBuild));
            GameServer.Building built = player.Buildings.First(b => b.Type == 3);
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            GachaItem item = items.FindGachaItem((ulong)held.Id);
            Assert.Equal(global::ObjectTypeEnum.NORMALITEM0, item.m_ObjectType);
            Assert.Same(tower, MyUIManager.instance.m_SelectManager.m_CurrentTarget);
            MyUIManager.instance.m_SelectManager.OnSelectedReduceTimeItem(item);
            Assert.True(Until(() => player.Items.Count == 0));
            Assert.Equal(490, player.Gold);
            Assert.True(Until(() => items.FindGachaItem((ulong)held.Id) == null && MyGameManager.instance.m_ActivePlayer.m_Gold == 490));
            // Its build (ObjectLevelXmlDb) ends 5 s earlier on both sides: some 55 s are left.
            Assert.True(Until(() => tower.GetRealRemainedTime() <= 55));
            Assert.InRange(tower.GetRealRemainedTime(), 50, 55);
            Assert.InRange((built.WorkEnd - System.DateTime.UtcNow).TotalSeconds, 50, 56);
            Assert.True(built.Busy);
            Assert.Equal((int)AIBuilding.AIBuildingStates.BSelfBuild, tower.GetCurrentStateToInt());
            server.Stop();
        });

        /// <summary>The village's army camp, its window opened as the player opens it.</summary>
        static AIArmyCamp OpenCamp(Village v)
        {
            GameServer.Building camp = v.Player.Buildings.Single(b => b.Type == 10);
            AIArmyCamp ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)camp.Id, Relation.OWN, camp.Type)) as AIArmyCamp;
            v.Until(() => false, 10);
            MyUIManager.instance.OpenCampWindow(null, ai, true);
            return ai;
        }

        /// <summary>The camp window's button of a unit kind.</summary>
        static CampUnitButton UnitButton(global::ObjectTypeEnum type)
        {
            return MyUIManager.instance.mCampPopupWin.m_UnitItemIconSlot.Single(b => b.m_Item.m_ObjectType == type);
        }

        [Fact]
        public void TrainKnightsAndArrowmenInTheCamp()
        {
            Village.Run(v =>
            {
                // The village's camp trains knights and arrowmen (ProduceUnitXmlDb; none yet): the
                // player opens the camp window, presses the knight button three times (25 lumber
                // each) and the arrowman's twice (50 each), then fills the camp now with gems.
                AIArmyCamp ai = OpenCamp(v);
                CampPopupWindow win = MyUIManager.instance.mCampPopupWin;
                CampUnitButton knight = UnitButton(global::ObjectTypeEnum.KNIGHT), archer = UnitButton(global::ObjectTypeEnum.ARROWMAN);
                CampUnitButton[] presses = { knight, knight, knight, archer, archer };
                for (int i = 1; i <= presses.Length; i++)
                {
                    win.SendMessage("OnProduceUnitBtn", presses[i - 1].gameObject);
                    Assert.True(v.Until(() => ai.GetUsedQSize() == i));
                }
                Assert.Equal(825, MyGameManager.instance.m_ActivePlayer.m_Lumber);
                win.OnClickFillCamp();
                ConfirmOk();
                // The queue reaches the server (UNIT_BUILD), then the fill (IMMEDIATELY_UNIT_BUILD):
                // the units stand in the camp on both sides.
                Assert.True(v.Until(() => v.Player.Units[20] == 3 && v.Player.Units[5] == 2));
                Assert.Equal(0, v.Player.QueuedUnits[20] + v.Player.QueuedUnits[5]);
                Assert.Equal(825, v.Player.Elixir);
                Assert.Equal(825, MyGameManager.instance.m_ActivePlayer.m_Lumber);
                Assert.Equal(3, knight.m_Item.m_Stack);
                Assert.Equal(2, archer.m_Item.m_Stack);
                // They stand on the map by the camp.
                Assert.True(v.Until(() => Object.FindObjectsOfType<AIObject>().Count(a => a.m_AIRecord != null && a.m_ParentCampId == ai.m_IO.m_UniqueId && a.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.ARROWMAN) == 2));
                Assert.Empty(ai.m_ProducingUnits);
                Assert.True(v.Player.Gem < 100);
                Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCurrentCash());
            });
        }

        [Fact]
        public void KnightsFinishInTheCampAcrossARelogin()
        {
            Village.Run(v =>
            {
                // Two queued knights train 20 s each (on the real clock); the camp tells the server each new count.
                AIArmyCamp ai = OpenCamp(v);
                CampPopupWindow win = MyUIManager.instance.mCampPopupWin;
                CampUnitButton knight = UnitButton(global::ObjectTypeEnum.KNIGHT);
                for (int i = 1; i <= 2; i++)
                {
                    win.SendMessage("OnProduceUnitBtn", knight.gameObject);
                    Assert.True(v.Until(() => ai.GetUsedQSize() == i));
                }
                win.OnDeactive();
                Assert.True(v.Until(() => v.Player.QueuedUnits.ContainsKey(20) && v.Player.QueuedUnits[20] == 2));
                // The player logs in again mid-way: the camp trains on with the first knight's time left.
                Village.Relogin();
                ai = OpenCamp(v);
                double left = (v.Player.UnitEnd - System.DateTime.UtcNow).TotalSeconds;
                Assert.True(left > 1 && v.Player.QueuedUnits[20] == 2);
                Assert.Equal((int)AIBuilding.AIBuildingStates.BProduceSoldier, ai.GetCurrentStateToInt());
                Assert.Equal(2, ai.GetUsedQSize());
                Assert.InRange(ai.GetRealRemainedTime(), (int)left - 1, (int)left + 2);
                // Both end at their time: both knights in the camp on both sides.
                Assert.True(v.Until(() => v.Player.Units[20] == 2, 60000));
                Assert.True(System.DateTime.UtcNow >= v.Player.UnitEnd.AddSeconds(-2));
                Assert.Equal(0, v.Player.QueuedUnits[20]);
                Assert.True(v.Until(() => v.CampItem(global::ObjectTypeEnum.KNIGHT).m_Stack == 2 && ai.GetUsedQSize() == 0));
                Assert.DoesNotContain(Object.FindObjectsOfType<RMsgBox>(), b => b.gameObject.activeInHierarchy);
            });
        }

        [Fact]
        public void TrainingBeyondTheCampsRoomGivesTheClientsMessage()
        {
            Village.Run(v =>
            {
                // The level-1 camp holds 20 knights: the 21st press is refused with the client's notice.
                AIArmyCamp ai = OpenCamp(v);
                CampPopupWindow win = MyUIManager.instance.mCampPopupWin;
                GameObject knight = UnitButton(global::ObjectTypeEnum.KNIGHT).gameObject;
                for (int i = 1; i <= 20; i++)
                {
                    win.SendMessage("OnProduceUnitBtn", knight);
                    Assert.True(v.Until(() => ai.GetUsedQSize() == i));
                }
                win.SendMessage("OnProduceUnitBtn", knight);
                Assert.True(v.Until(() => Notices().Contains(Localization.instance.Get("ERR_UNIT_PRODUCE_SPACE_FULL"))));
                Assert.Equal(20, ai.GetUsedQSize());
                win.OnDeactive();
                Assert.True(v.Until(() => v.Player.QueuedUnits.ContainsKey(20) && v.Player.QueuedUnits[20] == 20));
                Assert.Equal(500, v.Player.Elixir);
            });
        }
    }
}
