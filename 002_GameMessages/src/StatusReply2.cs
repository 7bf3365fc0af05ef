/*
 * Returns a status: a result code plus the required ints Code, PlayerId, RetryAfter, Attempts and
 * Flags under tags 2 to 6. PlayerId here is an int, while other messages in this namespace carry
 * ids as ulong, so ids above 2,147,483,647 do not fit.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class StatusReply2 : global::ProtoBuf.IExtensible
    {
        public StatusReply2() {}
        
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Code is a separate int beside Result. Both are always written, so a reader sees both
        /// even when they are zero.
        /// </summary>
        private int _processid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Code
        {
            get { return _processid; }
            set { _processid = value; }
        }
        private int _userid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PlayerId
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// RetryAfter and Attempts carry numbers only. No unit or limit is applied here, and zero
        /// is written like any other value.
        /// </summary>
        private int _pokeid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RetryAfter
        {
            get { return _pokeid; }
            set { _pokeid = value; }
        }
        private int _targetid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Attempts
        {
            get { return _targetid; }
            set { _targetid = value; }
        }
        /// <summary>
        /// Flags packs bits at the caller's choice. Setting the high bit makes the int negative and
        /// its varint ten bytes long.
        /// </summary>
        private int _skilltime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Flags
        {
            get { return _skilltime; }
            set { _skilltime = value; }
        }
        private global::ProtoBuf.IExtension _extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
