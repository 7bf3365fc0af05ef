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
        /// inventory's room) and a tower (a BASIC_WATCHTOWER at level 1 unless told), to the village.
        /// </summary>
        static GameServer.StandInServer VillageWithTower(global::ObjectTypeEnum type = global::ObjectTypeEnum.BASIC_WATCHTOWER, int level = 1)
        {
            var server = new GameServer.StandInServer { Log = s => { } };
            server.World.StartVillage.Add(new[] { (int)global::ObjectTypeEnum.WAREHOUSE, 26, 26, 1 });
            server.World.StartVillage.Add(new[] { (int)type, 30, 22, level });
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
            return server;
        }

        /// <summary>Buys an item on the shop's gem page, as the player would.</summary>
        static void BuyItem(global::ObjectTypeEnum type, int count = 1)
        {
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            MyUIManager.instance.OpenStaminaShop(null);
            MyUIManager.instance.mShopWin.OnShopItemSelected(MyUIManager.instance.mShopWin.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == type));
            Assert.True(Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy)));
            PopupSpecialWindow confirm = Object.FindObjectsOfType<PopupSpecialWindow>().Last(w => w.gameObject.activeInHierarchy);
            confirm.SendMessage("OnOKBtn", confirm.gameObject);
            Assert.True(Until(() => items.m_GachaItems.Count(i => i.m_ObjectType == type) == count));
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
                // An arrow tower, the watchtower class's first kind (BuildingEnchantXmlDb's class).
                GameServer.StandInServer server = VillageWithTower(global::ObjectTypeEnum.ARROWTOWER);
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                GameServer.Building tower = player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.ARROWTOWER);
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

        /// <summary>
        /// The castle's upgrade takes 800 of the 1000 lumber (the castle needs no worker: the hut
        /// stays free); the tower's enchant (300 lumber) then opens the client's own window offering
        /// gems for the 100 lacking (TemptationManager.CheckRsc).
        /// </summary>
        static PopupSpecialWindow EnchantWithTooLittleLumber(GameServer.Player player, GameServer.Building tower)
        {
            BuyItem(global::ObjectTypeEnum.TORCH_WATCHTOWER_ENCHANT);
            GameServer.Building castle = player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.CASTLE);
            BuildingEnchantWindow win = MyUIManager.instance.BuildingEnchantWin;
            win.OpenBuildingUpgradeWindow(null, ClientObject(castle));
            win.StartCoroutine("OnUpgradeBtnClick", win.gameObject);
            Assert.True(Until(() => castle.Busy && MyGameManager.instance.m_ActivePlayer.m_iWood == 200 && !win.gameObject.activeInHierarchy));
            Enchant(ClientObject(tower));
            Assert.True(Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.m_NEnoughMoneyWindow.activeInHierarchy), 30));
            PopupSpecialWindow offer = Object.FindObjectsOfType<PopupSpecialWindow>().Single(w => w.m_NEnoughMoneyWindow.activeInHierarchy);
            Assert.Equal(Localization.instance.Get("ERR_WOOD_NOTENOUGH"), offer.m_NEnoughCashMainLbl.GetComponent<UILabel>().text);
            return offer;
        }

        [Fact]
        public void EnchantWithTooLittleLumberOffersGems()
        {
            Village.Alone(() =>
            {
                GameServer.StandInServer server = VillageWithTower();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                GameServer.Building tower = player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.BASIC_WATCHTOWER);
                // The player declines the gems: nothing is sent.
                PopupSpecialWindow offer = EnchantWithTooLittleLumber(player, tower);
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
                // An arrow tower at level 2: the enchant item (level 1) asks for a level it has.
                GameServer.StandInServer server = VillageWithTower(global::ObjectTypeEnum.ARROWTOWER, 2);
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                GameServer.Building tower = player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.ARROWTOWER);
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
                Assert.True(Until(() => item.Building == tower.Id && main.m_TargetItem != null));
                ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
                Assert.Empty(items.m_GachaItems);
                UsingGachaItem equipped = Assert.Single(items.m_UsingItems, i => i.m_ObjectType == global::ObjectTypeEnum.TORCH_WATCHTOWER_ENCHANT);
                Assert.Equal(ai.m_IO.m_UniqueId, equipped.m_ParentAIO);
                Assert.Equal((ulong)item.Id, equipped.m_UniqueID);
                // Back on the info tab, the tower's level meets the item's; the equipped item is
                // taken off the tower: back in the inventory.
                change.OnClickBackBtn();
                ItemInfoTabWindow info = main.m_ItemInfoTabWinGO.GetComponent<ItemInfoTabWindow>();
                Assert.True(info.m_EnchantEnoughGO.activeSelf);
                Assert.False(info.m_EnchantNotEnoughGO.activeSelf);
                info.OnClickWithdrawBtn();
                Assert.True(Until(() => item.Building == 0 && !MyUIManager.instance.m_bNetLock));
                Assert.Equal((ulong)item.Id, Assert.Single(items.m_GachaItems).m_UniqueID);
                Assert.DoesNotContain(items.m_UsingItems, i => i.m_ObjectType == global::ObjectTypeEnum.TORCH_WATCHTOWER_ENCHANT);
                server.Stop();
            });
        }

        [Fact]
        public void EnchantPaysTheLackingLumberInGems()
        {
            Village.Alone(() =>
            {
                GameServer.StandInServer server = VillageWithTower();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                GameServer.Building tower = player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.BASIC_WATCHTOWER);
                // The player takes the offer: the 200 lumber there is and a gem for the 100 lacking.
                PopupSpecialWindow offer = EnchantWithTooLittleLumber(player, tower);
                offer.SendMessage("OnOKBtn", offer.gameObject);
                Assert.True(Until(() => tower.Type == (int)global::ObjectTypeEnum.TORCH_WATCHTOWER));
                Assert.Equal(0, player.Elixir);
                Assert.Equal(100 - 20 - 1, player.Gem);
                Assert.Equal(0, MyGameManager.instance.m_ActivePlayer.m_iWood);
                Assert.Equal(player.Gem, MyGameManager.instance.m_ActivePlayer.GetCash());
                server.Stop();
            });
        }

        /// <summary>The inventory's selected item (its first) fed the given number of others from the item window's add-experience tab.</summary>
        static void FeedFirstItem(int food)
        {
            InvenForGacha inven = MyUIManager.instance.mInvenWin;
            inven.OpenWindow(null, InvenMode.INVENMODE_NORMAL);
            inven.OnClickDownEnchant();
            ItemAddExpTabWindow feed = Object.FindObjectsOfType<ItemAddExpTabWindow>().Single(w => w.gameObject.activeInHierarchy);
            foreach (ItemIcon icon in Object.FindObjectsOfType<ItemIcon>().Where(i => i.name.StartsWith("ExchangeDragItem_") && i.gameObject.activeInHierarchy).Take(food).ToList())
                icon.OnClickBtn();
            feed.SendMessage("OnAddExpActionBtn", feed.gameObject);
        }

        [Fact]
        public void FeedingAnItemAtItsTopLevelIsRefused()
        {
            Village.Alone(() =>
            {
                GameServer.StandInServer server = VillageWithTower();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                for (int n = 0; n < 4; n++)
                    BuyItem(global::ObjectTypeEnum.ITEM_ENCHANTCRYSTAL, n + 1);
                // Two crystals (60 experience each) take the first to level 3, the last of ItemXmlDb's,
                // which keeps the 20 left (below its 50) on both sides.
                FeedFirstItem(2);
                GachaItem top = MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems.First();
                Assert.True(Until(() => player.Items.Count == 2 && top.m_Level == 3 && !MyUIManager.instance.m_bNetLock));
                Until(() => false, 60);
                Assert.Equal(20, top.m_Exp);
                Assert.Equal(20, player.Items.Single(i => i.Id == (int)top.m_UniqueID).Exp);
                MyUIManager.instance.ItemMainWin.CloseWindow();
                MyUIManager.instance.mInvenWin.CloseWindow();
                int gold = player.Gold;
                // Fed once more: the client's own notice, nothing sent.
                FeedFirstItem(1);
                Assert.True(Until(() => Object.FindObjectsOfType<UIMsgBox>().Any(m => m.name.StartsWith("NoticeMsg_") && m.m_LabelMsg.GetComponent<UILabel>().text == Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY")), 30));
                Until(() => false, 30);
                Assert.Equal(2, player.Items.Count);
                Assert.Equal(3, player.Items.Single(i => i.Id == (int)top.m_UniqueID).Level);
                Assert.Equal(gold, player.Gold);
                Assert.Equal(2, MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems.Count);
                server.Stop();
            });
        }
    }
}
