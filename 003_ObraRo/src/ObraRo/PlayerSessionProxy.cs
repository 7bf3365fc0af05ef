using System;
using System.Collections.Generic;

namespace ObraRo
{

  // 每个用户登录游戏之后，创建一个对象，关联此用户之后发送和接收的数据
    public class PlayerSessionProxy
    {
        /// <summary>
        /// Seconds waited before checking whether the connection is stuck.
        /// </summary>
        public const int edd = 15;
        public RequestResponseCache ede;

        // 用于处理断线重连时候的收送包
        public PacketStream edf;

        // 每次发完包自增发送，回环
        public byte edg;
        private byte m_RecvSerial;

        // 发送给客户端的连接验证信息
        public byte edj; // sendstamp
        public byte edk; // recevinstamp

        public PlayerSessionProxyStateEnum edl;
        public IPlayer edm;
        public IPacketInterface edn;

        // 处理会话验证
        public bool edp; // 处于验证监视过程
        private object m_SerialLock = new object();

        // 逻辑消息队列,需要考虑锁
        private List<PacketGroup> m_PacketGroups = new List<PacketGroup>();

        public PlayerSessionProxy(IPlayer player)
        {
            edm = player;
            edl = PlayerSessionProxyStateEnum.eee;
            edf = new PacketStream();
        }

        /// <summary>
        /// Increments and wraps at 256, so 255 is followed by 0.
        /// </summary>
        public byte edq()
        {
            lock (m_SerialLock)
            {
                return edg = (byte)(edg + 1);
            }
        }

        public byte edr()
        {
            lock (m_SerialLock)
            {
                return m_RecvSerial = (byte)(m_RecvSerial + 1);
            }
        }

        /// <summary>
        /// Idempotent: once in state efd further calls return early. Queued groups have their
        /// packets released but the list itself is not cleared.
        /// </summary>
        public void mob()
        {
            if (edl == PlayerSessionProxyStateEnum.efd)
            { 
                return;
            }
            FPacket.eav.__n67586e98fad27da0b9968bc0("playersessionproxy shutdown");
            edl = PlayerSessionProxyStateEnum.efd;
            if (edn != null)
            {
                edn.__ne52d9c508c502347344d8c07(PlayerSessionProxyStateEnum.efd);
            }
            edn = null;
            edp = false;
            lock (this)
            {
                PacketGroup itm;
                for (int i = 0; i < m_PacketGroups.Count; i++)
                {
                    itm = m_PacketGroups[i];
                    PacketGroup.mny(itm);
                }
                edf.mnz();
            }
        }

        /// <summary>
        /// True only when neither stamp has moved since the timer was armed and data is still
        /// queued, meaning nothing was acknowledged in the wait.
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

        /// <summary>
        /// Ignores close events from a connection other than the current one, so an old socket
        /// closing after a reconnect does not drop the new binding.
        /// </summary>
        public void OnClosedNet(IPacketInterface closesession)
        {
            lock (this)
            {
                if (edl == PlayerSessionProxyStateEnum.efd)
                {
                    return;
                }
                if (this.edn != closesession)
                {
                    return;
                }

                edl = PlayerSessionProxyStateEnum.efb;
                edn = null;

                if (edm != null)
                {
                    edm.OnClosedNet();
                }
            }
        }

        // 登录完成
        public void edq(IPacketInterface session)
        {
            lock (this)
            {
                edr(session);
                edl = PlayerSessionProxyStateEnum.edf;
            }
        }

        // 绑定网络途径，当有断线重连时触发
        public void edr(IPacketInterface session)
        {
            lock (this)
            {
                if (edn == session)
                {
                    return;
                }
                if (edn != null)
                {
                    edn.__ne52d9c508c502347344d8c07(PlayerSessionProxyStateEnum.edf);
                }
                edn = session;
                if (edn != null)
                {
                    if (edn.mdx != null)
                    {
                        ede = edn.mdx;
                    }
                }
                // Dereferenced without a null check, so passing null throws here after edn is
                // already cleared.
                edn.m_PlayerSessionProxy = this;
                if (edl == PlayerSessionProxyStateEnum.eee)
                {
                    edl = PlayerSessionProxyStateEnum.edf;
                }
                else
                {
                    edl = PlayerSessionProxyStateEnum.efa;
                }
            }
        }

        // 绑定完成，重连成功
        public bool mof(IPacketInterface session)
        {
            lock (this)
            {
                if (edn != session)
                {
                    return false;
                }
                if (edl != PlayerSessionProxyStateEnum.efa)
                {
                    throw new System.Exception();
                }
                edl = PlayerSessionProxyStateEnum.edf;
                if (eds())
                {
                    FPacket.eav.__n67586e98fad27da0b9968bc0("reconneted ,now sending remain packet");
                    SendNextOnePacket(); // 先发
                }
                else
                {
                    FPacket.eav.__n67586e98fad27da0b9968bc0("reconneted ,now waiting response");
                }

                return true;
            }
        }

        // 会话验证
        public void moc()
        {
            if (edp)
            {
                return;
            }
            edp = true;
            FPacket.eav.__n67586e98fad27da0b9968bc0("register connection timer");

            var CO = UnityTcpBehavior.Instance.StartCoroutine(
                     edq(PlayerSessionProxy.edd, this.edk, this.edj));
        }

        /// <summary>
        /// Stamps are captured at arming time and compared after the wait, so any send or receive
        /// in between cancels the error report.
        /// </summary>
        public System.Collections.IEnumerator edq(int seconds, byte recvStamp, byte sendStamp)
        {
            FPacket.eav.__n67586e98fad27da0b9968bc0("register network unstable state check timer");
            yield return new UnityEngine.WaitForSeconds(seconds);
            if (edl == PlayerSessionProxyStateEnum.edf)
            {
                // 当前状态可重连，会话未验证通过，出现了网络问题，要报错
                if (edq(recvStamp, sendStamp))
                {
                    FPacket.eav.__n67586e98fad27da0b9968bc0("in unstable network state");
                    string protoidstr = string.Empty;
                    if(moe())
                    {
                        PacketGroup groupp = m_PacketGroups[0];
                        ushort protoid = groupp.mnw();
                        FPacket.eav.__n67586e98fad27da0b9968bc0("we cannot send packet having ID : " + protoid.ToString());
                        protoidstr = "protoid : " + protoid.ToString();
                    }
                    string reportstr = Localization.instance.Get("FAIL_NETWORK") + protoidstr;
                    MyGameManager.instance.ShowErrRestartMsgBox(reportstr, 9901, true);
                    yield break;
                }
                else // 经分析，此时客户端已经断开服务器，而服务器连接一直有效,TCP有发包说明存在数据
                {
                    // Data is still queued but progress was made, so the watch is re-armed by
                    // clearing edp before calling moc.
                    if (moe())
                    {
                        FPacket.eav.__n67586e98fad27da0b9968bc0("register timer again");
                        this.edp = false;
                        moc();
                    }
                    else
                    {
                        FPacket.eav.__n67586e98fad27da0b9968bc0("no data,no need to reg timer again");
                    }
                }
            }
   
            // Also reached after the re-arm above, which clears the flag the new timer just set.
            edp = false;
        }

        /// <summary>
        /// Only the queue head is ever in flight; later groups wait until the head is acknowledged.
        /// Groups marked ecc bypass the queue and acknowledgement entirely.
        /// </summary>
        public void edq(PacketGroup group)
        {
            if (GlobalProtocolDefine.dyh)
            {
                if (group.ecc)
                {
                    if (edn != null)
                    {
                        edn.__n084fed08b978af4d7d196a74(group);
                    }
                    return;
                }
                moc();
                lock (this)
                {
                    if (m_PacketGroups.Count == 0)
                    {
                        m_PacketGroups.Add(group);
                        if (edn != null && edl == PlayerSessionProxyStateEnum.edf)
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
            else if (edn != null)
            {
                edn.__n084fed08b978af4d7d196a74(group);
            }
        }

        /// <summary>
        /// Drops the head group only when its recorded last packet number matches, then sends the
        /// next group.
        /// </summary>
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

        private void SendNextOnePacket()
        {
            lock (this)
            {
                if (m_PacketGroups.Count == 0)
                {
                    return;
                }
                PacketGroup groupp = m_PacketGroups[0];
                if (edn != null && edl == PlayerSessionProxyStateEnum.edf)
                {
                    FPacket p = groupp.mnx();
                    if (p != null)
                    {
                        SendPacket(p); // to send
                    }
                }
            }
        }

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
        public bool edr(byte stamp)
        {
            if (!GlobalProtocolDefine.dyh)
            {
                return true;
            }
            lock (this)
            {
                edk = stamp;
                // 验证不空
                if (m_PacketGroups.Count == 0)
                {
                    return true;
                }
                PacketGroup groupp;
                FPacket needResend = null;
                groupp = m_PacketGroups[0]; // 队首
                if (groupp.ech(stamp, out needResend))
                {
                    // A group flagged ece stays at the head after full acknowledgement, to be
                    // removed by the lastPacketId path instead.
                    if(groupp.ece)
                    {
                        return true;
                    }
                    m_PacketGroups.RemoveAt(0);
                }
                else // 返回需要重发的包
                {
                    if (edn != null && edl == PlayerSessionProxyStateEnum.edf)
                    {
                        if (needResend != null)
                        {
                            SendPacket(needResend); // to send
                        }
                    }
                    // A mismatched stamp resends the first unacknowledged packet but still reports
                    // success.
                    return true;
                }

                PacketGroup.mny(groupp);
                SendNextOnePacket();
            }
            return true;
        }

        // 登录服务器，发送key时可以先行调用这个函数
        public bool edq(out byte stamp)
        {
            lock (this)
            {
                stamp = (byte)(edk + 1);
            }
            return true;
        }

        private void SendPacket(FPacket packet)
        {
            // The send stamp is recorded before sending so the watch timer compares against the
            // last packet put on the wire.
            edj = packet.ebt(); // 标记发送戳
            edn.__ne77b9a9ae9e30b0dbdb6f510(packet);
        }

    }
}
