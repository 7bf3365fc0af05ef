using System.Linq;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so placing every test in "Engine"
    /// stops two of them from driving the shared engine singletons at the same time.
    /// </summary>
    [Collection("Engine")]
    public class ShopTests
    {
        /// <summary>The shop's entry of a type, on the page the shop opens with.</summary>
        internal static GameObject Entry(global::ObjectTypeEnum type)
        {
            // Searches only the list the shop window shows right now, so the caller must first
            // open the shop on a page that has the type; First throws if no entry on that page
            // matches.
            return MyUIManager.instance.mShopWin.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == type);
        }

        /// <summary>The confirmation the client opened last (PopupSpecialWindow), answered as the player would.</summary>
        internal static void Press(string button)
        {
            // Takes the last active PopupSpecialWindow in the order FindObjectsOfType returns
            // them, and throws if none is active, so callers first wait for one to appear.
            PopupSpecialWindow win = Object.FindObjectsOfType<PopupSpecialWindow>().Last(w => w.gameObject.activeInHierarchy);
            // SendMessage calls the named handler on the window's components with the window's
            // GameObject as its argument, which is how a button tap reaches it.
            win.SendMessage(button, win.gameObject);
        }

        /// <summary>The texts of the client's notice messages (MyUIManager.CreateMsgBox).</summary>
        static string[] Notices()
        {
            // Notices are found by the "NoticeMsg_" name prefix and read from their UILabel; with
            // no notice open the result is an empty array, so Contains checks simply stay false.
            return Object.FindObjectsOfType<UIMsgBox>().Where(m => m.name.StartsWith("NoticeMsg_")).Select(m => m.m_LabelMsg.GetComponent<UILabel>().text).ToArray();
        }

        [Fact]
        public void BuyShieldForGems()
        {
            // A shield costs 10 gems; the test also requires the client's cash to match the
            // server's gem count afterwards.
            Village.Run(v =>
            {
                int gems = v.Player.Gem;
                // OpenStaminaShop opens the shop on the page that Entry then searches.
                MyUIManager.instance.OpenStaminaShop(null);
                MyUIManager.instance.mShopWin.OnShopItemSelected(Entry(global::ObjectTypeEnum.ITEM_SHIELD_1DAY));
                // Waits for the purchase confirmation to appear, with a limit of 30 passed to
                // Until instead of its default.
                Assert.True(v.Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy), 30));
                Press("OnOKBtn");
                // The shield turns on only after the server answers, so the wait also covers the
                // request and its response.
                Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.m_IsShieldOn));
                Assert.Equal(gems - 10, v.Player.Gem);
                Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCash());
                // One day is 86400 seconds; a bound just under that accepts a one-day shield whose
                // time has already begun to run.
                Assert.True(MyGameManager.instance.m_ActivePlayer.m_ShieldEndTime > 86000);
            });
        }

        /// <summary>Buys an item of the shop for its gems, as the player would: the item comes to the client and the server.</summary>
        static void BuyItem(Village v, global::ObjectTypeEnum type, int price)
        {
            // The gem count is read before anything is bought, so the check below sees exactly the
            // item's price taken off.
            int gems = v.Player.Gem;
            MyUIManager.instance.OpenStaminaShop(null);
            MyUIManager.instance.mShopWin.OnShopItemSelected(Entry(type));
            Assert.True(v.Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy), 30));
            Press("OnOKBtn");
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            // The item reaches m_GachaItems only when the server's answer arrives; waiting on it
            // keeps the gem checks after the update.
            Assert.True(v.Until(() => items.m_GachaItems.Any(i => i.m_ObjectType == type)));
            Assert.Equal(gems - price, v.Player.Gem);
            Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCash());
            // Single means the server must hold exactly one item of this type, so the helper
            // assumes no such item was there before the purchase.
            Assert.Single(v.Player.Items, i => i.Type == (int)type);
            // The shop is closed so that later windows the test opens are not stacked over it.
            MyUIManager.instance.mShopWin.CloseWindow();
        }

        [Fact]
        public void InAppPurchasePaidBringsGems()
        {
            // A paid store purchase must show up as gems on both sides and leave no receipt
            // pending.
            Village.Run(v =>
            {
                int gems = v.Player.Gem;
                // Uses the first product of the Google list; per the checks below, it brings 300
                // gems.
                string pid = InAppMgr.productsForGoogle[0].pid;
                // The store takes the payment (only a test may say so) and the server checks it.
                C2SModule.Inapp.SetNextPurchasePaidForTest(pid, new System.Collections.Generic.Dictionary<string, object> { { "productId", pid } });
                v.Server.PurchasesPaid = true;
                Assert.True(PlatformManager.InAppPurchase(pid, null));
                Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.GetCash() == gems + 300));
                Assert.Equal(gems + 300, v.Player.Gem);
                // An empty receipts list means the receipt was used up once the server confirmed
                // it.
                Assert.Empty(InAppMgr.receipts);
            });
        }

        [Fact]
        public void InAppPurchaseUnpaidShowsCancel()
        {
            // Without the test-only paid setup the purchase is not paid, so the client shows the
            // Cancel_Payment notice and must never send PURCHASE_CASH_REQ; cash stays as it was.
            Village.Run(v =>
            {
                int gems = v.Player.Gem;
                PlatformManager.InAppPurchase(InAppMgr.productsForGoogle[0].pid, null);
                Assert.True(v.Until(() => Notices().Contains(Localization.instance.Get("Cancel_Payment")), 30));
                Assert.Equal(gems, MyGameManager.instance.m_ActivePlayer.GetCash());
                Assert.DoesNotContain(v.Log, s => s.Contains("PURCHASE_CASH_REQ"));
            });
        }

        /// <summary>Buys twenty medals in the shop (ITEM_TOKEN_20, 15 gems), as the player would.</summary>
        static void BuyMedals(System.Func<System.Func<bool>, bool> until)
        {
            // Takes the frame-stepping wait as a parameter so it also works under Village.Alone,
            // where no Village object supplies Until.
            MyUIManager.instance.OpenStaminaShop(null);
            MyUIManager.instance.mShopWin.OnShopItemSelected(Entry(global::ObjectTypeEnum.ITEM_TOKEN_20));
            Assert.True(until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy)));
            Press("OnOKBtn");
            // Waiting for exactly 20 medals assumes the player had none before, as a new village
            // does.
            Assert.True(until(() => MyGameManager.instance.m_ActivePlayer.Token == 20));
            MyUIManager.instance.mShopWin.CloseWindow();
        }

        [Fact]
        public void GachaDrawsAnItem()
        {
            // Builds its own server because the gacha needs a start village different from the
            // default one.
            Village.Alone(() =>
            {
                // A village with the gacha's gate (the server gives it; it is never built) and its
                // castle at level 2, which the gacha asks for.
                var server = new GameServer.StandInServer { Log = s => { } };
                // Replaces the first start-village entry with the castle, so the castle is assumed
                // to be entry 0; per the comment above, the last number is the building's level.
                server.World.StartVillage[0] = new[] { (int)global::ObjectTypeEnum.CASTLE, 20, 20, 2 };
                // The gate is added with level 1, which is enough for the gacha to be reachable
                // here.
                server.World.StartVillage.Add(new[] { (int)global::ObjectTypeEnum.DIMENSIONGATE, 14, 14, 1 });
                server.Start(0, 0);
                ObraRoStart.Assets.Serve(server);
                // Runs up to 3000 frames, stopping once the client stands in its own village.
                ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                // Like the file's Until: up to 600 frames, stopping early when done holds, then
                // done is checked once more so the caller learns whether the wait succeeded or ran
                // out.
                System.Func<System.Func<bool>, bool> until = done => { ObraRoStart.Program.Frames(600, done); return done(); };

                BuyMedals(until);
                MyUIManager.instance.OpenGachaSelWindow();
                GachaSelWindow sel = MyUIManager.instance.GachaSelWin;
                Assert.True(sel.IsActivated());
                // The normal item button is passed as the sender, so the selection window opens
                // the draw window for that gacha.
                sel.SendMessage("OnClickSelGacha", sel.m_btnItemNormalGO);
                GachaRunWindow run = MyUIManager.instance.GachaRunWin;
                Assert.True(run.IsActivated());
                // Tapped while another request still holds the network lock, the draw is refused
                // before its selection animation: the draw panel stays, no picking lock opens.
                MyUIManager.instance.m_bNetLock = true;
                // With m_bNetLock set the draw is refused; both checks below confirm nothing
                // began.
                run.OnClickOneNormalGacha();
                Assert.True(run.m_NormalGachaGO.activeSelf);
                Assert.False(MyUIManager.instance.LockHUDPickWin.IsActivated());
                MyUIManager.instance.m_bNetLock = false;
                run.OnClickOneNormalGacha();
                // m_bSuccGachaRes turns true once the server has answered the draw.
                Assert.True(until(() => MyUIManager.instance.m_bSuccGachaRes));
                // The selection animation ends (its event calls FinishSelAnim) and the result shows.
                run.SendMessage("FinishSelAnim");
                Assert.True(MyUIManager.instance.GachaResultWin.IsActivated());
                // 20 medals minus one normal draw leaves 5, so a draw costs 15 medals, and the
                // server's GachaToken must agree.
                Assert.Equal(5, MyGameManager.instance.m_ActivePlayer.Token);
                Assert.Equal(5, player.GachaToken);
                GameServer.Item drawn = Assert.Single(player.Items);
                // The client must find the drawn item under the id the server gave it.
                Assert.NotNull(MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindGachaItem((ulong)drawn.Id));
                server.Stop();
            });
        }

        [Fact]
        public void SellItemFromInventory()
        {
            // The hero bought for 30 gems is the only inventory item, so the inventory opens with
            // it selected.
            Village.Run(v =>
            {
                BuyItem(v, global::ObjectTypeEnum.WARRIORHERO, 30);
                int gems = v.Player.Gem;
                InvenForGacha inven = MyUIManager.instance.mInvenWin;
                inven.OpenWindow(null, InvenMode.INVENMODE_NORMAL);
                // OnClickSell opens the sell window for the selected item, and OnSellBtn then
                // confirms the sale.
                inven.m_SelectedItemInfo.GetComponent<InvenSelecteditemInfoArea>().OnClickSell();
                MyUIManager.instance.mSellWin.SendMessage("OnSellBtn", MyUIManager.instance.mSellWin.gameObject);
                ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
                Assert.True(v.Until(() => !items.m_GachaItems.Any(i => i.m_ObjectType == global::ObjectTypeEnum.WARRIORHERO)));
                // Selling the hero gives back 10 gems, and the client's cash must match the
                // server.
                Assert.Equal(gems + 10, v.Player.Gem);
                Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCash());
                Assert.Empty(v.Player.Items);
            });
        }

        [Fact]
        public void PremiumGachaWithoutEnoughGemsSaysSo()
        {
            Village.Run(v =>
            {
                // A premium item draw costs 150 gems; a new account has 100.
                GachaRunWindow run = MyUIManager.instance.GachaRunWin;
                // The window is set to the premium item gacha before it opens, so that premium
                // button's cost applies.
                run.SetGachaType(GachaTypeEnum.GACHA_PREMIUM_ITEM);
                run.OpenWindow(null);
                run.OnClickOnePremiumGacha();
                // 150 needed against 100 held: the client opens its not-enough-gems window itself,
                // sends no RUNGACHA_REQ, and leaves cash at 100.
                Assert.True(v.Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.m_NEnoughGotoShopWindow.activeInHierarchy), 30));
                Assert.DoesNotContain(v.Log, s => s.Contains("RUNGACHA_REQ"));
                Assert.Equal(100, MyGameManager.instance.m_ActivePlayer.GetCash());
            });
        }

        [Fact]
        public void FullInventoryRefusesAnotherItem()
        {
            Village.Run(v =>
            {
                // The inventory holds what the warehouse holds; a new village has none, so its
                // first item fills it.
                BuyItem(v, global::ObjectTypeEnum.ITEM_ENCHANTCRYSTAL, 20);
                int gems = v.Player.Gem;
                MyUIManager.instance.OpenStaminaShop(null);
                // The second pick of the same crystal is refused by the client before any request
                // goes out.
                MyUIManager.instance.mShopWin.OnShopItemSelected(Entry(global::ObjectTypeEnum.ITEM_ENCHANTCRYSTAL));
                Assert.True(v.Until(() => Notices().Contains(Localization.instance.Get("ERR_INVEN_FULL")), 30));
                // Exactly one SHOPBUYITEM_REQ in the log, the first purchase's, proves the refused
                // second one was never sent.
                Assert.Single(v.Log, s => s.Contains("SHOPBUYITEM_REQ"));
                Assert.Equal(gems, v.Player.Gem);
                Assert.Equal(gems, MyGameManager.instance.m_ActivePlayer.GetCash());
            });
        }

        /// <summary>Runs frames until done (at most 600), as the village's Until does.</summary>
        static bool Until(System.Func<bool> done)
        {
            // Frames may end early when done holds or after 600 frames; calling done again tells
            // which of the two happened.
            ObraRoStart.Program.Frames(600, done);
            return done();
        }

        /// <summary>Starts the client against a server whose start village has one more building (a hero altar unless told), to the village.</summary>
        static GameServer.StandInServer VillageWithAltar(global::ObjectTypeEnum building = global::ObjectTypeEnum.HEROALTAR)
        {
            // The server's log is thrown away; the extra building is added at level 1 after the
            // default start village, and the client is run up to 3000 frames into its own village.
            // The caller must stop the returned server.
            var server = new GameServer.StandInServer { Log = s => { } };
            server.World.StartVillage.Add(new[] { (int)building, 26, 26, 1 });
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
            return server;
        }

        /// <summary>Buys a hero in the shop (30 gems), as the player would.</summary>
        static void BuyHero(global::ObjectTypeEnum type = global::ObjectTypeEnum.WARRIORHERO)
        {
            // The inventory size is counted first, and the wait is for one more item; unlike
            // BuyItem this works when heroes are already there, and it also covers the server's
            // answer.
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            int count = items.m_GachaItems.Count;
            MyUIManager.instance.OpenStaminaShop(null);
            MyUIManager.instance.mShopWin.OnShopItemSelected(Entry(type));
            Assert.True(Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy)));
            Press("OnOKBtn");
            Assert.True(Until(() => items.m_GachaItems.Count == count + 1));
            MyUIManager.instance.mShopWin.CloseWindow();
        }

        /// <summary>
        /// Puts the inventory's hero on the altar as the player would: the hero window lists the
        /// altar, its entry opens the altar's hero popup, whose change tab lists the hero to pick.
        /// Leaves the popup open on its info tab; gives the altar.
        /// </summary>
        /// <summary>A hero of the type bought and offered in the grade-up tab of the altar's hero.</summary>
        static HeroGradeUpTabWindow GradeUpWith(global::ObjectTypeEnum material)
        {
            // Runs inside the hero popup EquipHero leaves open on its info tab: buys the material
            // hero, opens the grade-up tab, picks the only active exchange icon (Single throws
            // unless exactly one shows) and presses grade up. The tab is returned so the caller
            // can read its preview or its refusal label.
            BuyHero(material);
            HeroPopupWindow popup = MyUIManager.instance.mHeroPopupWin;
            popup.m_HeroInfoWin.GetComponent<HeroInfoTabWindow>().OnClickGradeUpBtn();
            HeroGradeUpTabWindow gradeUp = popup.m_CurActiveTabWindow.GetComponent<HeroGradeUpTabWindow>();
            Object.FindObjectsOfType<ItemIcon>().Single(i => i.name.StartsWith("ExchangeDragItem_") && i.gameObject.activeInHierarchy).OnClickBtn();
            gradeUp.SendMessage("OnGradeUpBtn", gradeUp.gameObject);
            return gradeUp;
        }

        /// <summary>
        /// Opens the hero window and takes the first entry that has a parent AI as the altar's
        /// entry; the altar is read before the click because the popup does not return it.
        /// </summary>
        static AIObject EquipHero()
        {
            MyUIManager.instance.mHerosWin.OpenHerosWindow(null);
            HeroIcon entry = Object.FindObjectsOfType<HeroIcon>().First(h => h.m_parentAI != null);
            AIObject altar = entry.m_parentAI;
            entry.OnClickBtn();
            HeroPopupWindow popup = MyUIManager.instance.mHeroPopupWin;
            Assert.True(popup.IsActivated());
            popup.m_HeroInfoWin.GetComponent<HeroInfoTabWindow>().OnClickChangeBtn();
            HeroChangeTabWindow change = popup.m_CurActiveTabWindow.GetComponent<HeroChangeTabWindow>();
            // Single needs exactly one icon named ExchangeDragItem_, so the inventory must hold a
            // single hero when this runs.
            Object.FindObjectsOfType<ItemIcon>().Single(i => i.name.StartsWith("ExchangeDragItem_")).OnClickBtn();
            change.OnClickExchangeBtn();
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            // The hero counts as equipped once a using item's m_ParentAIO is the altar's unique
            // id, which happens after the server answers.
            Assert.True(Until(() => items.m_UsingItems.Any(i => i.m_ParentAIO == altar.m_IO.m_UniqueId)));
            // Leaving the change tab puts the hero on the altar.
            popup.ChangeTabWindow(HeroPopupWindowTab.INFO);
            // The popup is left open on its info tab; FeedHeroToAltarHero and GradeUpWith rely on
            // it.
            return altar;
        }

        [Fact]
        public void EquipHeroOnAltar()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                BuyHero();
                AIObject altar = EquipHero();
                // Closing the popup before the checks means the scene search finds the unit on the
                // map, not a popup icon.
                MyUIManager.instance.mHeroPopupWin.CloseWindow();
                // The altar's hero stands on it; it has left the inventory, here and on the server.
                Assert.Contains(Object.FindObjectsOfType<AIObject>(), a => a.m_AIRecord != null && a.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.WARRIORHERO && a.m_ParentCampId == altar.m_IO.m_UniqueId);
                Assert.Empty(MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems);
                GameServer.Item hero = Assert.Single(player.Items);
                // On the server the hero item records the altar's building id, found among the
                // player's buildings.
                Assert.Equal(player.Buildings.Single(b => b.Type == (int)global::ObjectTypeEnum.HEROALTAR).Id, hero.Building);
                server.Stop();
            });
        }

        [Fact]
        public void FeedHeroToAltarHero()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                BuyHero();
                AIObject altar = EquipHero();
                // A second warrior stays in the inventory and becomes the only active exchange
                // icon in the add-experience tab.
                BuyHero();
                // The add-experience tab lists the second hero as food; the player picks it and feeds it.
                HeroPopupWindow popup = MyUIManager.instance.mHeroPopupWin;
                popup.m_HeroInfoWin.GetComponent<HeroInfoTabWindow>().OnClickAddExpBtn();
                HeroAddExpTabWindow feed = popup.m_CurActiveTabWindow.GetComponent<HeroAddExpTabWindow>();
                Object.FindObjectsOfType<ItemIcon>().Single(i => i.name.StartsWith("ExchangeDragItem_") && i.gameObject.activeInHierarchy).OnClickBtn();
                feed.SendMessage("OnAddExpActionBtn", feed.gameObject);
                // The fed hero is gone from the server once one item is left; waiting also for the
                // net lock makes sure the client has taken in the answer.
                Assert.True(Until(() => server.World.Find(PlatformManager.GetLoginID()).Items.Count == 1 && !MyUIManager.instance.m_bNetLock));
                // 60 experience (ObjectLevel m_ExpAsMaterial) for 600 gold: level 2 needs 50.
                UsingGachaItem hero = MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_UsingItems.Single(i => i.m_ParentAIO == altar.m_IO.m_UniqueId);
                // 60 experience against 50 needed for level 2 gives level 2 with 60 - 50 = 10 left
                // over.
                Assert.Equal(2, hero.m_Level);
                Assert.Equal(10, hero.m_Exp);
                GameServer.Item onAltar = Assert.Single(player.Items);
                Assert.Equal(2, onAltar.Level);
                Assert.Equal(10, onAltar.Exp);
                // The starting 1000 gold minus the 600 feeding cost leaves 400.
                Assert.Equal(400, player.Gold);
                Assert.Empty(MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems);
                server.Stop();
            });
        }

        [Fact]
        public void GradeUpAltarHero()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                // An archer hero's level 1 is the last of grade 1 (ObjectLevelXmlDb): a second one
                // of the same grade lifts it to level 2.
                BuyHero(global::ObjectTypeEnum.ARCHERHERO);
                AIObject altar = EquipHero();
                // The material is a second archer, which is at the top of its grade too, so the
                // grade up is allowed.
                HeroGradeUpTabWindow gradeUp = GradeUpWith(global::ObjectTypeEnum.ARCHERHERO);
                // The tab's after-preview is the altar's archer at level 2.
                HeroIcon after = gradeUp.m_AfterItemIcon.GetComponent<HeroIcon>();
                Assert.Equal(global::ObjectTypeEnum.ARCHERHERO, after.m_DataType);
                Assert.Equal(2, after.m_DataLevel);
                UsingGachaItem hero = MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_UsingItems.Single(i => i.m_ParentAIO == altar.m_IO.m_UniqueId);
                // The preview shows the result at once, but the hero's level changes only after
                // the server answers, hence the wait.
                Assert.True(Until(() => hero.m_Level == 2));
                // The material hero is used up: the client inventory is empty and the server keeps
                // only the altar's hero, now at level 2.
                Assert.Empty(MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems);
                GameServer.Item onAltar = Assert.Single(player.Items);
                Assert.Equal(2, onAltar.Level);
                server.Stop();
            });
        }

        [Fact]
        public void BuyGoldForGems()
        {
            Village.Run(v =>
            {
                // The cash page's gold row buys a tenth of what the gold silos hold (1500 at level 1) for gems.
                int gems = v.Player.Gem, gold = v.Player.Gold;
                // Opens the shop on its cash page, since the gold row is listed there and Entry
                // searches only the page shown.
                MyUIManager.instance.OpenShopWin(null, ShopCategory.SHOP_CATEGORY_CASH);
                ShopItemBase row = Entry(global::ObjectTypeEnum.ITEM_LACK_SILO_GOLD_10PER).GetComponent<ShopItemBase>();
                // 1500 gold capacity at silo level 1, a tenth of it is 150.
                Assert.Equal(150, row.m_iRscAmount);
                Assert.True(row.m_iRscPrice > 0);
                MyUIManager.instance.mShopWin.OnShopItemSelected(row.gameObject);
                // The price window (OKSimpleWindow) the client opens, answered as the player would.
                OKSimpleWindow confirm = Object.FindObjectsOfType<OKSimpleWindow>().Last(w => w.gameObject.activeInHierarchy);
                confirm.SendMessage("OnOkBtnClick", confirm.gameObject);
                // Waits until both the gem cost and the server's gold gain show, since either may
                // arrive first.
                Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.GetCash() == gems - row.m_iRscPrice && v.Player.Gold == gold + 150));
                Assert.Equal(gems - row.m_iRscPrice, v.Player.Gem);
                Assert.Equal(gold + 150, MyGameManager.instance.m_ActivePlayer.GetRscAmount(RscTypeEnum.RSC_GOLD));
            });
        }

        [Fact]
        public void WithdrawHeroFromAltar()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                BuyHero();
                AIObject altar = EquipHero();
                // The info tab's withdraw takes the hero off the altar, back to the inventory.
                MyUIManager.instance.mHeroPopupWin.m_HeroInfoWin.GetComponent<HeroInfoTabWindow>().OnClickWithdrawBtn();
                ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
                // Withdrawal is done when the warrior is back among the inventory items after the
                // server's answer.
                Assert.True(Until(() => items.m_GachaItems.Any(i => i.m_ObjectType == global::ObjectTypeEnum.WARRIORHERO)));
                Assert.DoesNotContain(items.m_UsingItems, i => i.m_ParentAIO == altar.m_IO.m_UniqueId);
                // Building 0 on the server item means the hero is on no building.
                Assert.Equal(0, Assert.Single(player.Items).Building);
                // The altar's hero leaves the map (its unit disappears, AIMan's Disappear state).
                Assert.True(Until(() => !MyGameManager.instance.m_ActivePlayer.GetGameClientByCampRelation(altar.m_Relation).GetSpawnObjects().Values
                    .Any(io => io != null && io.m_AIO != null && io.m_AIO.m_ParentCampId == altar.m_IO.m_UniqueId)));
                // No warrior AIObject may remain anywhere in the scene.
                Assert.DoesNotContain(Object.FindObjectsOfType<AIObject>(), a => a.m_AIRecord != null && a.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.WARRIORHERO);
                server.Stop();
            });
        }

        [Fact]
        public void GradeUpRefusesMaterialBelowTopOfGrade()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                // The archer on the altar is at the top of grade 1; a warrior at level 1 is not (its
                // grade 1 goes to level 3), so it can't be eaten for a grade up.
                BuyHero(global::ObjectTypeEnum.ARCHERHERO);
                AIObject altar = EquipHero();
                // Offering a warrior at level 1, below the top of its grade, is refused inside the
                // tab.
                HeroGradeUpTabWindow gradeUp = GradeUpWith(global::ObjectTypeEnum.WARRIORHERO);
                // No request goes out (a request takes the net lock as it is sent).
                Assert.Equal(Localization.instance.Get("ERR_HERO_GRADEUP_NEEDS_MaxLevelInGrade"), gradeUp.m_LabelDisableResaon.GetComponent<UILabel>().text);
                // The net lock is still off, so no request was sent.
                Assert.False(MyUIManager.instance.m_bNetLock);
                Assert.Equal(1, MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_UsingItems.Single(i => i.m_ParentAIO == altar.m_IO.m_UniqueId).m_Level);
                // Both heroes remain on the server, each still at level 1.
                Assert.Equal(2, player.Items.Count);
                Assert.All(player.Items, i => Assert.Equal(1, i.Level));
                server.Stop();
            });
        }

        [Fact]
        public void FeedingRefusedAtTopOfGrade()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                // The archer on the altar is at the top of grade 1: experience can't take it on (a
                // grade up does), so the client says so and sends nothing.
                BuyHero(global::ObjectTypeEnum.ARCHERHERO);
                AIObject altar = EquipHero();
                BuyHero(global::ObjectTypeEnum.WARRIORHERO);
                HeroPopupWindow popup = MyUIManager.instance.mHeroPopupWin;
                popup.m_HeroInfoWin.GetComponent<HeroInfoTabWindow>().OnClickAddExpBtn();
                HeroAddExpTabWindow feed = popup.m_CurActiveTabWindow.GetComponent<HeroAddExpTabWindow>();
                // The warrior is the only active exchange icon, so it is picked as food.
                Object.FindObjectsOfType<ItemIcon>().Single(i => i.name.StartsWith("ExchangeDragItem_") && i.gameObject.activeInHierarchy).OnClickBtn();
                feed.SendMessage("OnAddExpActionBtn", feed.gameObject);
                // Waits for the client's refusal notice.
                Assert.True(Until(() => Notices().Contains(Localization.instance.Get("ERR_UPGRADE_MAX_LEVEN_IN_GRADE"))));
                // No net lock, both heroes still on the server and the gold still at its starting
                // 1000: the refusal cost nothing.
                Assert.False(MyUIManager.instance.m_bNetLock);
                Assert.Equal(2, player.Items.Count);
                Assert.Equal(1000, player.Gold);
                server.Stop();
            });
        }

        [Fact]
        public void FeedItemToItem()
        {
            Village.Alone(() =>
            {
                // The inventory holds what the item warehouse (WAREHOUSE) holds: ten.
                GameServer.StandInServer server = VillageWithAltar(global::ObjectTypeEnum.WAREHOUSE);
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                // Two crystals are bought one at a time; each round waits until both the server
                // and the client hold n + 1 items before closing the shop.
                for (int n = 0; n < 2; n++)
                {
                    MyUIManager.instance.OpenStaminaShop(null);
                    MyUIManager.instance.mShopWin.OnShopItemSelected(Entry(global::ObjectTypeEnum.ITEM_ENCHANTCRYSTAL));
                    Assert.True(Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy)));
                    Press("OnOKBtn");
                    Assert.True(Until(() => player.Items.Count == n + 1 && MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_GachaItems.Count == n + 1));
                    MyUIManager.instance.mShopWin.CloseWindow();
                }
                // The inventory's selected item, fed the other one from the item window's add-experience tab.
                InvenForGacha inven = MyUIManager.instance.mInvenWin;
                inven.OpenWindow(null, InvenMode.INVENMODE_NORMAL);
                // The selected item is the one kept and fed; it is read before the window changes.
                GachaItem target = inven.m_SelectedItemInfo.GetComponent<InvenSelecteditemInfoArea>().m_item;
                // OnClickDownEnchant opens the item window on its add-experience tab.
                inven.OnClickDownEnchant();
                ItemAddExpTabWindow feed = Object.FindObjectsOfType<ItemAddExpTabWindow>().Single(w => w.gameObject.activeInHierarchy);
                // The other crystal is the only active exchange icon.
                Object.FindObjectsOfType<ItemIcon>().Single(i => i.name.StartsWith("ExchangeDragItem_") && i.gameObject.activeInHierarchy).OnClickBtn();
                feed.SendMessage("OnAddExpActionBtn", feed.gameObject);
                // 60 experience (ItemXmlDb m_ExpAsMaterial) for 60 gold: level 2 needs 50.
                Assert.True(Until(() => player.Items.Count == 1 && !MyUIManager.instance.m_bNetLock));
                // 60 experience against 50 needed gives level 2 with 10 left over.
                Assert.Equal(2, target.m_Level);
                Assert.Equal(10, target.m_Exp);
                GameServer.Item kept = Assert.Single(player.Items);
                // The surviving server item has the target's id, so the other crystal is the one
                // used up.
                Assert.Equal((int)target.m_UniqueID, kept.Id);
                Assert.Equal(2, kept.Level);
                // The starting 1000 gold minus the 60 feeding cost leaves 940.
                Assert.Equal(940, player.Gold);
                server.Stop();
            });
        }

        [Fact]
        public void HeroesComeBackAfterRelogin()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                // The warrior goes on the altar and the archer stays in the inventory, so after
                // the relogin each must come back in its place.
                BuyHero();
                EquipHero();
                MyUIManager.instance.mHeroPopupWin.CloseWindow();
                BuyHero(global::ObjectTypeEnum.ARCHERHERO);
                // Relogin rebuilds the client from the server's record, so every check below reads
                // state the server sent again.
                Village.Relogin();
                // The village the server gives again: the archer in the inventory, the warrior on
                // the altar, standing on it, under the server's ids.
                ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
                GachaItem archer = Assert.Single(items.m_GachaItems);
                Assert.Equal(global::ObjectTypeEnum.ARCHERHERO, archer.m_ObjectType);
                // The inventory archer is matched to the server item on no building, and the
                // altar's warrior to the one on a building.
                Assert.Equal((ulong)player.Items.Single(i => i.Building == 0).Id, archer.m_UniqueID);
                AIObject altar = Object.FindObjectsOfType<AIObject>().Single(a => a.m_AIRecord != null && a.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.HEROALTAR);
                UsingGachaItem warrior = items.m_UsingItems.Single(i => i.m_ParentAIO == altar.m_IO.m_UniqueId);
                Assert.Equal((ulong)player.Items.Single(i => i.Building != 0).Id, warrior.m_UniqueID);
                Assert.Contains(Object.FindObjectsOfType<AIObject>(), a => a.m_AIRecord != null && a.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.WARRIORHERO && a.m_ParentCampId == altar.m_IO.m_UniqueId);
                server.Stop();
            });
        }

        /// <summary>The own village's hero altar.</summary>
        static AIObject Altar()
        {
            // Single throws unless the scene holds exactly one hero altar.
            return Object.FindObjectsOfType<AIObject>().Single(a => a.m_AIRecord != null && a.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.HEROALTAR);
        }

        /// <summary>The hero unit standing on an altar.</summary>
        static AIObject HeroUnit(AIObject altar)
        {
            // Any hero-group unit whose parent camp is the altar's unique id counts; Single throws
            // unless there is exactly one.
            return Object.FindObjectsOfType<AIObject>().Single(a => a.m_AIRecord != null && a.m_AIRecord.m_ObjectGroupEnum == global::ObjectGroupEnum.HERO && a.m_ParentCampId == altar.m_IO.m_UniqueId);
        }

        /// <summary>A village whose altar's hero is back from a war asleep for the seconds given, as the server gives it after a login.</summary>
        static GameServer.StandInServer VillageWithSleepingHero(int seconds)
        {
            // The sleep is written straight into the server's only item, then Relogin lets the
            // client load the hero already asleep; the caller must stop the returned server.
            GameServer.StandInServer server = VillageWithAltar();
            BuyHero();
            EquipHero();
            MyUIManager.instance.mHeroPopupWin.CloseWindow();
            server.World.Find(PlatformManager.GetLoginID()).Items.Single().SleepEnd = System.DateTime.UtcNow.AddSeconds(seconds);
            Village.Relogin();
            return server;
        }

        [Fact]
        public void SleepingHeroWakesAtTheEndOfItsSleep()
        {
            Village.Alone(() =>
            {
                // The hero sleeps for 10 seconds.
                GameServer.StandInServer server = VillageWithSleepingHero(10);
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                AIObject altar = Altar();
                Assert.Equal((int)AIBuilding.AIBuildingStates.BHeroSleep, altar.GetCurrentStateToInt());
                // The altar's timer runs out on the real clock; the client tells the server, which agrees.
                ObraRoStart.Program.Frames(20000, () => player.Items.Single().SleepEnd == System.DateTime.MinValue && altar.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BIdle);
                Assert.Equal(System.DateTime.MinValue, player.Items.Single().SleepEnd);
                Assert.Equal((int)AIBuilding.AIBuildingStates.BIdle, altar.GetCurrentStateToInt());
                Assert.Equal(ItemState.NORMAL, MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_UsingItems.Single(i => i.m_ParentAIO == altar.m_IO.m_UniqueId).m_ItemState);
                // The hero unit itself must have left its sleep state too.
                Assert.NotEqual((int)AIMan.AIManStates.Sleep, HeroUnit(altar).GetCurrentStateToInt());
                server.Stop();
            });
        }

        [Fact]
        public void WakingAHeroWithoutEnoughGemsSaysSo()
        {
            Village.Alone(() =>
            {
                // Two days of sleep cost 383 gems to end now; the player has 70 after the hero.
                GameServer.StandInServer server = VillageWithSleepingHero(2 * 86400);
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                AIObject altar = Altar();
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                // The altar is selected first so the wake-up button acts on it.
                sm.RegisterSelected(altar);
                // The wake-up button is passed as the sender, as its tap would do.
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonHeroWakeUp);
                Assert.True(Until(() => Object.FindObjectsOfType<OKSimpleWindow>().Any(w => w.gameObject.activeInHierarchy)));
                OKSimpleWindow box = Object.FindObjectsOfType<OKSimpleWindow>().Last(w => w.gameObject.activeInHierarchy);
                // Confirms the gem-price window, and only then does the client check the player's
                // gems.
                box.gameObject.SendMessage("OnOkBtnClick", box.gameObject);
                // The client's own window: not enough gems, with the way to the gem shop; nothing is sent.
                Assert.True(Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.m_NEnoughGotoShopWindow.activeInHierarchy)));
                Assert.Equal((int)AIBuilding.AIBuildingStates.BHeroSleep, altar.GetCurrentStateToInt());
                Assert.False(MyUIManager.instance.m_bNetLock);
                // 100 starting gems minus the 30-gem hero leaves 70, below the 383 needed.
                Assert.Equal(70, player.Gem);
                Assert.Equal(70, MyGameManager.instance.m_ActivePlayer.GetCash());
                // More than 86400 seconds of sleep left shows the server did not wake the hero.
                Assert.True(player.Items.Single().SleepSeconds > 86400);
                server.Stop();
            });
        }

        /// <summary>
        /// A village whose altar's hero wears a buff stone from an earlier session (the server keeps it
        /// on the hero; or, not worn, in the inventory); the hero window's entry shows it in its buff
        /// slot, whose menu the player opens. Gives the slot.
        /// </summary>
        static BuffSkillItemIcon OpenBuffMenuOfAltarHero(GameServer.StandInServer server, bool worn = true)
        {
            // The server is used only to look up the player record; the hero is bought and
            // equipped first so the new stone has a hero to belong to.
            GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
            BuyHero();
            EquipHero();
            MyUIManager.instance.mHeroPopupWin.CloseWindow();
            // The stone's Hero is set to the hero item's id when worn, or 0 to leave it in the
            // inventory; First is the hero because it was the only item before the stone was
            // added.
            player.AddItem((int)global::ObjectGroupEnum.BUFFSKILL, (int)global::ObjectTypeEnum.BUFF_SKILL, 1).Hero = worn ? player.Items.First().Id : 0;
            // Relogin makes the client load the stone the server was just given.
            Village.Relogin();
            MyUIManager.instance.mHerosWin.OpenHerosWindow(null);
            HeroIcon entry = Object.FindObjectsOfType<HeroIcon>().First(h => h.m_parentAI != null);
            BuffSkillItemIcon slot = entry.m_HeroBuffObjs[0].GetComponent<BuffSkillItemIcon>();
            // An empty slot has a null m_DataItem, which the null-conditional operators turn into
            // NONE for the comparison.
            Assert.Equal(worn ? global::ObjectTypeEnum.BUFF_SKILL : global::ObjectTypeEnum.NONE, slot.m_DataItem?.m_ObjectType ?? global::ObjectTypeEnum.NONE);
            slot.OnClickBtn();
            Assert.True(MyUIManager.instance.mBuffPopupMenu.IsActivated());
            return slot;
        }

        [Fact]
        public void WithdrawBuffFromHero()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                BuffSkillItemIcon slot = OpenBuffMenuOfAltarHero(server);
                // Items[0] is the hero and Items[1] the stone, in the order they were added.
                GameServer.Item hero = player.Items[0], buff = player.Items[1];
                ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
                MyUIManager.instance.mBuffPopupMenu.OnClickWithdraw();
                // Back in the inventory under the server's new id, off the hero; the slot is empty again.
                Assert.True(Until(() => !MyUIManager.instance.m_bNetLock && items.m_GachaItems.Any(i => i.m_ObjectType == global::ObjectTypeEnum.BUFF_SKILL)));
                Assert.Empty(items.FindUsingGachaSkillItems((ulong)hero.Id, false));
                Assert.Null(slot.m_DataItem);
                Assert.Equal(0, buff.Hero);
                // buff.Id is read after the withdrawal, so the client must use the id the server
                // now gives the stone.
                Assert.Equal((ulong)buff.Id, items.m_GachaItems.Single(i => i.m_ObjectType == global::ObjectTypeEnum.BUFF_SKILL).m_UniqueID);
                server.Stop();
            });
        }

        [Fact]
        public void PutBuffStonesOnAHero()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                // The stone starts in the inventory, so the slot is empty.
                BuffSkillItemIcon slot = OpenBuffMenuOfAltarHero(server, false);
                GameServer.Item hero = player.Items[0], first = player.Items[1];
                ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
                // The empty slot's menu opens the buff window's change tab; the player picks a stone
                // of the inventory and equips it.
                System.Action equip = () =>
                {
                    MyUIManager.instance.mBuffPopupMenu.OnClickEquip();
                    ItemChangeTabWindow change = Object.FindObjectsOfType<ItemChangeTabWindow>().Single(w => w.gameObject.activeInHierarchy);
                    // The icon picked is the active one showing an inventory item, which is the
                    // single stone there.
                    Object.FindObjectsOfType<ItemIcon>().Single(i => i.m_DataItem is GachaItem g && items.m_GachaItems.Contains(g) && i.gameObject.activeInHierarchy).OnClickBtn();
                    change.SendMessage("OnExchangeBtn", change.gameObject);
                };
                equip();
                // Done when the server records the stone on the hero and the net lock is off.
                Assert.True(Until(() => first.Hero == hero.Id && !MyUIManager.instance.m_bNetLock));
                UsingGachaItem worn = Assert.Single(items.FindUsingGachaSkillItems((ulong)hero.Id, false));
                Assert.Equal((ulong)first.Id, worn.m_UniqueID);
                Assert.Empty(items.m_GachaItems);
                Assert.Same(worn, slot.m_DataItem);
                // After equipping, the item window's target is the worn stone.
                Assert.Same(worn, MyUIManager.instance.ItemMainWin.m_TargetItem);
                // A second stone exchanged for it: the first goes back to the inventory under a new id.
                GameServer.Item second = player.AddItem((int)global::ObjectGroupEnum.BUFFSKILL, (int)global::ObjectTypeEnum.BUFF_SKILL, 1);
                Village.Relogin();
                // The item manager is read again after the relogin instead of reusing the earlier
                // reference.
                items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
                MyUIManager.instance.mHerosWin.OpenHerosWindow(null);
                // Opens the buff slot's menu again from the hero window.
                Object.FindObjectsOfType<HeroIcon>().First(h => h.m_parentAI != null).m_HeroBuffObjs[0].GetComponent<BuffSkillItemIcon>().OnClickBtn();
                equip();
                // Two answers: the first stone back, then the second on the hero.
                Assert.True(Until(() => items.FindUsingGachaSkillItems((ulong)hero.Id, false).Any(i => i.m_UniqueID == (ulong)second.Id)));
                Assert.Equal(0, first.Hero);
                Assert.Single(items.FindUsingGachaSkillItems((ulong)hero.Id, false));
                // The first stone comes back as the single inventory item, under its server id.
                Assert.Equal((ulong)first.Id, Assert.Single(items.m_GachaItems).m_UniqueID);
                server.Stop();
            });
        }

        [Fact]
        public void UpgradingABuffAtItsTopLevelSaysSo()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                OpenBuffMenuOfAltarHero(server);
                // The buff stone's one level (BuffSkillXmlDb) is its top: the menu's upgrade says so and opens nothing.
                MyUIManager.instance.mBuffPopupMenu.OnClickUpgrade();
                Assert.Contains(Localization.instance.Get("ERR_ITEMUPGRADE_MAXLEVEL_ALREADY"), Notices());
                Assert.False(MyUIManager.instance.ItemMainWin.IsActivated());
                // Items[1] is the stone, still at level 1 on the server.
                Assert.Equal(1, server.World.Find(PlatformManager.GetLoginID()).Items[1].Level);
                server.Stop();
            });
        }

        [Fact]
        public void WakeAllSleepingHeroesWithGems()
        {
            Village.Alone(() =>
            {
                // Two altars, each with a hero back from a war asleep (the server keeps them so).
                var server = new GameServer.StandInServer { Log = s => { } };
                server.World.StartVillage.Add(new[] { (int)global::ObjectTypeEnum.HEROALTAR, 26, 26, 1 });
                server.World.StartVillage.Add(new[] { (int)global::ObjectTypeEnum.HEROALTAR, 30, 22, 1 });
                // Each StartItems entry is a hero-group warrior at level 1.
                server.World.StartItems.Add(new[] { (int)global::ObjectGroupEnum.HERO, (int)global::ObjectTypeEnum.WARRIORHERO, 1 });
                server.World.StartItems.Add(new[] { (int)global::ObjectGroupEnum.HERO, (int)global::ObjectTypeEnum.WARRIORHERO, 1 });
                server.Start(0, 0);
                ObraRoStart.Assets.Serve(server);
                ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                GameServer.Building[] altars = player.Buildings.Where(b => b.Type == (int)global::ObjectTypeEnum.HEROALTAR).ToArray();
                for (int n = 0; n < 2; n++)
                {
                    // Each start hero is placed on its own altar and given 600 or 1200 seconds of
                    // sleep on the server.
                    player.Items[n].Building = altars[n].Id;
                    player.Items[n].SleepEnd = System.DateTime.UtcNow.AddSeconds(600 * (n + 1));
                }
                // Relogin makes the client load both heroes asleep.
                Village.Relogin();
                AIObject[] asleep = Object.FindObjectsOfType<AIObject>().Where(a => a.m_AIRecord != null && a.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.HEROALTAR).ToArray();
                Assert.Equal(2, asleep.Count(a => a.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BHeroSleep));
                // The player picks one altar and wakes all heroes, paying for each one's time left.
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                // Selecting one altar is enough to reach the wake-all button.
                sm.RegisterSelected(asleep[0]);
                // The expected price is summed altar by altar from each one's time left, read just
                // before the button is pressed.
                int gems = player.Gem, price = asleep.Sum(a => MyUIManager.instance.CalcNeedGemForTime(a.GetRealRemainedTime()));
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonWakeUpAllHero);
                Assert.True(Until(() => Object.FindObjectsOfType<OKSimpleWindow>().Any(w => w.gameObject.activeInHierarchy)));
                OKSimpleWindow box = Object.FindObjectsOfType<OKSimpleWindow>().Last(w => w.gameObject.activeInHierarchy);
                box.gameObject.SendMessage("OnOkBtnClick", box.gameObject);
                // Done when both altars are idle and the net lock is off.
                Assert.True(Until(() => asleep.All(a => a.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BIdle) && !MyUIManager.instance.m_bNetLock));
                Assert.All(player.Items, i => Assert.Equal(0, i.SleepSeconds));
                Assert.All(asleep, a => Assert.NotEqual((int)AIMan.AIManStates.Sleep, HeroUnit(a).GetCurrentStateToInt()));
                Assert.Equal(gems - price, player.Gem);
                Assert.Equal(player.Gem, MyGameManager.instance.m_ActivePlayer.GetCash());
                server.Stop();
            });
        }

        [Fact]
        public void WithdrawingASleepingHeroAsksToWakeItFirst()
        {
            Village.Alone(() =>
            {
                // The hero sleeps for 600 seconds.
                GameServer.StandInServer server = VillageWithSleepingHero(600);
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                // The sleeping hero's popup from the hero window: its withdraw asks to wake it first.
                MyUIManager.instance.mHerosWin.OpenHerosWindow(null);
                Object.FindObjectsOfType<HeroIcon>().First(h => h.m_parentAI != null).OnClickBtn();
                MyUIManager.instance.mHeroPopupWin.m_HeroInfoWin.GetComponent<HeroInfoTabWindow>().OnClickWithdrawBtn();
                OKSimpleWindow box = Object.FindObjectsOfType<OKSimpleWindow>().Last(w => w.gameObject.activeInHierarchy);
                // The box's text must be the wake-first request.
                Assert.Equal(Localization.instance.Get("WakeUpHeroToUseHero"), box.m_LabelMsgObj.GetComponent<UILabel>().text);
                // Runs 60 frames with a condition that never holds, giving the client time to send
                // anything it would send.
                ObraRoStart.Program.Frames(60, () => false);
                Assert.False(MyUIManager.instance.m_bNetLock);
                // The hero stays on the altar in the client and on a building on the server.
                Assert.Equal(Altar().m_IO.m_UniqueId, MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_UsingItems.Single(i => i.m_ObjectGroup == global::ObjectGroupEnum.HERO).m_ParentAIO);
                Assert.NotEqual(0, player.Items.Single().Building);
                server.Stop();
            });
        }

        [Fact]
        public void HeroBackFromAWarSleepsAndIsWokenWithGems()
        {
            Village.Alone(() =>
            {
                // Starts from a village that has a hero altar.
                GameServer.StandInServer server = VillageWithAltar();
                // Every arrow tower is taken out of the server's generated village before the war,
                // so that the lone warrior's war can end in a win.
                server.World.GeneratedVillage.RemoveAll(b => b[0] == (int)global::ObjectTypeEnum.ARROWTOWER);
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                BuyHero();
                EquipHero();
                MyUIManager.instance.mHeroPopupWin.CloseWindow();
                // The altar's hero goes to war alone and wins it; back home he sleeps on his altar.
                Assert.True(Until(() => !MyUIManager.instance.m_InGameLoadManager.m_Loading1.activeSelf));
                MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
                // Up to 900 frames until the war preview.
                ObraRoStart.Program.Frames(900, () => Village.InStage(GameStageFsm.GameStageState.NowWarPreview));
                PlayerInfo deck = MyGameManager.instance.m_ActivePlayer.userDeck;
                // Deploys the warrior from its index in the deck at (8, 8).
                MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(deck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.WARRIORHERO), 0, new Vector2(8, 8));
                ObraRoStart.Program.Frames(3000, () => Village.InStage(GameStageFsm.GameStageState.WarResult));
                // From the war result the player goes home; the next wait and assert confirm the
                // return to the own village.
                MyUIManager.instance.WarResultWin.gameObject.SendMessage("OnClickGotoHome", null);
                ObraRoStart.Program.Frames(3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
                Assert.True(Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
                AIObject altar = Altar();
                Assert.Equal((int)AIBuilding.AIBuildingStates.BHeroSleep, altar.GetCurrentStateToInt());
                UsingGachaItem hero = MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_UsingItems.Single(i => i.m_ParentAIO == altar.m_IO.m_UniqueId);
                Assert.Equal(ItemState.SLEEP, hero.m_ItemState);
                AIObject unit = HeroUnit(altar);
                Assert.Equal((int)AIMan.AIManStates.Sleep, unit.GetCurrentStateToInt());
                // More than 1700 seconds of sleep are left on the server.
                Assert.True(player.Items.Single().SleepSeconds > 1700);
                // The player picks the altar, its wake-up button, and pays the gems for the time left.
                SelectManager sm = MyUIManager.instance.m_SelectManager;
                sm.RegisterSelected(altar);
                // The price is read from the altar's time left just before the tap, to compare
                // with the gems the server takes.
                int gems = player.Gem, price = MyUIManager.instance.CalcNeedGemForTime(altar.GetRealRemainedTime());
                sm.SendMessage("OnSelectButtonClick", sm.m_ButtonHeroWakeUp);
                Assert.True(Until(() => Object.FindObjectsOfType<OKSimpleWindow>().Any(w => w.gameObject.activeInHierarchy)));
                OKSimpleWindow box = Object.FindObjectsOfType<OKSimpleWindow>().Last(w => w.gameObject.activeInHierarchy);
                box.gameObject.SendMessage("OnOkBtnClick", box.gameObject);
                // Done when the altar is idle and the net lock is off.
                Assert.True(Until(() => altar.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BIdle && !MyUIManager.instance.m_bNetLock));
                Assert.Equal(ItemState.NORMAL, hero.m_ItemState);
                Assert.NotEqual((int)AIMan.AIManStates.Sleep, unit.GetCurrentStateToInt());
                Assert.Equal(0, player.Items.Single().SleepSeconds);
                Assert.Equal(gems - price, player.Gem);
                // The client's cash must match the server's gems after paying.
                Assert.Equal(player.Gem, MyGameManager.instance.m_ActivePlayer.GetCash());
                server.Stop();
            });
        }
    }
}
