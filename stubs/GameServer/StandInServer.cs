// Stand-in of the game's servers: the HTTP version check, lobby, patch list and notices, and the
// TCP game server, all on 127.0.0.1. Written from the client's callers (PlatformManager,
// PatchManager, Title, NoticePanel, UnityAsyncTcp, GamePacketSendBase, GamePacketRecv).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    /// <summary>
    /// Start binds two loopback listeners (a port of 0 yields a free one, read back from
    /// LocalEndpoint, so the URL properties are only right after Start). It then runs one
    /// background thread accepting HTTP clients, each served on the thread pool, and one accepting
    /// game clients. Each game client is wrapped in a GameConnection on its own thread and kept in
    /// a locked list that Forget and Stop trim. An HTTP request has its request line and headers
    /// read, then any posted body read up to Content-Length, and AnswerHttp routes it by path
    /// suffix. Routes lead to JSON built from AppVersions, PatchFiles, Notices and the shared
    /// World, to files in PatchDir or WebDir, or to a 404 with "{}". Stop clears m_Running, stops
    /// both listeners so that a blocked accept throws and its loop returns, and closes every
    /// tracked connection.
    /// </summary>
    public class StandInServer
    {
        public const string Host = "127.0.0.1";

        /// <summary>The HTTP port in use once started (0 at Start = a free one).</summary>
        public int HttpPort { get; private set; }
        /// <summary>The TCP game port in use once started.</summary>
        public int TcpPort { get; private set; }

        /// <summary>Base of the version JSON; the client reads it from PlayerPrefs "VersionInfoUrl".</summary>
        public string VersionInfoUrl { get { return "http://" + Host + ":" + HttpPort + "/versionInfo/version.txt"; } }
        /// <summary>The lobby url the version JSON hands out (PlatformManager.m_LobbyServerUrl).</summary>
        public string LobbyUrl { get { return "http://" + Host + ":" + HttpPort + "/PatchService.svc/"; } }

        /// <summary>Where the client's error reports go (PlayerPrefs "ErrorReportUrl"); they are printed.</summary>
        public string ErrorReportUrl { get { return "http://" + Host + ":" + HttpPort + "/bugreport/buginsert.aspx"; } }
        /// <summary>The patch base before the version reply names one (PlayerPrefs "PatchUrl").</summary>
        public string PatchUrl { get { return "http://" + Host + ":" + HttpPort + "/"; } }

        /// <summary>App versions the version check accepts, per DeviceType (PlatformManager.GetAppVersion).</summary>
        public Dictionary<string, int> AppVersions = new Dictionary<string, int> { { "Android", 4 }, { "IOS", 2 } };
        /// <summary>Patch list entries (PatchManager.onPatchList); empty = nothing to patch.</summary>
        public List<PatchFile> PatchFiles = new List<PatchFile>();
        /// <summary>Folder DownloadFile/&lt;name&gt; serves from; null = none.</summary>
        public string PatchDir;
        /// <summary>Folder of the web pages (terms, policy, notices) the client's web views show, by path; null = none.</summary>
        public string WebDir;
        /// <summary>Notices (NoticePanel.Show): msgtype 1 text, 2 web.</summary>
        public List<Notice> Notices = new List<Notice>();
        /// <summary>The client's AES key (Aes.Instance.m_Key) for the packets it sends encrypted; null = none.</summary>
        public byte[] AesKey;
        /// <summary>Seconds between the heartbeats (1950) each new connection sends; 0 = none.</summary>
        public int HeartbeatSeconds;
        /// <summary>Purchases answer unpaid unless a test sets this.</summary>
        public bool PurchasesPaid = false;

        public readonly GameWorld World = new GameWorld();
        public Action<string> Log = Console.WriteLine;

        private TcpListener m_Http;
        private TcpListener m_Tcp;
        private volatile bool m_Running;
        private readonly List<GameConnection> m_Connections = new List<GameConnection>();

        public void Start(int httpPort, int tcpPort)
        {
            m_Http = new TcpListener(IPAddress.Loopback, httpPort);
            m_Http.Start();
            HttpPort = ((IPEndPoint)m_Http.LocalEndpoint).Port;
            m_Tcp = new TcpListener(IPAddress.Loopback, tcpPort);
            m_Tcp.Start();
            TcpPort = ((IPEndPoint)m_Tcp.LocalEndpoint).Port;
            m_Running = true;
            new Thread(HttpLoop) { IsBackground = true, Name = "standin-http" }.Start();
            new Thread(TcpLoop) { IsBackground = true, Name = "standin-tcp" }.Start();
            Log("[server] http " + VersionInfoUrl + " lobby " + LobbyUrl + " tcp " + Host + ":" + TcpPort);
        }

        public void Stop()
        {
            m_Running = false;
            try { m_Http.Stop(); } catch (Exception) { }
            try { m_Tcp.Stop(); } catch (Exception) { }
            lock (m_Connections)
            {
                foreach (GameConnection c in m_Connections) c.Close();
                m_Connections.Clear();
            }
        }

        private void TcpLoop()
        {
            while (m_Running)
            {
                TcpClient client;
                try { client = m_Tcp.AcceptTcpClient(); }
                catch (Exception) { return; }
                GameConnection c = new GameConnection(this, client);
                lock (m_Connections) m_Connections.Add(c);
                new Thread(c.Run) { IsBackground = true, Name = "standin-conn" }.Start();
            }
        }

        // ---- HTTP: a plain GET server, one request per connection ----

        private void HttpLoop()
        {
            while (m_Running)
            {
                TcpClient client;
                try { client = m_Http.AcceptTcpClient(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => ServeHttp(client));
            }
        }

        private void ServeHttp(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream ns = client.GetStream();
                    StreamReader reader = new StreamReader(ns, Encoding.ASCII);
                    string requestLine = reader.ReadLine();
                    if (requestLine == null) return;
                    string line;
                    int contentLength = 0;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    {
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                            int.TryParse(line.Substring(15).Trim(), out contentLength);
                    }
                    // A posted form (the error report) is url-encoded ASCII: one char a byte.
                    char[] posted = new char[contentLength];
                    int got = 0;
                    while (got < contentLength)
                    {
                        int n = reader.Read(posted, got, contentLength - got);
                        if (n <= 0) break;
                        got += n;
                    }
                    string[] parts = requestLine.Split(' ');
                    string target = parts.Length > 1 ? parts[1] : "/";
                    if (target.EndsWith("/buginsert.aspx"))
                        Log("[http] client error report: " + Uri.UnescapeDataString(new string(posted, 0, got).Replace('+', ' ')));
                    int status;
                    string contentType;
                    byte[] body = AnswerHttp(target, out status, out contentType);
                    Log("[http] " + parts[0] + " " + target + " -> " + status + " " + (contentType.StartsWith("application/json") ? Encoding.UTF8.GetString(body) : body.Length + " bytes"));
                    string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: " + contentType
                        + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                    byte[] h = Encoding.ASCII.GetBytes(head);
                    ns.Write(h, 0, h.Length);
                    ns.Write(body, 0, body.Length);
                }
                catch (Exception e)
                {
                    Log("[http] error " + e.Message);
                }
            }
        }

        /// <summary>Answers one GET: path (the last segments name the call) and query.</summary>
        public byte[] AnswerHttp(string target, out int status, out string contentType)
        {
            status = 200;
            contentType = "application/json; charset=utf-8";
            string path = target;
            Dictionary<string, string> query = new Dictionary<string, string>();
            int q = target.IndexOf('?');
            if (q >= 0)
            {
                path = target.Substring(0, q);
                foreach (string kv in target.Substring(q + 1).Split('&'))
                {
                    int eq = kv.IndexOf('=');
                    if (eq > 0) query[kv.Substring(0, eq)] = Uri.UnescapeDataString(kv.Substring(eq + 1));
                }
            }
            path = path.TrimEnd('/');
            string json;
            if (path.EndsWith("/version.txt"))
                json = VersionJson();
            else if (path.EndsWith("/GetServerInfo"))
                json = ServerInfoJson(Get(query, "loginid"));
            else if (path.EndsWith("/GetPlayerInfo"))
                json = PlayerInfoJson(Get(query, "loginid1"), Get(query, "loginid2"));
            else if (path.Contains("/GetFileList/"))
                json = PatchListJson();
            else if (path.EndsWith("/GetNoticeList"))
                json = NoticeJson();
            else if (path.EndsWith("/buginsert.aspx"))
                json = "{}";
            else if (path.Contains("/DownloadFile/") && PatchDir != null)
            {
                string file = Path.Combine(PatchDir, Path.GetFileName(path));
                if (File.Exists(file))
                {
                    contentType = "application/octet-stream";
                    return File.ReadAllBytes(file);
                }
                status = 404;
                json = "{}";
            }
            else if (WebDir != null && File.Exists(Path.Combine(WebDir, path.TrimStart('/'))))
            {
                contentType = "text/html; charset=utf-8";
                return File.ReadAllBytes(Path.Combine(WebDir, path.TrimStart('/')));
            }
            else
            {
                status = 404;
                json = "{}";
            }
            return Encoding.UTF8.GetBytes(json);
        }

        private static string Get(Dictionary<string, string> query, string key)
        {
            string v;
            return query.TryGetValue(key, out v) ? v : "";
        }

        /// <summary>Cdn_VersionInfo: one "service" entry per device type, lobby and CDNs on this server.</summary>
        public string VersionJson()
        {
            StringBuilder sb = new StringBuilder("{\"data\":[");
            bool first = true;
            string cdn = "[{\"url\":\"" + LobbyUrl + "\",\"type\":\"kt\"},{\"url\":\"" + LobbyUrl + "\",\"type\":\"aws\"},{\"url\":\"" + LobbyUrl + "\",\"type\":\"qcloud\"}]";
            foreach (KeyValuePair<string, int> kv in AppVersions)
            {
                if (!first) sb.Append(',');
                first = false;
                sb.Append("{\"DeviceType\":\"" + kv.Key + "\",\"kind\":\"service\",\"version\":" + kv.Value + ",\"lobbyUrl\":\"" + LobbyUrl + "\",\"cdn\":" + cdn + "}");
            }
            return sb.Append("]}").ToString();
        }

        /// <summary>Cdn_GetServerInfo: the game server is this stand-in's TCP port.</summary>
        public string ServerInfoJson(string loginId)
        {
            Player p = World.FindOrCreate(loginId);
            return "{\"AdviceDomain\":\"" + Host + "\",\"BannerBody\":\"\",\"BannerTitle\":0,\"Domain\":\"" + Host + "\",\"Id\":" + p.DbKey
                + ",\"Ip\":\"" + Host + "\",\"Port\":" + TcpPort + ",\"RemainedTime\":0,\"retValue\":true}";
        }

        /// <summary>The two accounts' summaries PlatformManager.OnResultSelectUserInfo reads.</summary>
        public string PlayerInfoJson(string id1, string id2)
        {
            StringBuilder sb = new StringBuilder("[");
            foreach (string id in new[] { id1, id2 })
            {
                Player p = World.Find(id);
                if (p == null) continue;
                if (sb.Length > 1) sb.Append(',');
                sb.Append("{\"loginid\":\"" + Esc(p.LoginId) + "\",\"Name\":\"" + Esc(p.Nick) + "\",\"Level\":\"" + p.Level + "\",\"Cash\":\"" + p.Gem
                    + "\",\"CastleLevel\":\"" + p.CastleLevel() + "\"}");
            }
            return sb.Append(']').ToString();
        }

        public string PatchListJson()
        {
            StringBuilder sb = new StringBuilder("[");
            foreach (PatchFile f in PatchFiles)
            {
                if (sb.Length > 1) sb.Append(',');
                sb.Append("{\"file\":\"" + Esc(f.File) + "\",\"fileversion\":" + f.FileVersion + ",\"minexeversion\":" + f.MinExeVersion
                    + ",\"clearcache\":" + (f.ClearCache ? "true" : "false") + ",\"crc\":" + f.Crc + "}");
            }
            return sb.Append(']').ToString();
        }

        /// <summary>NoticePanel.Show: one array per notice holding {"msgtype":n} and {"msg":"..."}.</summary>
        public string NoticeJson()
        {
            StringBuilder sb = new StringBuilder("[");
            foreach (Notice n in Notices)
            {
                if (sb.Length > 1) sb.Append(',');
                sb.Append("[{\"msgtype\":" + n.MsgType + "},{\"msg\":\"" + Esc(n.Msg) + "\"}]");
            }
            return sb.Append(']').ToString();
        }

        private static string Esc(string s)
        {
            return (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        internal void Forget(GameConnection c)
        {
            lock (m_Connections) m_Connections.Remove(c);
        }
    }

    public class PatchFile
    {
        public string File;
        public int FileVersion = 1;
        public int MinExeVersion = 1;
        public bool ClearCache;
        public int Crc;
    }

    public class Notice
    {
        public int MsgType = 1;
        public string Msg;
    }
}
