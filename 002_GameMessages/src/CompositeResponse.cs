/*
 * Describes one composite reply as a protobuf-net message. Five required header values sit on tags
 * 1 to 5, and three repeated lists of nested records sit on tags 6 to 8. A reader fills the header
 * properties and appends each incoming list element in wire order. A writer sets the header and
 * adds elements to the lists it gets from the getters. The nested CompositeItem is the element
 * type of Groups and has four required integer fields of its own. Nothing here ties Total,
 * Revision or IsComplete to how many elements the lists hold.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class CompositeResponse : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        private ulong _session;
        private int _revision;
        private int _total;
        private bool _isComplete;
        /// <summary>
        /// The three lists are readonly and created with the object, so Entries, Extras and Groups
        /// are never null. An empty list is the empty case, and callers fill the lists with Add
        /// rather than by assignment.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlayerProfile2.AchievementData> _entries = new global::System.Collections.Generic.List<PlayerProfile2.AchievementData>();
        private readonly global::System.Collections.Generic.List<PlayerProfile> _extras = new global::System.Collections.Generic.List<PlayerProfile>();
        private readonly global::System.Collections.Generic.List<CompositeItem> _groups = new global::System.Collections.Generic.List<CompositeItem>();
        private global::ProtoBuf.IExtension extensionObject;

        public CompositeResponse() { }

        /// <summary>
        /// The enum is written as a varint of its numeric value and, being required, is written
        /// even when that value is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Session
        {
            get { return this._session; }
            set { this._session = value; }
        }

        /// <summary>
        /// Revision and Total are plain varints: 1000 takes two bytes, and any negative value takes
        /// ten because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Revision
        {
            get { return this._revision; }
            set { this._revision = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Total
        {
            get { return this._total; }
            set { this._total = value; }
        }

        /// <summary>
        /// Written as key byte (5&lt;&lt;3)|0 = 40 followed by a varint 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsComplete
        {
            get { return this._isComplete; }
            set { this._isComplete = value; }
        }

        /// <summary>
        /// Each element goes out as its own length-prefixed record under key (6&lt;&lt;3)|2 = 50,
        /// so three achievements give three tag-6 records, and an empty list writes nothing.
        /// Deserializing into an object that already holds elements appends to them rather than
        /// replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerProfile2.AchievementData> Entries
        {
            get { return this._entries; }
        }

        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerProfile> Extras
        {
            get { return this._extras; }
        }

        /// <summary>
        /// Groups behaves like Entries but uses key (8&lt;&lt;3)|2 = 66. Each CompositeItem is
        /// encoded inside its own length-prefixed record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CompositeItem> Groups
        {
            get { return this._groups; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The element type of Groups: four required integers that travel together inside one
        /// length-prefixed tag-8 record.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public sealed class CompositeItem : global::ProtoBuf.IExtensible
        {
            private int _key;
            private int _amount;
            private uint _checksum;
            private int _weight;
            private global::ProtoBuf.IExtension extensionObject;

            public CompositeItem() { }

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Key
            {
                get { return this._key; }
                set { this._key = value; }
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Amount
            {
                get { return this._amount; }
                set { this._amount = value; }
            }

            /// <summary>
            /// Unsigned, so it is never sign-extended: 4294967295 takes five varint bytes, whereas
            /// a negative int field takes ten.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Checksum
            {
                get { return this._checksum; }
                set { this._checksum = value; }
            }

            [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Weight
            {
                get { return this._weight; }
                set { this._weight = value; }
            }

            /// <summary>
            /// Unknown fields found inside an item are kept here per item, so they are carried
            /// along when that item is written again.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
}
