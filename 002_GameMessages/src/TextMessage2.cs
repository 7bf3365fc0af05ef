/*
 * Carries a single required string, Text, under tag 1. It reads as null until assigned.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class TextMessage2 : global::ProtoBuf.IExtensible
    {
        private string _Text;
        /// <summary>
        /// The text is written as a length-prefixed UTF-8 string, so its byte count depends on the
        /// characters used.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
