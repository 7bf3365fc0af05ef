/*
 * Returns a RET Result, a list of int Codes and a Count under tags 1 to 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultCodeResponse : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        /// <summary>
        /// Required, so the outcome is always present in the bytes. An unassigned result is sent as
        /// default(RET).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _Codes = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The list is readonly and starts empty. Each code is written as its own tag-value pair in
        /// list order, so the order of the codes is preserved.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Codes
        {
            get { return _Codes; }
        }

        private int? _Count;
        /// <summary>
        /// Count is set apart from Codes. For example, two codes with Count = 5 are sent exactly
        /// so.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
