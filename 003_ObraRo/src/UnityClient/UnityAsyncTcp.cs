/*
 * Runs a framed TCP client inside Unity. Connect resolves the host, connects with a one-second
 * timeout, starts the Update coroutine on the main thread and begins an asynchronous read loop.
 * Each read callback copies its bytes into a pooled chunk. HandlePacket joins the pending chunks,
 * cuts whole frames out by their length field, decrypts ENCRYPTEFLAG frames, checks and advances
 * socketSeq, and queues each frame as a pooled FPacket. Update passes that queue to
 * OnReceiveMessage once per frame, and raises OnClosed when the state leaves Connected. Send
 * encrypts a packet's bytes or passes them through, then writes them asynchronously. I/O and
 * framing errors end in Close, which leaves codes in lastErrorType and lastErrorMsg.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using ObraRo;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace UnityClient
{
    public class UnityAsyncTcp
    {
        /// <summary>
        /// Update reads this every frame; when Close moves it to DisConnected, the coroutine stops
        /// and fires OnClosed.
        /// </summary>
        public ConnectState connectState = ConnectState.DisConnected;
        /// <summary>
        /// The sequence number expected on incoming frames. It starts at 1 and is replaced through
        /// SetSocketSeq.
        /// </summary>
        private byte socketSeq = 1;
        private CloseEventCode _closeCode;
        private string _closeMsg = string.Empty;

        private WaitHandle _connectHandler;

        private TcpClient _tcpConnection;
        private NetworkStream _stream;

        private int receiveBufferSize = FPacket.packetMaxBytes;
        /// <summary>
        /// 2 for a failed send, 3 for a failed write completion, 5 for a failed read, 6 for an
        /// exception while handling bytes, 7 for a zero-byte read, -1 for a framing error.
        /// </summary>
        public int lastErrorType = 0;
        public string lastErrorMsg = string.Empty;

        /// <summary>
        /// Received chunks that do not yet add up to a whole frame. Each array is pooled and goes
        /// back to BinaryPool when the chunks are joined.
        /// </summary>
        private List<ArraySegment<byte>> mSegments;

        private object recvLock = new object();
        /// <summary>
        /// OnMessageRecv fills this on the read thread and Update empties it on the main thread,
        /// both while holding a lock on the list itself.
        /// </summary>
        private List<FPacket> recvQueue = new List<FPacket>();

        public delegate void OnReceiveMessageHandler(FPacket message);
        public delegate void OnConnectedHandler();
        public delegate void OnErrorHandler(System.Exception e);
        public delegate void OnClosedHandler();

        public event OnReceiveMessageHandler OnReceiveMessage
        {
            // Synchronized accessors lock on this instance, which is the same monitor Close takes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _OnReceiveMessage += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _OnReceiveMessage -= value;
            }
        }

        private OnReceiveMessageHandler _OnReceiveMessage;

        public event OnConnectedHandler OnConnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _OnConnected += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _OnConnected -= value;
            }
        }

        private OnConnectedHandler _OnConnected;

        public event OnErrorHandler OnError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _OnError += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _OnError -= value;
            }
        }

        private OnErrorHandler _OnError;

        public event OnClosedHandler OnClosed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _OnClosed += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _OnClosed -= value;
            }
        }

        private OnClosedHandler _OnClosed;

        #region public method
        public void SetSocketSeq(byte seq)
        {
            // Without encryption the stored value is one past the given one, wrapping as a byte: 5
            // becomes 6 and 255 becomes 0.
            this.socketSeq = seq;
            if (!GlobalProtocolDefine.isEncryption)
            {
                ++this.socketSeq;
            }
        }

        public bool IsConnected()
        {
            if (this.connectState == ConnectState.Connected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Connect(string urlEndpoint)
        {
            return Connect(new Uri(urlEndpoint));
        }

        public bool Connect(Uri url)
        {
            // Only a DisConnected client may connect. After a failed attempt the state is
            // ConnectionError, so Close must run before the next try.
            if (this.connectState != ConnectState.DisConnected)
            {
                throw new Exception("connection state eror.");
            }

            try
            {
                connectState = ConnectState.Connecting;
                IPAddress ipAddress;
                IPEndPoint serverEndPoint = null;

               
                // A literal IP address is used directly. A host name is resolved, and the first
                // address that is not IPv6 link-local is used.
                if ( IPAddress.TryParse( url.Host,out ipAddress ) )
                {
                    serverEndPoint = new IPEndPoint(ipAddress, url.Port);
                }
                else
                {
                    IPHostEntry ipHostInfo = Dns.GetHostEntry(url.Host);
                    foreach (IPAddress tmpAddress in ipHostInfo.AddressList)
                    {
                        if (!tmpAddress.IsIPv6LinkLocal)
                        {
                            ipAddress = tmpAddress;
                            serverEndPoint = new IPEndPoint(ipAddress, url.Port);
                            break;
                        }
                    }
                }

                int timeOut = 1000;//1秒    
                // A TimeoutException or any other failure sets the state to ConnectionError,
                // raises OnError and makes Connect return false.
                _tcpConnection = TimeOutSocket.Connect(serverEndPoint, timeOut);
            }
            catch (TimeoutException timeoutEx)
            {
                this.connectState = ConnectState.ConnectionError;
                _OnError(timeoutEx);

                return false;
            }
            catch (Exception ex)
            {
                this.connectState = ConnectState.ConnectionError;
                _OnError(ex);

                return false;
            }

            connectState = ConnectState.Connected;//异步连接完成，修改WS的状态为Connected

             // The coroutine starts before the stream exists. Its first state check only comes one
             // frame after its yield, by which time this method has returned.
             UnityEngine.Coroutine cor = UnityTcpBehavior .Instance .StartCoroutine(this.Update());
            
            _tcpConnection.ReceiveBufferSize = FPacket.packetMaxBytes;
            _stream = _tcpConnection.GetStream();
            //开始接受消息
            byte[] readBuff = new byte[_tcpConnection.ReceiveBufferSize];
            mSegments = new List<ArraySegment<byte>>();
            // One buffer serves every read: it travels as the AsyncState, and _Read_CallBack
            // issues BeginRead on it again after copying its bytes out.
            IAsyncResult result = _stream.BeginRead(readBuff, 0, readBuff.Length, _Read_CallBack, (object)readBuff);

            // OnConnected fires after the first read is already pending. Frames that arrive early
            // are queued, and only Update dispatches them.
            _OnConnected();

            return true;
        }

        public void Close()
        {
            Close(CloseEventCode.NormalClosure, "closing me");
        }

        public void Close(CloseEventCode code, string reason)
        {
            //已经关闭过了，则返回
            ConnectState connectStateTemp;
            // Swaps the state under lock(this) so that only the first of several concurrent closes
            // goes on. Later calls see DisConnected and return without touching the socket or the
            // stored close code.
            lock (this)
            {
                connectStateTemp = this.connectState;
                this.connectState = ConnectState.DisConnected;
            }

            if (connectStateTemp == ConnectState.DisConnected)
            {
                return;
            }

            _closeCode = code;
            _closeMsg = reason;
            try
            {
                if (null != _tcpConnection)
                {
                    if (null != _stream)
                    {
                        // An error raised while closing is only stored in lastErrorMsg. _stream
                        // keeps its reference after being closed.
                        _stream.Close();
                    }
                    _tcpConnection.Close();

                    _tcpConnection = null;
                }
            }
            catch (System.Exception ex)
            {
                this.lastErrorMsg = ex.Message;
            }
        }



        public void Send(FPacket packet)

        {
            ArraySegment<byte> data;
                
            // Encrypted path: the whole plain frame, header included, is encrypted and wrapped in
            // a new 5-byte header. The receiving HandlePacket decrypts it and reads the inner
            // header again.
            if (packet.isMaskTcpEncryFlag())
            {
                byte[] realData = null;
                try
                {                   
                    byte[] tmpData = new byte[packet.dataSize];
                    Array.Copy(packet.data, 0, tmpData, 0, packet.dataSize);

                    // isMaskTcpEncryFlag means ENCRYPTEFLAG or RSA2FLAG, and these two tests check
                    // exactly those bits, so one of the branches always runs.
                    if (packet.isTcpEncryAES())
                    {
                        realData = Aes.Instance.EncryptBytes(tmpData);
                    }
                    else if (packet.isTcpEncryRSA())
                    {
                        realData =  RsaXmlDb.m_Instance.EncryptBinary(tmpData);
                    }
                }
                catch(Exception)
                {
                    // Any failure while copying or encrypting comes out as a plain Exception with
                    // no message.
                    throw new Exception();                   
                }
                

                int realDataLen = realData.Length;
                // The cipher plus the 5-byte header must fit in packetMaxBytes, which allows at
                // most 4091 cipher bytes.
                if (realDataLen > FPacket.packetMaxBytes - FPacket.packetHeaderByte)
                {
                    throw new Exception();
                }

                // The frame holds flag, seq and zip copied from the plain packet, the new length
                // at offset 3, and the cipher from offset 5. A 32-byte cipher gives a 37-byte
                // frame with 37 in its length field.
                byte[] encryptData = new byte[realDataLen + FPacket.packetHeaderByte];
                Array.Copy(packet.data, 0, encryptData, 0, FPacket.LoginProto);
                ushort encryptPacketLen = (ushort)(realDataLen + FPacket.packetHeaderByte);
                byte[] encryptPacketLenBytes = BitConverter.GetBytes(encryptPacketLen);
                Array.Copy(encryptPacketLenBytes, 0, encryptData, FPacket.LoginProto, FPacket.protoLen);
                Array.Copy(realData, 0, encryptData, FPacket.packetHeaderByte, realDataLen);

                data = new ArraySegment<byte>(encryptData, 0, encryptPacketLen);
            }
            else
            {
                // Plain path: the packet goes back to the pool and its bytes leave with the
                // segment. Only this local parameter is cleared, so the caller must not use its
                // own reference after Send. On the encrypted path the packet is not pooled here
                // and stays with the caller.
                data = ObjectPool<FPacket>.GetInstance.PushpipeapPacket(ref packet);
            }          
           

            try
            {
                // An ObjectDisposedException means the stream was already closed and is ignored.
                // Any other error closes the connection with lastErrorType 2.
                IAsyncResult result = _stream.BeginWrite(data.Array , data.Offset  , data.Count , Write_CallBack, null);
            }
            catch(ObjectDisposedException)
            {

            }
            catch(Exception e )
            {
                Close(CloseEventCode.Abnormal, e.ToString());
                _closeMsg = e.Message;
                this.lastErrorType = 2;
            }
        }

        private void  Write_CallBack(IAsyncResult result)
        {

            try
            {
                if (null != _stream)
                {
                    // Completes the write. A disposed stream is ignored; any other error closes
                    // the connection with type 3.
                    _stream.EndWrite(result);
                }
            }
            catch(ObjectDisposedException)
            {

            }
            catch(Exception e)
            {
                Close(CloseEventCode.Abnormal, e.ToString());
                _closeMsg = e.Message;
                this.lastErrorType = 3;
            }
        }

        private void _Read_CallBack(IAsyncResult result)
        {
            int numberOfReadBytes = 0;
            try
            {
                if (null == _stream)
                {
                    return;
                }
                // A disposed stream is swallowed here with the count left at 0. The zero-byte
                // branch below then calls Close, which returns at once if Close has already run.
                numberOfReadBytes = _stream.EndRead(result);

            }
            catch(ObjectDisposedException)
            {

            }
            catch(Exception e )
            {
                Close(CloseEventCode.Abnormal, e.ToString());
                this.lastErrorMsg = e.Message;
                this.lastErrorType = 5;
                return;
            }

            if (numberOfReadBytes == 0)
            {
                Close(CloseEventCode.Abnormal,"num get zero");
                this.lastErrorType = 7;
                return;
            }

            byte[] buffer = result.AsyncState as byte[];
            try
            {
                // Copies the bytes into a separate pooled chunk so that the next BeginRead can
                // refill the shared read buffer.
                byte[] packet = BinaryPool.GetInstance.GetBuffer(numberOfReadBytes);
                Array.Copy(buffer, 0, packet, 0, numberOfReadBytes);
                mSegments.Add(new ArraySegment<byte>(packet, 0, numberOfReadBytes));
                if (!HandlePacket(mSegments))
                {
                    // HandlePacket has already closed the connection with ProtocolError, so this
                    // Close returns early and only the error fields change.
                    Close(CloseEventCode.Abnormal, "protocol error");                   
                    this.lastErrorMsg = "protocol error";
                    this.lastErrorType = -1;
                    return;
                }
            }
            catch(Exception e )
            {
                // This also catches the exception HandlePacket throws for an RSA2FLAG frame.
                Close(CloseEventCode.Abnormal, e.ToString());
                this.lastErrorMsg = e.Message;
                this.lastErrorType = 6;
                return;
            }
            

            try
            {
                // The next read is issued only after this chunk is handled, so frames are
                // processed in arrival order, one callback at a time.
                _stream.BeginRead(buffer, 0, buffer.Length, _Read_CallBack, buffer);
            }
            catch(ObjectDisposedException)
            {

            }
            catch(Exception e )
            {
                Close(CloseEventCode.Abnormal, e.ToString());
                this.lastErrorMsg = e.Message;
            }
        }

        #endregion
        #region private method
        //处理消息分包
        private bool HandlePacket(List<ArraySegment<byte>> segments)
        {
            // Below 7 bytes in total no header can be read yet, so the chunks stay queued for the
            // next read.
            int totalBytes = 0;
           
            for (int i = 0; i < segments.Count; i++)
            {
                totalBytes += segments[i].Count;
            }

            if (totalBytes < FPacket.minBytesLen)
            {
                return true;
            }


            bool isFromSegment = false;
            // Joins all chunks into one pooled buffer and gives each chunk's array back to
            // BinaryPool. The list stays empty until any leftover bytes are added back below.
            byte[] bytes = BinaryPool.GetInstance.GetBuffer(totalBytes);

            {
                int offset = 0;
                for (int i = 0; i < segments.Count; i++)
                {
                    Array.Copy(segments[i].Array, segments[i].Offset, bytes, offset, segments[i].Count);
                    offset += segments[i].Count;
                    BinaryPool.GetInstance.ReleaseBuffer(segments[i].Array);
                }
               
            }
            segments.Clear();

            int left = HandlePacket(bytes, 0, totalBytes);

            if (-1 == left)
            {
                if (isFromSegment)
                    BinaryPool.GetInstance.ReleaseBuffer(bytes);
                Close(CloseEventCode.ProtocolError, "protocol error");
                return false;
            }

            // The inner handler moved the unfinished tail to the start of bytes, so its first left
            // bytes become the only pending chunk.
            if (left > 0)
            {
                byte[] tmpBuffer = BinaryPool.GetInstance.GetBuffer(left);
                var seg = new ArraySegment<byte>(tmpBuffer, 0, left);
                Array.Copy(bytes, 0, seg.Array, seg.Offset, left);
                segments.Add(seg);
                BinaryPool.GetInstance.ReleaseBuffer(bytes);
            }
            return true;
        }


        /// <summary>
        /// 处理网络包
        /// </summary>
        /// <param name="buff"></param>
        /// <param name="offset"></param>
        /// <param name="size"></param>
        /// <returns>
        /// -1 error
        /// 0 OK
        /// >0 有残留在buff里的数据
        /// </returns>
        public int HandlePacket(byte[] buff, int offset, int size)
        {
            // idx keeps the start of the data in buff, while offset is reused as a cursor relative
            // to idx, running from 0 up to totalLen.
            int idx = offset;
            int totalLen = 0;
            //改成一个网络包由头信息的长度来确定大小
            totalLen += size;
            offset = 0;

            int left = totalLen - offset;
            byte myPacketFlag = 0;
            byte mysocketSeq = 0;
            byte myZipByte = 0;
            ushort packetLen = 0;
            ushort protocol = 0;
           

            FPacket ReadPacket = null;
            byte[] DecryptedBtyes = null;
            // While a decrypted frame is parsed, buff, idx, offset and packetLen point into the
            // plaintext. The save fields hold the outer values so they can be restored after
            // dispatch.
            bool isFromDeBinary = false;
            byte[] saveBuff = null;
            int saveIdx = 0;
            int saveOffset = 0;
            ushort savePacketLen = 0;

            // Each pass needs a full 7-byte header. A frame whose length field is larger than the
            // remaining bytes ends the loop and stays for the next read.
            while (FPacket.minBytesLen <= left)
            {
                myPacketFlag = buff[idx + offset + FPacket.flagByte];
                mysocketSeq = buff[idx + offset + FPacket.socketSeqByte];
                myZipByte = buff[idx + offset + FPacket.zipByte];
                packetLen = BitConverter.ToUInt16(buff, idx + offset + FPacket.LoginProto);

                // A length outside 7 to 4096 makes the method return -1, and the caller then
                // closes the connection.
                if (packetLen > FPacket.packetMaxBytes || packetLen < FPacket.minBytesLen)
                {
                    return -1;
                }

                if (packetLen > left)
                {
                    break;
                }

                // Frames with RSA2FLAG set are not accepted on receive; the throw reaches
                // _Read_CallBack, which closes the connection with type 6.
                if (FPacket.isMaskTcpEncryRSA2((int)myPacketFlag))
                {
                    throw new System.Exception();
                }

                if (FPacket.isMaskMsgEncry((int)myPacketFlag))
                {
                    // The bytes from offset 5 to packetLen are cipher text. The plaintext must
                    // hold a whole frame with its own header, and that header's length must fit
                    // inside the plaintext.
                    byte[] encryptData = new byte[packetLen - FPacket.packetHeaderByte];
                    Array.Copy(buff, idx + offset + FPacket.packetHeaderByte, encryptData, 0, packetLen - FPacket.packetHeaderByte);
                    try
                    {
                        DecryptedBtyes = Aes.Instance.DecryptBytes(encryptData);
                    }
                    catch (System.Exception )
                    {
                        return -1;
                    }
                    if (DecryptedBtyes == null || DecryptedBtyes.Length < FPacket.minBytesLen)
                    {
                        return -1;
                    }
                    isFromDeBinary = true;
                    saveBuff = buff;
                    saveIdx = idx;
                    saveOffset = offset;
                    savePacketLen = packetLen;
                    buff = DecryptedBtyes;
                    idx = 0;
                    offset = 0;                    
                    packetLen = BitConverter.ToUInt16(buff, idx + offset + FPacket.LoginProto);
                    if (packetLen < FPacket.minBytesLen || packetLen > buff.Length)
                    {
                        return -1;
                    }
                    
                }

                // 解析数据包头
                protocol = BitConverter.ToUInt16(buff, idx + offset + FPacket.packetHeaderByte);
                // When the frame was decrypted, the protocol comes from the plaintext. A zero
                // protocol fails the whole buffer.
                if (protocol == 0)
                {
                    FPacket.eav.Error("protocol is zero");
                    return -1;
                }

                if (GlobalProtocolDefine.isEncryption)
                {
                    // The seq checked here comes from the outer header, read before decryption.
                    // With encryption on it may equal the local seq or be one ahead, wrapping as a
                    // byte, so local 255 accepts 255 or 0. Protocol 1800 and the protocols
                    // isNotNeedCheckReceiveSeq accepts skip the check. Without encryption only an
                    // exact match passes.
                    byte socketSeqAdd = (byte)(this.socketSeq + 1);
                    // 协议层接收密钥交换、发送密钥交换；加密层过后服务器发送push消息和客户端无关联的通知消息的请求序列号不需要校验
                    if (protocol == 1800 || GlobalProtocolDefine.isNotNeedCheckReceiveSeq(protocol))
                    {

                    }
                    else
                    {
                        if (this.socketSeq != mysocketSeq && socketSeqAdd != mysocketSeq)
                        {                            
                            FPacket.eav.ErrorFormat("protocol seq local {0} : remote {1}", this.socketSeq, mysocketSeq);
                            return -1;
                        }
                    }
                }
                else
                {
                    if (this.socketSeq != mysocketSeq)
                    {
                        return -1;
                    }
                }

                // Protocols 1901, 1801 and 1950 carry the new sequence number in the first body
                // byte, at offset 7. Protocols that is_must_increasement_after_receive accepts
                // take the received seq instead. In both cases SetSocketSeq adds one when
                // encryption is off.
                if (protocol == 1901 || protocol == 1801)
                {
                    byte temp = buff[idx + offset + FPacket.serverErrCodeByte];
                    SetSocketSeq(temp);
                }
                else if (protocol == 1950)
                {
                    byte temp = buff[idx + offset + FPacket.serverErrCodeByte];
                    SetSocketSeq(temp);
                }
                else if( GlobalProtocolDefine.is_must_increasement_after_receive( protocol ) )
                {
                    SetSocketSeq(mysocketSeq);
                }

                // create packet fromm packet pool
                ReadPacket = ObjectPool<FPacket>.GetInstance.PopipeapPacket(buff, (idx + offset), packetLen);              

                // The packet holds its own copy of the frame bytes. OnMessageRecv only queues it,
                // and the handlers see it later on the main thread.
                OnMessageRecv(ReadPacket);

                // Restoring the outer state makes the cursor step over the cipher frame's length,
                // not the plaintext's length.
                if (isFromDeBinary)
                {
                    isFromDeBinary = false;
                    buff = saveBuff;
                    idx = saveIdx;
                    offset = saveOffset;
                    packetLen = savePacketLen;
                }

                offset += packetLen;
                left = totalLen - offset;

            }


            // move bytes
            if (offset < totalLen)
            {
                // Moves the unfinished tail to idx, and the method returns its length. For
                // example, 20 bytes holding a 12-byte frame followed by 8 bytes of a 15-byte frame
                // return 8, and those 8 bytes now sit at the start.
                if (0 != offset)
                {
                    Array.Copy(buff, (offset + idx), buff, idx, (totalLen - offset));
                }
            }
            totalLen -= offset;
            return totalLen;

        }
        #endregion

        #region 消息回调主线程运行代码
        /// <summary>
        /// 将收到的消息加入队列
        /// </summary>
        /// <param name="msg"></param> 
        private void OnMessageRecv(FPacket msg)
        {
            // Runs on the read callback's thread. Locking the list keeps it from changing while
            // Update loops over it.
            lock (recvQueue)
            {
                recvQueue.Add(msg);
            }
        }
        #endregion


        #region Coroutine
        /// <summary>
        /// Checks the queue once per frame after the yield; with no OnReceiveMessage subscriber the
        /// queue keeps growing. The handlers run inside the lock, so the read thread waits in
        /// OnMessageRecv until they return. Dispatched packets are not returned to the pool here.
        /// </summary>
        public System.Collections.IEnumerator Update()
        {
            while (this.connectState == ConnectState.Connected)
            {
                yield return null;
                // 主线程中，如果有 收到的消息，调用回掉函数发送出去
                if (null != _OnReceiveMessage)
                {
                    lock (recvQueue)
                    {
                        if (recvQueue.Count > 0)
                        {
                            foreach (var msg in recvQueue)
                            {
                                _OnReceiveMessage(msg);
                            }
                            recvQueue.Clear();
                        }
                    }
                }
            }

            // Reached on the first frame after the state leaves Connected, whatever the cause.
            // Packets still in the queue stay in recvQueue.
            _OnClosed();
        }

        #endregion Coroutine
    }
}
