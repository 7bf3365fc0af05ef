/*
 * Wraps one unsigned 64-bit identifier as a one-field protobuf-net message.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class IdentifierMessage : global::ProtoBuf.IExtensible
    {
        private ulong _identifier;
        private global::ProtoBuf.IExtension extensionObject;

        public IdentifierMessage() { }

        /// <summary>
        /// Required, so tag 1 goes out even for 0: key byte 8, then a varint of one to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Identifier
        {
            get { return this._identifier; }
            set { this._identifier = value; }
        }

        /// <summary>
        /// Keeps unknown fields from incoming data so that a rewrite carries them on.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
