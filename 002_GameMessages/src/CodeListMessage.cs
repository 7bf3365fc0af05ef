/*
 * Sends a list of int Codes under tag 1 together with a separate Count under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class CodeListMessage : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _Codes = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Codes is readonly and never null. Each code is written as its own tag and varint, so a
        /// negative code such as -5 takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Codes
        {
            get { return _Codes; }
        }

        private int? _Count;
        /// <summary>
        /// Count is stored apart from Codes, and nothing here keeps it equal to Codes.Count.
        /// Whoever fills the message decides its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _Count ?? default(int); }
            set { _Count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
