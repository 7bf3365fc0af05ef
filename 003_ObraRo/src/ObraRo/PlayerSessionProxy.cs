/*
 * Tracks one player's connection across reconnects and delivers queued outgoing messages one
 * PacketGroup at a time, with acknowledgement. InsertPacketGroup queues a group and sends its
 * first packet when the queue was empty. Each incoming stamp reaches _recv_assert_step_, which
 * marks packets of the head group, resends an unacknowledged one, or dequeues the finished group
 * and sends the next. _bind_, _check_reconnect_, OnClosedNet and Shutdown move m_State, and
 * packets are only sent in edf with a bound session. moc starts a coroutine that reports a network
 * failure when no stamp moved while data stayed queued.
 */
using System;
using System.Collections.Generic;

namespace ObraRo
{

  // 每个用户登录游戏之后，创建一个对象，关联此用户之后发送和接收的数据
    public class PlayerSessionProxy
    {
        /// <summary>
        /// Seconds the stall timer waits before comparing stamps.
        /// </summary>
        public const int edd = 15;
        public RequestResponseCache mRRC;

        // 用于处理断线重连时候的收送包
        public PacketStream m_InStream;

        // 每次发完包自增发送，回环
        public byte edg;
        private byte m_RecvSerial;

        // 发送给客户端的连接验证信息
        public byte edj; // sendstamp
        /// <summary>
        /// Set from every incoming stamp in _recv_assert_step_, while edj is set from each packet
        /// sent. The stall timer treats both being unchanged as no progress, and
        /// GetPacketHeaderSequence answers edk plus one.
        /// </summary>
        public byte edk; // recevinstamp

        /// <summary>
        /// Starts at eee. The first bind or login moves it to edf, and a later rebind moves it to
        /// efa until _check_reconnect_ returns it to edf. A dropped connection gives efb and
        /// Shutdown gives efd; both OnClosedNet and Shutdown ignore calls once the state is efd.
        /// </summary>
        public PlayerSessionProxyStateEnum m_State;
        public IPlayer m_Owner;
        public IPacketInterface session;
        // The other names callers use for the owner and the connection.
        public ClientPlayer m_Session { get { return m_Owner as ClientPlayer; } }
        public IPlayer Object { get { return m_Owner; } }
        // Lobby packets carry the step the lobby expects next: the one after the last received.
        public PlayerSessionProxy m_LobbyPlayerInfo { get { return this; } }
        public byte m_LobbyExpectSequence { get { byte stamp; GetPacketHeaderSequence(out stamp); return stamp; } }
        public IPacketInterface TryGameConnect { get { return session; } }

        // 处理会话验证
        public bool edp; // 处于验证监视过程
        /// <summary>
        /// Guards only the two serial counters, separately from lock(this).
        /// </summary>
        private object m_SerialLock = new object();

        // 逻辑消息队列,需要考虑锁
        private List<PacketGroup> m_PacketGroups = new List<PacketGroup>();

        public PlayerSessionProxy(IPlayer player)
        {
            m_Owner = player;
            m_State = PlayerSessionProxyStateEnum.eee;
            m_InStream = new PacketStream();
        }

        public byte GetPacketSequence()
        {
            lock (m_SerialLock)
            {
                // Pre-increments under the lock, so the first call returns 1 and 255 is followed
                // by 0.
                return edg = (byte)(edg + 1);
            }
        }

        public byte GetHeaderSequence()
        {
            lock (m_SerialLock)
            {
                return m_RecvSerial = (byte)(m_RecvSerial + 1);
            }
        }

        public void Shutdown()
        {
            // A repeated call returns at once, so the session is notified and the queue released
            // only once.
            if (m_State == PlayerSessionProxyStateEnum.efd)
            { 
                return;
            }
            FPacket.eav.Info("playersessionproxy shutdown");
            m_State = PlayerSessionProxyStateEnum.efd;
            if (this.session != null)
            {
                this.session._OnPlayerStateChanged(PlayerSessionProxyStateEnum.efd);
            }
            this.session = null;
            edp = false;
            // Each queued group has its packets released through PacketGroup.mny and the incoming
            // stream is discarded; the group objects themselves remain in m_PacketGroups.
            lock (this)
            {
                PacketGroup itm;
                for (int i = 0; i < m_PacketGroups.Count; i++)
                {
                    itm = m_PacketGroups[i];
                    PacketGroup.mny(itm);
                }
                m_InStream.mnz();
            }
        }

        /// <summary>
        /// True only when neither stamp has changed since the snapshot and the queue still holds a
        /// group. For example, a snapshot of recv 7 and send 3 that still reads 7 and 3 with one
        /// group queued gives true.
        /// </summary>
        public bool edq(byte recvStamp, byte sendStamp)
        {
            lock (this)
            {
                if (recvStamp == edk && sendStamp == edj)
                {
                    if (moe())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void OnClosedNet(IPacketInterface closesession)
        {
            lock (this)
            {
                // Ignored after shutdown. A close from a connection that is no longer the bound
                // one is ignored too, so a late close of an old socket after a rebind cannot mark
                // the new connection as lost.
                if (m_State == PlayerSessionProxyStateEnum.efd)
                {
                    return;
                }
                if (this.session != closesession)
                {
                    return;
                }

                m_State = PlayerSessionProxyStateEnum.efb;
                this.session = null;

                if (m_Owner != null)
                {
                    m_Owner.OnClosedNet();
                }
            }
        }

        // 登录完成
        public void edq(IPacketInterface session)
        {
            lock (this)
            {
                // Login always ends in edf, whatever state _bind_ chose.
                _bind_(session);
                m_State = PlayerSessionProxyStateEnum.edf;
            }
        }

        // 绑定网络途径，当有断线重连时触发
        public void _bind_(IPacketInterface session)
        {
            lock (this)
            {
                // Rebinding the same connection does nothing. A replaced connection is told edf
                // before the new one is stored, and mRRC is taken from the new connection only
                // when it has one.
                if (this.session == session)
                {
                    return;
                }
                if (this.session != null)
                {
                    this.session._OnPlayerStateChanged(PlayerSessionProxyStateEnum.edf);
                }
                this.session = session;
                if (this.session != null)
                {
                    if (this.session.mRRC != null)
                    {
                        mRRC = this.session.mRRC;
                    }
                }
                // Dereferenced without a null check, so passing null throws here after session is
                // already cleared.
                this.session.m_PlayerSessionProxy = this;
                // Only a bind from eee goes straight to edf; any other bind counts as a reconnect
                // and waits in efa for _check_reconnect_.
                if (m_State == PlayerSessionProxyStateEnum.eee)
                {
                    m_State = PlayerSessionProxyStateEnum.edf;
                }
                else
                {
                    m_State = PlayerSessionProxyStateEnum.efa;
                }
            }
        }

        // 绑定完成，重连成功
        public bool _check_reconnect_(IPacketInterface session)
        {
            lock (this)
            {
                // A connection other than the bound one returns false; a matching one outside efa
                // throws.
                if (this.session != session)
                {
                    return false;
                }
                if (m_State != PlayerSessionProxyStateEnum.efa)
                {
                    throw new System.Exception();
                }
                m_State = PlayerSessionProxyStateEnum.edf;
                // If the head group still has unacknowledged packets, the first of them is sent
                // again at once; otherwise the proxy waits for the client's acknowledgement.
                if (eds())
                {
                    FPacket.eav.Info("reconneted ,now sending remain packet");
                    SendNextOnePacket(); // 先发
                }
                else
                {
                    FPacket.eav.Info("reconneted ,now waiting response");
                }

                return true;
            }
        }

        // 会话验证
        public void moc()
        {
            // edp keeps a single timer running at a time. The coroutine clears it when it ends,
            // unless it re-arms or reports a failure.
            if (edp)
            {
                return;
            }
            edp = true;
            FPacket.eav.Info("register connection timer");

            // The current stamps are captured now and compared after edd seconds, on the coroutine
            // host UnityTcpBehavior.
            var CO = UnityTcpBehavior.Instance.StartCoroutine(
                     edq(PlayerSessionProxy.edd, this.edk, this.edj));
        }

        public System.Collections.IEnumerator edq(int seconds, byte recvStamp, byte sendStamp)
        {
            FPacket.eav.Info("register network unstable state check timer");
            yield return new UnityEngine.WaitForSeconds(seconds);
            // Only edf is checked; in any other state the timer just ends and clears edp.
            if (m_State == PlayerSessionProxyStateEnum.edf)
            {
                // 当前状态可重连，会话未验证通过，出现了网络问题，要报错
                if (edq(recvStamp, sendStamp))
                {
                    // Stamps are unchanged with data queued, so the head group's protocol id is
                    // logged and an error dialog with code 9901 is shown. edp is left set, so no
                    // new timer starts.
                    FPacket.eav.Info("in unstable network state");
                    string protoidstr = string.Empty;
                    if(moe())
                    {
                        PacketGroup groupp = m_PacketGroups[0];
                        ushort protoid = groupp.mnw();
                        FPacket.eav.Info("we cannot send packet having ID : " + protoid.ToString());
                        protoidstr = "protoid : " + protoid.ToString();
                    }
                    string reportstr = Localization.instance.Get("FAIL_NETWORK") + protoidstr;
                    MyGameManager.instance.ShowErrRestartMsgBox(reportstr, 9901, true);
                    yield break;
                }
                else // 经分析，此时客户端已经断开服务器，而服务器连接一直有效,TCP有发包说明存在数据
                {
                    // Data is still queued but progress was made, so the watch is re-armed by
                    // clearing edp before calling moc; the new timer keeps the flag set.
                    if (moe())
                    {
                        FPacket.eav.Info("register timer again");
                        this.edp = false;
                        moc();
                        yield break;
                    }
                    else
                    {
                        FPacket.eav.Info("no data,no need to reg timer again");
                    }
                }
            }
   
            edp = false;
        }

        public void InsertPacketGroup(PacketGroup group)
        {
            // When GlobalProtocolDefine.dyh is false, or the group has ecc set, the group goes to
            // the session's ErrorOrTimeout instead of the queue, and it is dropped when no session
            // is bound.
            if (GlobalProtocolDefine.dyh)
            {
                if (group.ecc)
                {
                    if (this.session != null)
                    {
                        this.session.ErrorOrTimeout(group);
                    }
                    return;
                }
                // The stall timer is started before queuing, so a queued message is covered by a
                // running timer.
                moc();
                lock (this)
                {
                    // Only an empty queue triggers an immediate send; otherwise the group waits
                    // until earlier groups finish and SendNextOnePacket reaches it.
                    if (m_PacketGroups.Count == 0)
                    {
                        m_PacketGroups.Add(group);
                        if (this.session != null && m_State == PlayerSessionProxyStateEnum.edf)
                        {
                            FPacket p = group.mnx();
                            SendPacket(p); // to send
                        }
                    }
                    else
                    {
                        m_PacketGroups.Add(group);
                    }
                }
            }
            else if (this.session != null)
            {
                this.session.ErrorOrTimeout(group);
            }
        }

        public bool edq(byte lastPacketId)
        {
            if (!GlobalProtocolDefine.dyh)
            {
                return false;
            }
            lock (this)
            {
                if (m_PacketGroups.Count == 0)
                {
                    return false;
                }
                PacketGroup groupp = m_PacketGroups[0];
                // Drops the head group only when its ecd equals the given id. For example, a head
                // ecd of 12 with lastPacketId 12 removes the group, releases its packets and sends
                // the next group's first pending packet. A mismatch or an empty queue returns
                // false.
                if (groupp.ecd != lastPacketId)
                {
                    return false;
                }
                m_PacketGroups.RemoveAt(0);
                PacketGroup.mny(groupp);
                SendNextOnePacket();
                return true;
            }
        }

        /// <summary>
        /// Sends the first unacknowledged packet of the head group; a null from mnx means the group
        /// has none left, and nothing is sent.
        /// </summary>
        private void SendNextOnePacket()
        {
            lock (this)
            {
                if (m_PacketGroups.Count == 0)
                {
                    return;
                }
                PacketGroup groupp = m_PacketGroups[0];
                if (this.session != null && m_State == PlayerSessionProxyStateEnum.edf)
                {
                    FPacket p = groupp.mnx();
                    if (p != null)
                    {
                        SendPacket(p); // to send
                    }
                }
            }
        }

        /// <summary>
        /// True when the head group still has unacknowledged packets; false when dyh is off or the
        /// queue is empty.
        /// </summary>
        public bool eds()
        {
            if (!GlobalProtocolDefine.dyh)
            {
                return false;
            }
            lock (this)
            {
                if (this.m_PacketGroups.Count == 0)
                {
                    return false;
                }
                return this.m_PacketGroups[0].eci(); // 最前一组
            }
        }

        // 队首不空，则返回真
        public bool moe()
        {
            // Unlike eds, this does not depend on dyh; the lock covers only the count read.
            lock (this)
            {
                if (m_PacketGroups.Count == 0)
                {
                    return false;
                }
            }
            // 需要检查是否还有以前的连接数据包，如果有，需要尝试连接检测
            return true;
        }

        // 处理客户端连接应答
        public bool _recv_step_(byte stamp) { return _recv_assert_step_(stamp); }

        public bool _recv_assert_step_(byte stamp)
        {
            if (!GlobalProtocolDefine.dyh)
            {
                return true;
            }
            lock (this)
            {
                // edk is updated before any other check, so even a stamp arriving with an empty
                // queue counts as progress for the stall timer.
                edk = stamp;
                // 验证不空
                if (m_PacketGroups.Count == 0)
                {
                    return true;
                }
                PacketGroup groupp;
                FPacket needResend = null;
                groupp = m_PacketGroups[0]; // 队首
                // A fully acknowledged head with ece set stays at the head and nothing more is
                // sent. Without ece, the head is removed, released and followed by the next
                // group's first packet. A head not fully acknowledged has the returned packet
                // resent when the session is bound and in edf.
                if (groupp.ech(stamp, out needResend))
                {
                    if(groupp.ece)
                    {
                        return true;
                    }
                    m_PacketGroups.RemoveAt(0);
                }
                else // 返回需要重发的包
                {
                    if (this.session != null && m_State == PlayerSessionProxyStateEnum.edf)
                    {
                        if (needResend != null)
                        {
                            SendPacket(needResend); // to send
                        }
                    }
                    return true;
                }

                PacketGroup.mny(groupp);
                SendNextOnePacket();
            }
            return true;
        }

        // 登录服务器，发送key时可以先行调用这个函数
        public bool GetPacketHeaderSequence(out byte stamp)
        {
            lock (this)
            {
                // Gives the stamp the peer is expected to send next; for example, edk 255 gives 0
                // because of the byte cast. The method always returns true.
                stamp = (byte)(edk + 1);
            }
            return true;
        }

        private void SendPacket(FPacket packet)
        {
            // Callers check for a bound session in edf first. edj takes ReadSocketSeq of every
            // packet handed to Sendint, and this is the send stamp the stall timer compares.
            edj = packet.ReadSocketSeq(); // 标记发送戳
            this.session.Sendint(packet);
        }

    }
}
