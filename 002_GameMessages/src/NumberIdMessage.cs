/*
 * Pairs an int Number under tag 1 with an unsigned 64-bit Id under tag 2, both required.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class NumberIdMessage : global::ProtoBuf.IExtensible
    {
        private int? _Number;
        /// <summary>
        /// Number falls back to 0 when unset and is still written, because IsRequired forces the
        /// tag out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Number
        {
            get { return _Number ?? default(int); }
            set { _Number = value; }
        }

        private ulong? _Id;
        /// <summary>
        /// Id is a ulong, so it is never negative. Its varint grows by one byte per seven
        /// significant bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Id
        {
            get { return _Id ?? default(ulong); }
            set { _Id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
