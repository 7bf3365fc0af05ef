/*
 * Declares the game's protobuf-net message contracts. Each class is a plain data holder whose
 * members carry a fixed field number and wire format and no logic of their own. Data moves only
 * through protobuf-net: a serializer reads the ProtoMember attributes and writes each field under
 * its tag. On read it fills scalar properties through their setters and adds elements to the
 * existing lists, which are never replaced. Every class keeps a private extension slot through
 * IExtensible, so fields with tags it does not declare are kept and written back rather than
 * dropped. The wire contract lives in the tag numbers and member types: renaming members or
 * reordering declarations leaves it intact, while changing a number or a type does not.
 */
namespace GameMessages
{
  /// <summary>
  /// Tag numbers, not declaration order, identify each member: the lists use tags 2 to 4 and 11 to
  /// 15, and the integers use 5 to 10. protobuf-net writes fields in ascending tag order. On the
  /// wire, Result and the first three lists come first, then Round through Stamina, then Quests
  /// through Deltas.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class SyncResponse : global::ProtoBuf.IExtensible        
    {
        /// <summary>
        /// `new` on an enum type yields the value 0, whether or not RET names a member with that
        /// number. A SyncResponse whose Result is never assigned carries that 0.
        /// </summary>
        private GameProtocol.RET _result = new GameProtocol.RET();
    
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds the default, so a zero
        /// code still appears on the wire. The enum travels as the varint of its underlying number.
        /// Renaming GameProtocol.RET members is invisible to peers, but changing their
        /// numeric values is not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
          get { return _result; }
          set { _result = value; }
        }
        /// <summary>
        /// The list is readonly and exposed without a setter, so protobuf-net fills this same
        /// instance on read by appending each decoded GuildMember. Merging a second payload into an
        /// existing SyncResponse therefore adds to the entries already present instead of replacing
        /// them. Outgoing messages are built through Items.Add.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GuildMember> _items = new global::System.Collections.Generic.List<GuildMember>();
        /// <summary>
        /// The list is not packed, so each GuildMember is written as its own length-delimited tag-2
        /// record: three elements give three tag-2 records. An empty list writes nothing, so a
        /// reader sees the same bytes for an empty list and for one never touched.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildMember> Items
        {
            get { return _items; }
        }
              
        /// <summary>
        /// Repeated tag 3 of Dimensions2 records works the same way as Items. Elements are appended
        /// on read, each element is one record on write, and an empty list puts nothing on the
        /// wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Dimensions2> _skills = new global::System.Collections.Generic.List<Dimensions2>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Dimensions2> Skills
        {
            get { return _skills; }
        }
              
        /// <summary>
        /// Elements are of the nested Pickup type declared below. Each becomes one tag-4 record
        /// that holds Pickup's own tags 1 to 3 inside it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SyncResponse.Pickup> _pickups = new global::System.Collections.Generic.List<SyncResponse.Pickup>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SyncResponse.Pickup> Pickups
        {
            get { return _pickups; }
        }
              
        /// <summary>
        /// Tags skip from 4 to 11 here because 5 to 10 belong to the integer fields declared
        /// further down. A new field needs a number unused anywhere in this class, so check the
        /// whole class, not just the neighbouring declarations.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnitInfo2> _quests = new global::System.Collections.Generic.List<UnitInfo2>();
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnitInfo2> Quests
        {
            get { return _quests; }
        }
              
        /// <summary>
        /// The list holds GridPosition records under tag 12. Order is kept exactly as added or as
        /// read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GridPosition> _achievements = new global::System.Collections.Generic.List<GridPosition>();
        [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GridPosition> Achievements
        {
            get { return _achievements; }
        }
              
        /// <summary>
        /// The element type is AchievementData, nested inside PlayerProfile2. On the wire only that
        /// type's own member tags matter, not where it is declared.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlayerProfile2.AchievementData> _bonuses = new global::System.Collections.Generic.List<PlayerProfile2.AchievementData>();
        [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerProfile2.AchievementData> Bonuses
        {
            get { return _bonuses; }
        }
              
        /// <summary>
        /// Repeated tag 14 of PlayerProfile records, appended on read like the other lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlayerProfile> _mails = new global::System.Collections.Generic.List<PlayerProfile>();
        [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerProfile> Mails
        {
            get { return _mails; }
        }
              
        /// <summary>
        /// Each ResourceDelta is one tag-15 record. A payload that lists the same Kind twice yields
        /// two separate entries, because nothing here merges or checks them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SyncResponse.ResourceDelta> _deltas = new global::System.Collections.Generic.List<SyncResponse.ResourceDelta>();
        [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SyncResponse.ResourceDelta> Deltas
        {
            get { return _deltas; }
        }
              
        /// <summary>
        /// TwosComplement writes the plain varint of the value. Round = 1 takes one byte and 300
        /// takes two, while a negative value such as -1 is sign-extended to 64 bits and takes ten.
        /// IsRequired means a 0 is written as well.
        /// </summary>
        private int _round = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Round
        {
          get { return _round; }
          set { _round = value; }
        }
        /// <summary>
        /// Turn uses the same encoding as Round. Nothing in this class ties the two fields to each
        /// other.
        /// </summary>
        private int _turn = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Turn
        {
          get { return _turn; }
          set { _turn = value; }
        }
        /// <summary>
        /// Gold is a signed 32-bit value, so its range is -2,147,483,648 to 2,147,483,647. Nothing
        /// here guards against overflow when callers add to it.
        /// </summary>
        private int _gold = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
          get { return _gold; }
          set { _gold = value; }
        }
        /// <summary>
        /// Experience, Level and Stamina follow the same pattern: required, plain varint, zero
        /// written when unset. Output from this class therefore always contains tags 8, 9 and 10.
        /// </summary>
        private int _experience = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Experience
        {
          get { return _experience; }
          set { _experience = value; }
        }
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
          get { return _level; }
          set { _level = value; }
        }
        private int _stamina = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stamina
        {
          get { return _stamina; }
          set { _stamina = value; }
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare, captured on read and written back
        /// on write. A message from a peer with extra fields therefore survives a decode and
        /// re-encode. The slot stays null until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps this method off the class's public surface.
        /// Extensible.GetExtensionObject creates the store through the ref only when
        /// createIfMissing is true; otherwise it returns whatever the field holds, possibly null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                  
        /// <summary>
        /// Pickup is a message type of its own and is nested only for naming. Its tags restart at 1
        /// because each message has a separate tag space. Here it appears on the wire inside
        /// SyncResponse's tag-4 records.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public sealed class Pickup : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// A ulong with TwosComplement is an unsigned varint: ids below 128 take one byte,
                /// and the full 64-bit range takes up to ten.
                /// </summary>
                private ulong _itemId = default(ulong);
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public ulong ItemId
                {
                  get { return _itemId; }
                  set { _itemId = value; }
                }
                /// <summary>
                /// Count and Slot are signed ints. The serializer accepts a negative value at a
                /// cost of ten bytes, and nothing in this class restricts their range.
                /// </summary>
                private int _count = default(int);
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Count
                {
                  get { return _count; }
                  set { _count = value; }
                }
                private int _slot = default(int);
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Slot
                {
                  get { return _slot; }
                  set { _slot = value; }
                }

                /// <summary>
                /// Each nested class keeps its own extension slot, so unknown fields inside a
                /// Pickup record stay with that Pickup and not with the enclosing SyncResponse.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }

          /// <summary>
          /// ResourceDelta carries four required numbers. A record with all four at zero still
          /// encodes to eight bytes, a tag and a one-byte value each, plus the outer tag-15 header.
          /// </summary>
          [global::ProtoBuf.ProtoContract()]
          public sealed class ResourceDelta : global::ProtoBuf.IExtensible
            {
                private int _kind = default(int);
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Kind
                {
                  get { return _kind; }
                  set { _kind = value; }
                }
                /// <summary>
                /// Amount is signed, so a delta can be negative. With this format, -5 costs ten
                /// bytes where 5 costs one.
                /// </summary>
                private int _amount = default(int);
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Amount
                {
                  get { return _amount; }
                  set { _amount = value; }
                }
                /// <summary>
                /// As a uint with TwosComplement, Flags is the plain varint of the unsigned value.
                /// A value with the top bit set, 2^31 or more, takes five bytes rather than the ten
                /// a negative int would.
                /// </summary>
                private uint _flags = default(uint);
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public uint Flags
                {
                  get { return _flags; }
                  set { _flags = value; }
                }
                private int _source = default(int);
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Source
                {
                  get { return _source; }
                  set { _source = value; }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }

  }

  /// <summary>
  /// NoticeText holds one required string at tag 1, written as a length prefix followed by its
  /// UTF-8 bytes. An empty string costs just the tag and a zero length.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class NoticeText : global::ProtoBuf.IExtensible        
    {
        /// <summary>
        /// The field starts as null, not as an empty string. Reading Text before assigning it or
        /// decoding into it returns null.
        /// </summary>
        private string _text = default(string);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Text
        {
          get { return _text; }
          set { _text = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ResultReply pairs a ReplyCode with a RequestId. ReplyCode is nested, so code outside refers to
  /// it as ResultReply.ReplyCode, and it travels as its numeric value.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultReply : global::ProtoBuf.IExtensible        
    {
        /// <summary>
        /// `new ResultReply.ReplyCode()` gives the number 0, not Ok. Code keeps that number until
        /// it is assigned or decoded.
        /// </summary>
        private ResultReply.ReplyCode _code = new ResultReply.ReplyCode();
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResultReply.ReplyCode Code
        {
          get { return _code; }
          set { _code = value; }
        }
        /// <summary>
        /// RequestId is written as an unsigned varint. Nothing in this class generates, matches or
        /// checks it.
        /// </summary>
        private ulong _requestId = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong RequestId
        {
          get { return _requestId; }
          set { _requestId = value; }
        }
      
    /// <summary>
    /// The numbers, not the names, go over the wire. Ok = 1 is written as the single byte 0x01
    /// after the tag byte 0x08, so renumbering a member changes what peers read.
    /// </summary>
    public enum ReplyCode
    {
            
      Ok = 1,
      FAILED = 2,
      ALREADY = 3
    }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }

  /// <summary>
  /// Column has tag 1 and Row tag 2. Swapping the tag numbers would make peers using the current
  /// numbers read each coordinate into the other field.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class GridPosition2 : global::ProtoBuf.IExtensible        
    {
        private int _column = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Column
        {
          get { return _column; }
          set { _column = value; }
        }
        private int _row = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Row
        {
          get { return _row; }
          set { _row = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Amount and Price are signed ints. Item at tag 3 is a whole PlayerProfile2 message embedded as
  /// a length-delimited record, so its encoded size is written before its bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class MarketEntry : global::ProtoBuf.IExtensible        
    {
        private int _amount = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Amount
        {
          get { return _amount; }
          set { _amount = value; }
        }
        private int _price = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Price
        {
          get { return _price; }
          set { _price = value; }
        }
        /// <summary>
        /// Item defaults to null, unlike the value-type members, which always have a number to
        /// write. Code reading Item from a fresh instance must handle null.
        /// </summary>
        private PlayerProfile2 _item = default(PlayerProfile2);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlayerProfile2 Item
        {
          get { return _item; }
          set { _item = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// TimeSync carries a single unsigned 64-bit number. Nothing here fixes its unit or epoch.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class TimeSync : global::ProtoBuf.IExtensible        
    {
        private ulong _serverTime = default(ulong);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ServerTime
        {
          get { return _serverTime; }
          set { _serverTime = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// PlayerStatus starts with the same GameProtocol.RET status under tag 1 that SyncResponse,
  /// ActionResult and StatusReply use. It then adds a ulong player id and two signed ints.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerStatus : global::ProtoBuf.IExtensible        
    {
        /// <summary>
        /// `new` on the enum gives 0 here too, so Status is 0 until assigned.
        /// </summary>
        private GameProtocol.RET _status = new GameProtocol.RET();
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Status
        {
          get { return _status; }
          set { _status = value; }
        }
        private ulong _playerId = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
          get { return _playerId; }
          set { _playerId = value; }
        }
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
          get { return _level; }
          set { _level = value; }
        }
        private int _score = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
          get { return _score; }
          set { _score = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// AckMessage declares no fields, so serializing a fresh instance produces zero bytes. Content
  /// can come only from unknown fields held in the extension slot after a read.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class AckMessage : global::ProtoBuf.IExtensible        
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// EntryList carries Key/Value pairs as repeated tag-1 records, in the order they were added or
  /// read. Nothing rejects two entries with the same Key, so building a dictionary from Entries
  /// needs a rule for duplicates.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EntryList : global::ProtoBuf.IExtensible        
    {
        private readonly global::System.Collections.Generic.List<EntryList.Entry> _entries = new global::System.Collections.Generic.List<EntryList.Entry>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EntryList.Entry> Entries
        {
            get { return _entries; }
        }
              
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Key and Value are both required signed ints, so each record is always two varints with
        /// their tags. For example, Key 3 and Value 5 encode as 08 03 10 05, four bytes inside the
        /// outer record.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public sealed class Entry : global::ProtoBuf.IExtensible
            {
                private int _key = default(int);
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Key
                {
                  get { return _key; }
                  set { _key = value; }
                }
                private int _value = default(int);
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Value
                {
                  get { return _value; }
                  set { _value = value; }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }

  }

  /// <summary>
  /// Participants is declared first but numbered 5, between Score (4) and Rank (6). Output follows
  /// the numbers, so the id list is written after Score and before Rank.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class BattleRecord : global::ProtoBuf.IExtensible        
    {
        private readonly global::System.Collections.Generic.List<ulong> _participants = new global::System.Collections.Generic.List<ulong>();
        /// <summary>
        /// The list is not packed, so each participant id is its own tag-5 varint: two ids give two
        /// tag-5 entries. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> Participants
        {
            get { return _participants; }
        }
              
        private int _seat = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Seat
        {
          get { return _seat; }
          set { _seat = value; }
        }
        /// <summary>
        /// Token is an unsigned varint. Nothing in this class derives it from or checks it against
        /// the other fields.
        /// </summary>
        private ulong _token = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Token
        {
          get { return _token; }
          set { _token = value; }
        }
        private int _turns = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Turns
        {
          get { return _turns; }
          set { _turns = value; }
        }
        private int _score = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
          get { return _score; }
          set { _score = value; }
        }
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
          get { return _rank; }
          set { _rank = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// AuctionListing has nine required members. Detail at tag 6 is an embedded BattleConfig message;
  /// the rest are varints, with IsSold written as 0 or 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class AuctionListing : global::ProtoBuf.IExtensible        
    {
        private int _index = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
          get { return _index; }
          set { _index = value; }
        }
        private ulong _sellerId = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong SellerId
        {
          get { return _sellerId; }
          set { _sellerId = value; }
        }
        private int _count = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
          get { return _count; }
          set { _count = value; }
        }
        /// <summary>
        /// BuyoutPrice is a ulong, while Count beside it is a signed int, so arithmetic combining
        /// the two needs an explicit conversion.
        /// </summary>
        private ulong _buyoutPrice = default(ulong);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong BuyoutPrice
        {
          get { return _buyoutPrice; }
          set { _buyoutPrice = value; }
        }
        /// <summary>
        /// ExpiresAt is a ulong with no unit fixed here, like TimeSync.ServerTime.
        /// </summary>
        private ulong _expiresAt = default(ulong);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ExpiresAt
        {
          get { return _expiresAt; }
          set { _expiresAt = value; }
        }
        /// <summary>
        /// Detail starts as null. Code reading Detail from a fresh instance must handle null.
        /// </summary>
        private BattleConfig _detail = default(BattleConfig);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleConfig Detail
        {
          get { return _detail; }
          set { _detail = value; }
        }
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
          get { return _level; }
          set { _level = value; }
        }
        private int _stars = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stars
        {
          get { return _stars; }
          set { _stars = value; }
        }
        /// <summary>
        /// A bool with the Default format is a varint 0 or 1. Because the field is required, false
        /// is written too, costing two bytes with its tag.
        /// </summary>
        private bool _isSold = default(bool);
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsSold
        {
          get { return _isSold; }
          set { _isSold = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// UserId and GuildId are ulong here, while GuildRoster.GuildId is an int, so copying between
  /// them needs an explicit conversion that narrows in one direction.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class CharacterBrief : global::ProtoBuf.IExtensible        
    {
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
          get { return _level; }
          set { _level = value; }
        }
        private ulong _userId = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UserId
        {
          get { return _userId; }
          set { _userId = value; }
        }
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
          get { return _rank; }
          set { _rank = value; }
        }
        private ulong _guildId = default(ulong);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong GuildId
        {
          get { return _guildId; }
          set { _guildId = value; }
        }
        private int _power = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Power
        {
          get { return _power; }
          set { _power = value; }
        }
        /// <summary>
        /// IsOnline is a required bool, so it always appears on the wire, as 0 or 1.
        /// </summary>
        private bool _isOnline = default(bool);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsOnline
        {
          get { return _isOnline; }
          set { _isOnline = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Like MarketEntry, ItemGrant embeds a PlayerProfile2 at tag 3. Here it sits alongside a target
  /// id, a count and an IsBound flag.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemGrant : global::ProtoBuf.IExtensible        
    {
        private int _index = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
          get { return _index; }
          set { _index = value; }
        }
        private ulong _targetId = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong TargetId
        {
          get { return _targetId; }
          set { _targetId = value; }
        }
        /// <summary>
        /// Item starts as null, as in MarketEntry, until assigned or decoded.
        /// </summary>
        private PlayerProfile2 _item = default(PlayerProfile2);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlayerProfile2 Item
        {
          get { return _item; }
          set { _item = value; }
        }
        private int _count = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
          get { return _count; }
          set { _count = value; }
        }
        private bool _isBound = default(bool);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsBound
        {
          get { return _isBound; }
          set { _isBound = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// LevelNotice carries one signed int, which encodes to two bytes for any level from 0 to 127.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class LevelNotice : global::ProtoBuf.IExtensible        
    {
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
          get { return _level; }
          set { _level = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// StatusReply carries only a GameProtocol.RET status. Because the field is required, even the
  /// value 0 encodes to two bytes, 08 00.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class StatusReply : global::ProtoBuf.IExtensible        
    {
        private GameProtocol.RET _status = new GameProtocol.RET();
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Status
        {
          get { return _status; }
          set { _status = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Members has tag 3 although it is declared first, so it is written after GuildId and LeaderId.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class GuildRoster : global::ProtoBuf.IExtensible        
    {
        private readonly global::System.Collections.Generic.List<GuildRoster.Member> _members = new global::System.Collections.Generic.List<GuildRoster.Member>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildRoster.Member> Members
        {
            get { return _members; }
        }
              
        /// <summary>
        /// GuildId is a signed int here, unlike the ulong GuildId in CharacterBrief.
        /// </summary>
        private int _guildId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildId
        {
          get { return _guildId; }
          set { _guildId = value; }
        }
        private ulong _leaderId = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong LeaderId
        {
          get { return _leaderId; }
          set { _leaderId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Each member is only a name string. A roster of three members writes three tag-3 records,
        /// each wrapping one tag-1 string.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public sealed class Member : global::ProtoBuf.IExtensible
            {
                private string _name = default(string);
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string Name
                {
                  get { return _name; }
                  set { _name = value; }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }

  }

  /// <summary>
  /// Friends has tag 1 and is followed by Version and UpdatedAt. Nothing in this class compares or
  /// updates those two values; it only carries them.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class FriendList : global::ProtoBuf.IExtensible        
    {
        private readonly global::System.Collections.Generic.List<FriendList.Friend> _friends = new global::System.Collections.Generic.List<FriendList.Friend>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FriendList.Friend> Friends
        {
            get { return _friends; }
        }
              
        private int _version = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
          get { return _version; }
          set { _version = value; }
        }
        private ulong _updatedAt = default(ulong);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UpdatedAt
        {
          get { return _updatedAt; }
          set { _updatedAt = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Each Friend has six required members: two strings and four numbers, with UserId as an
        /// unsigned varint.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public sealed class Friend : global::ProtoBuf.IExtensible
            {
                private ulong _userId = default(ulong);
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public ulong UserId
                {
                  get { return _userId; }
                  set { _userId = value; }
                }
                /// <summary>
                /// Nickname starts as null, like Signature below, until assigned or decoded.
                /// </summary>
                private string _nickname = default(string);
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string Nickname
                {
                  get { return _nickname; }
                  set { _nickname = value; }
                }
                private int _level = default(int);
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Level
                {
                  get { return _level; }
                  set { _level = value; }
                }
                private int _vip = default(int);
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Vip
                {
                  get { return _vip; }
                  set { _vip = value; }
                }
                private string _signature = default(string);
                [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string Signature
                {
                  get { return _signature; }
                  set { _signature = value; }
                }
                private int _rank = default(int);
                [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Rank
                {
                  get { return _rank; }
                  set { _rank = value; }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }

  }

  /// <summary>
  /// VersionInfo carries a single signed int, Build.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class VersionInfo : global::ProtoBuf.IExtensible        
    {
        private int _build = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Build
        {
          get { return _build; }
          set { _build = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ActionResult puts the shared GameProtocol.RET result at tag 1 and a ulong target id at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ActionResult : global::ProtoBuf.IExtensible        
    {
        private GameProtocol.RET _result = new GameProtocol.RET();
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
          get { return _result; }
          set { _result = value; }
        }
        private ulong _targetId = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong TargetId
        {
          get { return _targetId; }
          set { _targetId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// PlayerStats holds four signed ints. Nothing here restricts them to non-negative values, and a
  /// negative value costs ten bytes on the wire.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerStats : global::ProtoBuf.IExtensible        
    {
        private int _hp = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Hp
        {
          get { return _hp; }
          set { _hp = value; }
        }
        private int _mp = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Mp
        {
          get { return _mp; }
          set { _mp = value; }
        }
        private int _attack = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Attack
        {
          get { return _attack; }
          set { _attack = value; }
        }
        private int _defense = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Defense
        {
          get { return _defense; }
          set { _defense = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ArenaRect holds four independent ints. Nothing here keeps Left at or below Right, or Top at or
  /// below Bottom, and the class does not fix which way the vertical axis runs.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ArenaRect : global::ProtoBuf.IExtensible        
    {
        private int _left = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Left
        {
          get { return _left; }
          set { _left = value; }
        }
        private int _top = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Top
        {
          get { return _top; }
          set { _top = value; }
        }
        private int _right = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Right
        {
          get { return _right; }
          set { _right = value; }
        }
        private int _bottom = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Bottom
        {
          get { return _bottom; }
          set { _bottom = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// MatchScore has no total field, so a total must be computed by the reader. For example, Wins 5,
  /// Losses 3 and Draws 2 give 10 matches.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class MatchScore : global::ProtoBuf.IExtensible        
    {
        private int _wins = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Wins
        {
          get { return _wins; }
          set { _wins = value; }
        }
        private int _losses = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Losses
        {
          get { return _losses; }
          set { _losses = value; }
        }
        private int _draws = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Draws
        {
          get { return _draws; }
          set { _draws = value; }
        }
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
          get { return _rank; }
          set { _rank = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Price is a ulong here, while MarketEntry.Price is a signed int, so values moved between them
  /// need conversion. Stock is a signed int.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ShopItem : global::ProtoBuf.IExtensible        
    {
        private int _shopId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ShopId
        {
          get { return _shopId; }
          set { _shopId = value; }
        }
        private int _index = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
          get { return _index; }
          set { _index = value; }
        }
        /// <summary>
        /// Price is an unsigned varint: a price of 100 takes one byte and 200 takes two.
        /// </summary>
        private ulong _price = default(ulong);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Price
        {
          get { return _price; }
          set { _price = value; }
        }
        private int _stock = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stock
        {
          get { return _stock; }
          set { _stock = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Dimensions holds three required ints. A 2×3×4 size encodes as six bytes, a tag and a one-byte
  /// value for each of tags 1, 2 and 3.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class Dimensions : global::ProtoBuf.IExtensible        
    {
        private int _width = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Width
        {
          get { return _width; }
          set { _width = value; }
        }
        private int _height = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Height
        {
          get { return _height; }
          set { _height = value; }
        }
        private int _depth = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Depth
        {
          get { return _depth; }
          set { _depth = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
