// Stand-in of the game's servers: one client connection of the TCP game server. The frame is the
// client's (FPacket): attr byte, socket sequence byte, step byte, total length u16 LE, protocol id
// u16 LE, then the body (protobuf with a Fixed32 length prefix through GameProtocolModel).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using ProtoBuf;

namespace GameServer
{
    public class GameConnection
    {
        public const int HeaderSize = 7;
        public const int MaxPacket = 4096;
        public const int EncryptFlag = 1;
        public const int GroupFlag = 1 << 6;
        public const int GroupFinishFlag = 1 << 7;

        private readonly StandInServer m_Server;
        private readonly TcpClient m_Client;
        private readonly NetworkStream m_Stream;
        private readonly GameProtocolModel m_Model = new GameProtocolModel();
        private readonly object m_SendLock = new object();
        // The client's receive sequence starts at 1 and moves on after every packet that is not a
        // server notify (UnityAsyncTcp.HandlePacket with GlobalProtocolDefine.isEncryption off).
        private byte m_SendSeq = 1;
        private MemoryStream m_Group;
        private byte m_Step;

        /// <summary>The player this connection logged in as (null before the login).</summary>
        public Player Player;

        public GameConnection(StandInServer server, TcpClient client)
        {
            m_Server = server;
            m_Client = client;
            m_Client.NoDelay = true;
            m_Stream = client.GetStream();
        }

        public void Close()
        {
            try { m_Client.Close(); } catch (Exception) { }
        }

        public void Run()
        {
            m_Server.Log("[tcp] client connected");
            int beat = m_Server.HeartbeatSeconds * 1000;
            System.Threading.Timer heartbeat = beat > 0 ? new System.Threading.Timer(_ => SendHeartbeat(), null, beat, beat) : null;
            try
            {
                byte[] header = new byte[HeaderSize];
                while (ReadFull(header, 0, HeaderSize))
                {
                    int len = BitConverter.ToUInt16(header, 3);
                    if (len < HeaderSize || len > MaxPacket)
                    {
                        m_Server.Log("[tcp] bad length " + len + ", closing");
                        break;
                    }
                    byte[] packet = new byte[len];
                    Array.Copy(header, packet, HeaderSize);
                    if (!ReadFull(packet, HeaderSize, len - HeaderSize)) break;
                    OnPacket(packet);
                }
            }
            catch (Exception e)
            {
                m_Server.Log("[tcp] connection error " + e.Message);
            }
            if (heartbeat != null) heartbeat.Dispose();
            m_Server.Log("[tcp] client closed");
            Close();
            m_Server.Forget(this);
        }

        private bool ReadFull(byte[] buf, int offset, int count)
        {
            while (count > 0)
            {
                int n = m_Stream.Read(buf, offset, count);
                if (n <= 0) return false;
                offset += n;
                count -= n;
            }
            return true;
        }

        private void OnPacket(byte[] packet)
        {
            byte attr = packet[0];
            int id = BitConverter.ToUInt16(packet, 5);
            if ((attr & EncryptFlag) != 0)
            {
                // After the 5 plain bytes (attr, seq, step, length) comes the AES cipher text of the
                // whole inner packet. The key is the client's own (Aes.Instance.m_Key), never sent
                // on the wire: a host running client and stand-in together hands it over in AesKey.
                if (m_Server.AesKey == null)
                {
                    m_Server.Log("[tcp] recv encrypted packet (len " + packet.Length + ") without the client's key (StandInServer.AesKey); dropped");
                    return;
                }
                try
                {
                    using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
                    {
                        aes.Key = m_Server.AesKey;
                        aes.IV = new byte[16];
                        aes.Mode = System.Security.Cryptography.CipherMode.CBC;
                        aes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                        packet = aes.CreateDecryptor().TransformFinalBlock(packet, 5, packet.Length - 5);
                    }
                }
                catch (Exception e)
                {
                    m_Server.Log("[tcp] recv encrypted packet not readable with the key (" + e.Message + "); dropped");
                    return;
                }
                if (packet.Length < HeaderSize) return;
                attr = packet[0];
                id = BitConverter.ToUInt16(packet, 5);
            }
            // Fragments of a split request (GamePacketSendBase.SplitAndPushToSendBuffer): the first
            // keeps its header, the rest add their bodies; the finish bit closes the group.
            if ((attr & GroupFlag) != 0)
            {
                if (m_Group == null)
                {
                    m_Group = new MemoryStream();
                    m_Group.Write(packet, 0, packet.Length);
                }
                else
                {
                    m_Group.Write(packet, HeaderSize, packet.Length - HeaderSize);
                }
                if ((attr & GroupFinishFlag) == 0) return;
                packet = m_Group.ToArray();
                m_Group = null;
            }
            m_Step = packet[2];
            if (id >= 1800 && id <= 2000)
            {
                OnControl(id, packet);
                return;
            }
            Handlers.Dispatch(m_Server, this, id, packet);
        }

        /// <summary>Control ids (GamePacketSendBase / GamePacketRecv, 1800-2000).</summary>
        private void OnControl(int id, byte[] packet)
        {
            int bodyLen = packet.Length - HeaderSize;
            switch (id)
            {
                case 1800: // LOGINREQ
                    if (bodyLen == 1)
                    {
                        // The acknowledgement of a received packet (send_return_msg_ack_retry_close).
                        m_Server.Log("[tcp] recv 1800 ack " + packet[HeaderSize]);
                    }
                    else if (bodyLen == 0)
                    {
                        // SendLoginPacket_Req: header only, the login of this connection again.
                        m_Server.Log("[tcp] recv 1800 LOGINREQ (header only)");
                        Login(m_LoginId ?? "guest", null, true);
                    }
                    else
                    {
                        // SendLogin / SendLogined: a Fixed32-prefixed GameMessages.LoginRequest.
                        GameMessages.LoginRequest req;
                        try
                        {
                            using (MemoryStream ms = new MemoryStream(packet, HeaderSize, bodyLen))
                            {
                                req = Serializer.DeserializeWithLengthPrefix<GameMessages.LoginRequest>(ms, PrefixStyle.Fixed32);
                            }
                        }
                        catch (Exception e)
                        {
                            // An unreadable login is a failed one (LoginResult 2, no key).
                            m_Server.Log("[tcp] recv 1800 unreadable login (" + e.Message + ") -> 1804 result 2");
                            SendRaw(1804, new byte[] { 0, 2, 0, 0, 0, 0, 0, 0, 0, 0 });
                            break;
                        }
                        m_Server.Log("[tcp] recv 1800 LoginRequest user '" + req.Username + "' guest " + req.IsGuest);
                        Login(req.Username, req.Password, req.IsGuest);
                    }
                    break;
                case 1901:
                    if (bodyLen == 9)
                    {
                        // SendRequestReconnect: a from-byte, then the player's key.
                        ulong key = BitConverter.ToUInt64(packet, HeaderSize + 1);
                        Player p = m_Server.World.FindByKey(key);
                        m_Server.Log("[tcp] recv 1901 reconnect key " + key + (p != null ? " -> 1803" : " -> 1802"));
                        if (p != null)
                        {
                            Player = p;
                            SendRaw(1803, new byte[0]);
                        }
                        else
                        {
                            SendRaw(1802, new byte[0]);
                        }
                    }
                    else
                    {
                        m_Server.Log("[tcp] recv 1901 heartbeat ack");
                    }
                    break;
                default:
                    m_Server.Log("[tcp] recv control " + id + " (" + bodyLen + " body bytes), no answer");
                    break;
            }
        }

        private string m_LoginId;

        /// <summary>
        /// Logs the connection in and answers the client's login reply (1804,
        /// Handle_SNLoginServerSend: type byte, LoginResult byte, u64 session key).
        /// </summary>
        public void Login(string loginId, string password, bool isGuest)
        {
            m_LoginId = loginId;
            Player known = m_Server.World.Find(loginId);
            Player p = m_Server.World.FindOrCreate(loginId);
            // LoginResult: 1 Succeed, 2 Failed (another password for a known account), 3 BeNewbie.
            byte result;
            if (!isGuest && p.Password != null && password != null && p.Password != password)
            {
                result = 2;
            }
            else
            {
                result = (byte)(known == null || !p.LoggedInOnce ? 3 : 1);
                if (!isGuest && password != null && p.Password == null) p.Password = password;
                p.LoggedInOnce = true;
                Player = p;
            }
            byte[] body = new byte[10];
            body[1] = result;
            BitConverter.GetBytes(result == 2 ? 0UL : p.SessionKey).CopyTo(body, 2);
            m_Server.Log("[tcp] login '" + loginId + "' -> 1804 result " + result + " key " + p.SessionKey);
            SendRaw(1804, body);
        }

        public T Read<T>(byte[] packet) where T : class
        {
            using (MemoryStream ms = new MemoryStream(packet, HeaderSize, packet.Length - HeaderSize))
            {
                return (T)m_Model.DeserializeWithLengthPrefix(ms, null, typeof(T), PrefixStyle.Fixed32, 0);
            }
        }

        public object Read(byte[] packet, Type type)
        {
            using (MemoryStream ms = new MemoryStream(packet, HeaderSize, packet.Length - HeaderSize))
            {
                return m_Model.DeserializeWithLengthPrefix(ms, null, type, PrefixStyle.Fixed32, 0);
            }
        }

        /// <summary>
        /// A heartbeat (1950): its first body byte is the sequence it goes out with, which the client
        /// takes over (UnityAsyncTcp.SetSocketSeq) before it answers (1901).
        /// </summary>
        public void SendHeartbeat()
        {
            try
            {
                lock (m_SendLock) SendRaw(1950, new byte[] { m_SendSeq });
            }
            catch (Exception e)
            {
                m_Server.Log("[tcp] heartbeat not sent (" + e.Message + ")");
            }
        }

        /// <summary>Sends a message body under id, as the client's dxd writes its own.</summary>
        public void Send(int id, object message)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                m_Model.SerializeWithLengthPrefix(ms, message, message.GetType(), PrefixStyle.Fixed32, 0);
                SendRaw(id, ms.ToArray());
            }
        }

        /// <summary>
        /// Frames body under id; bodies past one packet are split into a group the client's
        /// GamePacketRecv joins (first fragment with the header, the last with the finish bit).
        /// </summary>
        public void SendRaw(int id, byte[] body)
        {
            lock (m_SendLock)
            {
                int room = MaxPacket - HeaderSize;
                if (body.Length <= room)
                {
                    WriteFrame(0, id, body, 0, body.Length);
                    return;
                }
                int pos = 0;
                while (pos < body.Length)
                {
                    int n = Math.Min(room, body.Length - pos);
                    byte attr = (byte)(GroupFlag | (pos + n >= body.Length ? GroupFinishFlag : 0));
                    WriteFrame(attr, id, body, pos, n);
                    pos += n;
                }
            }
        }

        private void WriteFrame(byte attr, int id, byte[] body, int offset, int count)
        {
            byte[] frame = new byte[HeaderSize + count];
            frame[0] = attr;
            frame[1] = m_SendSeq;
            frame[2] = m_Step;
            BitConverter.GetBytes((ushort)frame.Length).CopyTo(frame, 3);
            BitConverter.GetBytes((ushort)id).CopyTo(frame, 5);
            Array.Copy(body, offset, frame, HeaderSize, count);
            if (!IsNotify(id))
                m_SendSeq++;
            m_Stream.Write(frame, 0, frame.Length);
        }

        /// <summary>Server notifies whose sequence the client neither checks nor takes over.</summary>
        public static bool IsNotify(int id)
        {
            return (700 <= id && id <= 800) || (1200 <= id && id < 1500) || (1700 <= id && id <= 1800);
        }
    }
}
