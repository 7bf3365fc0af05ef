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
        /// The own village with a hero altar for each hero given (a WARRIORHERO unless told) and the
        /// hero on it, put there as the player does (bought in the shop, picked in the popup of an
        /// altar with no hero yet); gives the server.
        /// </summary>
        static GameServer.StandInServer VillageWithHero(params global::ObjectTypeEnum[] types)
        {
            if (types.Length == 0)
                types = new[] { global::ObjectTypeEnum.WARRIORHERO };
            int[][] spots = { new[] { 26, 26 }, new[] { 30, 22 } };
            var server = new GameServer.StandInServer { Log = s => { } };
            for (int n = 0; n < types.Length; n++)
                server.World.StartVillage.Add(new[] { (int)global::ObjectTypeEnum.HEROALTAR, spots[n][0], spots[n][1], 1 });
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            for (int n = 0; n < types.Length; n++)
            {
                global::ObjectTypeEnum type = types[n];
                // Bought in the shop (its gem page).
                MyUIManager.instance.OpenStaminaShop(null);
                MyUIManager.instance.mShopWin.OnShopItemSelected(MyUIManager.instance.mShopWin.GetListScrollItems().First(go => go.GetComponent<ShopItemBase>().m_ShopXml.m_ObjType == type));
                Assert.True(Until(() => Object.FindObjectsOfType<PopupSpecialWindow>().Any(w => w.gameObject.activeInHierarchy)));
                PopupSpecialWindow ok = Object.FindObjectsOfType<PopupSpecialWindow>().Last(w => w.gameObject.activeInHierarchy);
                ok.SendMessage("OnOKBtn", ok.gameObject);
                Assert.True(Until(() => items.m_GachaItems.Any(i => i.m_ObjectType == type)));
                MyUIManager.instance.mShopWin.CloseWindow();
                // Put on an altar: the hero window's entry of an altar with no hero, its change tab,
                // the hero picked.
                MyUIManager.instance.mHerosWin.OpenHerosWindow(null);
                HeroIcon entry = Object.FindObjectsOfType<HeroIcon>().First(h => h.m_parentAI != null && h.m_DataItem == null);
                entry.OnClickBtn();
                HeroPopupWindow popup = MyUIManager.instance.mHeroPopupWin;
                popup.m_HeroInfoWin.GetComponent<HeroInfoTabWindow>().OnClickChangeBtn();
                Object.FindObjectsOfType<ItemIcon>().Single(i => i.name.StartsWith("ExchangeDragItem_") && i.m_DataItem.m_ObjectType == type).OnClickBtn();
                popup.m_CurActiveTabWindow.GetComponent<HeroChangeTabWindow>().OnClickExchangeBtn();
                Assert.True(Until(() => items.m_UsingItems.Count(i => i.m_ObjectGroup == global::ObjectGroupEnum.HERO) == n + 1));
                popup.ChangeTabWindow(HeroPopupWindowTab.INFO);
                popup.CloseWindow();
                MyUIManager.instance.mHerosWin.CloseWindow();
            }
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
            // The hero walks to the buildings and takes the village down alone: the war ends.
            Assert.True(Until(() => io.m_CurrentMapLocIndex != new Vector2(8, 8)));
            CombatResult result = MyGameManager.instance.m_ActivePlayer.m_CombatResult;
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.WarResult), 3000));
            Assert.True(result.m_Victory);
            Assert.Equal((int)hero.Id, Assert.Single(result.m_ListMyHero).m_iGachaItemID);
            // The war's result names the hero; the server takes it as its player's altar hero.
            Assert.True(Until(() => player.HeroesInLastWar.Count == 1));
            Assert.Equal(hero.Id, player.HeroesInLastWar[0]);
            // Back from the war the hero sleeps on his altar (HeroSleepXmlDb: 1800 s at level 1).
            Assert.InRange(hero.SleepSeconds, 1790, 1800);
            // Its answer gives the hero as it keeps him (ConsumedHero): the result's used heroes.
            Assert.True(Until(() => result.m_UsedHeros.Count == 1));
            Assert.Equal(hero.Level, result.m_UsedHeros[0].m_iLevel);
            server.Stop();
        });

        /// <summary>Puts the deck's hero down and waits until he hits a building; gives the hero.</summary>
        static AISkillMan HeroAttacking()
        {
            int slot = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.WARRIORHERO);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(slot, 0, new Vector2(8, 8));
            AISkillMan hero = (AISkillMan)MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.WARRIORHERO).Values.Single().m_AIO;
            Assert.True(Until(() => AIMan.AIManStates.ShortAttack.Equals(hero.currentState), 900));
            return hero;
        }

        [Fact]
        public void HeroCastsHisLightningAndMeteorOnTheBuildingHeHits() => Village.Alone(() =>
        {
            GameServer.StandInServer server = VillageWithHero();
            SearchEnemy();
            AISkillMan hero = HeroAttacking();
            AIObject target = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(hero.TargetGuid).m_AIO;
            int hp = target.m_Health.GetCurrentHp();
            // Once his skill is ready (a moment after he is put down) the hero casts it between his
            // blows: LIGHTNING (his level's skill 0) strikes his target for 300.
            Assert.True(Until(() => Object.FindObjectsOfType<LightningSkill>().Any()));
            LightningSkill lightning = Object.FindObjectsOfType<LightningSkill>().Single();
            Assert.Equal(hero.m_IO.m_UniqueId, lightning.m_SkillParentId);
            Assert.Equal(target.m_IO.m_UniqueId, lightning.m_SkillTargetId);
            Assert.True(target.m_Health.GetCurrentHp() <= hp - 300);
            // The skill cools down for its level's cool time (10 s) before the next cast.
            Assert.True(hero.CoolFlag[0]);
            // His skill 1, METEOR, comes at the next blow: its shot hits the target (200), then
            // its run (MeteorSkill) rains eight more around the spot and the skill goes.
            Assert.True(Until(() => Object.FindObjectsOfType<MeteorSkill>().Any()));
            hp = target.m_Health.GetCurrentHp();
            Assert.True(Until(() => target.m_Health.GetCurrentHp() <= hp - 200 || target.IsDead()));
            Assert.True(Until(() => Object.FindObjectsOfType<MyProjectile>().Length >= 3));
            Assert.True(Until(() => !Object.FindObjectsOfType<MeteorSkill>().Any()));
            server.Stop();
        });

        [Fact]
        public void HeroAsleepAfterAWar_StaysOutOfTheNextWarsDeck() => Village.Alone(() =>
        {
            GameServer.StandInServer server = VillageWithHero();
            // The hero fights a war (of 3 seconds) and comes home asleep on his altar.
            SearchEnemy();
            MyUIManager.instance.m_AttackMenuManager.m_WarTimer.m_fWarDuration = 3;
            PlayerInfo deck = MyGameManager.instance.m_ActivePlayer.userDeck;
            int slot = deck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.WARRIORHERO);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(slot, 0, new Vector2(8, 8));
            Assert.True(Until(() => MyUIManager.instance.WarResultWin.IsActivated()));
            MyUIManager.instance.WarResultWin.gameObject.SendMessage("OnClickGotoHome", null);
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld)));
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            Assert.Equal(ItemState.SLEEP, items.m_UsingItems.Find(i => i.m_ObjectGroup == global::ObjectGroupEnum.HERO).m_ItemState);
            // The next war's deck has no hero to put down.
            SearchEnemy();
            Assert.Equal(0, deck.UsedObjectList[slot].m_CurUnitCount);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(slot, 0, new Vector2(8, 8));
            Until(() => false, 30);
            Assert.True(Village.InStage(GameStageFsm.GameStageState.NowWarPreview));
            Assert.Empty(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.WARRIORHERO) ?? new System.Collections.Generic.Dictionary<ulong, IsoObject>());
            server.Stop();
        });

        [Fact]
        public void HeroAsleepAfterAWar_TheOtherAwakeHeroGoesToTheNextWar() => Village.Alone(() =>
        {
            GameServer.StandInServer server = VillageWithHero(global::ObjectTypeEnum.ARCHERHERO, global::ObjectTypeEnum.WARRIORHERO);
            GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
            // The deck's hero (one of the two) fights a war (of 3 seconds) and comes home asleep.
            SearchEnemy();
            MyUIManager.instance.m_AttackMenuManager.m_WarTimer.m_fWarDuration = 3;
            PlayerInfo deck = MyGameManager.instance.m_ActivePlayer.userDeck;
            int slot = deck.UsedObjectList.FindIndex(u => u.m_SlotType == AttackUnitSlotType.HERO);
            global::ObjectTypeEnum first = deck.UsedObjectList[slot].m_ObjType;
            Assert.Contains(first, new[] { global::ObjectTypeEnum.ARCHERHERO, global::ObjectTypeEnum.WARRIORHERO });
            global::ObjectTypeEnum other = first == global::ObjectTypeEnum.ARCHERHERO ? global::ObjectTypeEnum.WARRIORHERO : global::ObjectTypeEnum.ARCHERHERO;
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(slot, 0, new Vector2(8, 8));
            Assert.True(Until(() => MyUIManager.instance.WarResultWin.IsActivated()));
            MyUIManager.instance.WarResultWin.gameObject.SendMessage("OnClickGotoHome", null);
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld)));
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            Assert.Equal(ItemState.SLEEP, items.m_UsingItems.Find(i => i.m_ObjectType == first).m_ItemState);
            // The next war's deck holds the other hero, awake on his altar, to put down.
            SearchEnemy();
            Assert.Equal(other, deck.UsedObjectList[slot].m_ObjType);
            Assert.Equal(1, deck.UsedObjectList[slot].m_CurUnitCount);
            Assert.Equal((ulong)player.Items.Single(i => i.Type == (int)other).Id, deck.UsedObjectList[slot].m_Uid);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(slot, 0, new Vector2(8, 8));
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar)));
            Assert.Single(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, other));
            server.Stop();
        });

        [Fact]
        public void HeroAlreadyPutDown_TheDeckPutsNoSecondOne() => Village.Alone(() =>
        {
            GameServer.StandInServer server = VillageWithHero();
            SearchEnemy();
            PlayerInfo deck = MyGameManager.instance.m_ActivePlayer.userDeck;
            int slot = deck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.WARRIORHERO);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(slot, 0, new Vector2(8, 8));
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar)));
            // The hero's slot is used up: pressed again, it puts nothing down.
            Assert.Equal(0, deck.UsedObjectList[slot].m_CurUnitCount);
            Assert.False(MyUIManager.instance.m_AttackMenuManager.HaveDeploySlot());
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(slot, 0, new Vector2(8, 10));
            Until(() => false, 30);
            Assert.Single(MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.WARRIORHERO));
            Assert.Single(MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_ListMyHero);
            server.Stop();
        });

        [Fact]
        public void ArcherHeroShootsTheEnemysBuildingsDown() => Village.Alone(() =>
        {
            GameServer.StandInServer server = VillageWithHero(global::ObjectTypeEnum.ARCHERHERO);
            GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
            server.World.GeneratedVillage.RemoveAll(b => b[0] == (int)global::ObjectTypeEnum.ARROWTOWER);
            SearchEnemy();
            int slot = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.ARCHERHERO);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(slot, 0, new Vector2(8, 8));
            AISkillMan hero = (AISkillMan)MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.ARCHERHERO).Values.Single().m_AIO;
            // A ranged hero: his long attack (AISkillMan.LongAttack, ATTACKRANGE TYPE2) shoots arrows
            // at the buildings until the village is down.
            Assert.True(Until(() => AIMan.AIManStates.LongAttack.Equals(hero.currentState), 900));
            Assert.True(Until(() => Object.FindObjectsOfType<MyProjectile>().Any()));
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.WarResult), 3000));
            Assert.True(MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_Victory);
            // Back from the war he sleeps on his altar (HeroSleepXmlDb: 1500 s at level 1).
            Assert.True(Until(() => player.HeroesInLastWar.Count == 1));
            Assert.InRange(Assert.Single(player.Items).SleepSeconds, 1490, 1500);
            server.Stop();
        });

        [Fact]
        public void HeroInAPveAttack() => Village.Alone(() =>
        {
            GameServer.StandInServer server = VillageWithHero();
            Assert.True(Until(() => !MyUIManager.instance.m_InGameLoadManager.m_Loading1.activeSelf));
            // Attacking PvE map 1 (as PveMapListWindow.OnClickAttack does): the altar's hero goes
            // into the deck as for a PvP war.
            MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToPveAttack;
            MyUIManager.instance.m_InGameLoadManager.m_iPveMapID = 1;
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.NowPveAttackPreview), 900));
            int slot = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.WARRIORHERO);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(slot, 0, new Vector2(8, 8));
            Assert.True(Until(() => Village.InStage(GameStageFsm.GameStageState.NowPveAttack)));
            AISkillMan hero = (AISkillMan)MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectTypeList(Relation.ME, global::ObjectTypeEnum.WARRIORHERO).Values.Single().m_AIO;
            Assert.True(Until(() => AIMan.AIManStates.ShortAttack.Equals(hero.currentState), 900));
            Assert.Single(MyGameManager.instance.m_ActivePlayer.m_CombatResult.m_ListMyHero);
            server.Stop();
        });
    }
}
