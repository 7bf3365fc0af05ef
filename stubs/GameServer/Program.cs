// Stand-in of the game's servers: runs the stand-in alone on 127.0.0.1 and prints what it serves.
// Usage: GameServer [httpPort] [tcpPort]   (defaults 8002 and 9001; 0 = a free port)
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int httpPort = args.Length > 0 ? int.Parse(args[0]) : 8002;
            int tcpPort = args.Length > 1 ? int.Parse(args[1]) : 9001;
            StandInServer server = new StandInServer();
            server.Start(httpPort, tcpPort);
            Console.WriteLine("[server] version check: " + server.VersionInfoUrl + "  (PlayerPrefs \"VersionInfoUrl\")");
            Console.WriteLine("[server] lobby: " + server.LobbyUrl + "GetServerInfo/?loginid=..., GetPlayerInfo/?loginid1=..&loginid2=..");
            Console.WriteLine("[server] patch: http://127.0.0.1:" + server.HttpPort + "/GetFileList/Patch_Android_1.txt, DownloadFile/<name>; notices: " + server.LobbyUrl + "GetNoticeList");
            Console.WriteLine("[server] error reports: " + server.ErrorReportUrl + " (PlayerPrefs \"ErrorReportUrl\"); patch base before the version reply: " + server.PatchUrl + " (PlayerPrefs \"PatchUrl\")");
            Console.WriteLine("[server] game: tcp 127.0.0.1:" + server.TcpPort + ", requests answered: " + string.Join(",", Handlers.Served) + "; control 1800 (login), 1901");
            ManualResetEvent quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            quit.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
