/*
 * Pairs an int Slot under tag 1 with an unsigned 64-bit PlayerId under tag 2, both required.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class SlotPlayerMessage : global::ProtoBuf.IExtensible
    {
        private int? _Slot;
        /// <summary>
        /// Slot falls back to 0 when unset, and 0 is still written because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot
        {
            get { return _Slot ?? default(int); }
            set { _Slot = value; }
        }

        private ulong? _PlayerId;
        /// <summary>
        /// PlayerId is encoded as a varint, so small ids stay short on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
            get { return _PlayerId ?? default(ulong); }
            set { _PlayerId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
