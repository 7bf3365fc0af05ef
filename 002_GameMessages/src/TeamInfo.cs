/*
 * Describes a team as a repeated list of TeamMember entries, followed by a team id, a captain id
 * and a locked flag. TeamMember is a nested contract with twenty-six tags covering identity and
 * readiness, seat, hero and level, combat stats, name, avatar, title and rank, six lists of nested
 * messages, and three trailing values. Each list is created with its owner and has no setter, so
 * decoding appends to it. Each scalar and string is marked required and is always written.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class TeamInfo : global::ProtoBuf.IExtensible
    {
        public TeamInfo() {}
        
        /// <summary>
        /// Members is tag 1 with key byte 0x0A. Each TeamMember goes out as its own length-prefixed
        /// message, so member order on the wire matches list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TeamInfo.TeamMember> _teams = new global::System.Collections.Generic.List<TeamInfo.TeamMember>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TeamInfo.TeamMember> Members
        {
            get { return _teams; }
        }

        /// <summary>
        /// TeamId and CaptainId are signed ints, while TeamMember.MemberId is a ulong. No code here
        /// checks that CaptainId matches any member.
        /// </summary>
        private int _update_date;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TeamId
        {
            get { return _update_date; }
            set { _update_date = value; }
        }
        private int _process;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CaptainId
        {
            get { return _process; }
            set { _process = value; }
        }
        /// <summary>
        /// IsLocked is tag 4, written as 0x20 followed by 0 or 1.
        /// </summary>
        private bool _running;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsLocked
        {
            get { return _running; }
            set { _running = value; }
        }
        /// <summary>
        /// Team-level unknown fields are kept here, apart from those held by each TeamMember.
        /// </summary>
        private global::ProtoBuf.IExtension _extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoContract]
        public sealed partial class TeamMember : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A new member starts with zero ints, false flags, null Name and Title, and six empty
            /// lists.
            /// </summary>
            public TeamMember() {}
            
            /// <summary>
            /// MemberId is a ulong varint. An id below 128 takes one byte after the 0x08 key.
            /// </summary>
            private ulong _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong MemberId
            {
                get { return _id; }
                set { _id = value; }
            }
            /// <summary>
            /// IsReady is a required bool, so false is still sent as key 0x10 and byte 0.
            /// </summary>
            private bool _isleft;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool IsReady
            {
                get { return _isleft; }
                set { _isleft = value; }
            }
            /// <summary>
            /// Seat, HeroId and Level are bare ints. No range or uniqueness rule applies, so two
            /// members may hold the same seat.
            /// </summary>
            private int _billing_group_id;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Seat
            {
                get { return _billing_group_id; }
                set { _billing_group_id = value; }
            }
            private int _billing_taxi_id;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int HeroId
            {
                get { return _billing_taxi_id; }
                set { _billing_taxi_id = value; }
            }
            private int _accidentid;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Level
            {
                get { return _accidentid; }
                set { _accidentid = value; }
            }
            /// <summary>
            /// Skills and Equipments both hold Dimensions2 entries, under tags 6 and 7. Only the
            /// tag tells a reader which list an entry belongs to, so swapping the tags would move
            /// entries between lists.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::GameMessages.Dimensions2> _users = new global::System.Collections.Generic.List<global::GameMessages.Dimensions2>();
            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::GameMessages.Dimensions2> Skills
            {
                get { return _users; }
            }

            private readonly global::System.Collections.Generic.List<global::GameMessages.Dimensions2> _dogs = new global::System.Collections.Generic.List<global::GameMessages.Dimensions2>();
            [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::GameMessages.Dimensions2> Equipments
            {
                get { return _dogs; }
            }

            /// <summary>
            /// Hp through Power (tags 8 to 15) are plain ints with no bounds here. A negative Hp is
            /// stored and sent as a ten-byte varint.
            /// </summary>
            private int _curhp;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Hp
            {
                get { return _curhp; }
                set { _curhp = value; }
            }
            private int _gettedhp;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Mp
            {
                get { return _gettedhp; }
                set { _gettedhp = value; }
            }
            private int _allhp;
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Attack
            {
                get { return _allhp; }
                set { _allhp = value; }
            }
            private int _money;
            [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Defense
            {
                get { return _money; }
                set { _money = value; }
            }
            private int _mileage_min_left;
            [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Speed
            {
                get { return _mileage_min_left; }
                set { _mileage_min_left = value; }
            }
            /// <summary>
            /// CritRate and DodgeRate are ints, so any scale is set by callers. Values of 25 and
            /// 250 differ to this class only in size: one byte versus two.
            /// </summary>
            private int _mileage_per_sec;
            [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int CritRate
            {
                get { return _mileage_per_sec; }
                set { _mileage_per_sec = value; }
            }
            private int _flag;
            [global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int DodgeRate
            {
                get { return _flag; }
                set { _flag = value; }
            }
            /// <summary>
            /// Power is tag 15, the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120.
            /// </summary>
            private int _startrob;
            [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Power
            {
                get { return _startrob; }
                set { _startrob = value; }
            }
            /// <summary>
            /// From tag 16 on, every key takes two bytes. Name's key is (16 &lt;&lt; 3) | 2 = 130,
            /// written as 0x82 0x01, followed by a length and UTF-8 bytes.
            /// </summary>
            private string _flag_next;
            [global::ProtoBuf.ProtoMember(16, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Name
            {
                get { return _flag_next; }
                set { _flag_next = value; }
            }
            /// <summary>
            /// AvatarId is tag 17 with key bytes 0x88 0x01. Zero is still written because the
            /// member is required.
            /// </summary>
            private int _flag_time;
            [global::ProtoBuf.ProtoMember(17, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int AvatarId
            {
                get { return _flag_time; }
                set { _flag_time = value; }
            }
            /// <summary>
            /// Title is a UTF-8 string. Three characters outside ASCII may take up to nine data
            /// bytes, since a character in the Basic Multilingual Plane uses up to three bytes.
            /// </summary>
            private string _pokeid;
            [global::ProtoBuf.ProtoMember(18, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Title
            {
                get { return _pokeid; }
                set { _pokeid = value; }
            }
            /// <summary>
            /// Rank is tag 19, key bytes 0x98 0x01, followed by its varint value.
            /// </summary>
            private int _skilltime;
            [global::ProtoBuf.ProtoMember(19, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Rank
            {
                get { return _skilltime; }
                set { _skilltime = value; }
            }
            /// <summary>
            /// Buffs and Passives both hold UnitInfo2 entries, and Debuffs and Auras both hold
            /// Effect entries. As with Skills and Equipments, only tags 20 to 23 separate them on
            /// the wire.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::GameMessages.UnitInfo2> _leftcars = new global::System.Collections.Generic.List<global::GameMessages.UnitInfo2>();
            [global::ProtoBuf.ProtoMember(20, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::GameMessages.UnitInfo2> Buffs
            {
                get { return _leftcars; }
            }

            private readonly global::System.Collections.Generic.List<global::GameMessages.Effect> _leftdogs = new global::System.Collections.Generic.List<global::GameMessages.Effect>();
            [global::ProtoBuf.ProtoMember(21, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::GameMessages.Effect> Debuffs
            {
                get { return _leftdogs; }
            }

            private readonly global::System.Collections.Generic.List<global::GameMessages.UnitInfo2> _rightcars = new global::System.Collections.Generic.List<global::GameMessages.UnitInfo2>();
            [global::ProtoBuf.ProtoMember(22, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::GameMessages.UnitInfo2> Passives
            {
                get { return _rightcars; }
            }

            private readonly global::System.Collections.Generic.List<global::GameMessages.Effect> _rightdogs = new global::System.Collections.Generic.List<global::GameMessages.Effect>();
            [global::ProtoBuf.ProtoMember(23, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::GameMessages.Effect> Auras
            {
                get { return _rightdogs; }
            }

            /// <summary>
            /// IsAlive is a required bool, so a member that is not alive is still sent explicitly
            /// as 0 rather than omitted.
            /// </summary>
            private bool _gettingrob;
            [global::ProtoBuf.ProtoMember(24, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool IsAlive
            {
                get { return _gettingrob; }
                set { _gettingrob = value; }
            }
            /// <summary>
            /// LastActiveTime is a signed int whose unit is not fixed here. Values beyond int range
            /// cannot be stored.
            /// </summary>
            private int _gettingrob_from;
            [global::ProtoBuf.ProtoMember(25, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int LastActiveTime
            {
                get { return _gettingrob_from; }
                set { _gettingrob_from = value; }
            }
            /// <summary>
            /// IsMvp is set per member. No code here limits it to one member per team.
            /// </summary>
            private bool _teamgettingrob;
            [global::ProtoBuf.ProtoMember(26, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool IsMvp
            {
                get { return _teamgettingrob; }
                set { _teamgettingrob = value; }
            }
            /// <summary>
            /// Each TeamMember keeps its own unknown-field store, so fields under tags it does not
            /// declare survive a read-and-write of that member.
            /// </summary>
            private global::ProtoBuf.IExtension _extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
        }
    }
    
}
