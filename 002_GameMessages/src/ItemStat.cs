/*
 * Describes an item entry by a ulong item id plus count, quality and stack limit, each required
 * under tags 1 to 4. No rule here keeps Count within StackLimit. Any pair of ints round-trips as
 * given, including a count above the limit or a negative value.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class ItemStat : global::ProtoBuf.IExtensible
    {
        public ItemStat() {}
        
        /// <summary>
        /// ItemId is a plain varint. Id 1 takes one byte, while an id of 2^35 takes six.
        /// </summary>
        private ulong _userid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ItemId
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private int _curid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _curid; }
            set { _curid = value; }
        }
        private int _targetid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Quality
        {
            get { return _targetid; }
            set { _targetid = value; }
        }
        /// <summary>
        /// StackLimit is tag 4 with key byte 0x20. A limit of 0 is still written because the member
        /// is required.
        /// </summary>
        private int _tartimes;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StackLimit
        {
            get { return _tartimes; }
            set { _tartimes = value; }
        }
        private global::ProtoBuf.IExtension _extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
