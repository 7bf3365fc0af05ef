/*
 * Packs a batch of Record entries under tag 1. Record is a nested contract holding a required
 * string Label and seven required ints: Index, Score, Rarity, Slot, Tier, Stock and Cooldown. The
 * outer list is created with the batch and has no setter, so decoding appends records in arrival
 * order. An empty batch encodes to nothing except any extension data.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class RecordBatch : global::ProtoBuf.IExtensible
    {
        public RecordBatch() {}
        
        /// <summary>
        /// Each Record is written as its own length-prefixed message with key byte 0x0A, so a batch
        /// of three records carries three 0x0A entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RecordBatch.Record> _virtualusers = new global::System.Collections.Generic.List<RecordBatch.Record>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RecordBatch.Record> Records
        {
            get { return _virtualusers; }
        }

        [global::ProtoBuf.ProtoContract]
        public sealed partial class Record : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Record's tags restart at 1 inside its own message and do not clash with the batch's
            /// tag 1.
            /// </summary>
            public Record() {}
            
            /// <summary>
            /// Label is UTF-8 with a length prefix. A five-character ASCII label takes one key
            /// byte, one length byte and five data bytes.
            /// </summary>
            private string _nick;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Label
            {
                get { return _nick; }
                set { _nick = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Index
            {
                get { return _level; }
                set { _level = value; }
            }
            /// <summary>
            /// Score through Cooldown are plain ints with no range check. A negative Stock or
            /// Cooldown is carried as a ten-byte varint.
            /// </summary>
            private int _cost;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Score
            {
                get { return _cost; }
                set { _cost = value; }
            }
            private int _txis_left;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Rarity
            {
                get { return _txis_left; }
                set { _txis_left = value; }
            }
            private int _tx4_left;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Slot
            {
                get { return _tx4_left; }
                set { _tx4_left = value; }
            }
            private int _dog_left;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Tier
            {
                get { return _dog_left; }
                set { _dog_left = value; }
            }
            private int _rob_left;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Stock
            {
                get { return _rob_left; }
                set { _rob_left = value; }
            }
            /// <summary>
            /// Cooldown is tag 8 with key byte 0x40. Zero is still written because it is required.
            /// </summary>
            private int _rob_max_left;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Cooldown
            {
                get { return _rob_max_left; }
                set { _rob_max_left = value; }
            }
            /// <summary>
            /// Record keeps its own unknown-field store, separate from the batch's, so fields
            /// unknown to Record survive inside each entry.
            /// </summary>
            private global::ProtoBuf.IExtension _extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
        }
        
        /// <summary>
        /// Holds unknown fields found at the batch level only.
        /// </summary>
        private global::ProtoBuf.IExtension _extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
