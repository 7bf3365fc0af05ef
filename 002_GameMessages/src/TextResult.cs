/*
 * Pairs a result value with a required message string in a two-field protobuf-net message.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class TextResult : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        private string _message;
        private global::ProtoBuf.IExtension extensionObject;

        public TextResult() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        /// <summary>
        /// The message goes out under key 18 as a varint length followed by UTF-8 bytes. A
        /// character outside ASCII takes two to four of those bytes, so the length counts bytes,
        /// not characters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Message
        {
            get { return this._message; }
            set { this._message = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
