using System.Linq;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class ShopTests
    {
        /// <summary>The shop's entry of a type, on the page the shop opens with.</summary>
        static GameObject Entry(global::ObjectTypeEnum type)
        {
            return MyUIManager.instance.mShopWin.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == type);
        }

        /// <summary>The confirmation the client opened last (PopupSpecialWindow), answered as the player would.</summary>
        static void Press(string button)
        {
            PopupSpecialWindow win = Object.FindObjectsOfType<PopupSpecialWindow>().Last(w => w.gameObject.activeInHierarchy);
            win.SendMessage(button, win.gameObject);
        }

        /// <summary>The texts of the client's notice messages (MyUIManager.CreateMsgBox).</summary>
        static string[] Notices()
        {
            return Object.FindObjectsOfType<UIMsgBox>().Where(m => m.name.StartsWith("NoticeMsg_")).Select(m => m.m_LabelMsg.GetComponent<UILabel>().text).ToArray();
        }

        [Fact]
        public void BuyShieldForGems()
        {
            Village.Run(v =>
            {
                int gems = v.Player.Gem;
                MyUIManager.instance.OpenStaminaShop(null);
                MyUIManager.instance.mShopWin.OnShopItemSelected(Entry(global::ObjectTypeEnum.ITEM_SHIELD_1DAY));
                Assert.True(v.Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy), 30));
                Press("OnOKBtn");
                Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.m_IsShieldOn));
                Assert.Equal(gems - 10, v.Player.Gem);
                Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCash());
                Assert.True(MyGameManager.instance.m_ActivePlayer.m_ShieldEndTime > 86000);
            });
        }

        /// <summary>Buys an item of the shop for its gems, as the player would: the item comes to the client and the server.</summary>
        static void BuyItem(Village v, global::ObjectTypeEnum type, int price)
        {
            int gems = v.Player.Gem;
            MyUIManager.instance.OpenStaminaShop(null);
            MyUIManager.instance.mShopWin.OnShopItemSelected(Entry(type));
            Assert.True(v.Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy), 30));
            Press("OnOKBtn");
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            Assert.True(v.Until(() => items.m_GachaItems.Any(i => i.m_ObjectType == type)));
            Assert.Equal(gems - price, v.Player.Gem);
            Assert.Equal(v.Player.Gem, MyGameManager.instance.m_ActivePlayer.GetCash());
            Assert.Single(v.Player.Items, i => i.Type == (int)type);
            MyUIManager.instance.mShopWin.CloseWindow();
        }

        [Fact]
        public void InAppPurchasePaidBringsGems()
        {
            Village.Run(v =>
            {
                int gems = v.Player.Gem;
                string pid = InAppMgr.productsForGoogle[0].pid;
                // The store takes the payment (only a test may say so) and the server checks it.
                C2SModule.Inapp.SetNextPurchasePaidForTest(pid, new System.Collections.Generic.Dictionary<string, object> { { "productId", pid } });
                v.Server.PurchasesPaid = true;
                Assert.True(PlatformManager.InAppPurchase(pid, null));
                Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.GetCash() == gems + 300));
                Assert.Equal(gems + 300, v.Player.Gem);
                Assert.Empty(InAppMgr.receipts);
            });
        }

        [Fact]
        public void InAppPurchaseUnpaidShowsCancel()
        {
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
            MyUIManager.instance.OpenStaminaShop(null);
            MyUIManager.instance.mShopWin.OnShopItemSelected(Entry(global::ObjectTypeEnum.ITEM_TOKEN_20));
            Assert.True(until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy)));
            Press("OnOKBtn");
            Assert.True(until(() => MyGameManager.instance.m_ActivePlayer.Token == 20));
            MyUIManager.instance.mShopWin.CloseWindow();
        }

        [Fact]
        public void GachaDrawsAnItem()
        {
            Village.Alone(() =>
            {
                // A village with the gacha's gate (the server gives it; it is never built) and its
                // castle at level 2, which the gacha asks for.
                var server = new GameServer.StandInServer { Log = s => { } };
                server.World.StartVillage[0] = new[] { (int)global::ObjectTypeEnum.CASTLE, 20, 20, 2 };
                server.World.StartVillage.Add(new[] { (int)global::ObjectTypeEnum.DIMENSIONGATE, 14, 14, 1 });
                server.Start(0, 0);
                ObraRoStart.Assets.Serve(server);
                ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
                GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
                System.Func<System.Func<bool>, bool> until = done => { ObraRoStart.Program.Frames(600, done); return done(); };

                BuyMedals(until);
                MyUIManager.instance.OpenGachaSelWindow();
                GachaSelWindow sel = MyUIManager.instance.GachaSelWin;
                Assert.True(sel.IsActivated());
                sel.SendMessage("OnClickSelGacha", sel.m_btnItemNormalGO);
                GachaRunWindow run = MyUIManager.instance.GachaRunWin;
                Assert.True(run.IsActivated());
                run.OnClickOneNormalGacha();
                Assert.True(until(() => MyUIManager.instance.m_bSuccGachaRes));
                // The selection animation ends (its event calls FinishSelAnim) and the result shows.
                run.SendMessage("FinishSelAnim");
                Assert.True(MyUIManager.instance.GachaResultWin.IsActivated());
                Assert.Equal(5, MyGameManager.instance.m_ActivePlayer.Token);
                Assert.Equal(5, player.GachaToken);
                GameServer.Item drawn = Assert.Single(player.Items);
                Assert.NotNull(MyGameManager.instance.m_ActivePlayer.m_ItemManager.FindGachaItem((ulong)drawn.Id));
                server.Stop();
            });
        }

        [Fact]
        public void SellItemFromInventory()
        {
            Village.Run(v =>
            {
                BuyItem(v, global::ObjectTypeEnum.WARRIORHERO, 30);
                int gems = v.Player.Gem;
                InvenForGacha inven = MyUIManager.instance.mInvenWin;
                inven.OpenWindow(null, InvenMode.INVENMODE_NORMAL);
                inven.m_SelectedItemInfo.GetComponent<InvenSelecteditemInfoArea>().OnClickSell();
                MyUIManager.instance.mSellWin.SendMessage("OnSellBtn", MyUIManager.instance.mSellWin.gameObject);
                ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
                Assert.True(v.Until(() => !items.m_GachaItems.Any(i => i.m_ObjectType == global::ObjectTypeEnum.WARRIORHERO)));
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
                run.SetGachaType(GachaTypeEnum.GACHA_PREMIUM_ITEM);
                run.OpenWindow(null);
                run.OnClickOnePremiumGacha();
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
                MyUIManager.instance.mShopWin.OnShopItemSelected(Entry(global::ObjectTypeEnum.ITEM_ENCHANTCRYSTAL));
                Assert.True(v.Until(() => Notices().Contains(Localization.instance.Get("ERR_INVEN_FULL")), 30));
                Assert.Single(v.Log, s => s.Contains("SHOPBUYITEM_REQ"));
                Assert.Equal(gems, v.Player.Gem);
                Assert.Equal(gems, MyGameManager.instance.m_ActivePlayer.GetCash());
            });
        }
    }
}
