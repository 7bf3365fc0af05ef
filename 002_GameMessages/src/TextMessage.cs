/*
 * Wraps one required string as a one-field protobuf-net message.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class TextMessage : global::ProtoBuf.IExtensible
    {
        private string _text;
        private global::ProtoBuf.IExtension extensionObject;

        public TextMessage() { }

        /// <summary>
        /// The text is written as UTF-8 bytes after key 10 and a varint length, so "hi" encodes as
        /// four bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Text
        {
            get { return this._text; }
            set { this._text = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
