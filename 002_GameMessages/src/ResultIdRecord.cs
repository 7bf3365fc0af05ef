/*
 * Carries a RET Result, an int Attempt and an unsigned 64-bit Timestamp under tags 1 to 3, all
 * required.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultIdRecord : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private int? _Attempt;
        /// <summary>
        /// If Attempt was never set, the getter returns 0 and IsRequired still puts it on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Attempt
        {
            get { return _Attempt ?? default(int); }
            set { _Attempt = value; }
        }

        private ulong? _Timestamp;
        /// <summary>
        /// No unit is fixed for Timestamp here. Because it is a ulong, it cannot go negative and is
        /// encoded as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Timestamp
        {
            get { return _Timestamp ?? default(ulong); }
            set { _Timestamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
