/*
 * Describes one slot with an int Slot, an Index, a Label string, a Quantity and a Cost under tags
 * 1 to 5. All are required. Integers read as 0 and Label as null when unassigned.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class SlotRecord : global::ProtoBuf.IExtensible
    {
        private int? _Slot;
        /// <summary>
        /// Slot and Index are separate numbers, and nothing here links them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot
        {
            get { return _Slot ?? default(int); }
            set { _Slot = value; }
        }

        private int? _Index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get { return _Index ?? default(int); }
            set { _Index = value; }
        }

        private string _Label;
        /// <summary>
        /// Label has no fallback, so an unset label reads as null rather than an empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        private int? _Quantity;
        /// <summary>
        /// Quantity and Cost are signed with no range check. A negative value is accepted and takes
        /// ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Quantity
        {
            get { return _Quantity ?? default(int); }
            set { _Quantity = value; }
        }

        private int? _Cost;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Cost
        {
            get { return _Cost ?? default(int); }
            set { _Cost = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
