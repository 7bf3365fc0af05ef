/*
 * Defines the messages that protobuf-net turns into and out of Protocol Buffers bytes. Each sealed
 * class is one message, and the ProtoMember tag numbers, not the property names or their order in
 * the source, decide which field a value belongs to on the wire. Scalars are private fields behind
 * plain get/set properties. Repeated fields are read-only List properties over lists created with
 * the object, so deserializing adds to them and callers fill them with Add. Every class implements
 * IExtensible through an extension object that is created when first needed. That object keeps
 * fields whose tags the class does not declare, so they survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameMessages
{
    /// <summary>
    /// Roster message with five required int scalars under tags 1–5 and repeated TeamMember entries
    /// under tag 6. IsRequired makes even an all-zero roster write ten bytes of scalars: 08 00 10
    /// 00 18 00 20 00 28 00.
    /// </summary>
    [ProtoContract()]
    public sealed class TeamRoster2 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 with TwosComplement is a plain varint. TeamId = 5 goes out as key 0x08 then 0x05,
        /// and TeamId = 300 needs two value bytes, AC 02.
        /// </summary>
        private int teamId;
        /// <summary>
        /// TwosComplement does not zigzag-encode, so negative values are expensive. Score = -1
        /// costs key 0x10 plus ten bytes: nine 0xFF and a closing 0x01.
        /// </summary>
        private int score;
        private int rank;
        private int level;
        private int seasonId;
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. After that it
        /// holds any fields read for this roster under tags the class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and created here, so Members is never null. Deserializing adds each decoded
        /// element to this list. An empty list writes nothing at all for tag 6.
        /// </summary>
        private readonly List<TeamMember> members = new List<TeamMember>();

        /// <summary>
        /// protobuf-net calls this parameterless constructor to build the instance before it sets
        /// any fields. That also runs the list initializers above.
        /// </summary>
        public TeamRoster2()
        {
        }

        /// <summary>
        /// IsRequired makes the serializer write this field even when it holds 0. Without it, a
        /// zero TeamId would be left out, and the reader would get the default only because the
        /// field is missing.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TeamId
        {
            get { return this.teamId; }
            set { this.teamId = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return this.score; }
            set { this.score = value; }
        }
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return this.rank; }
            set { this.rank = value; }
        }
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return this.level; }
            set { this.level = value; }
        }
        [ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SeasonId
        {
            get { return this.seasonId; }
            set { this.seasonId = value; }
        }
        /// <summary>
        /// Repeated messages are written unpacked. Each TeamMember becomes its own record: key 0x32
        /// (tag 6, length-delimited), then its byte length, then its body. Three members mean three
        /// such records, in list order.
        /// </summary>
        [ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TeamMember> Members
        {
            get { return this.members; }
        }

        /// <summary>
        /// An explicit interface implementation, so it can only be reached through an IExtensible
        /// reference. Extensible.GetExtensionObject assigns the field through ref when
        /// createIfMissing is true and none exists. If createIfMissing is false and none exists, it
        /// returns null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Element type of TeamRoster2.Members. Its tags 1–3 do not clash with the outer roster's
        /// tags, because each member is encoded inside its own length-delimited body.
        /// </summary>
        [ProtoContract()]
        public sealed class TeamMember : global::ProtoBuf.IExtensible
        {
            private int playerId;
            private int power;
            /// <summary>
            /// A plain int with no range check. Nothing in these classes ties Slot to the member's
            /// position in the Members list.
            /// </summary>
            private int slot;
            /// <summary>
            /// Each TeamMember instance has its own extension store. Unknown fields stay attached
            /// to the element they were read with, not to the roster.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;

            public TeamMember()
            {
            }

            [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int PlayerId
            {
                get { return this.playerId; }
                set { this.playerId = value; }
            }
            [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Power
            {
                get { return this.power; }
                set { this.power = value; }
            }
            [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Slot
            {
                get { return this.slot; }
                set { this.slot = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }

    /// <summary>
    /// Reply with a GameProtocol.RET under tag 1 and four required ints under tags 2–5. The enum is
    /// written as its integer value in the same varint form as the ints.
    /// </summary>
    [ProtoContract()]
    public sealed class ActionResult4 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds the enum's zero value until set. Because of IsRequired, that zero is still written
        /// as 08 00.
        /// </summary>
        private GameProtocol.RET result;
        /// <summary>
        /// Code, Detail, Extra and Flags are independent ints. Nothing here checks them against
        /// Result or against each other.
        /// </summary>
        private int code;
        private int detail;
        private int extra;
        private int flags;
        private global::ProtoBuf.IExtension extensionObject;

        public ActionResult4()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return this.result; }
            set { this.result = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Code
        {
            get { return this.code; }
            set { this.code = value; }
        }
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Detail
        {
            get { return this.detail; }
            set { this.detail = value; }
        }
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Extra
        {
            get { return this.extra; }
            set { this.extra = value; }
        }
        [ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Flags
        {
            get { return this.flags; }
            set { this.flags = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs an unsigned 64-bit id with a name. A ulong varint takes one byte for ids below 128 and
    /// up to ten bytes, the most being for ulong.MaxValue.
    /// </summary>
    [ProtoContract()]
    public sealed class AccountInfo : global::ProtoBuf.IExtensible
    {
        private ulong accountId;
        /// <summary>
        /// Null until set. The string is written as UTF-8 behind a length prefix under key 0x12, so
        /// "abc" becomes 12 03 61 62 63.
        /// </summary>
        private string accountName;
        private global::ProtoBuf.IExtension extensionObject;

        public AccountInfo()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong AccountId
        {
            get { return this.accountId; }
            set { this.accountId = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccountName
        {
            get { return this.accountName; }
            set { this.accountName = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries one required signed 32-bit value. Timestamp cannot hold anything above 2147483647
    /// (int.MaxValue), and a negative value costs ten bytes on the wire.
    /// </summary>
    [ProtoContract()]
    public sealed class ServerTime : global::ProtoBuf.IExtensible
    {
        private int timestamp;
        private global::ProtoBuf.IExtension extensionObject;

        public ServerTime()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Timestamp
        {
            get { return this.timestamp; }
            set { this.timestamp = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply with a RET under tag 1 and an int ErrorCode under tag 2. If these bytes are decoded as
    /// a type that declares only tag 1, ErrorCode ends up in that type's extension object rather
    /// than being dropped.
    /// </summary>
    [ProtoContract()]
    public sealed class ErrorReply2 : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET result;
        /// <summary>
        /// Required, so an ErrorCode of 0 is still sent as 10 00. A reader therefore sees the field
        /// even when it is zero.
        /// </summary>
        private int errorCode;
        private global::ProtoBuf.IExtension extensionObject;

        public ErrorReply2()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return this.result; }
            set { this.result = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Has nothing but a repeated InventoryItem list under tag 1. An empty inventory serializes to
    /// zero bytes and decodes back to an empty, non-null Entries list.
    /// </summary>
    [ProtoContract()]
    public sealed class InventoryList : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Elements are added in the order they are read, so Entries keeps the sender's order.
        /// </summary>
        private readonly List<InventoryItem> entries = new List<InventoryItem>();

        public InventoryList()
        {
        }

        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<InventoryItem> Entries
        {
            get { return this.entries; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Element of InventoryList.Entries, with four required ints under tags 1–4. Nothing here
        /// checks Quantity or Durability for negative numbers or ties SlotIndex to the item's place
        /// in the list.
        /// </summary>
        [ProtoContract()]
        public sealed class InventoryItem : global::ProtoBuf.IExtensible
        {
            private int itemId;
            private int quantity;
            private int slotIndex;
            private int durability;
            private global::ProtoBuf.IExtension extensionObject;

            public InventoryItem()
            {
            }

            [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int ItemId
            {
                get { return this.itemId; }
                set { this.itemId = value; }
            }
            [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Quantity
            {
                get { return this.quantity; }
                set { this.quantity = value; }
            }
            [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int SlotIndex
            {
                get { return this.slotIndex; }
                set { this.slotIndex = value; }
            }
            [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Durability
            {
                get { return this.durability; }
                set { this.durability = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }

    /// <summary>
    /// Has a single required RET under tag 1. With the enum's zero value, the whole message is two
    /// bytes, 08 00.
    /// </summary>
    [ProtoContract()]
    public sealed class StatusReply3 : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET status;
        private global::ProtoBuf.IExtension extensionObject;

        public StatusReply3()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Login request with three strings, an int, a bool and another int, all required. The strings
    /// are null until assigned. The class neither validates nor transforms any field: what a caller
    /// assigns is what gets encoded.
    /// </summary>
    [ProtoContract()]
    public sealed class LoginRequest : global::ProtoBuf.IExtensible
    {
        private string username;
        private string password;
        /// <summary>
        /// Like Username and Password, DeviceId is a length-prefixed UTF-8 string. Its prefix
        /// counts bytes, not characters.
        /// </summary>
        private string deviceId;
        /// <summary>
        /// ClientVersion and Platform are plain varint ints. Nothing here compares them with any
        /// expected value.
        /// </summary>
        private int clientVersion;
        /// <summary>
        /// A bool is encoded as a one-byte varint, 0 or 1. With IsRequired, false still costs two
        /// bytes for tag 5: 28 00.
        /// </summary>
        private bool isGuest;
        private int platform;
        private global::ProtoBuf.IExtension extensionObject;

        public LoginRequest()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Username
        {
            get { return this.username; }
            set { this.username = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string DeviceId
        {
            get { return this.deviceId; }
            set { this.deviceId = value; }
        }
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClientVersion
        {
            get { return this.clientVersion; }
            set { this.clientVersion = value; }
        }
        [ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsGuest
        {
            get { return this.isGuest; }
            set { this.isGuest = value; }
        }
        [ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Platform
        {
            get { return this.platform; }
            set { this.platform = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries only a RET result under tag 1, the same wire shape as StatusReply3. The bytes alone
    /// cannot say which of the two was sent, so the receiver must already know which type to
    /// decode.
    /// </summary>
    [ProtoContract()]
    public sealed class LogoutReply : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET result;
        private global::ProtoBuf.IExtension extensionObject;

        public LogoutReply()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return this.result; }
            set { this.result = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Player figures: four required ints under tags 1–4 and a required bool under tag 5. It is
    /// also the element type of ChannelState.Players, where each entry is written as its own nested
    /// record.
    /// </summary>
    [ProtoContract()]
    public sealed class PlayerStats2 : global::ProtoBuf.IExtensible
    {
        private int level;
        /// <summary>
        /// Experience is a signed int like the other stats. Values past 2147483647 cannot be
        /// stored, and negative values take ten bytes.
        /// </summary>
        private int experience;
        private int health;
        private int attack;
        private bool isOnline;
        private global::ProtoBuf.IExtension extensionObject;

        public PlayerStats2()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return this.level; }
            set { this.level = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Experience
        {
            get { return this.experience; }
            set { this.experience = value; }
        }
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Health
        {
            get { return this.health; }
            set { this.health = value; }
        }
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Attack
        {
            get { return this.attack; }
            set { this.attack = value; }
        }
        [ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsOnline
        {
            get { return this.isOnline; }
            set { this.isOnline = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Declares no fields, so a new instance serializes to zero bytes. Only fields kept in its
    /// extension object from an earlier read would be written back out.
    /// </summary>
    [ProtoContract()]
    public sealed class HeartbeatNotice : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public HeartbeatNotice()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A RET status under tag 1 and a repeated PlayerStats2 list under tag 2. A channel with three
    /// players writes the status record and then three records, each with key 0x12 and its own
    /// length.
    /// </summary>
    [ProtoContract()]
    public sealed class ChannelState : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET status;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly, so Players is never null. Clearing it before reuse keeps old entries from
        /// being sent again.
        /// </summary>
        private readonly List<PlayerStats2> players = new List<PlayerStats2>();

        public ChannelState()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
        [ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PlayerStats2> Players
        {
            get { return this.players; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A sender id and a text. Text is length-prefixed UTF-8, so the prefix counts bytes: a
    /// two-letter string "éé" has prefix 04 because each letter takes two bytes.
    /// </summary>
    [ProtoContract()]
    public sealed class ChatMessage : global::ProtoBuf.IExtensible
    {
        private int senderId;
        private string text;
        private global::ProtoBuf.IExtension extensionObject;

        public ChatMessage()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SenderId
        {
            get { return this.senderId; }
            set { this.senderId = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds a RET status, a trade id, two amounts and one nested PlayerProfile2 under tag 3. The
    /// nested message is written as key 0x1A, then its encoded length, then its own fields.
    /// </summary>
    [ProtoContract()]
    public sealed class TradeOffer : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET status;
        private int tradeId;
        /// <summary>
        /// Null until assigned. The setter stores the reference as given, so later changes to that
        /// PlayerProfile2 object show up when this offer is serialized.
        /// </summary>
        private PlayerProfile2 offer;
        /// <summary>
        /// GoldAmount and ItemCount are separate signed ints. Nothing here keeps either
        /// non-negative or links ItemCount to any list.
        /// </summary>
        private int goldAmount;
        private int itemCount;
        private global::ProtoBuf.IExtension extensionObject;

        public TradeOffer()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TradeId
        {
            get { return this.tradeId; }
            set { this.tradeId = value; }
        }
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlayerProfile2 Offer
        {
            get { return this.offer; }
            set { this.offer = value; }
        }
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GoldAmount
        {
            get { return this.goldAmount; }
            set { this.goldAmount = value; }
        }
        [ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemCount
        {
            get { return this.itemCount; }
            set { this.itemCount = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries one required ulong under tag 1. A token of 0 is still written as 08 00 because of
    /// IsRequired.
    /// </summary>
    [ProtoContract()]
    public sealed class SessionToken : global::ProtoBuf.IExtensible
    {
        private ulong token;
        private global::ProtoBuf.IExtension extensionObject;

        public SessionToken()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Token
        {
            get { return this.token; }
            set { this.token = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Outcome is a RET value, and the other three fields are plain required ints. Nothing here
    /// relates Damage, Turns and Reward to one another or to Outcome.
    /// </summary>
    [ProtoContract()]
    public sealed class BattleResult3 : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET outcome;
        private int damage;
        private int turns;
        private int reward;
        private global::ProtoBuf.IExtension extensionObject;

        public BattleResult3()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Outcome
        {
            get { return this.outcome; }
            set { this.outcome = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Damage
        {
            get { return this.damage; }
            set { this.damage = value; }
        }
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Turns
        {
            get { return this.turns; }
            set { this.turns = value; }
        }
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Reward
        {
            get { return this.reward; }
            set { this.reward = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Has no fields, like HeartbeatNotice. A new instance of either serializes to the same zero
    /// bytes, so the bytes cannot tell them apart.
    /// </summary>
    [ProtoContract()]
    public sealed class PingRequest2 : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public PingRequest2()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A RET status plus a nested PlayerProfile2 under tag 2, whose record starts with key 0x12.
    /// </summary>
    [ProtoContract()]
    public sealed class MoveOrder : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET status;
        /// <summary>
        /// Null until set. The setter keeps the given reference rather than a copy of the object.
        /// </summary>
        private PlayerProfile2 target;
        private global::ProtoBuf.IExtension extensionObject;

        public MoveOrder()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlayerProfile2 Target
        {
            get { return this.target; }
            set { this.target = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// World state with tags 1–12, where scalars and four repeated lists alternate. protobuf-net
    /// writes fields in tag order, so on the wire the order is IsOpen, IsPvp, Weather, Quests,
    /// Achievements, MapId, Tick, Shops, HasBoss, Skills, IsNight, Population, however the fields
    /// are declared below.
    /// </summary>
    [ProtoContract()]
    public sealed class WorldSnapshot : global::ProtoBuf.IExtensible
    {
        private bool isOpen;
        private bool isPvp;
        private int weather;
        private int mapId;
        private int tick;
        private bool hasBoss;
        private bool isNight;
        private int population;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Quests holds ServerTimeSync elements, Achievements holds ItemEntry and Shops holds
        /// CharacterStats. Only each list's element type and tag decide how its entries are
        /// encoded.
        /// </summary>
        private readonly List<ServerTimeSync> quests = new List<ServerTimeSync>();
        private readonly List<ItemEntry> achievements = new List<ItemEntry>();
        private readonly List<CharacterStats> shops = new List<CharacterStats>();
        /// <summary>
        /// All four lists are readonly and start empty. An empty list adds no bytes, while each
        /// element adds a separate record.
        /// </summary>
        private readonly List<UnitInfo2> skills = new List<UnitInfo2>();

        public WorldSnapshot()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsOpen
        {
            get { return this.isOpen; }
            set { this.isOpen = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsPvp
        {
            get { return this.isPvp; }
            set { this.isPvp = value; }
        }
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Weather
        {
            get { return this.weather; }
            set { this.weather = value; }
        }
        [ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ServerTimeSync> Quests
        {
            get { return this.quests; }
        }
        [ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemEntry> Achievements
        {
            get { return this.achievements; }
        }
        /// <summary>
        /// MapId keeps tag 6 even though it comes after two lists. Renumbering it would break
        /// decoding by any peer that uses the current numbers.
        /// </summary>
        [ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MapId
        {
            get { return this.mapId; }
            set { this.mapId = value; }
        }
        [ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Tick
        {
            get { return this.tick; }
            set { this.tick = value; }
        }
        [ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CharacterStats> Shops
        {
            get { return this.shops; }
        }
        [ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool HasBoss
        {
            get { return this.hasBoss; }
            set { this.hasBoss = value; }
        }
        /// <summary>
        /// Each UnitInfo2 entry goes out under key 0x52, which is tag 10 with the length-delimited
        /// wire type.
        /// </summary>
        [ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UnitInfo2> Skills
        {
            get { return this.skills; }
        }
        [ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsNight
        {
            get { return this.isNight; }
            set { this.isNight = value; }
        }
        [ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Population
        {
            get { return this.population; }
            set { this.population = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Guild member entry with a ulong id and two ints. It is the element type of both
    /// GuildInfo2.Members and GuildSnapshot.Members, so changing its tags changes both messages.
    /// </summary>
    [ProtoContract()]
    public sealed class GuildMember : global::ProtoBuf.IExtensible
    {
        private ulong playerId;
        private int rank;
        /// <summary>
        /// JoinDay is a signed int with no range check. A negative value encodes in ten bytes.
        /// </summary>
        private int joinDay;
        private global::ProtoBuf.IExtension extensionObject;

        public GuildMember()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
            get { return this.playerId; }
            set { this.playerId = value; }
        }
        [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return this.rank; }
            set { this.rank = value; }
        }
        [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int JoinDay
        {
            get { return this.joinDay; }
            set { this.joinDay = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Guild message with a RET status, a level, a nested Attributes scene and four repeated lists.
    /// Tag 5 is not declared, so a field 5 from a sender is kept in the extension object instead of
    /// being mapped to a property.
    /// </summary>
    [ProtoContract()]
    public sealed class GuildInfo2 : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET status;
        private int level;
        /// <summary>
        /// Null until set. Because Scene is required, callers set it before serializing so that tag
        /// 7 carries a value.
        /// </summary>
        private Attributes scene;
        private global::ProtoBuf.IExtension extensionObject;
        private readonly List<GuildMember> members = new List<GuildMember>();
        private readonly List<Dimensions2> items = new List<Dimensions2>();
        /// <summary>
        /// The same UnitInfo2 element type is used for WorldSnapshot.Skills and
        /// GuildSnapshot.Skills, under a different tag in each message.
        /// </summary>
        private readonly List<UnitInfo2> skills = new List<UnitInfo2>();
        private readonly List<GridPosition> mails = new List<GridPosition>();

        public GuildInfo2()
        {
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
        [ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildMember> Members
        {
            get { return this.members; }
        }
        [ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Dimensions2> Items
        {
            get { return this.items; }
        }
        [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return this.level; }
            set { this.level = value; }
        }
        [ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UnitInfo2> Skills
        {
            get { return this.skills; }
        }
        [ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Attributes Scene
        {
            get { return this.scene; }
            set { this.scene = value; }
        }
        [ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GridPosition> Mails
        {
            get { return this.mails; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A larger guild message than GuildInfo2, sharing its tags 1–3 for Status, Members and Items.
    /// From tag 4 on the meanings split: tag 4 is an int Level there but a GuildRank list here, and
    /// tag 8 is Mails there but Gold here. The two types are therefore not interchangeable on the
    /// wire. Tags 5–7 are undeclared, and GuildRank and GuildEvent are nested element types.
    /// </summary>
    [ProtoContract()]
    public sealed class GuildSnapshot : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET status;
        private int gold;
        private int prestige;
        private int funds;
        private int wins;
        private int losses;
        private int rating;
        private Attributes scene;
        private global::ProtoBuf.IExtension extensionObject;
        private readonly List<GuildMember> members = new List<GuildMember>();
        private readonly List<Dimensions2> items = new List<Dimensions2>();
        private readonly List<GuildRank> ranks = new List<GuildRank>();
        private readonly List<UnitInfo2> skills = new List<UnitInfo2>();
        private readonly List<GridPosition> mails = new List<GridPosition>();
        /// <summary>
        /// Holds AchievementData, the class nested in PlayerProfile2. Each element is written as
        /// one nested record under tag 17, whose key takes two bytes, 8A 01.
        /// </summary>
        private readonly List<PlayerProfile2.AchievementData> badges = new List<PlayerProfile2.AchievementData>();
        /// <summary>
        /// Holds PlayerProfile elements, not PlayerProfile2. These are different types, so objects
        /// of one cannot be added to this list in place of the other.
        /// </summary>
        private readonly List<PlayerProfile> buffs = new List<PlayerProfile>();
        private readonly List<GuildEvent> events = new List<GuildEvent>();

        public GuildSnapshot()
        {
        }

        /// <summary>
        /// Element of Ranks: a ulong RankId and two ints under its own tags 1–3, encoded inside
        /// each Ranks record.
        /// </summary>
        [ProtoContract()]
        public sealed class GuildRank : global::ProtoBuf.IExtensible
        {
            private ulong rankId;
            private int position;
            private int points;
            private global::ProtoBuf.IExtension extensionObject;

            public GuildRank()
            {
            }

            [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong RankId
            {
                get { return this.rankId; }
                set { this.rankId = value; }
            }
            [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Position
            {
                get { return this.position; }
                set { this.position = value; }
            }
            [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Points
            {
                get { return this.points; }
                set { this.points = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Element of Events: an int id, an int start day, an unsigned duration and an int reward
        /// under tags 1–4.
        /// </summary>
        [ProtoContract()]
        public sealed class GuildEvent : global::ProtoBuf.IExtensible
        {
            private int eventId;
            private int startDay;
            /// <summary>
            /// Unsigned, so Duration cannot be negative and can hold values up to 4294967295. It is
            /// written as an ordinary varint.
            /// </summary>
            private uint duration;
            private int reward;
            private global::ProtoBuf.IExtension extensionObject;

            public GuildEvent()
            {
            }

            [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int EventId
            {
                get { return this.eventId; }
                set { this.eventId = value; }
            }
            [ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int StartDay
            {
                get { return this.startDay; }
                set { this.startDay = value; }
            }
            [ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Duration
            {
                get { return this.duration; }
                set { this.duration = value; }
            }
            [ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Reward
            {
                get { return this.reward; }
                set { this.reward = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }

        [ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
        [ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildMember> Members
        {
            get { return this.members; }
        }
        [ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Dimensions2> Items
        {
            get { return this.items; }
        }
        [ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildRank> Ranks
        {
            get { return this.ranks; }
        }
        /// <summary>
        /// The scalars resume at tag 8 after Ranks. Gold through Rating are one varint record each
        /// under tags 8 to 13, and all of them are written even when zero.
        /// </summary>
        [ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return this.gold; }
            set { this.gold = value; }
        }
        [ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Prestige
        {
            get { return this.prestige; }
            set { this.prestige = value; }
        }
        [ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Funds
        {
            get { return this.funds; }
            set { this.funds = value; }
        }
        [ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Wins
        {
            get { return this.wins; }
            set { this.wins = value; }
        }
        [ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Losses
        {
            get { return this.losses; }
            set { this.losses = value; }
        }
        [ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rating
        {
            get { return this.rating; }
            set { this.rating = value; }
        }
        [ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UnitInfo2> Skills
        {
            get { return this.skills; }
        }
        /// <summary>
        /// Required, like Scene in GuildInfo2, but under tag 15 here. The same Attributes type
        /// therefore arrives under different tags in the two messages.
        /// </summary>
        [ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Attributes Scene
        {
            get { return this.scene; }
            set { this.scene = value; }
        }
        /// <summary>
        /// Tags of 16 and above need a two-byte key. Each Mails entry starts with 82 01 (tag 16,
        /// length-delimited) before its length.
        /// </summary>
        [ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GridPosition> Mails
        {
            get { return this.mails; }
        }
        [ProtoMember(17, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PlayerProfile2.AchievementData> Badges
        {
            get { return this.badges; }
        }
        [ProtoMember(18, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PlayerProfile> Buffs
        {
            get { return this.buffs; }
        }
        /// <summary>
        /// Each GuildEvent is written under key 9A 01 (tag 19), then its length and body, in list
        /// order.
        /// </summary>
        [ProtoMember(19, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildEvent> Events
        {
            get { return this.events; }
        }

        /// <summary>
        /// Works as in every other class here. The ref argument lets the helper store a newly
        /// created extension in this instance's own field, so each message, including each nested
        /// element, keeps its own unknown fields.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
