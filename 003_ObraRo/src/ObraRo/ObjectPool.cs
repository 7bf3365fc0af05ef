/*
 * Pools packet objects and the byte buffers they wrap, and reads and writes frames that have a
 * 7-byte header. ObjectPool<T> keeps one shared instance per T, holding a list of idle objects. A
 * pop takes the head of that list, or calls the generator given to Initialize, and then gives the
 * object a new buffer from BinaryPool: either an empty one of packetMaxBytes or a copy of the
 * caller's bytes. A push first empties the object's buffer, either by returning it to BinaryPool
 * or by handing it to the caller, and then adds the object back to the list. FPacket is the pooled
 * object: a byte buffer with a single cursor, mReadPos, that Write and Read calls both advance,
 * plus static helpers that test and set bits in the header's flag byte. Initialize must run once
 * before any pop or push.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace ObraRo
{
    /// <summary>
    /// Every pop and push shares one list guarded by lock(this). The generator set by Initialize
    /// both fills that list and covers the case where it runs empty, so the pool grows on demand.
    /// No method ever drops an object it was given.
    /// </summary>
    public class ObjectPool<T> where T : IPoolable, new()
    {
        /// <summary>
        /// One shared pool per closed type T, built by GetInstance the first time it is read.
        /// </summary>
        private static ObjectPool<T> mObjectPool = null;
        /// <summary>
        /// Set by the first Initialize call and never cleared, so a second Initialize always
        /// throws, even when the first one then failed on a null generator.
        /// </summary>
        private bool mInitializeToGenerator = false;
        /// <summary>
        /// Idle objects, oldest first. It stays null until Initialize runs, so any pop or push
        /// before then throws NullReferenceException.
        /// </summary>
        private List<T> mPackets ;
        /// <summary>
        /// Called to fill the list in Initialize, and again by every pop that finds the list empty.
        /// </summary>
        private Func<T> mObjectGenerator = null;
        

        public ObjectPool( )
        {

        }
        /// <summary>
        /// Creates the instance the first time it is read; Instance and mdy below return this same
        /// object.
        /// </summary>
        public static ObjectPool< T > GetInstance
        {
            get {
                if ( null == mObjectPool )
                {                    
                    mObjectPool = new ObjectPool<T>();
                }               

                return mObjectPool;
            }
        }

        // The other names callers use for the instance, Popipeap and Pushpipeap.
        public static ObjectPool<T> Instance { get { return GetInstance; } }
        public static ObjectPool<T> mdy { get { return GetInstance; } }
        /// <summary>
        /// Pop, Obtain and eau(byte[],int,int) each copy length bytes from buf at offset into a
        /// pooled packet. eau(T) and _freePacket_ return a packet to the pool, and the ref form
        /// also hands back its bytes.
        /// </summary>
        public T Pop(byte[] buf, int offset, int length) { return PopipeapPacket(buf, offset, length); }
        public T Obtain(byte[] buf, int offset, int length) { return PopipeapPacket(buf, offset, length); }
        public T eau(byte[] buf, int offset, int length) { return PopipeapPacket(buf, offset, length); }
        public void eau(T packet) { PushpipeapPacket(packet); }
        public void _freePacket_(T packet) { PushpipeapPacket(packet); }
        public ArraySegment<byte> _freePacket_(ref T packet) { return PushpipeapPacket(ref packet); }

        /// <summary>
        /// 初始化包池，指定初始化的大小以及生成初始化包的函数
        /// </summary>
        /// <param name="poolSize">初始化的buffer大小</param>
        /// <param name="objectGenerator">生成对象的函数</param>
        public void Initialize(int poolSize, Func< T > objectGenerator)
        {
            if (mInitializeToGenerator)
            {
                throw new Exception();
            }
            mInitializeToGenerator = true;
            if (objectGenerator == null)
            {
                throw new ArgumentNullException("objectGenerator");
            }
            this.mPackets = new List< T >();
            this.mObjectGenerator = objectGenerator;
            
            // Pre-fills poolSize objects. A size of zero or less leaves the list empty, and every
            // pop then falls through to the generator.
            for (int i =0 ; i < poolSize;++i )
            {
                mPackets.Add(mObjectGenerator());                
            }
        }


        /// <summary>
        /// 从池中申请新的，不能用来获取对象数据
        /// 从池中取出时不会调用对象的Release函数
        /// </summary>
        /// <returns></returns>
        public T PopipeapPacket( )
        {
            T tmpPacket;
           
            // Only the list access is locked. The buffer is attached after the lock is released,
            // when this caller alone holds the object.
            lock (this)
            {
                if (mPackets.Count > 0)
                {
                    // Takes from the front, so the object pushed back longest ago is reused first;
                    // RemoveAt(0) shifts every remaining entry down by one.
                    tmpPacket = mPackets[0];
                    mPackets.RemoveAt(0);
                }
                else
                {
                    tmpPacket = mObjectGenerator();                   
                }
            }
            // For FPacket this attaches an empty buffer of packetMaxBytes from BinaryPool, and
            // throws if the object still holds a buffer. That is why every push must release the
            // buffer first.
            tmpPacket.CreatePacketInPool();
            return tmpPacket;
        }
        public T PopipeapPacket(ArraySegment<byte> segment)
        {
            T tmpPacket;
            lock (this)
            {
                if (mPackets.Count > 0)
                {
                    tmpPacket = mPackets[0];
                    mPackets.RemoveAt(0);
                }
                else
                {
                    tmpPacket = mObjectGenerator();                   
                }
            }
            // For FPacket this copies segment.Count bytes, starting at segment.Offset, into a new
            // pooled buffer of that size; the segment's own array is not kept.
            tmpPacket.SetBufByByteAndSize(segment.Array, segment.Offset, segment.Count);
            return tmpPacket;
        }
        public T PopipeapPacket(byte[] buf, int offset, int length)
        {
            T tmpPacket;
            lock (this)
            {
                if (mPackets.Count > 0)
                {
                    tmpPacket = mPackets[0];
                    mPackets.RemoveAt(0);
                }
                else
                {
                    tmpPacket = mObjectGenerator();                  
                }
            }
            // Same as the segment overload with the three values passed separately. If offset plus
            // length lies outside buf, Array.Copy throws after the object has already left the
            // list, and the object is not put back.
            tmpPacket.SetBufByByteAndSize(buf, offset, length);
            return tmpPacket;
        }

        /// <summary>
        /// 将packet更新到包池中，数据会被清空
        /// 更新到对象池的对象必须是从对象池中申请的
        /// 使用完毕务必调用此函数回收对象
        /// </summary>
        /// <param name="packet"></param>
        public void PushpipeapPacket( T packet )
        {
            // Empties the object before other poppers can see it; for FPacket this returns the
            // buffer to BinaryPool and resets the size and cursor. Nothing checks whether the
            // object is already in the list, so a double push lets two later pops share one
            // object.
            packet.ReleasePacketInPool();
            lock (this)
            {
                mPackets.Add(packet);
            }
        }

        /// <summary>
        /// 将数据包数据buf取出来，然后加到池中，将packet的数据根据一定规则清除一部分
        /// 此方法调用完之后packet将不能再使用
        /// 之所以使用Array 而非List 是因为Array比List高效且具有相同的ISegment接口
        /// </summary>
        /// <param name="packet"></param>
        public ArraySegment<byte> PushpipeapPacket(ref T packet)
        {
            IPoolable tmpPacket = (IPoolable)packet;
            // Takes the buffer out as a segment of the first dataSize bytes and clears the
            // object's fields without giving the array back to BinaryPool. Ownership of the array
            // therefore moves to the caller.
            ArraySegment<byte> segment = tmpPacket.GetBufFromPacketAndRelease();
            // The buffer field is already null at this point, so for FPacket this release does
            // nothing more.
            tmpPacket.ReleasePacketInPool();            
            lock (this)
            {
                mPackets.Add(packet);
            }
            // Clears the caller's variable so the pooled object cannot be reached through it
            // again; copies of the reference held elsewhere still point to it.
            packet = default(T);            
            return segment;
        }
    }





    
    /// <summary>
    /// Maps the header layout above onto the offset fields below: flagByte 0, socketSeqByte 1,
    /// zipByte 2, LoginProto 3 for the length, packetHeaderByte 5 for the protocol, and minBytesLen
    /// 7 where the body starts. Buffers come from BinaryPool and leave either through
    /// ReleasePacketInPool or through GetBufFromPacketAndRelease.
    /// </summary>
    public class FPacket : IPoolable
    {
        /******************** header flag &  下标 *********************************************
         *  | flag (1 byte) | seq (1 byte) | zip (1 byte) | packlen (2 byte) | protocol (2 byte) | body |
         *
         * *******************************************/

        public static ILog eav;
        // The other names callers use for the logger, header offsets and readers below.
        public static ILog FLog { get { return eav; } }
        public static ILog log { get { return eav; } }
        public static ILog Logger { get { return eav; } }
        /// <summary>
        /// Every Log-style alias goes to eav.Debug; only DebugError goes to eav.Error. eav must be
        /// assigned before any of them is called.
        /// </summary>
        public static void Log(object message) { eav.Debug(message); }
        public static void DebugLog(object message) { eav.Debug(message); }
        public static void TraceLog(object message) { eav.Debug(message); }
        public static void dle(object message) { eav.Debug(message); }
        public static void D_WriteLine(object message) { eav.Debug(message); }
        public static void DebugError(object message) { eav.Error(message); }
        /// <summary>
        /// D_PACKET_HEADER_SIZE, MaxHeaderSize, eaw and PacketHeaderSize all yield 7, from
        /// minBytesLen or serverErrCodeByte. The length-offset aliases yield 3 and the attr offset
        /// yields 0.
        /// </summary>
        public static int D_PACKET_HEADER_SIZE { get { return minBytesLen; } }
        public static int MaxHeaderSize { get { return minBytesLen; } }
        public static int eaw { get { return minBytesLen; } }
        public static int PacketHeaderSize { get { return serverErrCodeByte; } }
        public static int D_PACKET_LENGTH_OFFSET { get { return LoginProto; } }
        public static int ebf { get { return LoginProto; } }
        public static int D_PACKET_ATTR_OFFSET { get { return flagByte; } }
        public static int D_PACKET_MAX_SIZE { get { return packetMaxBytes; } }
        /// <summary>
        /// Sets ENCRYPTEFLAG, which is bit 0.
        /// </summary>
        public static int SetPacketEncode(int value) { return SetMsgEncry(value); }
        // Header attr bits beside the crypt bits below: the lobby logger asks for a log, and a
        // payload split into fragments marks each with GROUP and the last also with GROUPFINISH.
        public static int LOGFLAG = 1 << 5;
        public static int GROUPFLAG = 1 << 6;
        public static int GROUPFINISHFLAG = 1 << 7;
        public static int SetPacketLog(int value) { return value | LOGFLAG; }
        public static int SetPacketGroup(int value) { return value | GROUPFLAG; }
        public static int SetPacketGroupFinish(int value) { return value | GROUPFINISHFLAG; }
        /// <summary>
        /// Each tests only its own bit, so a value with GROUPFINISHFLAG set but not GROUPFLAG still
        /// counts as an end.
        /// </summary>
        public static bool bPackCombine(int value) { return (value & GROUPFLAG) != 0; }
        public static bool bPackCombineEnd(int value) { return (value & GROUPFINISHFLAG) != 0; }
        // A reply of the connect server goes out plain: no crypt bit stays set.
        public static int SetPacketNoCrypt(int value) { return value & ~(ENCRYPTEFLAG | AESFLAG | RSAFLAG | RSA2FLAG); }
        /// <summary>
        /// Replaces the payload after the 7-byte header of ms with its AES cipher text under key
        /// (Aes.cs: CBC, PKCS7, zero IV) and returns how many bytes that added.
        /// </summary>
        public static int Encode(MemoryStream ms, byte[] key)
        {
            // Reads the whole stream whatever its current position. The first 7 bytes are kept and
            // only what follows is encrypted, so ms must hold at least 7 bytes or the payload size
            // goes negative.
            byte[] all = ms.ToArray();
            byte[] payload = new byte[all.Length - minBytesLen];
            Array.Copy(all, minBytesLen, payload, 0, payload.Length);
            // Uses a new Aes object keyed here, not the shared Aes.Instance that the TCP client
            // uses.
            Aes aes = new Aes();
            aes.Init();
            aes.SetKey(key);
            byte[] cipher = aes.EncryptBytes(payload);
            // Truncates the stream to the header and then writes the cipher right after it. The
            // length field at offset 3 is not rewritten.
            ms.SetLength(minBytesLen);
            ms.Seek(minBytesLen, SeekOrigin.Begin);
            ms.Write(cipher, 0, cipher.Length);
            // The growth in bytes: cipher length minus plain payload length.
            return cipher.Length - payload.Length;
        }
        public static FPacket ebz(FPacket packet) { return CloneForm(packet); }
        public static int ebs(MemoryStream ms, string value) { return Write(ms, value); }
        public static int ebs(MemoryStream ms, byte[] value) { return Write(ms, value); }
        public static void ebs(byte[] bytes, int offset, ushort value) { Write(bytes, offset, value); }
        public byte ebt() { return ReadSocketSeq(); }
        public ushort mni() { return Protocol(); }
        public byte readUByte() { return ReadByte(); }
        public byte PaReadByte() { return ReadByte(); }
        public ushort readUShort() { return ReadUShort(); }
        public ulong readULong() { return ReadULong(); }
        public ulong PaReadUlong() { return ReadULong(); }
        public int PaReadInt() { return ReadInt(); }

        /// <summary> 
        /// 包类型标示
        /// </summary>
        public static int flagByte = 0; 
        /// <summary> 
        /// 应用层协议数据Seq
        /// </summary>
        public static int socketSeqByte = 1;

        /// <summary>
        /// The header size and the offset where the body starts; the TCP client also uses it as the
        /// smallest legal frame length.
        /// </summary>
        public static int minBytesLen = 7;

        public static int SetupNumberOfBitsPacketFlag = 1;
        public static int SetupNumberOfBitsSocketSeq = 1;

        public static int messageHeaderByte = 1;
        public static int seqIdHeaderBtye = 2;
        public static int zipByte = 2;
        public static int protoLen = 2;
        /// <summary>
        /// LoginProto (3) is where the 2-byte frame length starts, and packetHeaderByte (5) is
        /// where the 2-byte protocol starts. Send copies the first 3 bytes of a frame and writes
        /// the new length at offset 3.
        /// </summary>
        public static int LoginProto = 3;
        public static int packetHeaderByte = 5;
        /// <summary>
        /// serverErrCodeByte (7) is the first body byte; for some protocols the TCP client reads a
        /// new sequence number from it.
        /// </summary>
        public static int serverErrCodeByte = 7;
        

        /// <summary>
        /// Flag-byte bits 0 to 4. Bits 5 to 7 are the log and group bits above, so all eight bits
        /// of the byte are assigned.
        /// </summary>
        public static int ENCRYPTEFLAG = 1;
        public static int ZIPFLAG = 1 << 1;
        public static int AESFLAG = 1 << 2;
        public static int RSAFLAG = 1 << 3;
        public static int RSA2FLAG = 1 << 4;

        /// <summary>
        /// The buffer taken from BinaryPool, or null while the object sits idle in the pool.
        /// </summary>
        private byte[] mBuffer;
        /// <summary>
        /// A single cursor shared by reads and writes. Only buffer creation, copying and release
        /// reset it.
        /// </summary>
        private int mReadPos;
        /// <summary>
        /// The count of valid bytes: the copied length, or the whole pooled buffer's length after
        /// CreatePacketInPool.
        /// </summary>
        private int mBufferSize;
        private bool mhasReleased;

        /// <summary>
        /// Each isMask test returns whether its single bit is set in an int flag value and ignores
        /// every other bit.
        /// </summary>
        public static bool isMaskMsgEncry(int value)
        {
            int dis = value & ENCRYPTEFLAG;
            if (dis == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static bool isMaskMsgZipFlag(int value)
        {
            int dis = value & ZIPFLAG;
            if (dis == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static bool isMaskTcpEncryAES(int value)
        {
            int dis = value & AESFLAG;
            if (dis == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static bool isMaskTcpEncryRSA(int value)
        {
            int dis = value & RSAFLAG;
            if (dis == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static bool isMaskTcpEncryRSA2(int value)
        {
            int dis = value & RSA2FLAG;
            if (dis == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }




        /// <summary>
        /// Each SetMsg helper ORs its bit into value and returns the result. A bit that is already
        /// set leaves the value unchanged.
        /// </summary>
        public static int SetMsgEncry(int value)
        {
            return value | ENCRYPTEFLAG;
        }

        public static int SetMsgZipFlag(int value)
        {
            return value | ZIPFLAG;
        }

        public static int SetMsgEncryAES(int value)
        {
            return value | AESFLAG;
        }

        public static int SetMsgEncryRSA(int value)
        {
            return value | RSAFLAG;
        }

        public static int SetMsgEncryRSA2(int value)
        {
            return value | RSA2FLAG;
        }

        /// <summary>
        /// The largest frame in bytes; it is also the size of empty pooled packets and of the
        /// client's receive buffer.
        /// </summary>
        public static readonly int packetMaxBytes = 4096;

        /// <summary>
        /// 作为构造函数，初始化成员
        /// </summary>
        public FPacket()
        {
            // Starts with no buffer, which is the state that CreatePacketInPool and
            // SetBufByByteAndSize require.
            Ini();
        }
        public static FPacket CloneForm(FPacket packet)
        {
            // Copies dataSize bytes from the start of the source into a new pooled packet. The
            // clone's cursor starts at 0 whatever the source's cursor was.
            FPacket newPacket = ObjectPool<FPacket>.GetInstance.PopipeapPacket(packet.data, 0, packet.dataSize);
            return newPacket;
        }
        public byte ReadZip()
        {
            // Raw header bytes read at fixed offsets; both readers throw if the packet holds no
            // buffer.
            return mBuffer[zipByte];
        }
        public byte ReadSocketSeq()
        {
            return mBuffer[socketSeqByte];
        }
        /// <summary>
        /// The pooled array itself, not a copy. Use dataSize, not data.Length, as the number of
        /// valid bytes.
        /// </summary>
        public byte[] data
        {
            get { return mBuffer; }
        }
        public int dataPos
        {
            get { return mReadPos; }
        }
        public bool hasReleased
        {
            get { return mhasReleased; }
        }
        public int dataSize
        {
            get { return mBufferSize; }
        }
        #region IDataPacket add vs remove
        /// <summary>
        /// 对其中的byte[]数据进行预创建，将大小扩展到指定的大小
        /// </summary>
        public void CreatePacketInPool()
        {
            // Throws if a buffer is already held, so a packet cannot get a buffer twice without a
            // release in between.
            if (mBuffer != null)
            {
                throw new Exception();
            }
            mBuffer = BinaryPool.GetInstance.GetBuffer(packetMaxBytes);
            // The size becomes the full length of the buffer BinaryPool returns, so dataSize
            // counts the whole empty buffer, not the bytes written.
            mBufferSize = mBuffer.Length;
            mReadPos = 0;
        }
        public void ReleasePacketInPool()
        {
            // A second call finds mBuffer null and does nothing.
            if (mBuffer != null)
            {
                BinaryPool.GetInstance.ReleaseBuffer(mBuffer);
                Ini();
            }
        }
        /// <summary>
        /// Drops the buffer reference without returning the array anywhere; each caller decides
        /// first whether the array goes back to BinaryPool.
        /// </summary>
        void Ini()
        {

            mBuffer = null;
            mReadPos = 0;
            mBufferSize = 0;

        }
        public void SetBufByByteAndSize(byte[] buf, int offset, int length)
        {
            if (mBuffer != null)
            {

                throw new Exception();
            }
            // The new pooled buffer takes a copy of length bytes, so the caller may reuse or
            // release buf right after the call.
            mBuffer = BinaryPool.GetInstance.GetBuffer(length);
            Array.Copy(buf, offset, mBuffer, 0, length);
            mBufferSize = length;
            mReadPos = 0;
        }
        public ArraySegment<byte> GetBufFromPacketAndRelease()
        {
            // The segment spans dataSize bytes from index 0. After Ini the packet no longer
            // references the array, and the caller owns it.
            ArraySegment<byte> segment = new ArraySegment<byte>(mBuffer, 0, mBufferSize);
            Ini();
            return segment;
        }
        #endregion
        public ushort Protocol()
        {
            // For encrypted frames the bytes from offset 5 are cipher text, because Send encrypts
            // from there. So 0 is returned instead of a protocol number.
            if (isMaskTcpEncryFlag())
            {
                return 0;
            }
            ushort protocol = BitConverter.ToUInt16(mBuffer, packetHeaderByte);
            return protocol;
        }

        /// <summary>
        /// True when the flag byte has ENCRYPTEFLAG or RSA2FLAG set; AESFLAG and RSAFLAG are not
        /// looked at. Send and Protocol use this to choose the encrypted path.
        /// </summary>
        public bool isMaskTcpEncryFlag()
        {
            if (mBuffer == null)
            {
                return false;
            }

            byte myPacketFlag = mBuffer[flagByte];

            
            if (isMaskMsgEncry((int) myPacketFlag) ||
                isMaskTcpEncryRSA2((int)myPacketFlag) 
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests only ENCRYPTEFLAG; Send uses it to choose Aes once isMaskTcpEncryFlag has passed.
        /// </summary>
        public bool isTcpEncryAES()
        {
            if (mBuffer == null)
            {
                return false;
            }
            byte myPacketFlag = mBuffer[flagByte];            
            if (isMaskMsgEncry((int)myPacketFlag))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests only RSA2FLAG. Together with the test above, an encrypted frame in Send always
        /// matches one of the two.
        /// </summary>
        public bool isTcpEncryRSA()
        {
            if (mBuffer == null)
            {
                return false;
            }
            byte myPacketFlag = mBuffer[flagByte];            
            if (isMaskTcpEncryRSA2((int)myPacketFlag))
            {
                return true;
            }
            return false;
        }

        #region write

        /// <summary>
        /// The static writers place BitConverter bytes, in the machine's byte order, at an absolute
        /// offset and move no cursor. The target array must have room or CopyTo throws.
        /// </summary>
        public static void Write(byte[] bytes, int offset, byte[] value)
        {
            value.CopyTo(bytes, offset);
        }

        public static void Write(byte[] bytes, int offset, uint value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Write(bytes, offset, temp);
        }

        public static void Write(byte[] bytes, int offset, ushort value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Write(bytes, offset, temp);
        }

        public static void Write(byte[] bytes, int offset, double value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Write(bytes, offset, temp);
        }
        public static void Write(byte[] bytes, int offset, float value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Write(bytes, offset, temp);
        }

        public static void Write(byte[] bytes, int offset, char value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Write(bytes, offset, temp);
        }

        public static void Write(byte[] bytes, int offset, bool value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Write(bytes, offset, temp);
        }

        public static void Write(byte[] bytes, int offset, short value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Write(bytes, offset, temp);
        }

        public static void Write(byte[] bytes, int offset, long value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Write(bytes, offset, temp);
        }
        public static void Write(byte[] bytes, int offset, ulong value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Write(bytes, offset, temp);
        }
        public static void Write(byte[] bytes, int offset, int value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Write(bytes, offset, temp);
        }

        public static void Write(byte[] bytes, int offset, byte value)
        {
            // A byte is stored as it is, with no conversion.
            bytes[offset] = value;
        }

        /// <summary>
        /// The instance writers append at mReadPos and advance it by the value's size: 2 for
        /// ushort, 4 for uint, 8 for double. dataSize does not change.
        /// </summary>
        public void Write(uint value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            Write(valueBytes);
        }

        public void Write(ushort value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            Write(valueBytes);
        }
        public void Write(double value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            Write(valueBytes);
        }
        public void Write(float value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            Write(valueBytes);
        }

        public void Write(char value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            Write(valueBytes);
        }

        public void Write(bool value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            Write(valueBytes);
        }
        public void Write(short value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            Write(valueBytes);
        }
        public void Write(long value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            Write(valueBytes);
        }
        public void Write(ulong value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            Write(valueBytes);
        }
        public void WriteInt(int value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            Write(valueBytes);
        }
        public void Write(byte value)
        {
            //性能优化，byte类型在bitconvert中binary之后和原来是一样的
            mBuffer[mReadPos] = value;
            
            mReadPos++;
        }

        /// <summary>
        /// Writes a 4-byte byte count and then UTF-16 little-endian text; "ab" gives 4 text bytes,
        /// so 8 bytes are written and 8 is returned.
        /// </summary>
        public static int Write(MemoryStream ms, string value)
        {
            Encoding word = Encoding.Unicode;
            byte[] wordBytes = word.GetBytes(value);
            int headSize = wordBytes.Length;
            byte[] headByte = BitConverter.GetBytes(headSize);
            ms.Write(headByte, 0, 4);
            ms.Write(wordBytes, 0, wordBytes.Length);
            return headSize + 4; ;
        }

        /// <summary>
        /// nickname , head bytes+ content bytes
        /// 
        /// </summary>
        /// <param name="value"></param>
        public void Write(string value)
        {
            // Same layout as the static form, but written at the cursor; ReadString() reads it
            // back.
            Encoding word = Encoding.Unicode;
            byte[] wordBytes = word.GetBytes(value);
            WriteInt(wordBytes.Length);
            Write(wordBytes);
        }

        /// <summary>
        /// Writes a 4-byte length and then the raw bytes, and returns value.Length + 4. ReadBytes
        /// reads this layout back.
        /// </summary>
        public static int Write(System.IO.MemoryStream ms, byte[] value)
        {
            int headSize = value.Length;
            byte[] headByte = BitConverter.GetBytes(headSize);
            ms.Write(headByte, 0, 4);
            ms.Write(value, 0, value.Length);
            return headSize + 4; ;
        }

        void Write(byte[] valueBytes)
        {            
            // Copies the whole array at the cursor. If it would run past the buffer's end, CopyTo
            // throws and the cursor does not move.
            valueBytes.CopyTo(mBuffer, mReadPos);
            mReadPos += valueBytes.Length;
        }

        #endregion write

        #region read
        /// <summary>
        /// The fixed-size readers decode at the cursor and advance it by the type's size. None of
        /// them checks mBufferSize, only the array's own bounds.
        /// </summary>
        public byte ReadByte()
        {
            byte value = mBuffer[mReadPos];
            mReadPos += 1;
            return value;
        }

        public uint ReadUInt()
        {
            uint value = BitConverter.ToUInt32(mBuffer, mReadPos);
            mReadPos += 4;
            return value;
        }
        public ushort ReadUShort()
        {
            ushort value = BitConverter.ToUInt16(mBuffer, mReadPos);
            mReadPos += 2;
            return value;
        }
        public double ReadDouble()
        {
            double value = BitConverter.ToDouble(mBuffer, mReadPos);
            mReadPos += 8;
            return value;
        }
        public float ReadFloat()
        {
            float value = BitConverter.ToSingle(mBuffer, mReadPos);
            mReadPos += 4;
            return value;
        }

        public char ReadChar()
        {
            char value = BitConverter.ToChar(mBuffer, mReadPos);
            mReadPos += 2;
            return value;
        }

        public bool ReadBool()
        {
            // Reads one byte; any nonzero value is true.
            bool value = BitConverter.ToBoolean(mBuffer, mReadPos);
            mReadPos += 1;
            return value;
        }

        public short ReadShort()
        {
            short value = BitConverter.ToInt16(mBuffer, mReadPos);
            mReadPos += 2;
            return value;
        }

        public long ReadLong()
        {
            long value = BitConverter.ToInt64(mBuffer, mReadPos);
            mReadPos += 8;
            return value;
        }
        public ulong ReadULong()
        {
            ulong value = BitConverter.ToUInt64(mBuffer, mReadPos);
            mReadPos += 8;
            return value;
        }
        public int ReadInt()
        {
            int value = BitConverter.ToInt32(mBuffer, mReadPos);
            mReadPos += 4;
            return value;
        }
        public byte[] ReadBytes()
        {
            int size = ReadInt();
            // Rejects a negative length or one past the valid bytes. With dataSize 20 and the
            // cursor at 15 after the length, at most 5 bytes may follow, so a length of 10 throws.
            if (size < 0 || size > mBufferSize - mReadPos)
            {
                throw new ArgumentOutOfRangeException("size");
            }
            byte[] data = new byte[size];
            Array.Copy(mBuffer, mReadPos, data, 0, size);
            mReadPos += size;
            return data;
        }
        public string ReadString()
        {
            int Size = ReadInt();
            // The length is not checked against dataSize; GetString throws only when it is
            // negative or runs past the array itself.
            string value = System.Text.Encoding.Unicode.GetString(mBuffer, mReadPos, Size);
            mReadPos += Size;
            return value;
        }
        public string ReadString(int Size)
        {
            string str = System.Text.Encoding.Unicode.GetString(mBuffer, mReadPos, Size);
            mReadPos += Size;

            // Fixed-width field: Size bytes are always consumed and trailing NUL characters are
            // then dropped, so 8 bytes holding "ab" and two zero chars yield "ab".
            string value = str.TrimEnd('\0');

            return value;
        }
        #endregion read

    }
}
