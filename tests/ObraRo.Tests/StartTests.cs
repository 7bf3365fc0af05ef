using System.IO;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class StartTests
    {
        [Fact]
        public void StartRunsFromLogoToTheVillage()
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "obraro-start-test-" + Path.GetRandomFileName());
            var server = new GameServer.StandInServer { Log = s => { } };
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            try
            {
                ObraRoStart.Program.Run(server, 3000, () =>
                    GameObject.Find("MyGameManager") != null && MyGameManager.instance.GameStage != null && MyGameManager.instance.GameStage.currentState != null
                    && MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld));
                // The patch ended, the lobby pointed the client at the stand-in, the game server took
                // the guest's login, and the client loaded the village it sent (Handle_SNPlayer ends
                // in the own world's stage).
                Assert.Equal(PATCH.PATCH_END, ABundleLoader.s_Patch);
                Assert.Equal(server.TcpPort, PlayerPrefs.GetInt("Port"));
                Assert.Equal(GameStageFsm.GameStageState.NormalMyWorld, MyGameManager.instance.GameStage.currentState);
            }
            finally
            {
                server.Stop();
                // The engine is shared by the tests: leave no scene of the run behind.
                Application.sceneLoader = null;
                foreach (GameObject go in Object.FindObjectsOfType<GameObject>()) Object.DestroyImmediate(go);
                EngineLoop.RunFrame(0.02f);
            }
        }
    }
}
