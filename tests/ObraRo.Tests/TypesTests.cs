using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    // The client's own small types written from their callers (issue 5). The fade test runs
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
    }
}
