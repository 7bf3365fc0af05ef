// The start: does the host's (Unity's) part for the client. It starts the stand-in game server on
// 127.0.0.1, points the client's settings at it, loads the first scene and runs frames.
// Usage: dotnet run --project start [-- frames]
using System;
using System.Threading;
using UnityEngine;

namespace ObraRoStart
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int frames = args.Length > 0 ? int.Parse(args[0]) : 3000;
            var server = new GameServer.StandInServer();
            server.Start(0, 0);
            Assets.Serve(server);
            Run(server, frames, () => false);
            server.Stop();
            return 0;
        }

        /// <summary>Runs the client from its first scene until done() or the frame count runs out.</summary>
        public static void Run(GameServer.StandInServer server, int frames, Func<bool> done)
        {
            // The addresses the client names are never called: the settings point it at the stand-in.
            PlayerPrefs.DeleteKey("Port"); // a port kept from an earlier run: the lobby gives this run's
            PlayerPrefs.SetString("VersionInfoUrl", server.VersionInfoUrl);
            PlayerPrefs.SetString("PatchUrl", server.PatchUrl);
            PlayerPrefs.SetString("ErrorReportUrl", server.ErrorReportUrl);
            PatchManager.url = server.PatchUrl;
            MyDefinition.s_ServerAddress = "tcp://" + GameServer.StandInServer.Host + ":" + server.TcpPort;
            Assets.Install();
            Application.sceneLoader = Scenes.Load;
            Application.LoadLevel(Scenes.First);
            Frames(frames, done);
        }

        /// <summary>Runs frames, with the player acting after each, until done() or the count runs out.</summary>
        public static void Frames(int frames, Func<bool> done)
        {
            for (int i = 0; i < frames && !done(); i++)
            {
                if (!EngineLoop.RunFrame(1f / 30f)) break;
                User.Act();
                Thread.Sleep(1);
            }
        }
    }
}
