/*
 * Notifies a peer of a result as a protobuf-net message with seven required fields on tags 1 to 7.
 * These are a result value, request and session ids, a code, a final flag, and retry and delay
 * counts. Every encoded notice carries all seven keys, so a reader receives zeros and false
 * explicitly rather than by omission. The class only carries Retries and Delay and schedules
 * nothing itself.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class ResultNotice : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        private ulong _requestId;
        private ulong _sessionId;
        private int _code;
        private bool _isFinal;
        private int _retries;
        private int _delay;
        private global::ProtoBuf.IExtension extensionObject;

        public ResultNotice() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        /// <summary>
        /// Both ids are unsigned 64-bit varints, and ids at or above 2^63 take ten bytes each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong RequestId
        {
            get { return this._requestId; }
            set { this._requestId = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong SessionId
        {
            get { return this._sessionId; }
            set { this._sessionId = value; }
        }

        /// <summary>
        /// Code is a signed int distinct from Result; nothing here keeps the two in step.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Code
        {
            get { return this._code; }
            set { this._code = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsFinal
        {
            get { return this._isFinal; }
            set { this._isFinal = value; }
        }

        /// <summary>
        /// Retries and Delay are plain signed ints, so a negative value is accepted and costs ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Retries
        {
            get { return this._retries; }
            set { this._retries = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Delay
        {
            get { return this._delay; }
            set { this._delay = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
