/*
 * Builds outgoing packets as a 7-byte header followed by a body. The header holds attribute flags,
 * two sequence bytes, a ushort length and a ushort protocol id, written with BitConverter in
 * platform byte order. Login, heartbeat and control packets are built and handed straight to
 * AsyncSendPacket. The two dxd methods, one for raw bytes and one for a serialized object, pick
 * the sequence bytes by protocol range and pass the whole buffer to SplitAndPushToSendBuffer,
 * which queues it on the session as a PacketGroup, cut into chunks when longer than
 * D_PACKET_MAX_SIZE. Every builder first runs AdjustPacketEncode to set the encryption attribute
 * from GlobalProtocolDefine's ranges.
 */
using System;
using System.IO;
using UnityEngine;
using ObraRo;
using ProtoBuf;

namespace ObraRo
{
    public class GamePacketSendBase
    {
        private GameProtocolModel _model = new GameProtocolModel();
        public static byte AdjustPacketEncode(BinaryProtocol eProtocol, byte attr)
        {
            // The crypt check wins. 200–300, 700–800, 1000–1099 and 1950–2000 get the encode flag,
            // 1900–1949 get the no-crypt flag, and any other id, such as 1800, keeps attr
            // unchanged. Example: 1901 → no-crypt, 1950 → encode.
            bool CheckReplyPacket = GlobalProtocolDefine.CheckConnectServerPacket_REPLY((int)eProtocol);
            bool CheckCryptPacket = GlobalProtocolDefine.IsCryptPacket((int)eProtocol);
            if (CheckCryptPacket == true)
            {
                attr = (byte)FPacket.SetPacketEncode((int)attr);
            }
            else if (CheckReplyPacket == true)
            {
                attr = (byte)FPacket.SetPacketNoCrypt((int)attr);
            }
            return attr;
        }

        public static void SendLoginPacket_Req(IPacketInterface ip)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                byte attr = 0;
                attr = AdjustPacketEncode(BinaryProtocol.LOGINREQ, attr);
                ms.WriteByte(attr);
                byte syncBehaviorKBM = 0;
                ms.WriteByte(syncBehaviorKBM);
                // Header only: byte 1 is 0, byte 2 carries the session's header sequence, and the
                // length equals the header size.
                byte currentLoginStatus = ip.m_PlayerSessionProxy.GetHeaderSequence();
                ms.WriteByte(currentLoginStatus);
                ushort packetSize = (ushort)FPacket.D_PACKET_HEADER_SIZE;
                byte[] packetSizeBytes = BitConverter.GetBytes(packetSize);
                ms.Write(packetSizeBytes, 0, 2);
                ushort protocol = (ushort)BinaryProtocol.LOGINREQ;
                byte[] protocolSizeBytes = BitConverter.GetBytes(protocol);
                ms.Write(protocolSizeBytes, 0, 2);
                FPacket data = ObjectPool<FPacket>.Instance.Pop(ms.ToArray(), 0, packetSize);
                ip.AsyncSendPacket(data);
            }
        }

        public static void SendLoginPacket_Ack(IPacketInterface ip)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                byte attr = 0;
                attr = AdjustPacketEncode(BinaryProtocol.LOGINACK, attr);
                ms.WriteByte(attr);
                // Unlike the request, both sequence bytes are 0.
                byte expandStatus = 0;
                ms.WriteByte(expandStatus);
                byte syncBehaviorKBM = 0;
                ms.WriteByte(syncBehaviorKBM);
                ushort packetSize = (ushort)FPacket.D_PACKET_HEADER_SIZE;
                byte[] packetSizeBytes = BitConverter.GetBytes(packetSize);
                ms.Write(packetSizeBytes, 0, 2);
                ushort protocol = (ushort)BinaryProtocol.LOGINACK;
                byte[] protocolSizeBytes = BitConverter.GetBytes(protocol);
                ms.Write(protocolSizeBytes, 0, 2);
                FPacket data = ObjectPool<FPacket>.Instance.Pop(ms.ToArray(), 0, packetSize);
                ip.AsyncSendPacket(data);
            }
        }

        public static void SendHeartbeatPacket_Req(IPacketInterface ip)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                byte attr = 0;
                attr = AdjustPacketEncode(BinaryProtocol.PING, attr);
                ms.WriteByte(attr);
                byte syncBehaviorKBM = 0;
                ms.WriteByte(syncBehaviorKBM);
                byte currentLoginStatus = ip.m_PlayerSessionProxy.GetHeaderSequence();
                ms.WriteByte(currentLoginStatus);
                ushort packetSize = (ushort)FPacket.D_PACKET_HEADER_SIZE;
                // One body byte follows the protocol id: the packet header sequence from
                // GetPacketHeaderSequence.
                packetSize++;
                byte[] packetSizeBytes = BitConverter.GetBytes(packetSize);
                ms.Write(packetSizeBytes, 0, 2);
                ushort protocol = (ushort)BinaryProtocol.PING;
                byte[] protocolSizeBytes = BitConverter.GetBytes(protocol);
                ms.Write(protocolSizeBytes, 0, 2);
                byte packetHeaderSequence = 0;
                bool bIssend = ip.m_PlayerSessionProxy.GetPacketHeaderSequence(out packetHeaderSequence);
                ms.WriteByte(packetHeaderSequence);
                FPacket data = ObjectPool<FPacket>.Instance.Pop(ms.ToArray(), 0, packetSize);
                ip.AsyncSendPacket(data);
            }
        }

        public static void SendHeartbeatPacket_Ack(IPacketInterface ip)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                byte attr = 0;
                attr = AdjustPacketEncode(BinaryProtocol.PONG, attr);
                ms.WriteByte(attr);
                byte expandStatus = 0;
                ms.WriteByte(expandStatus);
                byte syncBehaviorKBM = 0;
                ms.WriteByte(syncBehaviorKBM);
                ushort packetSize = (ushort)FPacket.D_PACKET_HEADER_SIZE;
                packetSize++;
                // The body is the sequence byte plus two 8-byte keys, so the size before encoding
                // is header + 1 + 16 = 24.
                packetSize += 16;

                byte[] packetSizeBytes = BitConverter.GetBytes(packetSize);
                ms.Write(packetSizeBytes, 0, 2);
                ushort protocol = (ushort)BinaryProtocol.PONG;
                byte[] protocolSizeBytes = BitConverter.GetBytes(protocol);
                ms.Write(protocolSizeBytes, 0, 2);
                byte packetHeaderSequence = 0;
                bool bIssend = ip.m_PlayerSessionProxy.GetPacketHeaderSequence(out packetHeaderSequence);
                ms.WriteByte(packetHeaderSequence);
                ulong guid = ip.m_PlayerSessionProxy.m_Session.m_PlayerSessionKey;
                byte[] guidbytes = BitConverter.GetBytes(guid);
                ms.Write(guidbytes, 0, 8);
                // The second 8 bytes hold m_PlayerDbKey.
                ulong m_ServerTime = ip.m_PlayerSessionProxy.m_Session.m_PlayerDbKey;
                byte[] m_ServerTimebytes = BitConverter.GetBytes(m_ServerTime);
                ms.Write(m_ServerTimebytes, 0, 8);
                // Encode runs on the finished stream with Aes.Instance.m_Key, and its returned
                // count is added to the size. The length field is then rewritten, so this rewrite
                // must follow Encode or the header keeps the pre-encoding size.
                int encodesize = FPacket.Encode(ms, Aes.Instance.m_Key);
                long count = ms.Seek(FPacket.D_PACKET_LENGTH_OFFSET, SeekOrigin.Begin);
                packetSize += (ushort)encodesize;
                packetSizeBytes = BitConverter.GetBytes(packetSize);
                ms.Write(packetSizeBytes, 0, 2);
                FPacket data = ObjectPool<FPacket>.Instance.Pop(ms.ToArray(), 0, packetSize);
                ip.AsyncSendPacket(data);
            }
        }

        public static void SendOtherLoginPacket_Req(IPacketInterface ip, byte success)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                byte attr = 0;
                attr = AdjustPacketEncode(BinaryProtocol.LOGIN_FROM_OTHER, attr);
                ms.WriteByte(attr);
                byte expandStatus = 0;
                ms.WriteByte(expandStatus);
                byte syncBehaviorKBM = 0;
                ms.WriteByte(syncBehaviorKBM);
                ushort packetSize = (ushort)FPacket.D_PACKET_HEADER_SIZE;
                packetSize++;
                byte[] packetSizeBytes = BitConverter.GetBytes(packetSize);
                ms.Write(packetSizeBytes, 0, 2);
                ushort protocol = (ushort)BinaryProtocol.LOGIN_FROM_OTHER;
                byte[] protocolSizeBytes = BitConverter.GetBytes(protocol);
                ms.Write(protocolSizeBytes, 0, 2);
                // The caller's success byte is the only body byte.
                ms.WriteByte(success);
                FPacket data = ObjectPool<FPacket>.Instance.Pop(ms.ToArray(), 0, packetSize);
                ip.AsyncSendPacket(data);
            }
        }

        /// <summary>
        /// Control packet (1800-2000, see GamePacketRecv.recv_packet): the 7-byte header, here
        /// with the step byte given, then the body bytes, sent at once.
        /// </summary>
        protected static void SendControlPacket(IPacketInterface ip, ushort protocol, byte step, byte[] body)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                byte attr = 0;
                attr = AdjustPacketEncode((BinaryProtocol)protocol, attr);
                ms.WriteByte(attr);
                ms.WriteByte(0);
                // The step goes into byte 2, the slot that the login request fills with the header
                // sequence.
                ms.WriteByte(step);
                // Length covers the header plus the body; the 1800 ack, for example, is 7 + 1 = 8.
                ushort packetSize = (ushort)(FPacket.D_PACKET_HEADER_SIZE + body.Length);
                ms.Write(BitConverter.GetBytes(packetSize), 0, 2);
                ms.Write(BitConverter.GetBytes(protocol), 0, 2);
                ms.Write(body, 0, body.Length);
                FPacket data = ObjectPool<FPacket>.Instance.Pop(ms.ToArray(), 0, packetSize);
                ip.AsyncSendPacket(data);
            }
        }

        /// <summary>1800: acknowledges the packet with index kIndex (read back by _recv_step_).</summary>
        public static void send_return_msg_ack_retry_close(IPacketInterface ip, byte kIndex = 0)
        {
            SendControlPacket(ip, 1800, 0, new byte[] { kIndex });
        }

        /// <summary>1803: the reconnecting player was found and rebound to this connection.</summary>
        public static void send_return_msg_ack_step_over(IPacketInterface ip)
        {
            SendControlPacket(ip, 1803, 0, new byte[0]);
        }

        /// <summary>1802: no player for the reconnect; a fresh login is needed.</summary>
        public static void send_return_msg_ack_step_error(IPacketInterface ip)
        {
            SendControlPacket(ip, 1802, 0, new byte[0]);
        }

        /// <summary>
        /// 1901: seamless reconnect from the client: a from-byte (0 = client) and the player key
        /// (read by GamePacketRecv.recv_packet_ack_step).
        /// </summary>
        public static void SendRequestReconnect(IPacketInterface ip)
        {
            // A new array is zeroed, so byte 0 needs no write, and the key fills bytes 1–8.
            byte[] body = new byte[9];
            BitConverter.GetBytes(ip.m_PlayerSessionProxy.m_Session.m_PlayerDbKey).CopyTo(body, 1);
            // 1901 lies in 1900–1949, so AdjustPacketEncode marks it no-crypt; the step is the
            // current header sequence.
            SendControlPacket(ip, 1901, ip.m_PlayerSessionProxy.GetHeaderSequence(), body);
        }

        public void dxd(ushort sprotocol, ArraySegment<byte> sbuffer, PlayerSessionProxy sessionObj)
        {
            bool enableLobbyServerLogger = GlobalProtocolDefine._EnableLobbyServerLogger;
            using (MemoryStream ms = new MemoryStream())
            {
                byte attr = 0;
                attr = AdjustPacketEncode((BinaryProtocol)sprotocol, attr);
                if (enableLobbyServerLogger == true)
                {
                    attr = (byte)FPacket.SetPacketLog((int)attr);
                }
                ms.WriteByte(attr);
                // Byte 1 comes from GetPacketSequence, and a split send calls it again for each
                // later chunk.
                byte syncBehaviorKBM = sessionObj.GetPacketSequence();
                ms.WriteByte(syncBehaviorKBM);
                byte expandStatus = 0;
                bool IsHeaderSequence = false;
                // With header sequences on, byte 2 follows the range. 1800–2000 keep 0; up to 300
                // or 1200–1499 take the header sequence and set IsHeaderSequence; 301–800 or
                // 1500–1700 take the lobby expected sequence; others keep 0. Example: 250 → header
                // sequence, 701 → lobby sequence, 1000 → 0.
                if (GlobalProtocolDefine._UsePacketHeaderSequence == true)
                {
                    if(GlobalProtocolDefine.CheckConnectServerPacket(sprotocol) == false)
                    {
                        if(GlobalProtocolDefine.CheckConnectServer(sprotocol) == true)
                        {
                            expandStatus = sessionObj.GetHeaderSequence();
                            IsHeaderSequence = true;
                        }
                        else if(GlobalProtocolDefine.CheckLobbyServer(sprotocol) == true)
                        {
                            expandStatus = sessionObj.m_LobbyPlayerInfo.m_LobbyExpectSequence;
                        }
                    }
                }
                else
                {
                    // With header sequences off, every packet takes the header sequence, but
                    // IsHeaderSequence stays false.
                    expandStatus = sessionObj.GetHeaderSequence();
                }
                ms.WriteByte(expandStatus);
                // SplitAndPushToSendBuffer rewrites this length field, working from the stream
                // length it is given.
                ushort packetSize = (ushort)(sbuffer.Count + FPacket.D_PACKET_HEADER_SIZE);
                byte[] packetSizeBytes = BitConverter.GetBytes(packetSize);
                ms.Write(packetSizeBytes, 0, 2);
                ushort protocol = sprotocol;
                byte[] protocolSizeBytes = BitConverter.GetBytes(protocol);
                ms.Write(protocolSizeBytes, 0, 2);
                ms.Write(sbuffer.Array, sbuffer.Offset, sbuffer.Count);
                int length = 0;
                length = (int)ms.Length;
                byte[] buffer = ms.ToArray();
                SplitAndPushToSendBuffer(buffer, length, attr, syncBehaviorKBM, sprotocol, sessionObj, IsHeaderSequence, expandStatus);
            }
        }

        /// <summary>
        /// 패킷의 길이가 넘어 넘어가면 분할해서 패킷을 만들어 보낸다
        /// 패킷큐에 넣어둔다.
        /// 그룹으로 묶어 보낼 필요가 있다면 그룹으로 묶는다.
        /// 그렇지 않다면 현재 처럼 패킷을 쌓는다
        /// </summary>
        private void SplitAndPushToSendBuffer(byte[] buffer, int length, byte attr,
        byte expectSequence, ushort protocol, PlayerSessionProxy sessionObj, bool bissueReplyHeaderSequence, byte replySequence)
        {
            ushort packetSize = 0;
            FPacket packet = null;
            // packetSize first holds the protocol id, whose bytes are copied into each later
            // chunk's header.
            packetSize = protocol;
            byte[] packetIDbytes = System.BitConverter.GetBytes(packetSize);
            byte[] payloadSizeBytes;
            // A long buffer is cut into chunks. The first chunk is the first D_PACKET_MAX_SIZE
            // bytes as written, with the group flag set and its length patched to that size. Each
            // later chunk's header is written over the header-size bytes just before currentPos in
            // the same array, so each chunk after the first carries MAX minus header size of new
            // bytes.
            if (length > FPacket.D_PACKET_MAX_SIZE)
            {
                PacketGroup cGroup = new PacketGroup();
                cGroup.ece = bissueReplyHeaderSequence;
                cGroup.ecc = GlobalProtocolDefine.CheckConnectServerPacket(protocol);
                // The group records the header-sequence flag, whether the id is in 1800–2000, and
                // the byte-2 value.
                cGroup.ecd = replySequence;
                cGroup.ecf = new System.Collections.Generic.List<AckPacket>();
                int currentPos = FPacket.D_PACKET_MAX_SIZE;
                ushort size = (ushort)FPacket.D_PACKET_MAX_SIZE;
                payloadSizeBytes = BitConverter.GetBytes(size);
                // publiclyVisible is true, so GetBuffer returns buffer itself and the attr and
                // length writes land in it.
                using (MemoryStream ms = new MemoryStream(buffer, 0, currentPos, true, true))
                {
                    attr = (byte)FPacket.SetPacketGroup((int)attr);
                    long count = ms.Seek(FPacket.D_PACKET_ATTR_OFFSET, SeekOrigin.Begin);
                    ms.WriteByte(attr);
                    count = ms.Seek(FPacket.D_PACKET_LENGTH_OFFSET, SeekOrigin.Begin);
                    ms.Write(payloadSizeBytes, 0, 2);
                    packet = ObjectPool<FPacket>.Instance.Pop(ms.GetBuffer(), 0, currentPos);
                    AckPacket ack = new AckPacket();
                    ack.m_Packet = packet;
                    cGroup.ecf.Add(ack);
                }
                int remain = length - currentPos;

                // Example with a 7-byte header and length 2·MAX: after the first chunk remain is
                // MAX. One middle chunk moves currentPos to 2·MAX − 7 and leaves remain at 7, and
                // the last chunk is 14 bytes.
                while (remain > FPacket.D_PACKET_MAX_SIZE - FPacket.D_PACKET_HEADER_SIZE)
                {
                    using (MemoryStream ms = new MemoryStream(buffer, currentPos - FPacket.D_PACKET_HEADER_SIZE, size, true, true))
                    {
                        ms.WriteByte(attr);
                        // Each middle chunk takes a fresh packet sequence, and every chunk repeats
                        // replySequence in byte 2.
                        expectSequence = sessionObj.GetPacketSequence();
                        ms.WriteByte(expectSequence);
                        ms.WriteByte(replySequence);
                        byte[] bufferSizeBytes = BitConverter.GetBytes(size);
                        ms.Write(bufferSizeBytes, 0, 2);
                        ms.Write(packetIDbytes, 0, 2);
                        packet = ObjectPool<FPacket>.Instance.Pop(buffer, currentPos - FPacket.D_PACKET_HEADER_SIZE, size);
                        AckPacket ack = new AckPacket();
                        ack.m_Packet = packet;
                        cGroup.ecf.Add(ack);
                    }
                    currentPos += size - FPacket.D_PACKET_HEADER_SIZE;
                    remain -= size - FPacket.D_PACKET_HEADER_SIZE;
                }
                packetSize = (ushort)(remain + FPacket.D_PACKET_HEADER_SIZE);
                using (MemoryStream ms = new MemoryStream(buffer, currentPos - FPacket.D_PACKET_HEADER_SIZE, packetSize))
                {
                    // The finish flag is applied on top of an attr that already carries the group
                    // flag. The group is queued only after this last chunk is added.
                    attr = (byte)FPacket.SetPacketGroupFinish((int)attr);
                    ms.WriteByte(attr);
                    expectSequence = sessionObj.GetPacketSequence();
                    ms.WriteByte(expectSequence);
                    ms.WriteByte(replySequence);
                    byte[] bufferSizeBytes = BitConverter.GetBytes(packetSize);
                    ms.Write(bufferSizeBytes, 0, 2);
                    ms.Write(packetIDbytes, 0, 2);
                    packet = ObjectPool<FPacket>.Instance.Pop(buffer, currentPos - FPacket.D_PACKET_HEADER_SIZE, packetSize);
                    AckPacket ack = new AckPacket();
                    ack.m_Packet = packet;
                    cGroup.ecf.Add(ack);
                    sessionObj.InsertPacketGroup(cGroup);
                }
            }
            else
            {
                // A short buffer goes out as one packet. Its length field is rewritten with the
                // true length, replacing the protocol id that the serializing dxd writes there.
                using (MemoryStream ms = new MemoryStream(buffer, 0, length, true, true))
                {
                    ushort size = (ushort)length;
                    byte[] sizebyte = BitConverter.GetBytes(size);
                    long count = ms.Seek(FPacket.D_PACKET_LENGTH_OFFSET, SeekOrigin.Begin);
                    ms.Write(sizebyte, 0, 2);
                    packet = ObjectPool<FPacket>.Instance.Pop(ms.GetBuffer(), 0, size);

                    PacketGroup cGroup = new PacketGroup();
                    cGroup.ece = bissueReplyHeaderSequence;
                    cGroup.ecd = replySequence;
                    cGroup.ecc = GlobalProtocolDefine.CheckConnectServerPacket(protocol);
                    // A single packet goes into ecg, while groups fill the ecf list.
                    cGroup.ecg.m_Packet = packet;
                    sessionObj.InsertPacketGroup(cGroup);
                }
            }
        }

        /// <summary>
        /// login server request
        /// </summary>
        public void dxd(GameProtocol.PROTODEF sprotocol, object Obj, System.Type Type, PlayerSessionProxy sessionObj)
        {
            ProcConditionType procconddtype = ProcConditionType.msgpacket;
            // Before anything is built, the UI manager gets a msgpacket condition carrying the
            // protocol number as text.
            MyUIManager.instance.SendTutorialMessage(new ProcCondition(procconddtype, ((int)sprotocol).ToString(), 0));

            bool enableLobbyServerLogger = GlobalProtocolDefine._EnableLobbyServerLogger;
            using (MemoryStream ms = new MemoryStream())
            {
                byte attr = 0;
                attr = AdjustPacketEncode((BinaryProtocol)sprotocol, attr);
                if(enableLobbyServerLogger == true)
                {
                    attr = (byte)FPacket.SetPacketLog((int)attr);
                }
                ms.WriteByte(attr);
                byte syncBehaviorKBM = sessionObj.GetPacketSequence();
                ms.WriteByte(syncBehaviorKBM);
                byte expandStatus = 0;
                bool IsHeaderSequence = false;


                bool cPacketHeaderSequence = GlobalProtocolDefine._UsePacketHeaderSequence;
                if (cPacketHeaderSequence == true)
                {
                    bool cLobbyServerPacket = GlobalProtocolDefine.CheckConnectServerPacket((int)sprotocol);
                    if (cLobbyServerPacket == false)
                    {
                        bool cConnectServerPacket = GlobalProtocolDefine.CheckConnectServer((int)sprotocol);
                        if(cConnectServerPacket == true)
                        {
                            expandStatus = sessionObj.GetHeaderSequence();
                            IsHeaderSequence = true;
                        }
                        else
                        {
                            bool cLobbyPacket = GlobalProtocolDefine.CheckLobbyServer((int)sprotocol);
                            if(cLobbyPacket == true)
                            {
                                expandStatus = sessionObj.m_LobbyPlayerInfo.m_LobbyExpectSequence;
                            }
                        }

                    }
                }
                else
                {
                    expandStatus = sessionObj.GetHeaderSequence();
                }
                ms.WriteByte(expandStatus);
                // The length slot first receives the protocol id as a placeholder, which
                // SplitAndPushToSendBuffer overwrites; the write after it is the protocol id
                // proper.
                ushort packetSize = (ushort)((int)sprotocol);
                byte[] packetSizeBytes = BitConverter.GetBytes(packetSize);

                byte[]sizebytes = packetSizeBytes;
                ms.Write(sizebytes, 0, 2);

                ms.Write(packetSizeBytes, 0, 2);
                // The body is Obj serialized through _model with a Fixed32 length prefix and field
                // number 0.
                _model.SerializeWithLengthPrefix(ms, Obj, Type, PrefixStyle.Fixed32, 0);
                int length = 0;
                length = (int)ms.Length;
                byte[] buffer = ms.ToArray();


                // For 807 the total buffer size, header included, goes to the log.
                if((int)sprotocol == 807)
                {
                    string callrankInfo = "save replaydata size :" + buffer.Length;
                    Debug.Log(callrankInfo);
                }
                SplitAndPushToSendBuffer(buffer, length, attr, syncBehaviorKBM, (ushort)sprotocol, sessionObj, IsHeaderSequence, expandStatus);
            }
        }
    }
}
