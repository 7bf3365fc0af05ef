/*
 * Wraps one signed 32-bit count as a one-field protobuf-net message.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class CountMessage : global::ProtoBuf.IExtensible
    {
        private int _count;
        private global::ProtoBuf.IExtension extensionObject;

        public CountMessage() { }

        /// <summary>
        /// Written even when zero. As a plain varint, 5 costs one byte, but any negative count
        /// costs ten because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return this._count; }
            set { this._count = value; }
        }

        /// <summary>
        /// Unknown fields read from the wire are held in extensionObject, which is created only
        /// when createIfMissing is true. This lets those fields survive a read and rewrite.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
