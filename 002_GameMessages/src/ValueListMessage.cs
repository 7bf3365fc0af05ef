/*
 * Sends a list of int Values under tag 1 with a separate Total under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class ValueListMessage : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _Values = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Values is readonly and never null. Each element is written as its own tag and varint,
        /// for example Values {10, 20} costs four bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Values
        {
            get { return _Values; }
        }

        private int? _Total;
        /// <summary>
        /// Total is not computed from Values. If left unset it goes out as 0, even when the list
        /// has items.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Total
        {
            get { return _Total ?? default(int); }
            set { _Total = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
