/*
 * Defines the protobuf-net message contracts exchanged by the game, one sealed class per message.
 * Each class keeps private backing fields behind properties whose ProtoMember numbers fix the wire
 * tags. Scalar properties are marked required, so protobuf-net writes them even when they hold a
 * default. Repeated fields are exposed as getter-only lists that protobuf-net fills during
 * reading. WorldState and BattleReport nest the smaller messages: UnitInfo2, Effect, ItemEntry and
 * the others travel as length-delimited records inside them. Every class also keeps an extension
 * object, so fields with tags it does not declare survive a read followed by a write.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameMessages
{
    /// <summary>
    /// Carries one enum value under tag 1, written as a varint with key byte 0x08 (tag 1 shifted
    /// left by three, wire type 0), so EXIT encodes as 08 01 and FORECONNECT as 08 02.
    /// </summary>
    [ProtoContract]
    public sealed class ExitNotice : IExtensible
    {

        /// <summary>
        /// A new instance holds 0 here, which is none of the named Reason members, so the value
        /// only means something once it has been assigned.
        /// </summary>
        private ExitNotice.Reason _reason2;
        /// <summary>
        /// IsRequired makes protobuf-net emit this field whatever its value instead of skipping it
        /// as a default, and TwosComplement selects the plain varint of the enum's numeric value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ExitNotice.Reason Reason2
        {
            get
            {
                return this._reason2;
            }
            set
            {
                this._reason2 = value;
            }
        }
        /// <summary>
        /// Only these numbers go on the wire, never the names, so renumbering a member changes what
        /// an existing peer decodes while renaming one does not.
        /// </summary>
        public enum Reason
        {
            EXIT = 1,
            FORECONNECT = 2
        }

        /// <summary>
        /// Stays null until protobuf-net or a caller asks for it with createIfMissing true; it then
        /// stores any fields whose tags this contract does not declare.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps this off the public surface of the class; it
        /// hands the field by reference to Extensible.GetExtensionObject, which creates the store
        /// lazily when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Same single-field layout as ExitNotice, but with its own nested Reason enum, so the two
    /// messages can only be told apart by which type the reader is asked to decode.
    /// </summary>
    [ProtoContract]
    public sealed class DisconnectNotice : IExtensible
    {

        /// <summary>
        /// Defaults to 0, which matches none of SERVERDOWN, NORESPONSE or KICK.
        /// </summary>
        private DisconnectNotice.Reason _reason3;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DisconnectNotice.Reason Reason3
        {
            get
            {
                return this._reason3;
            }
            set
            {
                this._reason3 = value;
            }
        }
        /// <summary>
        /// Three members numbered from 1; KICK travels as the bytes 08 03 under tag 1.
        /// </summary>
        public enum Reason
        {
            SERVERDOWN = 1,
            NORESPONSE = 2,
            KICK = 3
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Wraps one unsigned 64-bit id; for example PlayerId 300 encodes as 08 AC 02, because 300
    /// splits into the 7-bit groups 0x2C and 0x02, and the first gets the continuation bit, giving
    /// 0xAC.
    /// </summary>
    [ProtoContract]
    public sealed class PlayerRequest : IExtensible
    {

        /// <summary>
        /// With TwosComplement on an unsigned value the varint is just the number itself, so large
        /// ids up to 2^64-1 take at most ten bytes.
        /// </summary>
        private ulong _playerId;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
            get
            {
                return this._playerId;
            }
            set
            {
                this._playerId = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Holds a single GameProtocol.RET under tag 1, the same tag and format that JoinRoomReply and
    /// BattleReport use for their own Result field.
    /// </summary>
    [ProtoContract]
    public sealed class ResultReply2 : IExtensible
    {

        /// <summary>
        /// The enum is written through its numeric value as a varint, so only that number crosses
        /// the wire.
        /// </summary>
        private GameProtocol.RET _result;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Same wire shape as PlayerRequest, a single required varint at tag 1; the bytes alone do not
    /// say whether a session or a player id was sent.
    /// </summary>
    [ProtoContract]
    public sealed class SessionRequest : IExtensible
    {

        private ulong _sessionId;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong SessionId
        {
            get
            {
                return this._sessionId;
            }
            set
            {
                this._sessionId = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Reports the outcome of a slot operation through its own SlotResult enum rather than
    /// GameProtocol.RET.
    /// </summary>
    [ProtoContract]
    public sealed class SlotReply : IExtensible
    {

        /// <summary>
        /// Starts at 0, outside the declared SlotResult range of 1 to 3.
        /// </summary>
        private SlotReply.SlotResult _result;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SlotReply.SlotResult Result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }
        /// <summary>
        /// Ok, OVERFLOW and DUPLICATE encode as 08 01, 08 02 and 08 03 respectively.
        /// </summary>
        public enum SlotResult
        {
            Ok = 1,
            OVERFLOW = 2,
            DUPLICATE = 3
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Declares no fields, so an instance with an empty extension store serializes to zero bytes;
    /// any field read into it ends up in the extension object.
    /// </summary>
    [ProtoContract]
    public sealed class EmptyReply : IExtensible
    {

        /// <summary>
        /// The only state this message has; it lets unknown content pass through unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Element type of PlayerList, holding one required varint id at tag 1.
    /// </summary>
    [ProtoContract]
    public sealed class PlayerInfo : IExtensible
    {

        private ulong _playerId;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
            get
            {
                return this._playerId;
            }
            set
            {
                this._playerId = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// A repeated PlayerInfo field with no scalar fields, so an empty list serializes to nothing at
    /// all.
    /// </summary>
    [ProtoContract]
    public sealed class PlayerList : IExtensible
    {

        /// <summary>
        /// Readonly and created up front, so the property never returns null; protobuf-net adds
        /// items to this same list while reading, and deserializing into an instance that already
        /// has players appends to them rather than replacing them.
        /// </summary>
        private readonly List<PlayerInfo> _players = new List<PlayerInfo>();

        /// <summary>
        /// Each PlayerInfo is written as its own length-delimited record with key 0x0A (tag 1, wire
        /// type 2), one per element; the list is not required, so an empty one emits no bytes.
        /// </summary>
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PlayerInfo> Players
        {
            get
            {
                return this._players;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Another single-id request, a required ulong varint under tag 1.
    /// </summary>
    [ProtoContract]
    public sealed class RoomRequest : IExtensible
    {

        private ulong _roomId;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong RoomId
        {
            get
            {
                return this._roomId;
            }
            set
            {
                this._roomId = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Same single-id layout again, here holding a guild id.
    /// </summary>
    [ProtoContract]
    public sealed class GuildRequest : IExtensible
    {

        private ulong _guildId;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong GuildId
        {
            get
            {
                return this._guildId;
            }
            set
            {
                this._guildId = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Pairs a server id at tag 1 with an int at tag 2.
    /// </summary>
    [ProtoContract]
    public sealed class ServerLoad : IExtensible
    {

        private ulong _serverId;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ServerId
        {
            get
            {
                return this._serverId;
            }
            set
            {
                this._serverId = value;
            }
        }

        /// <summary>
        /// A plain varint int, so a negative load is sign-extended to 64 bits and costs ten bytes,
        /// while 0 to 127 fits in one byte after the key 0x10.
        /// </summary>
        private int _load;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Load
        {
            get
            {
                return this._load;
            }
            set
            {
                this._load = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Combines a GameProtocol.RET result with a slot number and a room id, all required.
    /// </summary>
    [ProtoContract]
    public sealed class JoinRoomReply : IExtensible
    {

        private GameProtocol.RET _result;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        /// <summary>
        /// Signed int with no range check here, so negative slot numbers pass through unchanged and
        /// cost ten bytes each.
        /// </summary>
        private int _slot;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot
        {
            get
            {
                return this._slot;
            }
            set
            {
                this._slot = value;
            }
        }

        /// <summary>
        /// Tag 3, key byte 0x18.
        /// </summary>
        private ulong _roomId;
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong RoomId
        {
            get
            {
                return this._roomId;
            }
            set
            {
                this._roomId = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Seven required int stats at tags 1 to 7; each key fits in one byte, so a stats record with
    /// all values between 0 and 127 takes 14 bytes.
    /// </summary>
    [ProtoContract]
    public sealed class CharacterStats : IExtensible
    {

        /// <summary>
        /// Level is plain data here; nothing in this class ties it to Experience.
        /// </summary>
        private int _level;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }

        private int _experience;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Experience
        {
            get
            {
                return this._experience;
            }
            set
            {
                this._experience = value;
            }
        }

        private int _gold;
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get
            {
                return this._gold;
            }
            set
            {
                this._gold = value;
            }
        }

        /// <summary>
        /// Health, Mana, Strength and Agility follow the same pattern, one required varint each
        /// under tags 4 to 7.
        /// </summary>
        private int _health;
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Health
        {
            get
            {
                return this._health;
            }
            set
            {
                this._health = value;
            }
        }

        private int _mana;
        [ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Mana
        {
            get
            {
                return this._mana;
            }
            set
            {
                this._mana = value;
            }
        }

        private int _strength;
        [ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Strength
        {
            get
            {
                return this._strength;
            }
            set
            {
                this._strength = value;
            }
        }

        private int _agility;
        [ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Agility
        {
            get
            {
                return this._agility;
            }
            set
            {
                this._agility = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Combines an unsigned server time with an hour and a minute; this class keeps no link between
    /// the three values and checks no ranges.
    /// </summary>
    [ProtoContract]
    public sealed class ServerTimeSync : IExtensible
    {

        /// <summary>
        /// Unsigned 64-bit, so it can hold large counters without a negative range.
        /// </summary>
        private ulong _serverTime;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ServerTime
        {
            get
            {
                return this._serverTime;
            }
            set
            {
                this._serverTime = value;
            }
        }

        /// <summary>
        /// Any int is accepted; an hour of 25 or -1 is stored and sent as given.
        /// </summary>
        private int _hour;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Hour
        {
            get
            {
                return this._hour;
            }
            set
            {
                this._hour = value;
            }
        }

        private int _minute;
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Minute
        {
            get
            {
                return this._minute;
            }
            set
            {
                this._minute = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// An item id with a count; appears in both WorldState.Items and WorldState.Inventory.
    /// </summary>
    [ProtoContract]
    public sealed class ItemEntry : IExtensible
    {

        private ulong _itemId;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ItemId
        {
            get
            {
                return this._itemId;
            }
            set
            {
                this._itemId = value;
            }
        }

        /// <summary>
        /// Signed, so a negative count is representable and encodes as ten bytes.
        /// </summary>
        private int _count;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Six required ints under tags 1 to 6 with no further meaning given in this class.
    /// </summary>
    [ProtoContract]
    public sealed class ExtraStats : IExtensible
    {

        private int _stat1;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stat1
        {
            get
            {
                return this._stat1;
            }
            set
            {
                this._stat1 = value;
            }
        }

        private int _stat2;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stat2
        {
            get
            {
                return this._stat2;
            }
            set
            {
                this._stat2 = value;
            }
        }

        private int _stat3;
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stat3
        {
            get
            {
                return this._stat3;
            }
            set
            {
                this._stat3 = value;
            }
        }

        private int _stat4;
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stat4
        {
            get
            {
                return this._stat4;
            }
            set
            {
                this._stat4 = value;
            }
        }

        private int _stat5;
        [ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stat5
        {
            get
            {
                return this._stat5;
            }
            set
            {
                this._stat5 = value;
            }
        }

        private int _stat6;
        [ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stat6
        {
            get
            {
                return this._stat6;
            }
            set
            {
                this._stat6 = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// The largest message, mixing required scalars with repeated nested messages under tags 1 to
    /// 27. Tags 1 to 15 take a one-byte key and tags 16 to 27 need two bytes, since (16 &lt;&lt; 3)
    /// is already 128.
    /// </summary>
    [ProtoContract]
    public sealed class WorldState : IExtensible
    {

        /// <summary>
        /// Bool with the default format is a 0 or 1 varint, so Ready true encodes as 08 01, and
        /// because it is required, false is also sent as 08 00.
        /// </summary>
        private bool _ready;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Ready
        {
            get
            {
                return this._ready;
            }
            set
            {
                this._ready = value;
            }
        }

        /// <summary>
        /// Key 0x10; a Turn of 5 encodes as 10 05.
        /// </summary>
        private int _turn;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Turn
        {
            get
            {
                return this._turn;
            }
            set
            {
                this._turn = value;
            }
        }

        private bool _paused;
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Paused
        {
            get
            {
                return this._paused;
            }
            set
            {
                this._paused = value;
            }
        }

        /// <summary>
        /// A plain int, so the set of valid phases is not limited by this class.
        /// </summary>
        private int _phase;
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Phase
        {
            get
            {
                return this._phase;
            }
            set
            {
                this._phase = value;
            }
        }

        private bool _finished;
        [ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Finished
        {
            get
            {
                return this._finished;
            }
            set
            {
                this._finished = value;
            }
        }

        /// <summary>
        /// Tag 6, key 0x30; a full 64-bit seed can take up to ten varint bytes.
        /// </summary>
        private ulong _seed;
        [ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Seed
        {
            get
            {
                return this._seed;
            }
            set
            {
                this._seed = value;
            }
        }

        /// <summary>
        /// Repeated nested ServerTimeSync records under tag 7, each written length-delimited with
        /// key 0x3A; like every list here it is readonly, never null and appended to on reading.
        /// </summary>
        private readonly List<ServerTimeSync> _timeSyncs = new List<ServerTimeSync>();

        [ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ServerTimeSync> TimeSyncs
        {
            get
            {
                return this._timeSyncs;
            }
        }

        /// <summary>
        /// Items and Inventory share the element type ItemEntry but use tags 8 and 16, so the tag
        /// alone decides which list a record lands in.
        /// </summary>
        private readonly List<ItemEntry> _items = new List<ItemEntry>();

        [ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemEntry> Items
        {
            get
            {
                return this._items;
            }
        }

        /// <summary>
        /// Gold, Health, Mana, Level and Experience here are top-level copies separate from the
        /// per-entry values in Characters; nothing in this class keeps them in step.
        /// </summary>
        private int _gold;
        [ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get
            {
                return this._gold;
            }
            set
            {
                this._gold = value;
            }
        }

        private int _health;
        [ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Health
        {
            get
            {
                return this._health;
            }
            set
            {
                this._health = value;
            }
        }

        private int _mana;
        [ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Mana
        {
            get
            {
                return this._mana;
            }
            set
            {
                this._mana = value;
            }
        }

        private int _level;
        [ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }

        private int _experience;
        [ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Experience
        {
            get
            {
                return this._experience;
            }
            set
            {
                this._experience = value;
            }
        }

        /// <summary>
        /// Repeated CharacterStats records under tag 14, key 0x72.
        /// </summary>
        private readonly List<CharacterStats> _characters = new List<CharacterStats>();

        [ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CharacterStats> Characters
        {
            get
            {
                return this._characters;
            }
        }

        /// <summary>
        /// Repeated ExtraStats records under tag 15, the last tag with a one-byte key (0x7A).
        /// </summary>
        private readonly List<ExtraStats> _extras = new List<ExtraStats>();

        [ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ExtraStats> Extras
        {
            get
            {
                return this._extras;
            }
        }

        /// <summary>
        /// Tag 16 is the first two-byte key here: (16 &lt;&lt; 3) | 2 = 130, which encodes as 0x82
        /// 0x01.
        /// </summary>
        private readonly List<ItemEntry> _inventory = new List<ItemEntry>();

        [ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemEntry> Inventory
        {
            get
            {
                return this._inventory;
            }
        }

        /// <summary>
        /// Buffs and Debuffs both hold Effect records; tags 17 and 18 are all that separate them.
        /// </summary>
        private readonly List<Effect> _buffs = new List<Effect>();

        [ProtoMember(17, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Effect> Buffs
        {
            get
            {
                return this._buffs;
            }
        }

        private readonly List<Effect> _debuffs = new List<Effect>();

        [ProtoMember(18, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Effect> Debuffs
        {
            get
            {
                return this._debuffs;
            }
        }

        /// <summary>
        /// Monsters, Npcs and Projectiles all reuse UnitInfo2 under tags 19, 20 and 21, so a unit's
        /// category comes only from which list it is in.
        /// </summary>
        private readonly List<UnitInfo2> _monsters = new List<UnitInfo2>();

        [ProtoMember(19, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UnitInfo2> Monsters
        {
            get
            {
                return this._monsters;
            }
        }

        private readonly List<UnitInfo2> _npcs = new List<UnitInfo2>();

        [ProtoMember(20, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UnitInfo2> Npcs
        {
            get
            {
                return this._npcs;
            }
        }

        private readonly List<UnitInfo2> _projectiles = new List<UnitInfo2>();

        [ProtoMember(21, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UnitInfo2> Projectiles
        {
            get
            {
                return this._projectiles;
            }
        }

        /// <summary>
        /// Tag 22 with wire type 0 gives the key (22 &lt;&lt; 3) = 176, written as 0xB0 0x01.
        /// </summary>
        private ulong _tick;
        [ProtoMember(22, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Tick
        {
            get
            {
                return this._tick;
            }
            set
            {
                this._tick = value;
            }
        }

        /// <summary>
        /// Signed, so a negative score is sent as a ten-byte varint.
        /// </summary>
        private int _score;
        [ProtoMember(23, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get
            {
                return this._score;
            }
            set
            {
                this._score = value;
            }
        }

        /// <summary>
        /// Required bool, sent even when false.
        /// </summary>
        private bool _victory;
        [ProtoMember(24, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Victory
        {
            get
            {
                return this._victory;
            }
            set
            {
                this._victory = value;
            }
        }

        /// <summary>
        /// Lives is a plain int with no lower bound here.
        /// </summary>
        private int _lives;
        [ProtoMember(25, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Lives
        {
            get
            {
                return this._lives;
            }
            set
            {
                this._lives = value;
            }
        }

        /// <summary>
        /// Hardcore and Victory use the default bool format, one varint byte for the value after a
        /// two-byte key.
        /// </summary>
        private bool _hardcore;
        [ProtoMember(26, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Hardcore
        {
            get
            {
                return this._hardcore;
            }
            set
            {
                this._hardcore = value;
            }
        }

        /// <summary>
        /// The highest tag in this message; a reader that meets a higher one keeps it in the
        /// extension object below.
        /// </summary>
        private int _difficulty;
        [ProtoMember(27, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Difficulty
        {
            get
            {
                return this._difficulty;
            }
            set
            {
                this._difficulty = value;
            }
        }

        /// <summary>
        /// Keeps fields with unknown tags so a WorldState read from a peer can be re-sent without
        /// losing them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// A kind and an amount as two required ints; used by WorldState buffs and debuffs and by
    /// UnitInfo2.
    /// </summary>
    [ProtoContract]
    public sealed class Effect : IExtensible
    {

        /// <summary>
        /// The meaning of each Kind value is not given in this class; it is sent as a plain varint.
        /// </summary>
        private int _kind;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Kind
        {
            get
            {
                return this._kind;
            }
            set
            {
                this._kind = value;
            }
        }

        /// <summary>
        /// Signed, so negative amounts are representable.
        /// </summary>
        private int _amount;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Amount
        {
            get
            {
                return this._amount;
            }
            set
            {
                this._amount = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Describes one unit with an id, grid coordinates, alive flag, health, effects and team;
    /// nested inside WorldState and BattleReport, it puts Effect records two levels deep.
    /// </summary>
    [ProtoContract]
    public sealed class UnitInfo2 : IExtensible
    {

        private ulong _unitId;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UnitId
        {
            get
            {
                return this._unitId;
            }
            set
            {
                this._unitId = value;
            }
        }

        /// <summary>
        /// Signed coordinates; negative positions encode as ten-byte varints.
        /// </summary>
        private int _posX;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PosX
        {
            get
            {
                return this._posX;
            }
            set
            {
                this._posX = value;
            }
        }

        private int _posY;
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PosY
        {
            get
            {
                return this._posY;
            }
            set
            {
                this._posY = value;
            }
        }

        /// <summary>
        /// Required bool at tag 4, so a dead unit still sends 20 00.
        /// </summary>
        private bool _isAlive;
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsAlive
        {
            get
            {
                return this._isAlive;
            }
            set
            {
                this._isAlive = value;
            }
        }

        private int _health;
        [ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Health
        {
            get
            {
                return this._health;
            }
            set
            {
                this._health = value;
            }
        }

        /// <summary>
        /// Readonly Effect list under tag 6, never null; protobuf-net appends decoded effects to
        /// it.
        /// </summary>
        private readonly List<Effect> _effects = new List<Effect>();

        [ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Effect> Effects
        {
            get
            {
                return this._effects;
            }
        }

        /// <summary>
        /// Team comes after the list in tag order; on the wire, fields are matched by tag, so their
        /// order in the byte stream does not decide which property they fill.
        /// </summary>
        private int _team;
        [ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Team
        {
            get
            {
                return this._team;
            }
            set
            {
                this._team = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// A column and row pair as two required ints; a position of column 3, row 4 encodes as 08 03
    /// 10 04.
    /// </summary>
    [ProtoContract]
    public sealed class GridPosition : IExtensible
    {

        private int _column;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Column
        {
            get
            {
                return this._column;
            }
            set
            {
                this._column = value;
            }
        }

        private int _row;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Row
        {
            get
            {
                return this._row;
            }
            set
            {
                this._row = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Combines a GameProtocol.RET result, battle id, round and winner with four repeated nested
    /// record lists under tags 3, 4, 7 and 8.
    /// </summary>
    [ProtoContract]
    public sealed class BattleReport : IExtensible
    {

        private GameProtocol.RET _result;
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        /// <summary>
        /// Tag 2, key byte 0x10.
        /// </summary>
        private int _battleId;
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BattleId
        {
            get
            {
                return this._battleId;
            }
            set
            {
                this._battleId = value;
            }
        }

        /// <summary>
        /// The property name Events and element type GuildMember differ, but only tag 3 binds wire
        /// records to this list; each element is a length-delimited record with key 0x1A.
        /// </summary>
        private readonly List<GuildMember> _events = new List<GuildMember>();

        [ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildMember> Events
        {
            get
            {
                return this._events;
            }
        }

        /// <summary>
        /// Repeated Dimensions2 records under tag 4, key 0x22; empty lists emit nothing.
        /// </summary>
        private readonly List<Dimensions2> _rewards = new List<Dimensions2>();

        [ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Dimensions2> Rewards
        {
            get
            {
                return this._rewards;
            }
        }

        private int _round;
        [ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Round
        {
            get
            {
                return this._round;
            }
            set
            {
                this._round = value;
            }
        }

        /// <summary>
        /// Winner is a plain int; what each number stands for is not defined in this class.
        /// </summary>
        private int _winner;
        [ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Winner
        {
            get
            {
                return this._winner;
            }
            set
            {
                this._winner = value;
            }
        }

        /// <summary>
        /// Repeated UnitInfo2 records under tag 7, each carrying its own nested Effect list.
        /// </summary>
        private readonly List<UnitInfo2> _units = new List<UnitInfo2>();

        [ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UnitInfo2> Units
        {
            get
            {
                return this._units;
            }
        }

        /// <summary>
        /// Repeated GridPosition records under tag 8, key 0x42; this class does not pair them with
        /// Units by index.
        /// </summary>
        private readonly List<GridPosition> _positions = new List<GridPosition>();

        [ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GridPosition> Positions
        {
            get
            {
                return this._positions;
            }
        }

        /// <summary>
        /// Holds any tags beyond 1 to 8 that a reader encounters, so they survive a re-send.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
