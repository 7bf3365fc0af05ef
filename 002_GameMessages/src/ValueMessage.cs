/*
 * Wraps one unsigned 64-bit value as a one-field protobuf-net message.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class ValueMessage : global::ProtoBuf.IExtensible
    {
        private ulong _value;
        private global::ProtoBuf.IExtension extensionObject;

        public ValueMessage() { }

        /// <summary>
        /// Required, so tag 1 is written even at zero. The varint grows by one byte per seven bits,
        /// so 127 takes one byte and 128 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
