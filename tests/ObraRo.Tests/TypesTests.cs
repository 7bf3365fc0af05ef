using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    // The client's own small types written from their callers. The fade test runs
    // frames of the shared engine loop, so it sits in the "Engine" collection (not in parallel).
    [Collection("Engine")]
    public class TypesTests
    {
        // MyGuid: an unset field must equal Empty (the iso defs parse their guid lazily on that
        // test), and guids parsed from one string must meet as dictionary keys (IsoDefObjectSet).
        [Fact]
        public void UnsetGuidIsEmptyAndParsedGuidsMeetAsKeys()
        {
            MyGuid unset = default(MyGuid);
            Assert.True(MyGuid.IsEqual(unset, MyGuid.Empty));
            string text = MyGuid.NewGuid().ToString();
            var dic = new Dictionary<MyGuid, int> { { new MyGuid(text), 1 } };
            Assert.Equal(1, dic[new MyGuid(text)]);
            Assert.False(MyGuid.fif(new MyGuid(text), MyGuid.NewGuid()));
        }

        // The server sends 32-bit ids as signed ints; the top bit is part of the id.
        [Fact]
        public void NegativeServerIdReadsAsUnsigned()
        {
            Assert.Equal(0xFFFFFFFEUL, IntConverter.ToUlong(-2));
        }

        // AIMan records GameCmd values that StateCommand.DoAction replays as StateCommandEnum, and
        // StateCommandQueue opens every recording with command 12.
        [Fact]
        public void RecordedCommandsReplayAsTheirStateKinds()
        {
            Assert.Equal(StateCommandEnum.Move, (StateCommandEnum)(int)GameCmd.MOVE_TILE);
            Assert.Equal(StateCommandEnum.Fly, (StateCommandEnum)(int)GameCmd.MOVE_FLY);
            Assert.Equal(StateCommandEnum.MoveOnWall, (StateCommandEnum)(int)GameCmd.MOVE_ON_WALL);
            Assert.Equal(StateCommandEnum.GoOut, (StateCommandEnum)12);
        }

        // FadeInOut: the callback runs when the fade ends; a manual-die fade keeps its object until
        // FadeManuallDie.
        [Fact]
        public void FadeCallsBackAtTheEndAndWaitsForManualDie()
        {
            int called = 0;
            FadeInOut.StartAlphaFade(Color.black, false, 1.0f, 0.0f, true, () => called++);
            EngineLoop.RunFrame(0.5f);
            Assert.Equal(0, called);
            EngineLoop.RunFrame(0.6f);
            Assert.Equal(1, called);
            Assert.NotNull(GameObject.Find("FadeInOut"));
            FadeInOut.FadeManuallDie();
            EngineLoop.RunFrame(0.1f);
            Assert.Null(GameObject.Find("FadeInOut"));
            Assert.Equal(1, called);
        }

        // GoodsCostXmlDb: the guild-creation cost comes from its row; a kind with no row costs 0,
        // and a kind listed twice is a table error.
        [Fact]
        public void GoodsCostIsLookedUpByKindAndRepeatsAreRefused()
        {
            var db = new GameObject("xml").AddComponent<GoodsCostXmlDb>();
            db.m_List.Add(new GoodsCostXml { m_Type = GoodsCostXml.TypeEnum.GuildCreate, m_Cost = 500 });
            db.BuildDic();
            Assert.Equal(500, db.GetGoodsCost(GoodsCostXml.TypeEnum.GuildCreate));
            Assert.Equal(0, db.GetGoodsCost(GoodsCostXml.TypeEnum.NONE));
            db.m_List.Add(new GoodsCostXml { m_Type = GoodsCostXml.TypeEnum.GuildCreate, m_Cost = 1 });
            Assert.ThrowsAny<System.Exception>(() => db.BuildDic());
        }

        // GameStageFsm saves the HQ level as NowStage when the player leaves his world; the next
        // account reads it back.
        [Fact]
        public void SavedStageIsReadByTheNextAccount()
        {
            var account = new PlayerAccount();
            account.NowStage = 7;
            account.Save();
            Assert.Equal(7, new PlayerAccount().NowStage);
        }

        // PlayerInfo makes the four scroll slots 6..9 and tests them against SCROLL1..SCROLL4;
        // MyZone.AddExperience switches on BUILD/UPGRADE while buildings pass BUILDBUILDING and
        // UPGRADEBUILDING.
        [Fact]
        public void SpellingsOfOneStateShareItsValue()
        {
            Assert.Equal(6, (int)AttackUnitSlotType.SCROLL1);
            Assert.Equal(9, (int)AttackUnitSlotType.SCROLL4);
            Assert.Equal(ExpEnum.BUILD, ExpEnum.BUILDBUILDING);
            Assert.Equal(ExpEnum.UPGRADE, ExpEnum.UPGRADEBUILDING);
            Assert.Equal(ZoneType.MY_ZONE, ZoneType.MYZONE);
            Assert.Equal(SelectEnum.NONE, SelectEnum.FREE);
        }
    }
}
