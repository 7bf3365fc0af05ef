namespace GameMessages
{
    /// <summary>
    /// Marks StatusResponse for protobuf-net, which reads and writes it by the tag numbers on its
    /// members, not by property names or declaration order. A property can be renamed without
    /// changing the bytes, but changing a tag number breaks every peer that reads the old one. All
    /// four members are required, so even a fresh instance encodes every field. Each zero field
    /// costs a one-byte key plus a one-byte varint 0, so the all-zero message is 8 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class StatusResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at the RET value 0 because the constructor assigns nothing; that zero is what
        /// gets written if the caller never sets Result.
        /// </summary>
        private global::GameProtocol.RET _result;
        private int _level;
        private int _experience;
        private int _gold;
        /// <summary>
        /// Stays null until the serializer asks for it with createIfMissing true. Once created, it
        /// holds any fields read with tags other than 1 to 4, so they can be written back out with
        /// the message instead of being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor when reading, so
        /// every field begins at 0 or null before values from the stream are applied.
        /// </summary>
        public StatusResponse()
        {
        }
        /// <summary>
        /// With TwosComplement, tag 1 is a plain varint whose key byte is (1 &lt;&lt; 3) | 0 =
        /// 0x08. A negative value is sign-extended to 64 bits on the wire, so it takes ten value
        /// bytes instead of one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// IsRequired makes the serializer write Level even when it holds 0, so tag 2 always
        /// appears in the output rather than being left for the reader to default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Varint example: an Experience of 300 is binary 1 0010 1100. The low seven bits 010 1100
        /// go out with the continuation bit set as 0xAC, and the remaining bits go out as 0x02. The
        /// whole field is 0x18 0xAC 0x02, where 0x18 is the key (3 &lt;&lt; 3) | 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Experience
        {
            get { return _experience; }
            set { _experience = value; }
        }
        /// <summary>
        /// Tag 4 gives the key byte 0x20. Gold values from 0 to 127 take one value byte, and values
        /// from 128 to 16383 take two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        /// <summary>
        /// This is an explicit implementation of IExtensible, so it is reachable only through an
        /// IExtensible reference, not on a StatusResponse variable. protobuf-net calls it to store
        /// unknown fields while reading and to fetch them again while writing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passing the field by ref lets the library store a newly created extension object
            // into this instance, so later calls return that same object. With createIfMissing
            // false and nothing stored yet, the field stays null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// IdMessage2 carries a single required int at tag 1. An Identifier of 0 still encodes as the
    /// two bytes 0x08 0x00, because required members are written even at their default.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class IdMessage2 : global::ProtoBuf.IExtensible
    {
        private int _identifier;
        private global::ProtoBuf.IExtension extensionObject;
        public IdMessage2()
        {
        }
        /// <summary>
        /// A negative Identifier such as -1 costs eleven bytes: one key byte plus ten varint bytes.
        /// TwosComplement writes the sign-extended 64-bit form instead of zigzag-encoding it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }
        /// <summary>
        /// This is the same unknown-field hook as the other messages here. Without it, fields
        /// arriving under any tag other than 1 would be skipped while reading and lost when the
        /// message is written again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// ItemResult is a RET result, an int index and an Item of type PlayerProfile2, under tags 1, 2
    /// and 3. The serializer writes them in that ascending tag order.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class ItemResult : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET _result;
        /// <summary>
        /// Index is kept as any int. Nothing in this type checks it against a collection size, so
        /// range checks fall to whoever reads the message.
        /// </summary>
        private int _index;
        private PlayerProfile2 _item;
        private global::ProtoBuf.IExtension extensionObject;
        public ItemResult()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Item uses DataFormat.Default, so its encoding is whatever protobuf-net chooses for the
        /// declared type PlayerProfile2. The TwosComplement setting of the neighbouring members
        /// does not apply to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlayerProfile2 Item
        {
            get { return _item; }
            set { _item = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// NamedValueMessage pairs an int with a string. Strings go out as UTF-8 with a byte-length
    /// prefix: a Name of "abc" is written as 0x12 0x03 0x61 0x62 0x63, where 0x12 is the key (2
    /// &lt;&lt; 3) | 2. A non-ASCII character takes two to four bytes, and the prefix counts bytes,
    /// not chars.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class NamedValueMessage : global::ProtoBuf.IExtensible
    {
        private int _identifier;
        /// <summary>
        /// _name is null until set, since the constructor assigns no empty string.
        /// </summary>
        private string _name;
        private global::ProtoBuf.IExtension extensionObject;
        public NamedValueMessage()
        {
        }
        /// <summary>
        /// Identifier at tag 1 uses the same varint rules as every int here: 0 to 127 takes one
        /// byte, and a negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// StatusCodeMessage holds two varint members. With Result 0 and Count 0 it encodes as exactly
    /// four bytes: 0x08 0x00 0x10 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class StatusCodeMessage : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET _result;
        /// <summary>
        /// _count is a signed int. Nothing here keeps it non-negative, and a negative count would
        /// occupy ten varint bytes on the wire.
        /// </summary>
        private int _count;
        private global::ProtoBuf.IExtension extensionObject;
        public StatusCodeMessage()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Count's key is 0x10 (tag 2, wire type 0). Values 128 and up need a second byte, so 200
        /// encodes as 0xC8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// PlayerDataMessage has six required members at tags 1 to 6. The string Nickname sits at tag 4
    /// between varint fields, which does not matter because readers match fields by tag, not
    /// position.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class PlayerDataMessage : global::ProtoBuf.IExtensible
    {
        private int _level;
        private int _rank;
        private int _score;
        private string _nickname;
        private int _zone;
        /// <summary>
        /// Timestamp is a ulong, so it goes out as an unsigned varint with no sign extension.
        /// Values up to ulong.MaxValue fit, the largest taking ten bytes.
        /// </summary>
        private ulong _timestamp;
        private global::ProtoBuf.IExtension extensionObject;
        public PlayerDataMessage()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// Nickname's key is (4 &lt;&lt; 3) | 2 = 0x22, wire type 2 for length-delimited UTF-8
        /// text.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Zone
        {
            get { return _zone; }
            set { _zone = value; }
        }
        /// <summary>
        /// No unit or epoch is fixed by this type; the ulong passes through serialization
        /// unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// BattleStateMessage holds a RET result, four int counters (Stage, Wave, Round, Turn) and a
    /// ulong Damage at tags 1 to 6.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class BattleStateMessage : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET _result;
        private int _stage;
        private int _wave;
        private int _round;
        private int _turn;
        /// <summary>
        /// Damage is a ulong rather than an int, so totals above int.MaxValue (2147483647) fit in
        /// this field.
        /// </summary>
        private ulong _damage;
        private global::ProtoBuf.IExtension extensionObject;
        public BattleStateMessage()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stage
        {
            get { return _stage; }
            set { _stage = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Wave
        {
            get { return _wave; }
            set { _wave = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Round
        {
            get { return _round; }
            set { _round = value; }
        }
        /// <summary>
        /// Stage, Wave, Round and Turn are stored independently. Nothing here keeps Turn within
        /// Round or Wave within Stage, and any int is accepted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Turn
        {
            get { return _turn; }
            set { _turn = value; }
        }
        /// <summary>
        /// Damage's key is (6 &lt;&lt; 3) | 0 = 0x30; a value of 1000 encodes as 0x30 0xE8 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Damage
        {
            get { return _damage; }
            set { _damage = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// ChatMessage4 puts the string first, at tag 1 with key 0x0A, and the int Version second, at
    /// tag 2 with key 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class ChatMessage4 : global::ProtoBuf.IExtensible
    {
        private string _title;
        private int _version;
        private global::ProtoBuf.IExtension extensionObject;
        public ChatMessage4()
        {
        }
        /// <summary>
        /// Title is null until assigned; the constructor does not set it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// Version is a signed varint field. Any int is accepted, and no ordering or comparison
        /// between versions is defined here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// ServerInfoMessage has twelve required members at tags 1 to 12. Every tag is below 16, so
    /// each key fits in one byte: tag 15 with wire type 7 would still be only 127. A field added at
    /// tag 16 or higher would need a two-byte key.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class ServerInfoMessage : global::ProtoBuf.IExtensible
    {
        private int _serverId;
        /// <summary>
        /// StartTime, EndTime and UpdateTime are three independent ulongs. Nothing here requires
        /// StartTime &lt;= EndTime or places UpdateTime between them.
        /// </summary>
        private ulong _startTime;
        private ulong _endTime;
        private ulong _updateTime;
        private string _hostName;
        private string _address;
        private string _region;
        private string _accessKey;
        private int _capacity;
        private int _population;
        private int _maxPlayers;
        private int _flags;
        private global::ProtoBuf.IExtension extensionObject;
        public ServerInfoMessage()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ServerId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UpdateTime
        {
            get { return _updateTime; }
            set { _updateTime = value; }
        }
        /// <summary>
        /// HostName, Address, Region and AccessKey at tags 5 to 8 are all length-delimited strings.
        /// Their keys are 0x2A, 0x32, 0x3A and 0x42.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Region
        {
            get { return _region; }
            set { _region = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessKey
        {
            get { return _accessKey; }
            set { _accessKey = value; }
        }
        /// <summary>
        /// Capacity's key is (9 &lt;&lt; 3) | 0 = 0x48.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Population
        {
            get { return _population; }
            set { _population = value; }
        }
        /// <summary>
        /// MaxPlayers and Population are set independently. The setters store any int, so
        /// Population above MaxPlayers is not prevented by this type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxPlayers
        {
            get { return _maxPlayers; }
            set { _maxPlayers = value; }
        }
        /// <summary>
        /// Flags at tag 12 has key 0x60. It is carried as a plain int, and no bit meanings are
        /// defined in this type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// RewardMessage holds a RET result, an int Count and a ulong Timestamp at tags 1 to 3. With
    /// all three zero it encodes as six bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class RewardMessage : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET _result;
        private int _count;
        private ulong _timestamp;
        private global::ProtoBuf.IExtension extensionObject;
        public RewardMessage()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Timestamp's key is 0x18. As a ulong it never takes the ten-byte sign-extended form that
        /// a negative int would.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// QuestProgressMessage holds three ints, then Category of type ItemInfo2 at tag 4 and a
    /// Description string at tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class QuestProgressMessage : global::ProtoBuf.IExtensible
    {
        private int _id;
        private int _progress;
        private int _target;
        private ItemInfo2 _category;
        private string _description;
        private global::ProtoBuf.IExtension extensionObject;
        public QuestProgressMessage()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Progress
        {
            get { return _progress; }
            set { _progress = value; }
        }
        /// <summary>
        /// Progress and Target are stored separately with no relation enforced. Progress may exceed
        /// Target or be negative, and any comparison is left to the caller.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Target
        {
            get { return _target; }
            set { _target = value; }
        }
        /// <summary>
        /// Category uses DataFormat.Default, so its encoding follows however protobuf-net handles
        /// ItemInfo2, independent of the varint members before it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ItemInfo2 Category
        {
            get { return _category; }
            set { _category = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// NoticeMessage2 pairs a RET result with a Text string at tag 2, whose key is 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class NoticeMessage2 : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET _result;
        /// <summary>
        /// _text is null until set or read from a stream, because the constructor leaves it
        /// unassigned.
        /// </summary>
        private string _text;
        private global::ProtoBuf.IExtension extensionObject;
        public NoticeMessage2()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// MailMessage has seven required members: ints at tags 1, 2, 5 and 7, ulong times at tags 3
    /// and 4, and a string Label at tag 6.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class MailMessage : global::ProtoBuf.IExtensible
    {
        private int _index;
        private int _tier;
        private ulong _startTime;
        private ulong _endTime;
        private int _quantity;
        private string _label;
        private int _flag;
        private global::ProtoBuf.IExtension extensionObject;
        public MailMessage()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Tier
        {
            get { return _tier; }
            set { _tier = value; }
        }
        /// <summary>
        /// StartTime and EndTime are independent ulongs. Nothing in this type checks that StartTime
        /// is not after EndTime.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        /// <summary>
        /// Quantity is a signed int, and no lower bound is enforced here. Zero is still written,
        /// because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }
        /// <summary>
        /// Flag's key is (7 &lt;&lt; 3) | 0 = 0x38.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// FriendInfoMessage has eleven required members at tags 1 to 11. It mixes a RET result, int
    /// counters, two ulongs (Experience, LastLogin) and one string, Signature.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class FriendInfoMessage : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET _result;
        private int _level;
        private int _rank;
        /// <summary>
        /// Experience is a ulong here but an int in StatusResponse. Copying this value into
        /// StatusResponse.Experience needs an explicit cast, and the value changes above
        /// 2147483647.
        /// </summary>
        private ulong _experience;
        private int _gems;
        private int _stamina;
        /// <summary>
        /// LastLogin is a raw ulong; no unit or epoch is fixed by this type.
        /// </summary>
        private ulong _lastLogin;
        private int _group;
        private string _signature;
        private int _score;
        private int _slot;
        private global::ProtoBuf.IExtension extensionObject;
        public FriendInfoMessage()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Experience
        {
            get { return _experience; }
            set { _experience = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gems
        {
            get { return _gems; }
            set { _gems = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong LastLogin
        {
            get { return _lastLogin; }
            set { _lastLogin = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Group
        {
            get { return _group; }
            set { _group = value; }
        }
        /// <summary>
        /// Signature's key is (9 &lt;&lt; 3) | 2 = 0x4A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// Slot's key is (11 &lt;&lt; 3) | 0 = 0x58. Any int is accepted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot
        {
            get { return _slot; }
            set { _slot = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// GuildMessage holds three required members (Index, Id, Position) and a repeated Members list
    /// at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class GuildMessage : global::ProtoBuf.IExtensible
    {
        private int _index;
        private ulong _id;
        private ItemInfo _position;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is created with the instance and the field is readonly. Members is therefore
        /// never null, and its reference cannot be replaced; callers add, remove or Clear items
        /// instead.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AccountInfo2> _members = new global::System.Collections.Generic.List<AccountInfo2>();
        public GuildMessage()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Position uses DataFormat.Default, so its encoding follows protobuf-net's handling of the
        /// ItemInfo type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ItemInfo Position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// The list has no IsRequired because it is a repeated field. Each element is written as
        /// its own tag-4 entry: three members give three entries, and an empty list writes nothing.
        /// Deserializing into an instance that already holds members appends to them rather than
        /// replacing them, so clear the list before reusing a message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AccountInfo2> Members
        {
            get { return _members; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// GuildDetailMessage carries GuildMessage's members with a RET Result placed in front. Every
    /// later tag therefore moves up by one: Index 2, Id 3, Position 4, Members 5. Bytes written as
    /// one type do not read correctly as the other.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class GuildDetailMessage : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET _result;
        private int _index;
        private ulong _id;
        private ItemInfo _position;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This list is likewise created with the instance and never null. Reading into a reused
        /// instance adds to its existing entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AccountInfo2> _members = new global::System.Collections.Generic.List<AccountInfo2>();
        public GuildDetailMessage()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ItemInfo Position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// Members is repeated under tag 5 here, one entry per element, with nothing written for an
        /// empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AccountInfo2> Members
        {
            get { return _members; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace GameProtocol
{
    /// <summary>
    /// PROTODEF has an int underlying type. The MsgN members carry raw numbers; the named members
    /// further down are set equal to MsgN members, so each named member shares its value with an
    /// existing MsgN name. The largest value is 2006, so every member fits in a ushort.
    /// </summary>
    public enum PROTODEF
    {
        /// <summary>
        /// The lowest value is 2, and no member equals 0. default(PROTODEF) is therefore a value
        /// with no name.
        /// </summary>
        Msg2 = 2,
        Msg3 = 3,
        Msg4 = 4,
        Msg5 = 5,
        Msg6 = 6,
        Msg7 = 7,
        Msg8 = 8,
        Msg9 = 9,
        Msg10 = 10,
        Msg11 = 11,
        Msg12 = 12,
        Msg13 = 13,
        Msg14 = 14,
        Msg15 = 15,
        Msg16 = 16,
        Msg17 = 17,
        Msg18 = 18,
        Msg19 = 19,
        Msg20 = 20,
        Msg21 = 21,
        Msg22 = 22,
        Msg23 = 23,
        Msg24 = 24,
        Msg25 = 25,
        Msg26 = 26,
        Msg27 = 27,
        Msg28 = 28,
        Msg29 = 29,
        Msg30 = 30,
        Msg31 = 31,
        Msg32 = 32,
        Msg36 = 36,
        Msg37 = 37,
        Msg38 = 38,
        Msg39 = 39,
        Msg47 = 47,
        Msg49 = 49,
        Msg50 = 50,
        Msg51 = 51,
        Msg52 = 52,
        Msg53 = 53,
        Msg54 = 54,
        Msg55 = 55,
        Msg56 = 56,
        Msg57 = 57,
        Msg58 = 58,
        Msg59 = 59,
        Msg60 = 60,
        Msg61 = 61,
        Msg62 = 62,
        Msg63 = 63,
        Msg64 = 64,
        Msg65 = 65,
        Msg66 = 66,
        Msg67 = 67,
        Msg68 = 68,
        Msg69 = 69,
        Msg70 = 70,
        Msg71 = 71,
        Msg72 = 72,
        Msg73 = 73,
        Msg74 = 74,
        Msg75 = 75,
        Msg76 = 76,
        Msg77 = 77,
        Msg78 = 78,
        Msg79 = 79,
        Msg80 = 80,
        Msg81 = 81,
        Msg82 = 82,
        Msg83 = 83,
        Msg84 = 84,
        Msg85 = 85,
        Msg86 = 86,
        Msg87 = 87,
        Msg88 = 88,
        Msg89 = 89,
        Msg90 = 90,
        Msg91 = 91,
        Msg92 = 92,
        Msg93 = 93,
        Msg94 = 94,
        Msg95 = 95,
        Msg96 = 96,
        Msg97 = 97,
        Msg98 = 98,
        Msg99 = 99,
        Msg100 = 100,
        Msg101 = 101,
        Msg102 = 102,
        Msg103 = 103,
        Msg105 = 105,
        Msg106 = 106,
        Msg118 = 118,
        Msg120 = 120,
        Msg121 = 121,
        Msg123 = 123,
        Msg129 = 129,
        Msg130 = 130,
        Msg131 = 131,
        Msg132 = 132,
        Msg133 = 133,
        Msg135 = 135,
        Msg136 = 136,
        Msg138 = 138,
        Msg140 = 140,
        Msg141 = 141,
        Msg142 = 142,
        Msg143 = 143,
        Msg144 = 144,
        Msg145 = 145,
        Msg146 = 146,
        Msg147 = 147,
        Msg148 = 148,
        Msg150 = 150,
        Msg151 = 151,
        Msg152 = 152,
        Msg155 = 155,
        Msg156 = 156,
        Msg157 = 157,
        Msg158 = 158,
        Msg159 = 159,
        Msg160 = 160,
        Msg162 = 162,
        Msg163 = 163,
        Msg165 = 165,
        Msg166 = 166,
        Msg168 = 168,
        Msg170 = 170,
        Msg172 = 172,
        Msg173 = 173,
        Msg175 = 175,
        Msg176 = 176,
        Msg177 = 177,
        Msg178 = 178,
        Msg179 = 179,
        Msg180 = 180,
        Msg181 = 181,
        Msg182 = 182,
        Msg183 = 183,
        Msg184 = 184,
        Msg185 = 185,
        Msg186 = 186,
        Msg187 = 187,
        Msg188 = 188,
        Msg189 = 189,
        Msg190 = 190,
        Msg191 = 191,
        Msg192 = 192,
        Msg193 = 193,
        Msg194 = 194,
        Msg195 = 195,
        Msg196 = 196,
        Msg197 = 197,
        Msg198 = 198,
        Msg199 = 199,
        Msg200 = 200,
        /// <summary>
        /// From Msg402 through Msg600, every value is exactly 400 more than a member in the 2 to
        /// 200 block, checked member by member. Msg447 pairs with Msg47, Msg518 with Msg118 and
        /// Msg600 with Msg200, and the gaps line up too (433 to 435 are absent, like 33 to 35).
        /// </summary>
        Msg402 = 402,
        Msg403 = 403,
        Msg404 = 404,
        Msg405 = 405,
        Msg406 = 406,
        Msg407 = 407,
        Msg408 = 408,
        Msg409 = 409,
        Msg410 = 410,
        Msg411 = 411,
        Msg412 = 412,
        Msg413 = 413,
        Msg414 = 414,
        Msg415 = 415,
        Msg416 = 416,
        Msg417 = 417,
        Msg418 = 418,
        Msg419 = 419,
        Msg420 = 420,
        Msg421 = 421,
        Msg422 = 422,
        Msg423 = 423,
        Msg424 = 424,
        Msg425 = 425,
        Msg426 = 426,
        Msg427 = 427,
        Msg428 = 428,
        Msg429 = 429,
        Msg430 = 430,
        Msg431 = 431,
        Msg432 = 432,
        Msg436 = 436,
        Msg437 = 437,
        Msg438 = 438,
        Msg439 = 439,
        Msg447 = 447,
        Msg449 = 449,
        Msg450 = 450,
        Msg451 = 451,
        Msg452 = 452,
        Msg453 = 453,
        Msg454 = 454,
        Msg455 = 455,
        Msg456 = 456,
        Msg457 = 457,
        Msg458 = 458,
        Msg459 = 459,
        Msg460 = 460,
        Msg461 = 461,
        Msg462 = 462,
        Msg463 = 463,
        Msg464 = 464,
        Msg465 = 465,
        Msg466 = 466,
        Msg467 = 467,
        Msg468 = 468,
        Msg469 = 469,
        Msg470 = 470,
        Msg471 = 471,
        Msg472 = 472,
        Msg473 = 473,
        Msg474 = 474,
        Msg475 = 475,
        Msg476 = 476,
        Msg477 = 477,
        Msg478 = 478,
        Msg479 = 479,
        Msg480 = 480,
        Msg481 = 481,
        Msg482 = 482,
        Msg483 = 483,
        Msg484 = 484,
        Msg485 = 485,
        Msg486 = 486,
        Msg487 = 487,
        Msg488 = 488,
        Msg489 = 489,
        Msg490 = 490,
        Msg491 = 491,
        Msg492 = 492,
        Msg493 = 493,
        Msg494 = 494,
        Msg495 = 495,
        Msg496 = 496,
        Msg497 = 497,
        Msg498 = 498,
        Msg499 = 499,
        Msg500 = 500,
        Msg501 = 501,
        Msg502 = 502,
        Msg503 = 503,
        Msg505 = 505,
        Msg506 = 506,
        Msg518 = 518,
        Msg520 = 520,
        Msg521 = 521,
        Msg523 = 523,
        Msg529 = 529,
        Msg530 = 530,
        Msg531 = 531,
        Msg532 = 532,
        Msg533 = 533,
        Msg535 = 535,
        Msg536 = 536,
        Msg538 = 538,
        Msg540 = 540,
        Msg541 = 541,
        Msg542 = 542,
        Msg543 = 543,
        Msg544 = 544,
        Msg545 = 545,
        Msg546 = 546,
        Msg547 = 547,
        Msg548 = 548,
        Msg550 = 550,
        Msg551 = 551,
        Msg552 = 552,
        Msg555 = 555,
        Msg556 = 556,
        Msg557 = 557,
        Msg558 = 558,
        Msg559 = 559,
        Msg560 = 560,
        Msg562 = 562,
        Msg563 = 563,
        Msg565 = 565,
        Msg566 = 566,
        Msg568 = 568,
        Msg570 = 570,
        Msg572 = 572,
        Msg573 = 573,
        Msg575 = 575,
        Msg576 = 576,
        Msg577 = 577,
        Msg578 = 578,
        Msg579 = 579,
        Msg580 = 580,
        Msg581 = 581,
        Msg582 = 582,
        Msg583 = 583,
        Msg584 = 584,
        Msg585 = 585,
        Msg586 = 586,
        Msg587 = 587,
        Msg588 = 588,
        Msg589 = 589,
        Msg590 = 590,
        Msg591 = 591,
        Msg592 = 592,
        Msg593 = 593,
        Msg594 = 594,
        Msg595 = 595,
        Msg596 = 596,
        Msg597 = 597,
        Msg598 = 598,
        Msg599 = 599,
        Msg600 = 600,
        /// <summary>
        /// Msg801 through Msg914 is one contiguous run of 114 values with no gaps.
        /// </summary>
        Msg801 = 801,
        Msg802 = 802,
        Msg803 = 803,
        Msg804 = 804,
        Msg805 = 805,
        Msg806 = 806,
        Msg807 = 807,
        Msg808 = 808,
        Msg809 = 809,
        Msg810 = 810,
        Msg811 = 811,
        Msg812 = 812,
        Msg813 = 813,
        Msg814 = 814,
        Msg815 = 815,
        Msg816 = 816,
        Msg817 = 817,
        Msg818 = 818,
        Msg819 = 819,
        Msg820 = 820,
        Msg821 = 821,
        Msg822 = 822,
        Msg823 = 823,
        Msg824 = 824,
        Msg825 = 825,
        Msg826 = 826,
        Msg827 = 827,
        Msg828 = 828,
        Msg829 = 829,
        Msg830 = 830,
        Msg831 = 831,
        Msg832 = 832,
        Msg833 = 833,
        Msg834 = 834,
        Msg835 = 835,
        Msg836 = 836,
        Msg837 = 837,
        Msg838 = 838,
        Msg839 = 839,
        Msg840 = 840,
        Msg841 = 841,
        Msg842 = 842,
        Msg843 = 843,
        Msg844 = 844,
        Msg845 = 845,
        Msg846 = 846,
        Msg847 = 847,
        Msg848 = 848,
        Msg849 = 849,
        Msg850 = 850,
        Msg851 = 851,
        Msg852 = 852,
        Msg853 = 853,
        Msg854 = 854,
        Msg855 = 855,
        Msg856 = 856,
        Msg857 = 857,
        Msg858 = 858,
        Msg859 = 859,
        Msg860 = 860,
        Msg861 = 861,
        Msg862 = 862,
        Msg863 = 863,
        Msg864 = 864,
        Msg865 = 865,
        Msg866 = 866,
        Msg867 = 867,
        Msg868 = 868,
        Msg869 = 869,
        Msg870 = 870,
        Msg871 = 871,
        Msg872 = 872,
        Msg873 = 873,
        Msg874 = 874,
        Msg875 = 875,
        Msg876 = 876,
        Msg877 = 877,
        Msg878 = 878,
        Msg879 = 879,
        Msg880 = 880,
        Msg881 = 881,
        Msg882 = 882,
        Msg883 = 883,
        Msg884 = 884,
        Msg885 = 885,
        Msg886 = 886,
        Msg887 = 887,
        Msg888 = 888,
        Msg889 = 889,
        Msg890 = 890,
        Msg891 = 891,
        Msg892 = 892,
        Msg893 = 893,
        Msg894 = 894,
        Msg895 = 895,
        Msg896 = 896,
        Msg897 = 897,
        Msg898 = 898,
        Msg899 = 899,
        Msg900 = 900,
        Msg901 = 901,
        Msg902 = 902,
        Msg903 = 903,
        Msg904 = 904,
        Msg905 = 905,
        Msg906 = 906,
        Msg907 = 907,
        Msg908 = 908,
        Msg909 = 909,
        Msg910 = 910,
        Msg911 = 911,
        Msg912 = 912,
        Msg913 = 913,
        Msg914 = 914,
        /// <summary>
        /// Msg40 to Msg42 are declared after Msg914. Declaration order does not change their
        /// values, and Enum.GetValues returns members sorted by value, not in this order.
        /// </summary>
        Msg40 = 40,
        Msg41 = 41,
        Msg42 = 42,
        /// <summary>
        /// Msg440 to Msg442 complete the +400 pairing for Msg40 to Msg42.
        /// </summary>
        Msg440 = 440,
        Msg441 = 441,
        Msg442 = 442,
        /// <summary>
        /// The client's request names. Each reply is its request + 400, so the ids come from the
        /// reply ids GamePacketRecvDef registers for the matching handler (SAVEWORLD_REQ = 22: its
        /// reply SSavePveWorldResponse is registered at 422). The requests whose reply no handler
        /// names (COMBATDESTRUCTSUCCESS_REQ ... END_EXTEND_UNITS_REQ) take the free request ids in
        /// GamePacketSend's order.
        /// </summary>
        BUILD_BUILDING_REQ = Msg3,
        /// <summary>
        /// LOADPLAYER_REQ and Msg7 are the same value, 7. ((PROTODEF)7).ToString() may return
        /// either name, so compare values rather than names when matching or logging.
        /// </summary>
        LOADPLAYER_REQ = Msg7,
        SEARCHENEMY_REQ = Msg8,
        STARTWAR_REQ = Msg9,
        ENDWAR_REQ = Msg10,
        SELLBUILDING_REQ = Msg11, // reply SSellBuildingResponse is registered at 411
        OPENWALL_REQ = Msg12,
        REPLAYEND_REQ = Msg13,
        SEARCHFRIEND_REQ = Msg14,
        ENDFRIEND_REQ = Msg15,
        REGISTERFRIEND_REQ = Msg16,
        FRIENDLIST_REQ = Msg17,
        VISITFRIEND_REQ = Msg18,
        /// <summary>
        /// Value 19 is skipped in this run. It is assigned further down to STARTEMULATEBATTLE_REQ.
        /// </summary>
        UPGRADEBUILDING_REQ = Msg20,
        BUILD_UPGRADELEVEL_REQ = Msg21,
        SAVEWORLD_REQ = Msg22,
        HEROSLEEP_REQ = Msg23,
        COMBATDESTRUCTSUCCESS_REQ = Msg24,
        COMBATRESULT_REQ = Msg25,
        UNITMOVE_REQ = Msg26,
        CONSIGNSOLDER_REQ = Msg27,
        DUNGEONENT_REQ = Msg28,
        PVPCHARM_REQ = Msg29,
        TILTMAINSIGHT_REQ = Msg30,
        GACHACOLLECTION_REQ = Msg31,
        NEXTSTAGE_REQ = Msg32,
        /// <summary>
        /// Values 36 to 38 are skipped here. They go to STARTEMULATEPVEREPLAY_REQ,
        /// FORCEDFINISHTUTORIAL_REQ and ITEMCHESTCOMPLETE_REQ below.
        /// </summary>
        LOADWARINFO_REQ = Msg39,
        BUYGEM_REQ = Msg47,
        BUYRESOURCE_REQ = Msg49,
        CHEAT_REQ = Msg50,
        BUILD_REDUCEFINISHTIME_REQ = Msg51,
        BUILD_CANCELBUILD_REQ = Msg52,
        REPLAYLIST_REQ = Msg53,
        GETFRIENDHERO_REQ = Msg54,
        /// <summary>
        /// Value 55 is assigned below to SEARCHCHESTITEM_REQ, and 57 to ENDWARREWARD_REQ.
        /// </summary>
        DEFENSERESULT_REQ = Msg58,
        COMBAT_RESULT_REQ_LOGIN = Msg59,
        RUNGACHA_REQ = Msg60,
        BUILDINGWITHDRAW_REQ = Msg61,
        ENDWITHDRAW_REQ = Msg62,
        UNITEQUIP_REQ = Msg63,
        SELLGACHAITEM_REQ = Msg64,
        REDUCETIME_REQ = Msg65,
        UPGRADEGACHAITEM_REQ = Msg66,
        IMMEDIATELYUPGRADEGACHAITEM_REQ = Msg67,
        CANCELUPGRADEGACHAITEM_REQ = Msg68,
        ENDUPGRADEGACHAITEM_REQ = Msg69,
        GRADEUPGACHAITEM_REQ = Msg70,
        SHOPBUYITEM_REQ = Msg71,
        CONTINENTCASTLECHANGE_REQ = Msg72,
        ENDCONTINENTCASTLECHANGE_REQ = Msg73,
        IMMEDIATELYCONTINENTCASTLECHANGE_REQ = Msg74,
        CANCELCONTINENTCASTLECHANGE_REQ = Msg75,
        PROCESSGEM_REQ = Msg76,
        EDITBUILDING_REQ = Msg77,
        /// <summary>
        /// Value 78 is named further down, as UNITPRODUCECOUNT_REQ.
        /// </summary>
        GETPVECLEAREDMAP_REQ = Msg79,
        STARTPVEWAR_REQ = Msg80,
        ENDPVEWAR_REQ = Msg81,
        ENDPVEWAR_RESULT_REQ = Msg82,
        ENDPVEWAR_NEXT_REQ = Msg83,
        READYPVEWAR_REQ = Msg84,
        REQUEST_CREATE_REQ = Msg85,
        GUILD_VISIT_PLAYER_REQ = Msg86,
        GUILD_LEADEVE_REQ = Msg87,
        GUILD_JOIN_REQ = Msg88,
        GUILD_KICK_REQ = Msg89,
        GUILD_INVITE_REQ = Msg90,
        GUILD_RANDOMLIST_REQ = Msg91,
        GUILD_SEARCH_REQ = Msg92,
        GUILD_MEMBER_LIST_REQ = Msg93,
        GUILD_DELEGATE_AUTHORITY_REQ = Msg94,
        GUILD_MANAGEMENT_REQ = Msg95,
        /// <summary>
        /// The neighbouring values 96 and 98 go to HEROBUFFWITHDRAW_REQ and DOWNENCHANT_REQ below.
        /// </summary>
        GUILD_SENDTROOP_REQ = Msg97,
        GUILDRANKING_REQ = Msg99,
        ENDUPGRADEBUILDING_REQ = Msg100,
        RESETTUTORIAL_REQ = Msg101,
        /// <summary>
        /// Value 102 is assigned below to ENCHANTITEM_REQ.
        /// </summary>
        ENDBUILDBUILDING_REQ = Msg103,
        TUTORIAL_START_TYPE_REQ = Msg105,
        TUTORIAL_START_TYPE_REQUEST_REQ = Msg106,
        GACHAITEMUPEXP_REQ = Msg118,
        GUILD_GRANT_AUTHORITY_REQ = Msg123,
        /// <summary>
        /// CHATJOIN_REQ through CONFIRMREPORT_REQ take the consecutive values 129 to 133.
        /// </summary>
        CHATJOIN_REQ = Msg129,
        CHATMOVE_REQ = Msg130,
        CHATMESSAGE_REQ = Msg131,
        REPORTLIST_REQ = Msg132,
        CONFIRMREPORT_REQ = Msg133,
        GUILDSIMPLE_INFO_REQ = Msg135,
        PLAYERRANKING_REQ = Msg136,
        CHATLIST_REQ = Msg138,
        BUILDING_ENCHANT_REQ = Msg140,
        HEROBUFFEQUIP_REQ = Msg141,
        HEROBUFFCLEAR_REQ = Msg142,
        HEROBUFFENCHANT_REQ = Msg143,
        IMMEDIATELYHEROSLEEP_REQ = Msg144,
        ENDHEROSLEEP_REQ = Msg145,
        BUYCASHSHIELD_REQ = Msg146,
        /// <summary>
        /// Value 147 is named below as CHECKPRICESYNC_REQ.
        /// </summary>
        REDUCETIMEMULTIITEM_REQ = Msg148,
        REQENVOBJECTCHECK_REQ = Msg150,
        REMOVEENVOBJECT_REQ = Msg151,
        REMOVEENVOBJECTCOMPLETE_REQ = Msg152,
        REPAIR_TRAP_REQ = Msg155,
        MISSIONLIST_REQ = Msg156,
        MISSIONREWARD_REQ = Msg157,
        DIRECTEVENTLIST_REQ = Msg158,
        REQUEST_FRIEND_INVITE_REQ = Msg159,
        REQUEST_FRIEND_STATUS_REQ = Msg160,
        FRIENDGAMEINFO_REQ = Msg162,
        MYGUILDLEAGUE_REQ = Msg163,
        RESPONSE_EVENT_PURCHASE_REQ = Msg165,
        PURCHASE_CASH_REQ = Msg166,
        REQUEST_REGISTER_NICKNAME_REQ = Msg168,
        USER_LEAGUELIST_REQ = Msg170,
        UPGRADEMULTIWALL_REQ = Msg172,
        MOVEMULTIWALL_REQ = Msg173,
        STARTEDITMODE_REQ = Msg177,
        /// <summary>
        /// PING_REQ has value 178. Like every alias, it equals its MsgN member, so a switch cannot
        /// list both PING_REQ and Msg178 as separate cases.
        /// </summary>
        PING_REQ = Msg178,
        GUILD_UNITSENDTROOP_REQ = Msg179,
        PURCHASE_STAMINA_REQ = Msg183,
        PURCHASE_MEDAL_REQ = Msg184,
        UPGRADE_BUILDING_ENCHANT_ITEM_REQ = Msg185,
        GETSERVERPVEMAP_REQ = Msg187,
        SETCHECKSUMPVEMAP_REQ = Msg188,
        PVEDIEUNITRESULT_REQ = Msg190,
        UNKNOWNERRORCODE_REQ = Msg194,
        RESETPINGPONGTIMER_REQ = Msg195,
        IMMEDIATELYALLHEROSLEEP_REQ = Msg196,
        UNIT_BUILD_REQ = Msg197,
        IMMEDIATELY_UNIT_BUILD_REQ = Msg198,
        END_UNIT_BUILD_REQ = Msg199,
        /// <summary>
        /// END_EXTEND_UNITS_REQ is 200, the highest value in the 2 to 200 block.
        /// </summary>
        END_EXTEND_UNITS_REQ = Msg200,
        /// <summary>
        /// Raw-byte ids (no protobuf body) outside the numbered message ranges, sent through the
        /// (ushort, ArraySegment) and hand-built senders of GamePacketSend. 1500 and 1501 are the
        /// ids GamePacketRecvDef registers with the raw handlers LoadMapOne and LoadMap, which send
        /// MAPLOADREQUEST and MAPLOADRESPONSE again; STARTWAR_NOTI and USCLOSE take the
        /// BattleStart and BattleEnd ids of BinaryProtocol, USMESSAGE its ChatMessage id.
        /// </summary>
        EQUIPBUILDINGENCHANTGACHAITEM_REQ = Msg186,
        /// <summary>
        /// SEARCHCHESTITEM_REQ takes value 55, which the earlier run of names skipped.
        /// </summary>
        SEARCHCHESTITEM_REQ = Msg55,
        ENDWARREWARD_REQ = Msg57,
        /// <summary>
        /// CHECKRESOURCESYNC_REQ holds 2, the lowest value in the enum.
        /// </summary>
        CHECKRESOURCESYNC_REQ = Msg2,
        CHECKPRICESYNC_REQ = Msg147, // 4 is the retry build's (its reply SNPacketRetryBuildResponse is registered at 404)
        SHOWNICKNAME_REQ = Msg5,
        GACHAITEMLIST_REQ = Msg6,
        STARTEMULATEBATTLE_REQ = Msg19,
        STARTEMULATEPVEREPLAY_REQ = Msg36,
        FORCEDFINISHTUTORIAL_REQ = Msg37,
        ITEMCHESTCOMPLETE_REQ = Msg38,
        /// <summary>
        /// DEATHPENALTYACK_REQ refers to Msg40, which is declared after Msg914. An enum member may
        /// refer to any other member regardless of position, as long as no reference loops back on
        /// itself.
        /// </summary>
        DEATHPENALTYACK_REQ = Msg40,
        PURCHASESTART_REQ = Msg41,
        GUILDJOININFO_REQ = Msg42,
        UNITPRODUCECOUNT_REQ = Msg78,
        HEROBUFFWITHDRAW_REQ = Msg96,
        DOWNENCHANT_REQ = Msg98,
        ENCHANTITEM_REQ = Msg102,
        FRIENDSELECTED_REQ = Msg120,
        /// <summary>
        /// CHANGETOPVEATTACK_REQ is 121, the last of the aliases set from MsgN members.
        /// </summary>
        CHANGETOPVEATTACK_REQ = Msg121,
        // Protocol ids the advice conditions compare with ids read from data (Advice.cs,
        // AdviceManager.cs). No message of this client is sent or received under them, so they
        // take ids outside the used range and never equal a real packet's id.
        SFS_TUTO_FINISH = 2001,
        /// <summary>
        /// Values 2001 to 2006 are consecutive and lie above every MsgN value (the largest is 914)
        /// and above the 1500 to 1502 ids.
        /// </summary>
        CS_UPGRADE_HERO_SKILL = 2002,
        ML_UPG_HERO_SKILL = 2003,
        C2H_GET_WORLDBOSSBATTLE = 2004,
        C2H_GET_HIVEING_LIST = 2005,
        C2H_GET_SILVER_MINE = 2006,
        /// <summary>
        /// MAPLOADREQUEST and STARTWAR_NOTI are both 1500. A switch listing both as case labels
        /// does not compile, Enum.IsDefined is true for 1500, and ToString on that value may return
        /// either name.
        /// </summary>
        MAPLOADREQUEST = 1500,
        MAPLOADRESPONSE = 1501,
        STARTWAR_NOTI = 1500,
        /// <summary>
        /// USCLOSE is 1502, one above MAPLOADRESPONSE.
        /// </summary>
        USCLOSE = 1502,
        /// <summary>
        /// USMESSAGE is 1202, a value no other member shares, between the MsgN values and the 1500
        /// ids.
        /// </summary>
        USMESSAGE = 1202,
    }
}
