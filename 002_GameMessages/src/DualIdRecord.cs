/*
 * Carries two unsigned 64-bit ids, FirstId under tag 1 and SecondId under tag 2. Both are required
 * and both read as 0 until set.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class DualIdRecord : global::ProtoBuf.IExtensible
    {
        private ulong? _FirstId;
        /// <summary>
        /// A ulong goes straight into the varint, so an id below 128 takes one byte and the largest
        /// ulong takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong FirstId
        {
            get { return _FirstId ?? default(ulong); }
            set { _FirstId = value; }
        }

        private ulong? _SecondId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong SecondId
        {
            get { return _SecondId ?? default(ulong); }
            set { _SecondId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
