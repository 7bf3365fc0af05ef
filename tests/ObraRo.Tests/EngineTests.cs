using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    // The client's scripts driven through the engine stand-in's frame loop.
    public class EngineTests
    {
        // LoadUISceneByCode: Start is a coroutine that waits 5 s in a nested coroutine, then
        // loads "mainui" additively.
        static (LoadUISceneByCode script, List<string> loads) NewLoader()
        {
            var loads = new List<string>();
            Application.sceneLoader = name => loads.Add(name);
            var script = new GameObject("loader").AddComponent<LoadUISceneByCode>();
            return (script, loads);
        }

        [Fact]
        public void StartCoroutineLoadsUiSceneAfterFiveSeconds()
        {
            var (script, loads) = NewLoader();
            for (int i = 0; i < 4; i++) EngineLoop.RunFrame(1f);
            Assert.Empty(loads);
            EngineLoop.RunFrame(1f);
            EngineLoop.RunFrame(1f);
            Assert.Equal(new[] { "mainui" }, loads);
            Assert.True(script); // an additive load keeps the scene's objects
            Object.DestroyImmediate(script.gameObject);
        }

        [Fact]
        public void ClearingTheFlagDuringTheWaitCancelsTheLoad()
        {
            var (script, loads) = NewLoader();
            EngineLoop.RunFrame(1f);
            script.m_bNeedToLoadUIScene = false;
            for (int i = 0; i < 6; i++) EngineLoop.RunFrame(1f);
            Assert.Empty(loads);
            Object.DestroyImmediate(script.gameObject);
        }
    }
}
