/*
 * Returns a list of int Values under tag 1 and an int Status under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class IdListResponse : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _Values = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Values is readonly, so callers add to it rather than replace it. Each element is written
        /// as a separate tag and varint, for example three values become three pairs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Values
        {
            get { return _Values; }
        }

        private int? _Status;
        /// <summary>
        /// Status is a plain int rather than RET. If it was never set, it is written as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Status
        {
            get { return _Status ?? default(int); }
            set { _Status = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
