/*
 * Describes one item as a protobuf-net message: an enum category, a 64-bit item id, and four
 * signed counts for quantity, level, slot and stack. All six fields are required, so each encoded
 * record holds all six tags even when values are zero. Nothing in the class relates Quantity to
 * Stack or bounds Slot.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class ItemRecord : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _category;
        private ulong _itemId;
        private int _quantity;
        private int _level;
        private int _slot;
        private int _stack;
        private global::ProtoBuf.IExtension extensionObject;

        public ItemRecord() { }

        /// <summary>
        /// Category is typed as the shared result enum and written as a varint of its numeric
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Category
        {
            get { return this._category; }
            set { this._category = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ItemId
        {
            get { return this._itemId; }
            set { this._itemId = value; }
        }

        /// <summary>
        /// Negative quantities are accepted and cost ten bytes each on the wire, while 250 takes
        /// two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Quantity
        {
            get { return this._quantity; }
            set { this._quantity = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return this._level; }
            set { this._level = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot
        {
            get { return this._slot; }
            set { this._slot = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stack
        {
            get { return this._stack; }
            set { this._stack = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
