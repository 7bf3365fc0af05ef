/*
 * Describes one action as a protobuf contract: a result code, the acting id, action type, target
 * index, damage, heal and cost amounts, a start and end tick, and a flags integer. Every property
 * is marked required, so it is written even when it holds zero. The integers use plain varints
 * without zigzag, so a Damage of 5 costs one value byte but a Damage of -5 costs ten.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class ActionRecord : global::ProtoBuf.IExtensible
    {
        public ActionRecord() {}
        
        /// <summary>
        /// Result is written as the enum's underlying number under tag 1 (key byte 0x08). Because
        /// it is required, a zero result still appears on the wire.
        /// </summary>
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private ulong _processid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ActorId
        {
            get { return _processid; }
            set { _processid = value; }
        }
        private int _userid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ActionType
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private int _userphase;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TargetIndex
        {
            get { return _userphase; }
            set { _userphase = value; }
        }
        /// <summary>
        /// Damage, Heal and Cost are independent ints. No rule here keeps them non-negative or
        /// relates Cost to the other two.
        /// </summary>
        private int _nextid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Damage
        {
            get { return _nextid; }
            set { _nextid = value; }
        }
        private int _nextphase;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Heal
        {
            get { return _nextphase; }
            set { _nextphase = value; }
        }
        private int _nexttype;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Cost
        {
            get { return _nexttype; }
            set { _nexttype = value; }
        }
        /// <summary>
        /// StartTick and EndTick are ulong varints. A tick below 128 costs one byte, while a value
        /// of 2^63 or more needs all ten. Nothing here checks that EndTick is not before StartTick.
        /// </summary>
        private ulong _target1;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong StartTick
        {
            get { return _target1; }
            set { _target1 = value; }
        }
        private ulong _target2;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong EndTick
        {
            get { return _target2; }
            set { _target2 = value; }
        }
        /// <summary>
        /// Flags is a plain int under tag 10 (key byte 0x50). Setting its top bit makes it
        /// negative, and its varint then grows to ten bytes.
        /// </summary>
        private int _gettedmoney;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Flags
        {
            get { return _gettedmoney; }
            set { _gettedmoney = value; }
        }
        /// <summary>
        /// Holds fields under tags this contract does not declare, so a message read and written
        /// again keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension _extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
