/*
 * Describes a roster: a ulong id, capacity and occupied counts, minimum and maximum level, region,
 * mode, priority, ping, and a repeated Members list of RankingBoard.RankEntry. The scalars are
 * required and always written, while Members is get-only and grows by appending during decoding.
 * Nothing here ties Occupied to Capacity, MinLevel to MaxLevel, or either count to Members.Count,
 * so callers must keep those relations.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class Roster : global::ProtoBuf.IExtensible
    {
        public Roster() {}
        
        private ulong _processid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong RosterId
        {
            get { return _processid; }
            set { _processid = value; }
        }
        /// <summary>
        /// Capacity and Occupied are independent ints. A roster with Capacity 4 and Occupied 6
        /// serializes without complaint.
        /// </summary>
        private int _userid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Capacity
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private int _pokeid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Occupied
        {
            get { return _pokeid; }
            set { _pokeid = value; }
        }
        /// <summary>
        /// MinLevel and MaxLevel are not ordered by this class. Swapping them changes nothing but
        /// the numbers sent.
        /// </summary>
        private int _targetid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MinLevel
        {
            get { return _targetid; }
            set { _targetid = value; }
        }
        private int _happendtype;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxLevel
        {
            get { return _happendtype; }
            set { _happendtype = value; }
        }
        private int _value;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Region
        {
            get { return _value; }
            set { _value = value; }
        }
        private int _targethp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Mode
        {
            get { return _targethp; }
            set { _targethp = value; }
        }
        /// <summary>
        /// Members is tag 8 with key byte 0x42. Each RankEntry is a separate length-prefixed entry,
        /// and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _targetequips = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankingBoard.RankEntry> Members
        {
            get { return _targetequips; }
        }

        /// <summary>
        /// Priority and Ping follow the list at tags 9 and 10. Both have single-byte keys, since
        /// any tag below 16 fits in one byte.
        /// </summary>
        private int _skilltime;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Priority
        {
            get { return _skilltime; }
            set { _skilltime = value; }
        }
        private int _nextskilltime;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Ping
        {
            get { return _nextskilltime; }
            set { _nextskilltime = value; }
        }
        /// <summary>
        /// Holds roster-level unknown fields so they are kept across a read-and-write.
        /// </summary>
        private global::ProtoBuf.IExtension _extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
