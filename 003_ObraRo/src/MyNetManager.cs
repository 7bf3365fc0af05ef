/*
 * Keeps one persistent Unity object that owns the game client sessions. The instance property
 * finds or creates a GameObject named "Net". Awake keeps it across scene loads, sets the shared
 * packet logger, and either makes a GameClient at once as the active player or sets up the packet
 * receive/send singletons and pools. The connect methods start and track a new client only while
 * no player is active, and Shutdown, ShutdownAll and OnDestroy close the tracked ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyNetManager : MonoBehaviour
{
    [NonSerialized]
    public bool m_bWriteChatLog;
    private List<ObraRo.ClientPlayer> m_SessionList = new List<ObraRo.ClientPlayer>();
    private static MyNetManager _instance;
    public static MyNetManager instance
    {
        get
        {
            // Lazy lookup: an existing "Net" object is reused and its MyNetManager read; otherwise
            // a new object is given the component.
            if (_instance == null)
            {
                GameObject a = null;
                a = GameObject.Find("Net");
                if (a == null)
                {
                    GameObject gObj = new GameObject("Net");
                    _instance = gObj.AddComponent<MyNetManager>();
                }
                else
                {
                    _instance = a.GetComponent<MyNetManager>();
                }
            }
            return _instance;
        }
    }

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
        ObraRo.ConsoleLogFactory cConsoleLogFactory = new ObraRo.ConsoleLogFactory();
        ObraRo.FPacket.eav = cConsoleLogFactory.GetLogger("clientlog");

        if (MyDefinition.EnablePingPongLogger == false)
        {
            //for client test

            ObraRo.ClientPlayer cClientPlayer = new GameClient(1, MyDefinition.s_ServerAddress);
            // This client is neither started nor added to m_SessionList, so Shutdown and
            // ShutdownAll skip it, and both connect methods return early while it stays active.
            MyGameManager.instance.m_ActivePlayer = (GameClient)cClientPlayer;
        }
        else
        {
            //For Login Server
            ObraRo.IGamePacketRecvDef cGamePacketRecv = new GamePacketRecvDef();
            ObraRo.GamePacketRecv.instance = new ObraRo.GamePacketRecv(cGamePacketRecv);
            GamePacketSend.instance = new GamePacketSend();
            // The FPacket pool is seeded with 10 instances built by the delegate.
            ObraRo.ObjectPool<ObraRo.FPacket>.Instance.Initialize(10, delegate {
                return new ObraRo.FPacket();
            });
            // Buffer size classes for BinaryPool, from 16 up to 40960 bytes.
            int[] bufferSizes = new int[] { 16, 128, 256, 1024, 4096, 40960 };
            ObraRo.BinaryPool.Instance.Init(bufferSizes);

        }
    }

    public void SetGameServerConnect()
    {
        // Only one active player is allowed, so a second call returns without making a client.
        if (MyGameManager.instance.m_ActivePlayer != null)
        {
            return;
        }
        ObraRo.ClientPlayer cClientPlayer = new GameClient(1, MyDefinition.s_ServerAddress);
        cClientPlayer.Start();
        m_SessionList.Add(cClientPlayer);
        MyGameManager.instance.m_ActivePlayer = (GameClient)cClientPlayer;
    }

    public void SetLobbyServerConnect()
    {
        if (MyGameManager.instance.m_ActivePlayer != null)
        {
            return;
        }
        // Same steps and same server address as SetGameServerConnect.
        ObraRo.ClientPlayer cClientPlayer = new GameClient(1, MyDefinition.s_ServerAddress);
        cClientPlayer.Start();
        m_SessionList.Add(cClientPlayer);
        MyGameManager.instance.m_ActivePlayer = (GameClient)cClientPlayer;
    }

    private void Start()
    {

    }

    void Update()
    {

    }
    public void Shutdown(ObraRo.IPlayer ip)
    {
        ObraRo.ClientPlayer cNetworkManager = ip as ObraRo.ClientPlayer;
        // Closes only a player found in the list; any other player is ignored.
        if (m_SessionList.Remove(cNetworkManager))
        {
            ObraRo.FPacket.eav.Error("shutdown player" + cNetworkManager);
            cNetworkManager.Close();
        }
    }

    public void ShutdownAll()
    {
        ObraRo.FPacket.eav.Error("shutdown all");
        // Closes each tracked player and leaves the list's entries in place.
        foreach (ObraRo.ClientPlayer n in m_SessionList)
        {
            n.Close();
        }
    }
    void OnDestroy()
    {
        ShutdownAll();
    }
}
