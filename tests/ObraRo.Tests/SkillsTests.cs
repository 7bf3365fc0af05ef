using System.Linq;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    /// <summary>Heroes and their skills in an attack.</summary>
    [Collection("Engine")]
    public class SkillsTests
    {
        static bool Until(System.Func<bool> done, int frames = 600)
        {
            ObraRoStart.Program.Frames(frames, done);
            return done();
        }

        /// <summary>
        /// The own village with a hero altar and a WARRIORHERO on it, put there as the player does
        /// (bought in the shop, picked in the altar's hero popup); gives the server.
        /// </summary>
        static GameServer.StandInServer VillageWithHero()
        {
            var server = new GameServer.StandInServer { Log = s => { } };
            server.World.StartVillage.Add(new[] { (int)global::ObjectTypeEnum.HEROALTAR, 26, 26, 1 });
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
            // Bought in the shop (its gem page).
            MyUIManager.instance.OpenStaminaShop(null);
            MyUIManager.instance.mShopWin.OnShopItemSelected(MyUIManager.instance.mShopWin.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == global::ObjectTypeEnum.WARRIORHERO));
            Assert.True(Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy)));
            PopupSpecialWindow ok = Object.FindObjectsOfType<PopupSpecialWindow>().Last(w => w.gameObject.activeInHierarchy);
            ok.SendMessage("OnOKBtn", ok.gameObject);
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            Assert.True(Until(() => items.m_GachaItems.Count == 1));
            MyUIManager.instance.mShopWin.CloseWindow();
            // Put on the altar: the hero window's altar entry, its change tab, the hero picked.
            MyUIManager.instance.mHerosWin.OpenHerosWindow(null);
            HeroIcon entry = Object.FindObjectsOfType<HeroIcon>().First(h => h.m_parentAI != null);
            entry.OnClickBtn();
            HeroPopupWindow popup = MyUIManager.instance.mHeroPopupWin;
            popup.m_HeroInfoWin.GetComponent<HeroInfoTabWindow>().OnClickChangeBtn();
            Object.FindObjectsOfType<ItemIcon>().Single(i => i.name.StartsWith("ExchangeDragItem_")).OnClickBtn();
            popup.m_CurActiveTabWindow.GetComponent<HeroChangeTabWindow>().OnClickExchangeBtn();
            Assert.True(Until(() => items.m_UsingItems.Any(i => i.m_ObjectGroup == global::ObjectGroupEnum.HERO)));
            popup.ChangeTabWindow(HeroPopupWindowTab.INFO);
            popup.CloseWindow();
            MyUIManager.instance.mHerosWin.CloseWindow();
            return server;
        }

        /// <summary>Searches an enemy as the player does, to the war's preview.</summary>
        static void SearchEnemy()
        {
            Assert.True(Until(() => !MyUIManager.instance.m_InGameLoadManager.m_Loading1.activeSelf));
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
        }

        [Fact]
        public void HeroDeployedInAnAttackFightsTheEnemysBuildings() => Village.Alone(() =>
        {
            GameServer.StandInServer server = VillageWithHero();
            GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
            GameServer.Item hero = Assert.Single(player.Items);
            server.World.GeneratedVillage.RemoveAll(b => b[0] == (int)global::ObjectTypeEnum.ARROWTOWER);
            SearchEnemy();
            // The deck's hero slot holds the altar's hero.
            PlayerInfo deck = MyGameManager.instance.m_ActivePlayer.userDeck;
            int slot = deck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.WARRIORHERO);
            Assert.True(slot >= 0);
            Assert.Equal((ulong)hero.Id, deck.UsedObjectList[slot].m_Uid);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(slot, 0, new Vector2(8, 8));
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar)));
            IsoObject io = MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.WARRIORHERO).Values.Single();
            Assert.IsAssignableFrom<AISkillMan>(io.m_AIO);
            Until(() => false, 60);
            { var db = MyGameManager.instance.m_ActivePlayer.m_PlayerEnv.UsableObjectListInAI(io, false); System.Console.WriteLine("DBG db " + (db == null ? "null" : string.Join(",", db.Select(k => k.Key + ":" + k.Value.Count)))); 
              IsoObject t = null; var pos = AttackHelper.ConvertPosition(io, ref t, io.m_AIO.GetAgent().m_Layer, io.m_AIO.GetAgent().GetFeetPosition(), false, 0, 0); System.Console.WriteLine("DBG conv " + pos + " " + (t == null ? "null" : t.name)); }
            for (int i = 0; i < 30; i++) { Until(() => false, 100); System.Console.WriteLine("DBG " + i + " " + io.m_AIO.currentState + " " + io.m_CurrentMapLocIndex + " tgt " + io.m_AIO.TargetGuid + " hp " + io.m_AIO.m_Health.GetCurrentHp() + " stage " + MyGameManager.instance.GameStage.currentState + " rate " + MyUIManager.instance.m_AttackMenuManager.m_iDestructRate); }
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.WarResult), 3000));
            server.Stop();
        });
    }
}
