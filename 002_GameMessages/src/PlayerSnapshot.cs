/*
 * Captures one player's state: a ulong id, level, experience, gold, an online flag, and a repeated
 * list of RankingBoard.RankEntry messages under tag 6. The five scalars are required and always
 * written. The list is get-only and starts empty, so readers see an empty list rather than null
 * when no items arrive.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class PlayerSnapshot : global::ProtoBuf.IExtensible
    {
        public PlayerSnapshot() {}
        
        private ulong _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _figureid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _figureid; }
            set { _figureid = value; }
        }
        /// <summary>
        /// Experience and Gold are signed ints. Values above 2,147,483,647 cannot be held, and
        /// negatives cost ten bytes on the wire.
        /// </summary>
        private int _hp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Experience
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private int _speed;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _speed; }
            set { _speed = value; }
        }
        /// <summary>
        /// IsOnline is a required bool, so an offline player is sent explicitly as key 0x28 and
        /// byte 0.
        /// </summary>
        private bool _canattack;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsOnline
        {
            get { return _canattack; }
            set { _canattack = value; }
        }
        /// <summary>
        /// Uses the same RankEntry type as Roster.Members. Each entry is a length-prefixed
        /// sub-message under tag 6, key byte 0x32.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> _equips = new global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>();
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> Items
        {
            get { return _equips; }
        }

        private global::ProtoBuf.IExtension _extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
