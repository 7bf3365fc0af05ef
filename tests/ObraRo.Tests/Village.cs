using System;
using System.IO;
using UnityEngine;

namespace ObraRo.Tests
{
    /// <summary>
    /// The jobs' tests begin where the player does: the start runs the client from its first scene to
    /// its own village against a fresh stand-in server. Dispose leaves no scene behind.
    /// </summary>
    public sealed class Village : IDisposable
    {
        public readonly GameServer.StandInServer Server;
        public readonly System.Collections.Generic.List<string> Log = new System.Collections.Generic.List<string>();

        public Village()
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "obraro-test-" + Path.GetRandomFileName());
            Server = new GameServer.StandInServer { Log = s => { lock (Log) Log.Add(s); } };
            Server.Start(0, 0);
            ObraRoStart.Assets.Serve(Server);
            ObraRoStart.Program.Run(Server, 3000, () => InStage(GameStageFsm.GameStageState.NormalMyWorld));
        }

        public static bool InStage(GameStageFsm.GameStageState state)
        {
            return GameObject.Find("MyGameManager") != null && MyGameManager.instance.GameStage != null && MyGameManager.instance.GameStage.currentState != null
                && MyGameManager.instance.GameStage.currentState.Equals(state);
        }

        /// <summary>The player's account as the stand-in server keeps it.</summary>
        public GameServer.Player Player { get { return Server.World.Find(PlatformManager.GetLoginID()); } }

        /// <summary>Runs frames until done() (at most frames of them); true when done.</summary>
        public bool Until(Func<bool> done, int frames = 600)
        {
            ObraRoStart.Program.Frames(frames, done);
            return done();
        }

        public void Dispose()
        {
            Server.Stop();
            // The engine is shared by the tests: leave no scene of the run behind.
            Application.sceneLoader = null;
            foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>()) UnityEngine.Object.DestroyImmediate(go);
            EngineLoop.RunFrame(0.02f);
        }
    }
}
