/*
 * Links a player session proxy to a UnityAsyncTcp connection. Connect creates the connection,
 * attaches handlers, and retries in a coroutine. Once connected it sends a reconnect request or a
 * GUID request, depending on the proxy state. Received packets go to GamePacketRecv, and close
 * events are passed on to the proxy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ObraRo;
using UnityClient;

public class UnityTcpSession : IPacketInterface, ITcpSession
{
    static int sequencialIndex = 0;
    public int mClientid;
    public string mServerIp;
    /// <summary>
    /// Used only while no player session proxy is set; see mRRC.
    /// </summary>
    private RequestResponseCache mRequestResponseCache;
    // 재연결을 위한 MyGuid 값
    public MyGuid mMyGuid;
    public UnityAsyncTcp mSession;
    private PlayerSessionProxy mPlayerSessionProxy;

    // guid 는 최초값이다.
    public UnityTcpSession(int cid,  string serverIp)
    {
        mMyGuid = MyGuid.NewGuid();
        mClientid = cid;
        mServerIp = serverIp;
    }
    #region interface methods
    /// <summary>
    /// When a proxy is set, both reading and writing go to the proxy's cache instead of the local
    /// field.
    /// </summary>
    public RequestResponseCache mRRC 
    {
        get
        {
                if (m_PlayerSessionProxy != null)
                {
                    // 클라이언트는 요청응답캐쉬가 커넥션에 세팅되지 않는다.
                    // 이 프로퍼티는 클라이언트에서 오직 m_PlayerSessionProxy.mRRC 만 사용해야 한다.
                    return m_PlayerSessionProxy.mRRC;
                }
                return mRequestResponseCache;
        }

        set
        {
            if (m_PlayerSessionProxy != null)
            {
                m_PlayerSessionProxy.mRRC = value;
                return;
            }
            mRequestResponseCache = value;
        }
    }
    public PlayerSessionProxy m_PlayerSessionProxy
    {
        get
        {
            return this.mPlayerSessionProxy;
        }
        set
        {
            this.mPlayerSessionProxy = value;
        }
    }

    public PacketStream _GetInStream()
    {
        return m_PlayerSessionProxy.m_InStream;
    }
    /// <summary>
    /// E_EXIT closes with an exit reason. Any other state closes with a reason that marks a close
    /// before reconnecting.
    /// </summary>
    public void _OnPlayerStateChanged(PlayerSessionProxyStateEnum e)
    {
        if (e == PlayerSessionProxyStateEnum.E_EXIT)
        {
            this.mSession.Close(CloseEventCode.Normal, "playerproxyexit");
            return;
        }
        this.mSession.Close(CloseEventCode.Normal, "playerproxyclosingforreconnect");
    }
    public MyGuid InternalGetMyGuid()
    {
        return mMyGuid;
    }
    // 패킷 전송...
    // 해당 메소드는 ClientSession 유저나 PlayerSessionProxy 유저나 동시에 호출 될 수 있다.
    public void ErrorOrTimeout(PacketGroup p)
    {
        // Resends the single packet of ecg when it has one; otherwise every packet in ecf is
        // resent in order.
        if (p.ecg.m_Packet != null)
        {
         this.Sendint(p.ecg.m_Packet);
        }
        else if (p.ecf != null)
        {
            for (int i = 0; i < p.ecf.Count; i++)
            {
                Sendint(p.ecf[i].m_Packet);
            }
        }
    }
    public void Sendint(FPacket r)
    {
        mSession.Send (r);
    }
    public bool Connected()
    {
        return mSession.IsConnected();
    }

    // 연결 닫기.
    public void Close()
    {
        mSession.Close();
        // mSession is cleared, so Connect must run again before Sendint or Connected are used.
        mSession = null;
    }
    #endregion
    private void OnRecieveMessage(FPacket p)
    {
        GamePacketRecv.instance.recv_packet(this, p);
    }

    private void OnClosed()
    {
        
        if(m_PlayerSessionProxy != null)
        {
            m_PlayerSessionProxy.OnClosedNet(this);
        }
        
    }


    private void OnConnected()
    {
        Log.e("net connected");

        // m_PlayerSessionProxy must be assigned before Connect, because its state is read here.
        // Outside reconnecting, a GUID request is sent only when there is no login stage, built
        // from the owner's player DB key.
        if(m_PlayerSessionProxy.m_State==PlayerSessionProxyStateEnum.E_RECONNECTING)
        {
            GamePacketSendBase.SendRequestReconnect(this);
            Log.warn("i am {0} reconnect requestclient {1} ",mClientid, DateTime.Now);
        }
        else
        {
          if (!MyGameManager.instance.m_HaveLoginStage)
            {
                GameClient g = (GameClient)m_PlayerSessionProxy.m_Owner;
                string strGuid = "dralerix" + g.m_PlayerDbKey;
                string id = "dralerix" + g.m_PlayerDbKey;
                GamePacketSend.packet.Send_CS_REQUEST_GUID(this, strGuid, id);
            }
          
        }
    }

    static void OnHandleerrr(System.Exception e) {
        var h = e;

    }
    public void Connect()
    {
        mSession = new UnityAsyncTcp();
        // Handlers are attached before the coroutine starts, so the result of the first attempt
        // reaches them.
        mSession.OnReceiveMessage+=OnRecieveMessage;
        mSession.OnClosed+= OnClosed;
        mSession.OnError+=OnHandleerrr;

        mSession.OnConnected+=OnConnected;


        Coroutine a = UnityTcpBehavior.Instance.StartCoroutine(Connecting());

    }

    public IEnumerator Connecting()
    {
        // Makes up to 5 attempts, 3 seconds apart, setting DisConnected between tries. If all
        // fail, the active player's session proxy shuts down and a join-failure message box is
        // shown.
        int retry = 5;
        while (retry > 0)
        {
            if (this.mSession.Connect(mServerIp))
                yield break;
            this.mSession.connectState = ConnectState.DisConnected;
            yield return new WaitForSeconds(3.0f);
            retry--;
        }

        Log.e("finally connection try failed");
        MyGameManager.instance.m_ActivePlayer.m_SessionProxy.Shutdown();
        MsgBoxManager.instance.ShowRMsgBox(Localization.Localize("FAIL_JOIN"), 
            MyGameManager.instance.gameObject, true, Localization.Localize("AGREE"), "netgameshutdown", 
            false, "NO", "");
    }



}
