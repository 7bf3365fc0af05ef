/*
 * Carries one status sample: a ulong timestamp, a sequence number, latency, frame rate, frame
 * count, retry count and an acknowledgement flag, all required under tags 1 to 7. Nothing here
 * computes or validates these values. They are copied on and off the wire as plain varints, with
 * the flag as 0 or 1.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class Heartbeat2 : global::ProtoBuf.IExtensible
    {
        public Heartbeat2() {}
        
        /// <summary>
        /// Timestamp is unsigned, and this contract fixes no unit for it. Values up to 127 take one
        /// byte after the 0x08 key.
        /// </summary>
        private ulong _userid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Timestamp
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// Sequence is a signed int. A negative sequence costs ten bytes, since TwosComplement
        /// varints sign-extend to 64 bits.
        /// </summary>
        private int _oldid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Sequence
        {
            get { return _oldid; }
            set { _oldid = value; }
        }
        /// <summary>
        /// Latency, Fps, Frames and Retries are bare ints. Zero is sent like any other value
        /// because each is required.
        /// </summary>
        private int _itemid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Latency
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        private int _targetid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Fps
        {
            get { return _targetid; }
            set { _targetid = value; }
        }
        private int _buffer_time;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Frames
        {
            get { return _buffer_time; }
            set { _buffer_time = value; }
        }
        private int _leave_time;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Retries
        {
            get { return _leave_time; }
            set { _leave_time = value; }
        }
        /// <summary>
        /// IsAck is tag 7, written as key byte 0x38 followed by one byte 0 or 1.
        /// </summary>
        private bool _ispatrol;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsAck
        {
            get { return _ispatrol; }
            set { _ispatrol = value; }
        }
        private global::ProtoBuf.IExtension _extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
