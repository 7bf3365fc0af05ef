/*
 * Answers a query with a result code, a ulong target id, a BattleConfig sub-message in Kind, and a
 * repeated list of PlayerSlot entries. Kind starts null after construction, unlike Entries, which
 * is created with the object and never replaced.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class QueryReply : global::ProtoBuf.IExtensible
    {
        public QueryReply() {}
        
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private ulong _userid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong TargetId
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// Kind is written as a length-prefixed BattleConfig under tag 3, key byte 0x1A. Its setter
        /// accepts any reference, including null.
        /// </summary>
        private global::GameMessages.BattleConfig _friendconfig;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::GameMessages.BattleConfig Kind
        {
            get { return _friendconfig; }
            set { _friendconfig = value; }
        }
        /// <summary>
        /// Entries has no setter. Decoding appends each tag-4 PlayerSlot in arrival order, and an
        /// empty list sends nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.PlayerSlot> _list = new global::System.Collections.Generic.List<global::GameMessages.PlayerSlot>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.PlayerSlot> Entries
        {
            get { return _list; }
        }

        private global::ProtoBuf.IExtension _extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
