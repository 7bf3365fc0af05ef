/*
 * Turns each received FPacket into a handled message. recv_packet reads a fixed header and handles
 * session-control types from 1800 upward inline. For other types it takes the packet's byte buffer
 * and joins multi-packet messages through the client's receiver. It drops packets that fail the
 * step check or repeat the last step, then dispatches the payload as raw bytes or as a
 * length-prefixed protobuf object. Handlers come from the type-to-ProtocolHelp table of the
 * IGamePacketRecvDef passed to the constructor. Handled or dropped packets go back to ObjectPool
 * and their buffers to BinaryPool; pieces passed to the receiver for joining are not released
 * here.
 */
using System;
using System.IO;
using GameProtocol;

namespace ObraRo
{
    public class GamePacketRecv
    {
        #region static var
        public static GamePacketRecv instance;
        #endregion // static var

        #region private var
        /// <summary>
        /// Supplies the type-to-ProtocolHelp table, the protobuf model and the handlers for the
        /// control types.
        /// </summary>
        IGamePacketRecvDef m_GamePacketRecvDef;
        #endregion // private var

        #region constructor
        public GamePacketRecv(IGamePacketRecvDef kIGamePacketRecvDef)
        {
            m_GamePacketRecvDef = kIGamePacketRecvDef;
        }
        #endregion // constructor

        #region public method
        public IGamePacketRecvDef GetDef()
        {
            return m_GamePacketRecvDef;
        }

        /// <summary>
        /// for socketasynceventargs send error
        /// </summary>
        /// <param name="kClient"></param>
        public void recv_packet_error_close(IPacketInterface kClient, byte kIndex)
        {
            GamePacketSendBase.send_return_msg_ack_retry_close(kClient, kIndex);
        }
        /// <summary>
        /// Reconnect started by the client: if the player id is known, that player's proxy is
        /// rebound to this connection and step-over is acknowledged; otherwise a step error is
        /// sent.
        /// </summary>
        private void recv_packet_ack_step(IPacketInterface kClient, ulong playerId)
        {
            IPlayer kPlayer = PlayerManager.Instance._findPlayer_(playerId);
            if (kPlayer != null)
            {
                kPlayer.m_SessionProxy._bind_(kClient);
                GamePacketSendBase.send_return_msg_ack_step_over(kClient);
            }
            else
            {
                GamePacketSendBase.send_return_msg_ack_step_error(kClient);
            }
        }

        /// <summary>
        /// for server login
        /// </summary>
        /// <param name="kClient"></param>
        private void recv_packet_ntf_srv_idle(IPacketInterface kClient)
        {
            // Unlike recv_packet_error_close, no index is sent.
            GamePacketSendBase.send_return_msg_ack_retry_close(kClient);
        }

        public void recv_packet(IPacketInterface kClient, FPacket packet)
        {
            // 转网络为实际包
            byte compress = packet.readUByte();
            // After compress the header is read in order: index, step, a 16-bit sum kept as a
            // uint, then the 16-bit type. Each read advances the packet's position.
            byte index = packet.readUByte();
            byte step = packet.readUByte();
            uint sum = packet.readUShort();
            int type = packet.readUShort();

            // normal recv with no playerling
            if (GlobalProtocolDefine.RecvWrapWithNoPing)
            {
                // A type outside the no-ping set gets a retry-close reply carrying its index, but
                // processing continues below.
                if (!GlobalProtocolDefine.IncludeNoPingType(type))
                {
                    recv_packet_error_close(kClient, index);
                    DLogDebug.normal("protocol ack send {0}", index);
                }
            }

            // process recv assign type
            if (type >= 1800)
            {
                // Each recognised control type releases the packet to ObjectPool and returns; any
                // other type of 1800 or more falls through to normal handling.
                if (type == 1800)
                {
                    // One status byte follows the header and is passed to the session proxy when
                    // there is one.
                    byte stuts = packet.readUByte();
                    if (kClient.m_PlayerSessionProxy != null)
                    {
                        kClient.m_PlayerSessionProxy._recv_step_(stuts);
                    }
                    ObjectPool<FPacket>.Instance._freePacket_(packet);
                    DLogDebug.normal("protocol ack get {0}", stuts);
                    return;
                }
                else if (type == 1900)
                {
                    m_GamePacketRecvDef._unical_ntf_sc_offline_(kClient, packet);
                    ObjectPool<FPacket>.Instance._freePacket_(packet);
                    return;
                }
                else if (type == 1950)
                {
                    m_GamePacketRecvDef._unical_sms_sc_heart_beat_(kClient, packet);
                    ObjectPool<FPacket>.Instance._freePacket_(packet);
                    return;
                }
                else if (type == 1804)
                {
                    m_GamePacketRecvDef._unical_ntf_sc_no_login_(kClient, packet);
                    ObjectPool<FPacket>.Instance._freePacket_(packet);
                    return;
                }
                else if (type == 1805)
                {
                    m_GamePacketRecvDef._unical_ntf_sc_offline_ntf_(kClient, packet);
                    ObjectPool<FPacket>.Instance._freePacket_(packet);
                    return;
                }
                else if (type == 1901)
                {
                    // 客户端主动发起的无缝连接消息
                    byte ntffrom = packet.readUByte();
                    // The sender byte is read only to reach the player id behind it.
                    ulong playerid = packet.readULong();
                    recv_packet_ack_step(kClient, playerid);

                    ObjectPool<FPacket>.Instance._freePacket_(packet);
                    DLogDebug.normal("get from client reconnect");
                    return;
                }
                else if (type == 1801)
                {
                    // 客户端收到ntf需要推送大厅连接信息

                    // process here
                    byte pushfrom = packet.readUByte();
                    ObjectPool<FPacket>.Instance._freePacket_(packet);
                    // The packet is released before replying, since nothing more is read from it.
                    recv_packet_ntf_srv_idle(kClient);
                    if (kClient.m_PlayerSessionProxy != null && kClient.m_PlayerSessionProxy._check_reconnect_(kClient))
                    {
                        DLogDebug.normal("get from server reconnect");
                    }
                    else
                    {
                        DLogDebug.normal("get from server reconnect failed ");
                    }
                    return;
                }
                else if (type == 1803)
                {
                    // 应在服务器端把SessionProxy重连对象指向真实
                    ObjectPool<FPacket>.Instance._freePacket_(packet);
                    if (kClient.m_PlayerSessionProxy != null && kClient.m_PlayerSessionProxy._check_reconnect_(kClient))
                    {
                        DLogDebug.normal("get reconnect success in server");
                    }
                    else
                    {
                        DLogDebug.normal("get reconnect success in server failed");
                    }
                    return;
                }
                else if (type == 1802)
                {
                    // client login
                    MyNetManager.instance.ShutdownAll();

                    ObjectPool<FPacket>.Instance._freePacket_(packet);
                    DLogDebug.normal("smsg login need");

                    // The connections are already shut down at this point; the message box is
                    // skipped while MyGameManager reports a restart.
                    if (!MyGameManager.instance.m_InRestarting)
                    {
                        MsgBoxManager.instance.ShowRMsgBox(Localization.instance.Get("ERR_Net_Fail"), MyGameManager.instance.gameObject, true
                            , Localization.instance.Get("AGREE"), "netgameshutdown", false);
                    }
                    return;
                }
                else if (type == 1809)
                {
                    // ack to close
                    m_GamePacketRecvDef._unical_ntf_sc_ack_to_close_(kClient, packet);
                    ObjectPool<FPacket>.Instance._freePacket_(packet);
                    return;
                }
            }

            // From here the packet object is back in ObjectPool and this method owns buffer, which
            // must end up in BinaryPool or in the receiver's join.
            ArraySegment<byte> buffer = ObjectPool<FPacket>.Instance._freePacket_(ref packet);
            // 合并到一个包的处理
            if (FPacket.bPackCombine((int)compress))
            {
                // 合并包还是继续处理的情况
                if (!FPacket.bPackCombineEnd((int)compress))
                {
                    // For a piece that is not the last, the receiver gets the whole segment when
                    // _boipack_ is true. Otherwise it gets a slice that starts PacketHeaderSize
                    // bytes in and is MaxHeaderSize bytes shorter. Neither is freed here.
                    if (kClient._recver_()._boipack_())
                    {
                        kClient._recver_()._stepboipack_(type, buffer);
                        return;
                    }

                    ArraySegment<byte> r_pick = new ArraySegment<byte>(buffer.Array
                        , buffer.Offset + FPacket.PacketHeaderSize, buffer.Count - FPacket.MaxHeaderSize);
                    kClient._recver_()._stepboipack_(type, r_pick);
                    return;
                }

                // 截取本条
                ArraySegment<byte> pick = new ArraySegment<byte>(buffer.Array, buffer.Offset + FPacket.PacketHeaderSize, buffer.Count - FPacket.MaxHeaderSize);
                // The last piece is added the same way, and buffer becomes the joined result from
                // _endboipack_, which then passes through the checks below like a single packet.
                kClient._recver_()._stepboipack_(type, pick);

                // 使用合并后最终的包
                buffer = kClient._recver_()._endboipack_();
            }

            // normal recv with no playerling
            if (GlobalProtocolDefine.RecvWrapWithNoPing)
            {
                if (!GlobalProtocolDefine.IncludeNoPingType(type))
                {
                    // 如果是什么状态都接收的模式，但Session断开时，也应屏蔽掉包，这样的模式较多，写在这样最多，效率最高
                    if (kClient.m_PlayerSessionProxy != null)
                    {
                        // Only types that need a step check are tested; a step the proxy rejects
                        // drops the packet and frees its buffer.
                        if (GlobalProtocolDefine.AssertRecvStepType(type))
                        {
                            if (!kClient.m_PlayerSessionProxy._recv_assert_step_(step))
                            {
                                BinaryPool.Instance._freeBuffer_(buffer.Array);
                                return;
                            }
                        }
                    }

                    // 防止重复包接收，为UDP模式服务
                    if (GlobalProtocolDefine.AssertUDPProtocol(type))
                    {
                        if (kClient.m_RequestResponseCache != null)
                        {
                            // Only the last step is remembered: steps 7, 7 drop the second packet,
                            // while 7, 8, 7 accept all three.
                            if (kClient.m_RequestResponseCache.Attached == step)
                            {
                                BinaryPool.Instance._freeBuffer_(buffer.Array);
                                return;
                            }
                        }

                        // A new cache replaces the old one and holds the step of the packet just
                        // accepted.
                        RequestResponseCache kRequestResponseCache = new RequestResponseCache();
                        kRequestResponseCache.Attached = step;
                        kClient.m_RequestResponseCache = kRequestResponseCache;
                    }
                }
            }

            // 进入处理
            if (GlobalProtocolDefine.IncludeNoDeserialize(type))
            {
                // 不需要玩家封装的直接解包处理
                _recv_no_deserialize_packet_(kClient, buffer, type);
            }
            else
            {
                // On both branches the handler gets the payload that follows MaxHeaderSize bytes,
                // and the buffer is freed after it returns.
                _recv_deserialize_packet_(kClient, buffer, type);
            }
        }

        /// <summary>
        /// 直接处理包
        /// </summary>
        public void _recv_no_deserialize_packet_(IPacketInterface kClient, ArraySegment<byte> buffer, int type)
        {
            ProtocolHelp kProtocolHelp = null;
            // A type with no ProtocolHelp entry throws.
            bool b_value = m_GamePacketRecvDef._protodef_().TryGetValue(type, out kProtocolHelp);
            if (kProtocolHelp == null)
            {
                throw new Exception();
            }

            ArraySegment<byte> pick = new ArraySegment<byte>(buffer.Array, buffer.Offset + FPacket.MaxHeaderSize, buffer.Count - FPacket.MaxHeaderSize);
            kProtocolHelp.dpj(kClient.m_PlayerSessionProxy, pick, kProtocolHelp.m_CallBack);
            // Freed after dpj returns, so a handler must copy any bytes it needs to keep.
            BinaryPool.Instance._freeBuffer_(buffer.Array);
        }

        /// <summary>
        /// Protobuffer包处理
        /// </summary>
        /// <param name="kClient"></param>
        /// <param name="buffer"></param>
        /// <param name="type"></param>
        public void _recv_deserialize_packet_(IPacketInterface kClient, ArraySegment<byte> buffer, int type)
        {
            // The stream covers the array from MaxHeaderSize up to the segment's count.
            using (Stream defStream = new MemoryStream(buffer.Array, FPacket.MaxHeaderSize, buffer.Count - FPacket.MaxHeaderSize))
            {
                PROTODEF kProto = (PROTODEF)type;
                ProtocolHelp kProtocolHelp = null;
                bool b_value = m_GamePacketRecvDef._protodef_().TryGetValue((int)kProto, out kProtocolHelp);
                if (kProtocolHelp == null)
                {
                    throw new Exception();
                }

                // Reads a fixed 32-bit length prefix, then an object of type dph.
                object rec = m_GamePacketRecvDef._getmodel_().DeserializeWithLengthPrefix(defStream, null, kProtocolHelp.dph, ProtoBuf.PrefixStyle.Fixed32, 0);
                // While UI data is reloading, the object is read but discarded and no handler
                // runs.
                if (!UIStaticData.m_bInReloading)
                {
                    if (null != MyUIManager.instance)
                    {
                        // The tutorial system receives the protocol type as text before the
                        // handler runs.
                        MyUIManager.instance.SendTutorialMessage(new ProcCondition(ProcConditionType.PCT_GetServerNtfProto, type.ToString(), 0));
                    }
                    kProtocolHelp.dpi(kClient.m_PlayerSessionProxy, rec, kProtocolHelp.m_CallBack);
                }
            }
            
            // Freed on both branches once deserialization is finished.
            BinaryPool.Instance._freeBuffer_(buffer.Array);
        }
        #endregion // public method
    }
}
