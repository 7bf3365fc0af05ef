/*
 * Carries a RET Result, an int Count and an unsigned 64-bit Timestamp under tags 1 to 3, all
 * required.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class KeyedRecord : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private int? _Count;
        /// <summary>
        /// If Count was never set, the getter returns 0 and 0 is what gets written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _Count ?? default(int); }
            set { _Count = value; }
        }

        private ulong? _Timestamp;
        /// <summary>
        /// Timestamp is a raw ulong with no unit fixed here. A value near 2^63 needs nine varint
        /// bytes and one at or above 2^63 needs ten.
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
