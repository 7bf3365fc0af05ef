/*
 * Carries a single required string, Token, under tag 1. Its getter returns null until a value is
 * assigned.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class TokenMessage : global::ProtoBuf.IExtensible
    {
        private string _Token;
        /// <summary>
        /// The token is sent as a length-delimited UTF-8 string, and its content is not checked
        /// here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Token
        {
            get { return _Token; }
            set { _Token = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
