using System.IO;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class StartTests
    {
        [Fact]
        public void StartRunsFromLogoThroughPatchAndLobbyToGameServerLogin()
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "obraro-start-test-" + Path.GetRandomFileName());
            var server = new GameServer.StandInServer { Log = s => { } };
            server.Start(0, 0);
            ObraRoStart.Assets.Serve(server);
            try
            {
                ObraRoStart.Program.Run(server, 3000, () =>
                    GameObject.Find("MyGameManager") != null && MyGameManager.instance.GameStage != null && MyGameManager.instance.GameStage.currentState != null
                    && MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.StageChangeToMyWorldFromStart));
                // The patch ended, the lobby pointed the client at the stand-in, and the game server
                // accepted the guest's login, which the client's login handler took.
                Assert.Equal(PATCH.PATCH_END, ABundleLoader.s_Patch);
                Assert.Equal(server.TcpPort, PlayerPrefs.GetInt("Port"));
                Assert.NotNull(server.World.Find("guest"));
                Assert.Equal(GameStageFsm.GameStageState.StageChangeToMyWorldFromStart, MyGameManager.instance.GameStage.currentState);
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
