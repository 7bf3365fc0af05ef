using System.Linq;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    /// <summary>A unit kind's level, upgraded in the academy.</summary>
    [Collection("Engine")]
    public class UnitsTests
    {
        static bool Until(System.Func<bool> done, int frames = 600)
        {
            ObraRoStart.Program.Frames(frames, done);
            return done();
        }

        /// <summary>Starts the client to a village that has an academy; gives the server.</summary>
        static GameServer.StandInServer VillageWithAcademy()
        {
            var server = new GameServer.StandInServer { Log = s => { } };
            server.World.StartVillage.Add(new[] { (int)global::ObjectTypeEnum.ACADEMY, 26, 26, 1 });
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            ObraRoStart.Program.Run(server, 3000, () => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
            return server;
        }

        static AIObject Building(GameServer.Player player, global::ObjectTypeEnum type)
        {
            GameServer.Building b = player.Buildings.First(o => o.Type == (int)type);
            return IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)b.Id, Relation.OWN, b.Type));
        }

        /// <summary>
        /// The player selects the academy, presses its unit upgrade button, picks the knight in the
        /// list and gives the upgrade window's order.
        /// </summary>
        static void OrderKnightUpgrade(GameServer.Player player)
        {
            SelectManager sm = MyUIManager.instance.m_SelectManager;
            sm.RegisterSelected(Building(player, global::ObjectTypeEnum.ACADEMY));
            sm.SendMessage("OnSelectButtonClick", sm.m_ButtonUnitUpgrade);
            UnitUpgradeWin win = MyUIManager.instance.mUnitUpPopupWin;
            Assert.True(Until(() => win.m_SelectUnitWindow != null && win.m_SelectUnitWindow.activeInHierarchy));
            UnitUpSelect select = win.m_SelectUnitWindow.GetComponent<UnitUpSelect>();
            CampUnitButton knight = select.m_UnitItemIconSlot.Single(b => b.m_Item.m_ObjectType == global::ObjectTypeEnum.KNIGHT);
            select.SendMessage("OnSelectUnitBtn", knight.gameObject);
            Assert.True(Until(() => win.m_UpgradeWindow != null && win.m_UpgradeWindow.activeInHierarchy));
            UnitUpgradeWindow up = win.m_UpgradeWindow.GetComponent<UnitUpgradeWindow>();
            up.StartCoroutine("OnUpgradeBtnClick", up.gameObject);
        }

        [Fact]
        public void UpgradeTheKnightsLevelInTheAcademy() => Village.Alone(() =>
        {
            // Level 1 to 2 costs 600 lumber and takes the academy 5 s (on the real clock).
            GameServer.StandInServer server = VillageWithAcademy();
            GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
            OrderKnightUpgrade(player);
            Assert.True(Until(() => player.UpgradingUnit == 20));
            Assert.Equal(400, player.Elixir);
            Assert.Equal(400, MyGameManager.instance.m_ActivePlayer.m_Lumber);
            Assert.True(Until(() => Building(player, global::ObjectTypeEnum.ACADEMY).GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BUpgradeGachaItem));
            // A relogin mid-way: the academy upgrades on, with the time the server has left.
            Village.Relogin();
            ItemManager items = MyGameManager.instance.m_ActivePlayer.m_ItemManager;
            AIObject academy = Building(player, global::ObjectTypeEnum.ACADEMY);
            Assert.Equal((int)AIBuilding.AIBuildingStates.BUpgradeGachaItem, academy.GetCurrentStateToInt());
            // Whole seconds from the reply's: at most 2 s above the server's time left.
            int shown = academy.GetRealRemainedTime();
            double left = (player.UnitUpgradeEnd - System.DateTime.UtcNow).TotalSeconds;
            Assert.InRange(shown, left, left + 2);
            // The timer ends: the knight's level is 2 on the server, on the castle's item and the camp's.
            Assert.True(Until(() => player.UnitLevel(20) == 2, 30000));
            Assert.True(Until(() => items.m_UsingItems.Where(i => i.m_ObjectType == global::ObjectTypeEnum.KNIGHT).All(i => i.m_Level == 2)));
            Assert.Equal(2, items.m_UsingItems.Count(i => i.m_ObjectType == global::ObjectTypeEnum.KNIGHT));
            Assert.Equal(0, player.UpgradingUnit);
            Assert.True(Until(() => academy.GetCurrentStateToInt() == (int)AIBuilding.AIBuildingStates.BIdle));
            Assert.DoesNotContain(Object.FindObjectsOfType<RMsgBox>(), b => b.gameObject.activeInHierarchy);
        });

        [Fact]
        public void UpgradingAUnitWithoutEnoughLumberGivesTheClientsMessage() => Village.Alone(() =>
        {
            // The castle's upgrade takes 800 of the 1000 lumber: the knight's 600 can't be paid.
            GameServer.StandInServer server = VillageWithAcademy();
            GameServer.Player player = server.World.Find(PlatformManager.GetLoginID());
            SelectManager sm = MyUIManager.instance.m_SelectManager;
            sm.RegisterSelected(Building(player, global::ObjectTypeEnum.CASTLE));
            sm.SendMessage("OnSelectButtonClick", sm.m_ButtonUpgrade);
            BuildingEnchantWindow castleWin = MyUIManager.instance.BuildingEnchantWin;
            Assert.True(Until(() => castleWin.gameObject.activeInHierarchy, 30));
            castleWin.StartCoroutine("OnUpgradeBtnClick", castleWin.gameObject);
            Assert.True(Until(() => player.CastleLevel() == 2 && MyGameManager.instance.m_ActivePlayer.m_Lumber == 200));
            OrderKnightUpgrade(player);
            Assert.True(Until(() => Object.FindObjectsOfType<UIMsgBox>().Any(m => m.name.StartsWith("NoticeMsg_")
                && m.m_LabelMsg.GetComponent<UILabel>().text == Localization.instance.Get("ERR_WOOD_NOTENOUGH"))));
            Until(() => false, 30);
            Assert.Equal(0, player.UpgradingUnit);
            Assert.Equal(200, player.Elixir);
            Assert.Equal(1, player.UnitLevel(20));
        });
    }
}
