/*
 * A TCP client for framed game packets, built around a connection state that every loop checks.
 * Connect opens the socket with a one-second limit, then starts a send thread, a receive thread
 * and a main-thread coroutine. send() turns each packet into a byte segment and queues it.
 * SendProcess writes the queued segments in batches. ReceiveProcess reads bytes, and
 * OnParseMessage with OnReceivedMessage cut them into frames, decrypt them and check their
 * sequence. It then queues FPacket objects, which the Receive coroutine hands to the
 * OnReceiveMessage handlers. Close sets the state to NONE, which makes every loop stop and lets
 * Connect be called again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using ObraRo;
using GameProtocol;

public class UnityTcpObsolete
{
    public delegate void OnClosedHandler();
    public delegate void OnConnectedHandler();
    public delegate void OnErrorHandler(Exception e);
    public delegate void OnReceiveMessageHandler(FPacket message);

    public TcpClient mTcpClient;
    public Stream stream;
    public ConnectState m_ConnectState = ConnectState.NONE;

    private Thread mSendThread;
    private Thread mReceiveThread;

    /// <summary>
    /// Each worker thread sets its flag just before it stops. Close waits on both flags while a
    /// connection is open, then resets them to false for the next connection.
    /// </summary>
    private bool mReceiveTheadFinished = false;
    private bool mSendThreadFinished = false;

    private CloseEventCode mCloseCode;

    private string mCloseMessage = string.Empty;
    /// <summary>
    /// The sequence byte expected in the network-index field of incoming packets. SetSeq updates it
    /// from received packets.
    /// </summary>
    byte m_seq = 1;

    private OnReceiveMessageHandler _OnReceiveMessage;
    private OnConnectedHandler _OnConnected;
    private OnErrorHandler _OnError;
    private OnClosedHandler _OnClosed;

    public event OnReceiveMessageHandler OnReceiveMessage
    {
        add
        {
            _OnReceiveMessage += value;
        }
        remove
        {
            _OnReceiveMessage -= value;
        }
    }

    public event OnConnectedHandler OnConnected
    {
        add
        {
            _OnConnected += value;
        }
        remove
        {
            _OnConnected -= value;
        }
    }

    public event OnErrorHandler OnError
    {
        add
        {
            _OnError += value;
        }
        remove
        {
            _OnError -= value;
        }
    }

    public event OnClosedHandler OnClosed
    {
        add
        {
            _OnClosed += value;
        }
        remove
        {
            _OnClosed -= value;
        }
    }

    /// <summary>
    /// The pause in milliseconds between send-queue drains in SendProcess. A queued packet can wait
    /// up to this long before it is written.
    /// </summary>
    public int mSendInterval = 100;//이전에는 500 ms 이 느림
    /// <summary>
    /// The receive thread fills this list and the Receive coroutine drains it. Every access locks
    /// the list itself.
    /// </summary>
    private List<FPacket> mOnMessageQueue = new List<FPacket>();
    /// <summary>
    /// send() fills this list and SendProcess drains it, both under a lock on the list. Segments
    /// are added only while the state is CONNECTED.
    /// </summary>
    private List<ArraySegment<byte>> sendingQueue = new List<ArraySegment<byte>>();

    /// <summary>
    /// Without acknowledgements the stored value is one past the given byte, so SetSeq(5) makes 6
    /// the only accepted index. With acknowledgements 5 is stored, and both 5 and 6 are accepted.
    /// </summary>
    public void SetSeq(byte s)
    {
        m_seq = s;
        if (!GlobalProtocolDefine.ACK_USE)
        {
            m_seq++;
        }
    }

    public bool IsConnected()
    {
        if (m_ConnectState == ConnectState.CONNECTED)
        {
            return true;
        }

        return false;
    }
    private void OnMessageRecv(FPacket msg)
    {
        lock (mOnMessageQueue)
        {
            mOnMessageQueue.Add(msg);
        }
    }
    //for main thread polling
    public IEnumerator Receive()
    {
        // Runs once per frame on the main thread and delivers all packets queued since the last
        // frame, in arrival order.
        while (m_ConnectState == ConnectState.CONNECTED)
        {
            yield return null;

            if (this._OnReceiveMessage != null)
            {
                List<FPacket> _MessageQueue = mOnMessageQueue;
                lock (_MessageQueue)
                {
                    if (mOnMessageQueue.Count > 0)
                    {
                        // Phase 1 - Clear packet queue
                        foreach (FPacket s in mOnMessageQueue)
                        {
                            // Handlers run while the queue lock is held, so the receive thread
                            // blocks in OnMessageRecv until dispatch finishes.
                            this._OnReceiveMessage(s);
                        }
                        mOnMessageQueue.Clear();
                    }

                }
            }
        }
        // Reached once the state leaves CONNECTED, for example when Close sets NONE. The closed
        // handler then runs on the main thread.
        this._OnClosed();
    }

    public bool Connect(string url)
    {
        return Connect(new Uri(url));
    }

    public bool Connect(Uri uri)
    {
        // Only the NONE state may connect. A failed attempt leaves CONNECT_ERROR, so Close must
        // run before the next try.
        if (m_ConnectState != ConnectState.NONE)
            throw new System.Exception("connection state eror.");

        // 연결 시도...
        try
        {
            m_ConnectState = ConnectState.CONNECTING;

            // uri.Host must be a literal IP address. IPAddress.Parse throws FormatException for a
            // host name, and the catches below do not handle that exception.
            IPAddress ipAddress = IPAddress.Parse(uri.Host);
            IPEndPoint localEndPoint = new IPEndPoint(ipAddress, uri.Port);

            int msInterval = 1000;

            // The attempt is limited to 1000 ms. A TimeoutException or SocketException sets
            // CONNECT_ERROR, is reported through OnError, and makes Connect return false.
            mTcpClient = UnityClient.TimeOutSocket.Connect(localEndPoint, msInterval);
        }
        catch (TimeoutException e)
        {
            m_ConnectState = ConnectState.CONNECT_ERROR;
            _OnError(e);
            return false;
        }
        catch (SocketException e)
        {
            m_ConnectState = ConnectState.CONNECT_ERROR;
            _OnError(e);
            return false;
        }

        stream = mTcpClient.GetStream();
        if (stream == null)
        {
            _OnError(new System.Exception("Cannot read from server, server probably dropped the connection."));
            return false;
        }

        // The state must be CONNECTED before the threads and the coroutine start, because each of
        // their loops exits as soon as the state is anything else.
        m_ConnectState = ConnectState.CONNECTED;

        // 송신 스레드 생성..
        mSendThread = new Thread(SendProcess);
        mSendThread.Start();

        // 수신 스레드 생성..
        mReceiveThread = new Thread(ReceiveProcess);
        mReceiveThread.Start();

        // The delivery coroutine runs on the shared UnityTcpBehavior instance, so packet handlers
        // execute on Unity's main thread.
        Coroutine a = UnityTcpBehavior.Instance.StartCoroutine(this.Receive());

        _OnConnected();
        return true;
    }

    public void send(FPacket p)
    {
        ArraySegment<byte> seg;

        // Encrypted packets are rebuilt. The first m_DataLength bytes of the packet, header
        // included, are encrypted with AES for level 1 or RSA for level 2, and the result becomes
        // the body of a new frame.
        if (p.IsEncrypt())
        {
            byte[] subarray = null;

            try
            {
                byte[] data = new byte[p.m_DataLength];
                Array.Copy(p.m_Binary, 0, data, 0, p.m_DataLength);

                if (p.isLevel1())
                {
                    subarray = Aes.instance.EncryptBinary(data);
                }
                else if (p.isLevel2())
                {
                    subarray = RsaXmlDb.m_Instance.EncryptBinary(data);
                }

            }
            catch (Exception)
            {
                throw new Exception();
            }

            int subLength = subarray.Length;

            // Rejects ciphertext that would not fit in a single frame together with its header.
            if (subLength > FPacket.MAX_BINARY_LENGTH - FPacket.HEADER_SIZE)
            {
                throw new Exception();
            }

            byte[] sendArray = new byte[subLength + FPacket.HEADER_SIZE];

            // Frame layout: the original header bytes up to the size field, then a new size field
            // holding the total length, then the ciphertext from HEADER_SIZE onward. A 64-byte
            // ciphertext gives totalSize = 64 + HEADER_SIZE.
            Array.Copy(p.m_Binary, 0, sendArray, 0, FPacket.OFF_Bit);

            ushort totalSize = (ushort)(subLength + FPacket.HEADER_SIZE);

            byte[] sendLength = BitConverter.GetBytes(totalSize);
            Array.Copy(sendLength, 0, sendArray, FPacket.OFF_Bit, FPacket.OFF_Meh);

            Array.Copy(subarray, 0, sendArray, FPacket.HEADER_SIZE, subLength);

            seg = new ArraySegment<byte>(sendArray, 0, totalSize);
        }
        else
        {
            // Unencrypted packets are turned into a send segment by the packet pool.
            seg = ObjectPool<FPacket>.Instance.Obtain(ref p);
        }
        lock (sendingQueue)
        {
            // Segments queued after the connection leaves CONNECTED are discarded without notice.
            if (m_ConnectState == ConnectState.CONNECTED)
            {
                sendingQueue.Add(seg);
            }
        }
    }

    public void Close()
    {
        Close(CloseEventCode.Normal, "closing me");
    }

    public void Close(CloseEventCode code, string reason)
    {
        ConnectState cachedConnectState;

        // The lock makes reading and resetting the state one step, so only the first of several
        // concurrent Close calls goes on to tear the connection down.
        lock (this)
        {
            // 일단 커넥션 상태에 상관 없이 상태는 클로즈로 바꾼다.
            cachedConnectState = m_ConnectState;
            m_ConnectState = ConnectState.NONE;
        }

        // 종료 중인 상태에서 아무것도 하지 않는다.
        if (cachedConnectState == ConnectState.NONE)
            return;

        // The worker threads see NONE and leave their loops. A worker that calls Close has already
        // set its own flag, so this wait depends only on the other thread.
        if (cachedConnectState == ConnectState.CONNECTED)
        {
            // 완전히 종료 될때까지 기다린다.
            while (!mReceiveTheadFinished || !mSendThreadFinished)
            {
                Thread.Sleep(10);
            }
        }

        // 소켓 정리
        if (stream != null)
            stream.Close();
        if (mTcpClient != null)
            mTcpClient.Close();
        stream = null;
        mTcpClient = null;

        // 종료 이벤트 처리.
        mCloseCode = code;
        mCloseMessage = reason;

        // Reset so that the threads of the next Connect start as unfinished.
        mReceiveTheadFinished = false;
        mSendThreadFinished = false;
    }

    private void SendProcess()
    {
        while (m_ConnectState == ConnectState.CONNECTED)
        {
            Thread.Sleep(mSendInterval);
            // send 할 데이터가 있다면
            lock (this.sendingQueue)
            {
                // The list stays locked for the whole drain, so send() callers wait until every
                // queued segment is written.
                while (stream.CanWrite && sendingQueue.Count > 0)
                {
                    ArraySegment<byte> seg = this.sendingQueue[0];

                    try
                    {
                        this.stream.Write(seg.Array, seg.Offset, seg.Count);
                    }
                    catch (IOException ex)
                    {
                        mSendThreadFinished = true;
                        Close(CloseEventCode.Abnormal, ex.ToString());
                        return;
                    }

                    // The written array goes back to BinaryPool before its segment is removed from
                    // the queue.
                    BinaryPool.Array.Release(seg.Array);

                    this.sendingQueue.RemoveAt(0);
                    if (m_ConnectState != ConnectState.CONNECTED)
                    {
                        mSendThreadFinished = true;
                        return;
                    }
                }
            }

        }
        mSendThreadFinished = true;
    }

    /**
     *  메시지 수신 처리...
     */
    private void ReceiveProcess()
    {
        byte[] receivedBuffer = new byte[FPacket.MAX_BINARY_LENGTH];
        List<ArraySegment<byte>> remainedReceives = new List<ArraySegment<byte>>();
        // With a 100 ms read timeout, Read returns regularly through an IOException, so the loop
        // keeps rechecking the connection state.
        stream.ReadTimeout = 100;

        while (m_ConnectState == ConnectState.CONNECTED)
        {
            if (stream.CanRead == false) break;
            // A value of -1 means nothing was read on this pass because of a timeout, so neither
            // branch below runs.
            int receivedLength = -1;
            try
            {
                receivedLength = stream.Read(receivedBuffer, 0, receivedBuffer.Length);
            }
            catch (SocketException e)
            {
                mReceiveTheadFinished = true;
                Close(CloseEventCode.Abnormal, e.ToString());
                return;
            }
            catch (IOException e)
            {
                var socketException = e.InnerException as SocketException;
                if (socketException != null)
                {
                    switch (socketException.NativeErrorCode)
                    {
                        case 10060://WSAETIMEDOUT:
                        case 10035://WSAEWOULDBLOCK
                            // read timed out.
                            break;
                        // These two native codes close the connection as "server down". Any other
                        // code is ignored and the loop reads again.
                        case 10054:
                        case 10053:
                            mReceiveTheadFinished = true;
                            Close(CloseEventCode.Abnormal, "server down");
                            return;
                    }
                }
            }
            if (receivedLength > 0)
            {
                // The bytes are copied into a pooled array because receivedBuffer is reused by the
                // next Read.
                byte[] data = BinaryPool.Array.Obtain(receivedLength);
                Array.Copy(receivedBuffer, 0, data, 0, receivedLength);

                ArraySegment<byte> seg = new ArraySegment<byte>(data, 0, receivedLength);
                remainedReceives.Add(seg);
                // false means a protocol error has already closed the connection.
                if (OnParseMessage(remainedReceives) == false)
                {
                    return;
                }
            }
            else if (receivedLength == 0)
            {
                mReceiveTheadFinished = true;
                Close(CloseEventCode.Normal, "closed by server");
                return;
            }

        }
        mReceiveTheadFinished = true;
    }


    bool OnParseMessage(List<ArraySegment<byte>> remainedReceives)
    {
        // Total buffered bytes. Below MIN_BINARY_LENGTH the segments are kept as they are until
        // more data arrives.
        int length = 0;
        for (int i = 0; i < remainedReceives.Count; ++i)
        {
            length += remainedReceives[i].Count;
        }
        // 바이트 어레이 생성.
        if (length < FPacket.MIN_BINARY_LENGTH)
            return true;

        byte[] subBuffer;
        bool isAssembled = false;

        // All buffered segments are joined into one pooled buffer, and each segment's array goes
        // back to the pool once copied. The pooled buffer can be longer than length, which is why
        // length is passed on.
        subBuffer = BinaryPool.Array.Obtain(length);

        int index = 0;
        for (int i = 0; i < remainedReceives.Count; ++i)
        {
            Array.Copy(
                remainedReceives[i].Array, remainedReceives[i].Offset,
                subBuffer, index, remainedReceives[i].Count);

            index += remainedReceives[i].Count;
            BinaryPool.Array.Release(remainedReceives[i].Array);
        }

        remainedReceives.Clear();

        // Returns how many unparsed bytes are left at the start of subBuffer, or -1 on a protocol
        // error.
        int offset = OnReceivedMessage(subBuffer, 0, length);

        // The thread marks itself finished before calling Close, so Close does not wait on this
        // thread.
        if (offset == -1)
        {
            if (isAssembled == true)
                BinaryPool.Array.Release(subBuffer);
            mReceiveTheadFinished = true;
            Close(CloseEventCode.ProtocolError, "protocol error");
            return false; // 무한루프 방지를 위한 처리.
        }
        // 남은 바이트들이 있느냐.
        if (offset > 0)
        {
            // The leftover partial frame moves into a new segment at the front of the list, so the
            // next read is appended after it. For example, 12 leftover bytes become one 12-byte
            // segment.
            byte[] data = BinaryPool.Array.Obtain(offset);
            ArraySegment<byte> seg = new ArraySegment<byte>(data, 0, offset);
            Array.Copy(subBuffer, 0, seg.Array, seg.Offset, offset);

            remainedReceives.Add(seg);
            BinaryPool.Array.Release(subBuffer);
        }
        return true;
    }

    public int OnReceivedMessage(byte[] subBuffer, int offset, int receivedLength)
    {
        // Walks whole frames in subBuffer from offset. Each frame is checked, decrypted if needed
        // and sequence-checked, then queued as an FPacket. Any partial frame at the end is kept
        // for the next read.
        int start = offset;
        int index = 0;
        int length = receivedLength - index;

        bool isDecrypted = false;
        byte[] chBuf = null;
        int chStart = 0;
        int chIndex = 0;
        ushort chSize = 0;

        while (FPacket.MIN_BINARY_LENGTH <= length)
        {
            byte RetryCnt = subBuffer[start + index + FPacket.OFF_RetryCnt];
            byte NetWorkIndex = subBuffer[start + index + FPacket.OFF_NetIndex];
            byte Opcode = subBuffer[start + index + FPacket.OFF_Opcode];
            ushort Size = BitConverter.ToUInt16(subBuffer, start + index + FPacket.OFF_Bit);
            // A size field outside the range HEADER_SIZE to MAX_BINARY_LENGTH cannot be a valid
            // frame, so parsing stops with -1.
            if (Size > FPacket.MAX_BINARY_LENGTH || Size < FPacket.HEADER_SIZE)
            {
                return -1;
            }

            // The frame has not fully arrived. Parsing stops here and its bytes stay as leftover.
            if (Size > length)
            {
                break;
            }

            if (FPacket.IsMark((int)RetryCnt))
            {
                throw new Exception();
            }
            // The body after the header is decrypted with AES into a complete inner packet.
            // Parsing then switches to that decrypted buffer and reads the inner packet's own size
            // field.
            if (FPacket.IsEncrypt((int)RetryCnt))
            {
                byte[] drawCheck = new byte[Size - FPacket.HEADER_SIZE];
                Array.Copy(subBuffer, start + index + FPacket.HEADER_SIZE, drawCheck, 0, Size - FPacket.HEADER_SIZE);
                byte[] dest_encibin = null;
                try
                {
                    dest_encibin = Aes.instance.DecryptBinary(drawCheck);
                }
                catch (Exception)
                {
                    return -1;
                }

                if (dest_encibin == null || dest_encibin.Length < FPacket.HEADER_SIZE + sizeof(ushort))
                {
                    return -1;
                }

                // The outer frame's buffer, position and size are saved. After the inner packet is
                // handled, parsing resumes after the encrypted frame in the original buffer.
                isDecrypted = true;
                chBuf = subBuffer;
                chStart = start;
                chIndex = index;
                chSize = Size;

                subBuffer = dest_encibin;
                start = 0;
                index = 0;

                Size = BitConverter.ToUInt16(subBuffer, start + index + FPacket.OFF_Bit);
                if (Size < FPacket.HEADER_SIZE || Size > subBuffer.Length)
                {
                    return -1;
                }
            }

            // The protocol opcode is the ushort that directly follows the header. A zero opcode is
            // treated as a protocol error.
            UInt16 netOpcode = BitConverter.ToUInt16(subBuffer, start + index + FPacket.HEADER_SIZE);

            if (netOpcode == 0)
            { LogWarning.LogError("protocol is zero"); return -1; }

            // With acknowledgements, the index must equal m_seq or m_seq + 1, except for opcode
            // 1800 and abnormal client-to-server opcodes. The byte cast wraps, so with m_seq 255
            // the indexes 255 and 0 are accepted.
            if (GlobalProtocolDefine.ACK_USE)
            {
                byte nextSeq = (byte)(m_seq + 1);
                if (netOpcode == 1800 ||
                    GlobalProtocolDefine.IsC2sAbnormalOpcode(netOpcode))
                {
                    // do nothing
                }
                else if (m_seq != NetWorkIndex && nextSeq != NetWorkIndex)
                {
                    LogWarning.LogWarning("protocol seq local {0} : remote {1}", m_seq, NetWorkIndex);
                    return -1;
                }
            }
            else
            {
                if (m_seq != NetWorkIndex)
                    return -1;
            }

            // These three opcodes carry a new sequence in the OFF_Retry byte. Other packets that
            // IsClientAttribute does not match adopt their own network index.
            if (netOpcode == 1901 || netOpcode == 1801)
            {
                byte RetryCode = subBuffer[start + index + FPacket.OFF_Retry];
                SetSeq(RetryCode);
            }
            else if (netOpcode == 1950)
            {
                byte RetryCode = subBuffer[start + index + FPacket.OFF_Retry];
                SetSeq(RetryCode);
            }
            else if (!GlobalProtocolDefine.IsClientAttribute((int)netOpcode))
            {
                SetSeq(NetWorkIndex);
            }

            // The packet is built from the current buffer, which is the decrypted one when the
            // frame was encrypted.
            FPacket p = ObjectPool<FPacket>.Instance.Obtain(subBuffer, start + index, Size);

            OnMessageRecv(p);

            if (isDecrypted == true)
            {
                isDecrypted = false;
                subBuffer = chBuf;
                start = chStart;
                index = chIndex;
                Size = chSize;
            }

            index += Size;
            length = receivedLength - index;
        }

        // 잘린 패킷 값을 남긴다.
        if (index < receivedLength && index != 0)
        {
            // Example: receivedLength is 50, holding a 30-byte frame and the first 20 bytes of a
            // 40-byte frame. index ends at 30, bytes 30 to 49 move to 0 to 19, and 20 is returned.
            Array.Copy(subBuffer, offset + index, subBuffer, offset, receivedLength - index);
        }

        receivedLength -= index;
        return receivedLength;
    }
}
