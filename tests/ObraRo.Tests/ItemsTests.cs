using System.Linq;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class ItemsTests
    {
        static bool Until(System.Func<bool> done, int frames = 600)
        {
            ObraRoStart.Program.Frames(frames, done);
            return done();
        }

        /// <summary>
        /// Starts the client against a server whose start village also has an item warehouse (the
        /// inventory's room) and a BASIC_WATCHTOWER, to the village.
        /// </summary>
        static GameServer.StandInServer VillageWithTower()
        {
            var server = new GameServer.StandInServer { Log = s => { } };
            server.World.StartVillage.Add(new[] { (int)global::ObjectTypeEnum.WAREHOUSE, 26, 26, 1 });
            server.World.StartVillage.Add(new[] { (int)global::ObjectTypeEnum.BASIC_WATCHTOWER, 30, 22, 1 });
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
            return server;
        }

        /// <summary>Buys an item on the shop's gem page, as the player would.</summary>
        static void BuyItem(global::ObjectTypeEnum type)
        {
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            MyUIManager.instance.OpenStaminaShop(null);
            MyUIManager.instance.mShopWin.OnShopItemSelected(MyUIManager.instance.mShopWin.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == type));
            Assert.True(Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy)));
            PopupSpecialWindow confirm = Object.FindObjectsOfType<PopupSpecialWindow>().Last(w => w.gameObject.activeInHierarchy);
            confirm.SendMessage("OnOKBtn", confirm.gameObject);
            Assert.True(Until(() => items.m_GachaItems.Any(i => i.m_ObjectType == type)));
            MyUIManager.instance.mShopWin.CloseWindow();
        }

        static AIObject ClientObject(GameServer.Building b)
        {
            return IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)b.Id, Relation.OWN, b.Type));
        }

        /// <summary>The tower's enchant window opened, its one enchant item picked and the enchant button pressed.</summary>
        static void Enchant(AIObject tower)
        {
            BuildingEnchantWindow win = MyUIManager.instance.BuildingEnchantWin;
            win.OpenBuildingEnchantWindow(null, tower);
            Assert.Single(win.GetCandidateList()).OnClickBtn();
            win.StartCoroutine("OnEnchantBtnClick", win.gameObject);
        }

        [Fact]
        public void EnchantATower()
        {
            Village.Alone(() =>
            {
                GameServer.StandInServer server = VillageWithTower();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                GameServer.Building tower = player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.BASIC_WATCHTOWER);
                AIObject ai = ClientObject(tower);
                BuyItem(global::ObjectTypeEnum.TORCH_WATCHTOWER_ENCHANT);
                // The tower's enchant window lists the enchant item; the player picks it and enchants for 300 lumber.
                Enchant(ai);
                Assert.True(Until(() => tower.Type == (int)global::ObjectTypeEnum.TORCH_WATCHTOWER));
                Assert.Empty(player.Items);
                Assert.Equal(700, player.Elixir);
                // The worker's enchant done, the tower on the map is the enchanted kind, the item used up.
                Assert.True(Until(() => ClientObject(tower) is AIObject t && t.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.TORCH_WATCHTOWER, 900));
                Assert.Empty(MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems);
                Assert.Equal(700, MyGameManager.instance.m_ActivePlayer.m_iWood);
                server.Stop();
            });
        }

        [Fact]
        public void EnchantWithTooLittleLumberOffersGems()
        {
            Village.Alone(() =>
            {
                GameServer.StandInServer server = VillageWithTower();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                GameServer.Building tower = player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.BASIC_WATCHTOWER);
                BuyItem(global::ObjectTypeEnum.TORCH_WATCHTOWER_ENCHANT);
                // The castle's upgrade takes 800 of the 1000 lumber (the castle needs no worker: the hut stays free).
                GameServer.Building castle = player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.CASTLE);
                BuildingEnchantWindow win = MyUIManager.instance.BuildingEnchantWin;
                win.OpenBuildingUpgradeWindow(null, ClientObject(castle));
                win.StartCoroutine("OnUpgradeBtnClick", win.gameObject);
                Assert.True(Until(() => castle.Busy && MyGameManager.instance.m_ActivePlayer.m_iWood == 200 && !win.gameObject.activeInHierarchy));
                // The enchant's 300 lumber: the client's own window offers gems for the 100 lacking; the player declines.
                Enchant(ClientObject(tower));
                Assert.True(Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.m_NEnoughMoneyWindow.activeInHierarchy), 30));
                PopupSpecialWindow offer = Object.FindObjectsOfType<PopupSpecialWindow>().Single(w => w.m_NEnoughMoneyWindow.activeInHierarchy);
                Assert.Equal(Localization.instance.Get("ERR_WOOD_NOTENOUGH"), offer.m_NEnoughCashMainLbl.GetComponent<UILabel>().text);
                offer.SendMessage("OnCancelBtn", offer.gameObject);
                Until(() => false, 60);
                Assert.Equal((int)global::ObjectTypeEnum.BASIC_WATCHTOWER, tower.Type);
                Assert.Single(player.Items);
                Assert.Equal(200, player.Elixir);
                Assert.Single(MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems);
                Assert.Equal(AIBuilding.AIBuildingStates.BIdle, ClientObject(tower).currentState);
                server.Stop();
            });
        }

        [Fact]
        public void EquipAnEnchantItemOnTheTowerAndTakeItOff()
        {
            Village.Alone(() =>
            {
                GameServer.StandInServer server = VillageWithTower();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                GameServer.Building tower = player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.BASIC_WATCHTOWER);
                AIObject ai = ClientObject(tower);
                BuyItem(global::ObjectTypeEnum.TORCH_WATCHTOWER_ENCHANT);
                // The tower's enchant button (select menu) opens the item window on its enchant slot;
                // its change tab lists the enchant item of the tower's class, which the player equips.
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(ai);
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonBuildingEnchant);
                ItemMainWindow main = MyUIManager.instance.ItemMainWin;
                Assert.True(Until(() => main.gameObject.activeInHierarchy, 30));
                main.m_ItemInfoTabWinGO.GetComponent<ItemInfoTabWindow>().OnClickChangeBtn();
                Assert.True(Until(() => Object.FindObjectsOfType<ItemChangeTabWindow>().Any(w => w.gameObject.activeInHierarchy), 30));
                ItemChangeTabWindow change = Object.FindObjectsOfType<ItemChangeTabWindow>().Single(w => w.gameObject.activeInHierarchy);
                Object.FindObjectsOfType<ItemIcon>().Single(i => i.m_DataItem != null && i.m_DataItem.m_ObjectType == global::ObjectTypeEnum.TORCH_WATCHTOWER_ENCHANT && i.gameObject.activeInHierarchy).OnClickBtn();
                change.SendMessage("OnExchangeBtn", change.gameObject);
                GameServer.Item item = Assert.Single(player.Items);
                Assert.True(Until(() => item.Building == tower.Id && !MyUIManager.instance.m_bNetLock));
                ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
                Assert.Empty(items.m_GachaItems);
                UsingGachaItem equipped = Assert.Single(items.m_UsingItems, i => i.m_ObjectType == global::ObjectTypeEnum.TORCH_WATCHTOWER_ENCHANT);
                Assert.Equal(ai.m_IO.m_UniqueId, equipped.m_ParentAIO);
                Assert.Equal((ulong)item.Id, equipped.m_UniqueID);
                // Back on the info tab, the equipped item is taken off the tower: back in the inventory.
                change.OnClickBackBtn();
                main.m_ItemInfoTabWinGO.GetComponent<ItemInfoTabWindow>().OnClickWithdrawBtn();
                Assert.True(Until(() => item.Building == 0 && !MyUIManager.instance.m_bNetLock));
                Assert.Equal((ulong)item.Id, Assert.Single(items.m_GachaItems).m_UniqueID);
                Assert.DoesNotContain(items.m_UsingItems, i => i.m_ObjectType == global::ObjectTypeEnum.TORCH_WATCHTOWER_ENCHANT);
                server.Stop();
            });
        }
    }
}
