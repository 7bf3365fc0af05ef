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
                // A gold mine (150 lumber) from the shop's building page, placed where its cursor
                // shows: the server takes the lumber and keeps it under construction, and the client
                // re-keys its object to the server's id (as the village's objects are keyed when loaded).
                SelectManager sm = PickInShop(global::ObjectTypeEnum.RSC_MINE_GOLD);
                Assert.NotNull(sm.m_CurBuildObj);
                PlaceAtCursor();
                Assert.True(v.Until(() => v.Player.Buildings.Any(b => b.Type == 1100 && b.Busy)));
                Assert.Equal(850, v.Player.Elixir);
                GameServer.Building mine = v.Player.Buildings.First(b => b.Type == 1100);
                ulong key = GenerateID.MakeGuid((ulong)mine.Id, Relation.OWN, mine.Type);
                Assert.True(v.Until(() => IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(key) != null));
                Assert.Equal(850, MyGameManager.instance.m_ActivePlayer.m_Lumber);
                // Its 10 s build time runs on the real clock; then the client tells the server it is done.
                Assert.True(v.Until(() => !mine.Busy, 20000));
                AIObject built = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(key).m_AIO;
                Assert.True(v.Until(() => built.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BIdle));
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
                PickInShop(global::ObjectTypeEnum.RSC_MINE_GOLD);
                PlaceAtCursor();
                Assert.True(v.Until(() => v.Player.Buildings.Any(b => b.Type == 1100 && b.Busy)));
                GameServer.Building mine = v.Player.Buildings.First(b => b.Type == 1100);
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
                Assert.Contains(v.Log, l => l.Contains("BUILD_REDUCEFINISHTIME_REQ") && l.Contains("ret=RET_SUCCESS"));
                Assert.True(v.Until(() => built.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BIdle));
                Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCurrentCash());
            });
        }

        [Fact]
        public void BuildBeyondTheCastleLevelsLimitGivesTheClientsMessage()
        {
            Village.Run(v =>
            {
                PickInShop(global::ObjectTypeEnum.RSC_MINE_GOLD);
                PlaceAtCursor();
                Assert.True(v.Until(() => v.Player.Buildings.Any(b => b.Type == 1100)));
                // A castle of level 1 allows one gold mine (BuildNumberXmlDb): the second is refused
                // with the client's message before any cursor or request.
                Assert.Null(PickInShop(global::ObjectTypeEnum.RSC_MINE_GOLD).m_CurBuildObj);
                string[] full = { Localization.instance.Get("ERR_Build_ObjType_Full"), Localization.instance.Get("ERR_Build_ClassType_Full") };
                Assert.Contains(Notices(), n => full.Contains(n));
                v.Until(() => false, 30);
                Assert.Single(v.Player.Buildings, b => b.Type == 1100);
            });
        }

        [Fact]
        public void UpgradeTheCastle()
        {
            Village.Run(v =>
            {
                // The player selects the castle, opens its upgrade window and upgrades it for 800 lumber.
                GameServer.Building castle = v.Player.Buildings.First(b => b.Type == 9);
                AIObject ai = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)castle.Id, Relation.OWN, castle.Type));
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonUpgrade);
                BuildingEnchantWindow win = MyUIManager.instance.BuildingEnchantWin;
                Assert.True(v.Until(() => win.gameObject.activeInHierarchy, 30));
                win.StartCoroutine("OnUpgradeBtnClick", win.gameObject);
                v.Until(() => false, 60);
                System.Console.WriteLine("DBG notices " + string.Join("|", Notices()) + " worker " + TemptationManager.m_bWorkerRet + " ret " + TemptationManager.m_bRet + " lock " + MyUIManager.instance.m_bNetLock + " idle " + ai.IsComprehensiveIdleState() + " state " + ai.GetCurrentStateToInt() + " hut " + AIHut.GetComprehensiveIdleHut() + " need " + ai.m_AIRecord.m_NeedWorkerHouse + " indexed " + MyGameManager.instance.m_IsoIndexer.ContainsKey(ai.m_IO.m_UniqueId) + " n " + MyGameManager.instance.m_IsoIndexer.Count + "\n" + string.Join("\n", v.Log.Where(l => l.Contains("UPGRADE"))));
                Assert.True(v.Until(() => castle.Level == 2 && !castle.Busy, 300));
                Assert.Equal(200, v.Player.Elixir);
                Assert.True(v.Until(() => ai.Level == 2 && ai.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BIdle, 300));
                System.Console.WriteLine("LOG:\n" + string.Join("\n", v.Log));
            });
        }
    }
}
