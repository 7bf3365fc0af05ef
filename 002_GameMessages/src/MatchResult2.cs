/*
 * Reports the outcome of a match: a result code, match id, round, duration, MVP and rank numbers,
 * a draw flag, and three repeated lists of nested messages from other contracts. The scalars are
 * required and always written. The three lists are get-only, start empty and are filled by
 * appending during decoding. Each element is written as its own length-prefixed entry under its
 * tag, so element order is preserved and an empty list adds nothing to the payload.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class MatchResult2 : global::ProtoBuf.IExtensible
    {
        public MatchResult2() {}
        
        /// <summary>
        /// Result is written as the enum's numeric value. Because the member is required, a zero
        /// value still appears on the wire.
        /// </summary>
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private ulong _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong MatchId
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Round, Duration and Mvp are plain ints with no range check. A negative value is carried
        /// as a ten-byte varint.
        /// </summary>
        private int _kill_num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Round
        {
            get { return _kill_num; }
            set { _kill_num = value; }
        }
        private int _shenmi;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Duration
        {
            get { return _shenmi; }
            set { _shenmi = value; }
        }
        private int _shenmi_need;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Mvp
        {
            get { return _shenmi_need; }
            set { _shenmi_need = value; }
        }
        /// <summary>
        /// IsDraw is a bool at tag 6, independent of Result and Rank. Nothing in this class keeps
        /// them consistent with each other.
        /// </summary>
        private bool _shimoku_on;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsDraw
        {
            get { return _shimoku_on; }
            set { _shimoku_on = value; }
        }
        private int _shimoku_left_sec;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _shimoku_left_sec; }
            set { _shimoku_left_sec = value; }
        }
        /// <summary>
        /// Tag 8 entries are SyncReply.SyncRecord messages. Adding three players writes three
        /// separate tag-8 records in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.SyncReply.SyncRecord> _cars = new global::System.Collections.Generic.List<global::GameMessages.SyncReply.SyncRecord>();
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.SyncReply.SyncRecord> Players
        {
            get { return _cars; }
        }

        /// <summary>
        /// Tag 9 holds PlayerProfile2.AchievementData entries. With no setter, the list can only be
        /// cleared or added to, never replaced.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.PlayerProfile2.AchievementData> _enterdogs = new global::System.Collections.Generic.List<global::GameMessages.PlayerProfile2.AchievementData>();
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.PlayerProfile2.AchievementData> Rewards
        {
            get { return _enterdogs; }
        }
      
        /// <summary>
        /// Tag 10 holds PlayerProfile entries. Its key is the single byte 0x52, since (10 &lt;&lt;
        /// 3) | 2 = 82.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.PlayerProfile> _shops = new global::System.Collections.Generic.List<global::GameMessages.PlayerProfile>();
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.PlayerProfile> Events
        {
            get { return _shops; }
        }

        /// <summary>
        /// Holds unknown fields at the match-result level. Nested entries keep their own.
        /// </summary>
        private global::ProtoBuf.IExtension _extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
