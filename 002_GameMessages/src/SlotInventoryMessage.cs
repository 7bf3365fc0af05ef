/*
 * Lists slot entries as nested SlotItem messages under tag 1. Each SlotItem holds an unsigned
 * 64-bit ItemId and five required ints, Slot, Row, Column, Width and Height, under tags 1 to 6.
 * The outer list is readonly and built with the object, and the inner scalars read as 0 until set.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class SlotInventoryMessage : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<SlotInventoryMessage.SlotItem> _Slots = new global::System.Collections.Generic.List<SlotInventoryMessage.SlotItem>();
        /// <summary>
        /// Each SlotItem is written as its own length-delimited sub-message under tag 1. Adding to
        /// Slots is the only way to fill the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SlotInventoryMessage.SlotItem> Slots
        {
            get { return _Slots; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// SlotItem is nested inside SlotInventoryMessage, so outside code refers to it as
        /// SlotInventoryMessage.SlotItem. It has its own extension store.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public sealed class SlotItem : global::ProtoBuf.IExtensible
        {
            private ulong? _ItemId;
            /// <summary>
            /// ItemId is unsigned and required. An item never assigned an id is sent with 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong ItemId
            {
                get { return _ItemId ?? default(ulong); }
                set { _ItemId = value; }
            }

            private int? _Slot;
            /// <summary>
            /// Slot, Row and Column are signed and unchecked. A negative value is accepted and
            /// takes ten bytes on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Slot
            {
                get { return _Slot ?? default(int); }
                set { _Slot = value; }
            }

            private int? _Row;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Row
            {
                get { return _Row ?? default(int); }
                set { _Row = value; }
            }

            private int? _Column;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Column
            {
                get { return _Column ?? default(int); }
                set { _Column = value; }
            }

            private int? _Width;
            /// <summary>
            /// Nothing here checks that Width or Height are positive. For example, a SlotItem with
            /// Width = 0 is written as is.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Width
            {
                get { return _Width ?? default(int); }
                set { _Width = value; }
            }

            private int? _Height;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Height
            {
                get { return _Height ?? default(int); }
                set { _Height = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Each SlotItem keeps unknown tags apart from those of the enclosing message.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
