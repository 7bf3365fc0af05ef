/*
 * Carries one unsigned 64-bit code as a single-field protobuf-net message, so the value can be
 * sent or stored on its own.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class CodeMessage : global::ProtoBuf.IExtensible
    {
        private ulong _code;
        private global::ProtoBuf.IExtension extensionObject;

        public CodeMessage() { }

        /// <summary>
        /// Required, so tag 1 is written even when the code is zero. The varint takes one byte for
        /// 0 to 127 and ten bytes from 2^63 up.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Code
        {
            get { return this._code; }
            set { this._code = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
