/*
 * Declares protobuf-net message contracts that only hold values for serialization. Each sealed
 * class maps private backing fields to numbered ProtoMember properties, and protobuf-net reads and
 * writes them by those numbers, not by name or by declaration order. Every non-list field is
 * marked IsRequired, so it is written even when it holds its default value. Repeated fields are
 * get-only lists created with the object. Every class implements IExtensible, keeping bytes under
 * undeclared tags in a lazily created extension object so they survive a read-then-write round
 * trip. No class validates, derives or reorders any value itself.
 */
namespace GameMessages {
  /// <summary>
  /// Paged response holding a RankingBoard.RankEntry list plus four int header fields. Page,
  /// TotalCount, Version and Timestamp use tags 1, 2, 4 and 5, and the list sits at tag 3 between
  /// them. A peer matches values by these tags, so renumbering a member breaks compatibility with
  /// existing encoders even if its name stays the same.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemListResponse2 : global::ProtoBuf.IExtensible {
    private int _page;
    private int _totalCount;
    /// <summary>
    /// Created with the object and never replaced, so Items is never null. protobuf-net appends
    /// decoded entries to this same list, so deserializing into an instance that already holds
    /// entries (a merge) leaves the old entries in front of the new ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> _items = new global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>();

    private int _version;
    private int _timestamp;

    /// <summary>
    /// TwosComplement writes the int as a plain varint. A Page of 300 becomes key byte 0x08 (field
    /// 1, wire type 0) followed by 0xAC 0x02. Any negative value takes ten bytes because it is
    /// sign-extended to 64 bits. IsRequired makes protobuf-net emit the field even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Page
    {
      get { return _page; }
      set { _page = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalCount
    {
      get { return _totalCount; }
      set { _totalCount = value; }
    }
    /// <summary>
    /// No DataFormat is given, so the encoding of each RankEntry follows that type's own contract.
    /// An empty list writes nothing at all under tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> Items
    {
      get { return _items; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Timestamp here is a 32-bit int, unlike the ulong timestamps of ComplexRecord,
    /// DetailedRecord2 and TimestampedIdsMessage, so it cannot hold values above 2,147,483,647.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// Store for fields whose tags this class does not declare. It stays null until protobuf-net
    /// asks for it with createIfMissing set. It then keeps those raw fields so they are written
    /// back out when the instance is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// It delegates to Extensible.GetExtensionObject, which fills the field through the ref
    /// argument when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Outcome of a command: a GameProtocol.RET result at tag 1, then item id, quantity and slot ints
  /// at tags 2 to 4. The enum is written through TwosComplement as its underlying integer, so the
  /// numeric values of RET members travel, not their names. Changing a member's numeric value
  /// changes what a peer reads.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class CommandResult : global::ProtoBuf.IExtensible {
    private global::GameProtocol.RET _result;
    private int _itemId;
    private int _quantity;
    private int _slot;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }

    /// <summary>
    /// Because the field is required, a Quantity of 0 still appears on the wire as key byte 0x18
    /// (field 3, wire type 0) followed by 0x00, instead of being left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Record of a timed action keyed by a ulong id, with start time, duration and cooldown ints at
  /// tags 2 to 4. The extension field is declared first here, but field position in the class has
  /// no effect on the wire; only the ProtoMember numbers do.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class TimedActionRecord : global::ProtoBuf.IExtensible {
    private ulong _actionId;
    private int _startTime;
    private int _duration;
    private int _cooldown;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A ulong in TwosComplement is an unsigned varint. Ids below 128 take one byte, and values at
    /// or above 2^63 take the full ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ActionId
    {
      get { return _actionId; }
      set { _actionId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StartTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Duration
    {
      get { return _duration; }
      set { _duration = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cooldown
    {
      get { return _cooldown; }
      set { _cooldown = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Same shape as ItemListResponse2: ints at tags 1, 2, 4 and 5 around a RankEntry list at tag 3.
  /// Here the ints are named category, sort order, count and offset. The two classes share a wire
  /// layout, so bytes written by one decode into the other, with values landing by tag and not by
  /// name.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ListedItemsResponse : global::ProtoBuf.IExtensible {
    private int _category;
    private int _sortOrder;
    /// <summary>
    /// Entries is get-only, so callers fill this list in place. Count is a separate field, and
    /// nothing here keeps it equal to Entries.Count.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> _entries = new global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>();

    private int _count;
    private int _offset;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Category
    {
      get { return _category; }
      set { _category = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SortOrder
    {
      get { return _sortOrder; }
      set { _sortOrder = value; }
    }
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> Entries
    {
      get { return _entries; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Offset
    {
      get { return _offset; }
      set { _offset = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Result enum plus code, level and experience ints at tags 1 to 4. Tag for tag, its field types
  /// match CommandResult (an enum, then three ints), so each class can decode the other's bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class StatusResult : global::ProtoBuf.IExtensible {
    private global::GameProtocol.RET _result;
    private int _code;
    private int _level;
    private int _experience;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Experience
    {
      get { return _experience; }
      set { _experience = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Batch header ints at tags 1, 2, 3, 5 and 6, plus a RankEntry list at tag 44. A key is the
  /// field number shifted left three bits with the wire type in the low bits. For 44 that is at
  /// least 352, which no longer fits in one varint byte, so every list entry here carries a
  /// two-byte key.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class BatchUpdateResponse : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _batchId;
    private int _sequence;

    private int _flags;
    private readonly global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> _updates = new global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>();

    private int _revision;
    private int _checksum;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BatchId
    {
      get { return _batchId; }
      set { _batchId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Flags
    {
      get { return _flags; }
      set { _flags = value; }
    }
    /// <summary>
    /// Declared between Flags and Revision but numbered 44, so protobuf-net reads and writes it
    /// under that number. Entries that a peer sends under any other undeclared tag land in the
    /// extension object, not in Updates.
    /// </summary>
    [global::ProtoBuf.ProtoMember(44)]
    public global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> Updates
    {
      get { return _updates; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Revision
    {
      get { return _revision; }
      set { _revision = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Checksum
    {
      get { return _checksum; }
      set { _checksum = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Carries a result enum, one Attributes target at tag 2 and a list of Attributes operands at tag
  /// 3. Target is null until it is assigned or decoded, while Operands always exists, starting
  /// empty.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ActionRequest : global::ProtoBuf.IExtensible {
    private global::GameProtocol.RET _result;
    private global::GameMessages.Attributes _target;
    /// <summary>
    /// Filled in wire order: a message holding three operand records decodes to a list of three in
    /// that order. Decoding into an instance that already has operands appends after them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.Attributes> _operands = new global::System.Collections.Generic.List<global::GameMessages.Attributes>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// DataFormat.Default leaves the encoding to the contract protobuf-net has for the Attributes
    /// type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::GameMessages.Attributes Target
    {
      get { return _target; }
      set { _target = value; }
    }
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<global::GameMessages.Attributes> Operands
    {
      get { return _operands; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A single string at tag 1. Protobuf writes it as length-prefixed UTF-8. The backing field
  /// starts out null.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class NameMessage : global::ProtoBuf.IExtensible {
    private string _name;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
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
  /// Result enum and int code at tags 1 and 2. StatusResult, TextResultMessage and ItemIdsResponse
  /// open with the same two fields. A reader built for this class can therefore decode their first
  /// two values and keep the rest in its extension object.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultCodeMessage : global::ProtoBuf.IExtensible {
    private global::GameProtocol.RET _result;
    private int _code;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Code
    {
      get { return _code; }
      set { _code = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Wraps one int id at tag 1. Because it is required, an id of 0 is still encoded as the two
  /// bytes 0x08 0x00.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class IdMessage : global::ProtoBuf.IExtensible {
    private int _id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _id; }
      set { _id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A list of ulong uids, followed by paging ints and a string cursor. Uids has no IsPacked
  /// setting, so each id is written as its own key-plus-varint pair: three ids cost three 0x08 key
  /// bytes plus their varints.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class UidListMessage : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<ulong> _uids = new global::System.Collections.Generic.List<ulong>();
    private int _page;
    private int _pageSize;
    /// <summary>
    /// Unlike Page and PageSize, which default to 0, Cursor defaults to null until it is set or
    /// decoded.
    /// </summary>
    private string _cursor;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> Uids
    {
      get { return _uids; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Page
    {
      get { return _page; }
      set { _page = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PageSize
    {
      get { return _pageSize; }
      set { _pageSize = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Cursor
    {
      get { return _cursor; }
      set { _cursor = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One required int count at tag 1. IdMessage and FlagMessage have the same layout, so all three
  /// read each other's bytes, with only the property name differing.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class CountMessage2 : global::ProtoBuf.IExtensible {
    private int _count;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Result enum, int code and a required string at tags 1 to 3. Text is the only reference-typed
  /// field here and stays null until set.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class TextResultMessage : global::ProtoBuf.IExtensible {
    private global::GameProtocol.RET _result;
    private int _code;
    private string _text;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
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
  /// Holds one int at tag 1 named Flags. A value with bit 31 set is negative as an int, and
  /// TwosComplement then encodes it as ten bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class FlagMessage : global::ProtoBuf.IExtensible {
    private int _flags;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Only a result enum at tag 1. It has the same wire layout as ResultCodeOnly.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultOnlyMessage : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private global::GameProtocol.RET _result;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Unpacked int ids at tag 1, a revision, a RankEntry list at tag 3, and a start/end pair at tags
  /// 4 and 5. Start and End are independent ints. Nothing here checks that Start is at most End, or
  /// that either lines up with Entries.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class IntListUpdateMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Each id goes out as key byte 0x08 followed by its varint, so a single negative id costs
    /// eleven bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _ids = new global::System.Collections.Generic.List<int>();
    private int _revision;
    /// <summary>
    /// Get-only like Ids. Rebuilding the message means calling Clear and refilling both lists,
    /// because neither can be reassigned.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> _entries = new global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>();
    private int _start;
    private int _end;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Ids
    {
      get { return _ids; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Revision
    {
      get { return _revision; }
      set { _revision = value; }
    }
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> Entries
    {
      get { return _entries; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Start
    {
      get { return _start; }
      set { _start = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int End
    {
      get { return _end; }
      set { _end = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Result enum, unpacked int values and a total, numbered 1, 2 and 4, with tag 3 not declared.
  /// Anything a peer sends under tag 3 is kept by the extension object rather than discarded. It is
  /// written again if this instance is serialized again.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class IntListResponse : global::ProtoBuf.IExtensible {
    private global::GameProtocol.RET _result;
    private readonly global::System.Collections.Generic.List<int> _values = new global::System.Collections.Generic.List<int>();
    private int _total;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Values
    {
      get { return _values; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Total
    {
      get { return _total; }
      set { _total = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Key at tag 1, an unpacked int list at tag 2 and a version at tag 3. Members is a List, so
  /// duplicates and order are kept exactly as received.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class IntSetMessage : global::ProtoBuf.IExtensible {
    private int _key;
    private readonly global::System.Collections.Generic.List<int> _members = new global::System.Collections.Generic.List<int>();
    private int _version;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Key
    {
      get { return _key; }
      set { _key = value; }
    }
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Members
    {
      get { return _members; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Result, code, an int list of item ids and a total, at tags 1 to 4. Total is separate from
  /// ItemIds.Count, and nothing ties them together. For example, Total can say 250 while one reply
  /// carries 50 ids.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemIdsResponse : global::ProtoBuf.IExtensible {
    private global::GameProtocol.RET _result;
    private int _code;
    private readonly global::System.Collections.Generic.List<int> _itemIds = new global::System.Collections.Generic.List<int>();
    private int _total;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> ItemIds
    {
      get { return _itemIds; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Total
    {
      get { return _total; }
      set { _total = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Level, rank and score ints, a PlayerProfile2 value, an index int and a ulong timestamp, at
  /// tags 1 to 6. Kind is written with DataFormat.Default, so how it appears on the wire depends
  /// entirely on the contract protobuf-net has for PlayerProfile2.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ComplexRecord : global::ProtoBuf.IExtensible {
    private int _level;
    private int _rank;
    private int _score;
    private global::GameMessages.PlayerProfile2 _kind;
    private int _index;
    private ulong _timestamp;
    private global::ProtoBuf.IExtension extensionObject;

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
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::GameMessages.PlayerProfile2 Kind
    {
      get { return _kind; }
      set { _kind = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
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
  /// Result enum, then level, rank, tier and slot ints, and a ulong timestamp, at tags 1 to 6.
  /// Every field is required, so even an all-zero record writes six key/value pairs.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class DetailedRecord2 : global::ProtoBuf.IExtensible {
    private global::GameProtocol.RET _result;
    private int _level;
    private int _rank;
    private int _tier;
    private int _slot;
    private ulong _timestamp;
    private global::ProtoBuf.IExtension extensionObject;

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
    public int Tier
    {
      get { return _tier; }
      set { _tier = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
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
  /// Describes a group: a RankEntry list at tag 1, group id, leader and capacity ints, a list of
  /// nested GroupMember records at tag 4, and a version. Members and Slots are two separate lists.
  /// Nothing here links a RankEntry to a GroupMember, checks Slots.Count against Capacity, or
  /// checks that Leader appears in either list.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class GroupInfoResponse : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> _members = new global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>();
    private int _groupId;
    private int _leader;
    /// <summary>
    /// Slots holds GroupInfoResponse.GroupMember records and is get-only like Members. Code that
    /// rebuilds the group must Clear and refill it rather than assign a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GroupInfoResponse.GroupMember> _slots = new global::System.Collections.Generic.List<GroupInfoResponse.GroupMember>();
    private int _capacity;
    private int _version;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// DataFormat.Default is the value ProtoMember uses when no format is given, so this list is
    /// encoded the same way as the RankEntry lists elsewhere in the namespace.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> Members
    {
      get { return _members; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GroupId
    {
      get { return _groupId; }
      set { _groupId = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Leader
    {
      get { return _leader; }
      set { _leader = value; }
    }
    /// <summary>
    /// GroupMember is a ProtoContract class, so each one is written as its own length-delimited
    /// record with key byte 0x22 (field 4, wire type 2). Two members produce two 0x22 records, in
    /// list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    public global::System.Collections.Generic.List<GroupInfoResponse.GroupMember> Slots
    {
      get { return _slots; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Capacity
    {
      get { return _capacity; }
      set { _capacity = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _version; }
      set { _version = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Nested contract for one group slot: user id, rank, role and status ints at tags 1 to 4, all
    /// required. Its tag numbers are local to this record, so its field 1 does not clash with
    /// GroupInfoResponse's field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class GroupMember : global::ProtoBuf.IExtensible {
      private int _userId;
      private int _rank;
      private int _role;
      private int _status;
      private global::ProtoBuf.IExtension extensionObject;

      [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int UserId
      {
        get { return _userId; }
        set { _userId = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Rank
      {
        get { return _rank; }
        set { _rank = value; }
      }
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Role
      {
        get { return _role; }
        set { _role = value; }
      }
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Status
      {
        get { return _status; }
        set { _status = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }

  }

  /// <summary>
  /// A single required result enum at tag 1. An enum member with value 2 goes out as 0x08 0x02.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultCodeOnly : global::ProtoBuf.IExtensible {
    private global::GameProtocol.RET _result;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Paging ints at tags 1, 2 and 4 around a list of nested SlotEntry pairs at tag 3. Page and
  /// PageSize are stored as given. Nothing derives Total or checks that Slots holds at most
  /// PageSize entries.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class SlotListResponse : global::ProtoBuf.IExtensible {
    private int _page;
    private int _pageSize;
    /// <summary>
    /// Created once and exposed get-only, so decoded SlotEntry records are appended to whatever the
    /// list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SlotListResponse.SlotEntry> _slots = new global::System.Collections.Generic.List<SlotListResponse.SlotEntry>();
    private int _total;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Page
    {
      get { return _page; }
      set { _page = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PageSize
    {
      get { return _pageSize; }
      set { _pageSize = value; }
    }
    /// <summary>
    /// Each SlotEntry becomes a length-delimited record keyed 0x1A. An entry with SlotId 1 and
    /// ItemId 5 has the body 0x08 0x01 0x10 0x05, so the whole record is 0x1A 0x04 followed by
    /// those four bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<SlotListResponse.SlotEntry> Slots
    {
      get { return _slots; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Total
    {
      get { return _total; }
      set { _total = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a slot id with an item id, both required. It has the same layout as PairMessage, so
    /// the bytes of one decode into the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class SlotEntry : global::ProtoBuf.IExtensible {
      private int _slotId;
      private int _itemId;
      private global::ProtoBuf.IExtension extensionObject;

      [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int SlotId
      {
        get { return _slotId; }
        set { _slotId = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int ItemId
      {
        get { return _itemId; }
        set { _itemId = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }

  }

  /// <summary>
  /// Result enum and int id at tags 1 and 2. It has the same wire layout as ResultCodeMessage, with
  /// the second field named Id instead of Code.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultIdMessage : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private global::GameProtocol.RET _result;
    private int _id;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _id; }
      set { _id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Two required ints at tags 1 and 2. The pair (3, -1) encodes as 0x08 0x03, then 0x10 followed
  /// by the ten-byte varint for -1.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class PairMessage : global::ProtoBuf.IExtensible {
    private int _first;
    private int _second;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int First
    {
      get { return _first; }
      set { _first = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Second
    {
      get { return _second; }
      set { _second = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Result enum with level and count ints at tags 1 to 3, all written even when zero.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultTripleMessage : global::ProtoBuf.IExtensible {
    private global::GameProtocol.RET _result;
    private int _level;
    private int _count;
    private global::ProtoBuf.IExtension extensionObject;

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
  /// Two int ids and a ulong timestamp at tags 1 to 3. The timestamp is unsigned, so it cannot hold
  /// a negative value. Its varint grows one byte per seven bits, so a value near 1.7 billion (31
  /// bits) takes five bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class TimestampedIdsMessage : global::ProtoBuf.IExtensible {
    private int _firstId;
    private int _secondId;
    private ulong _timestamp;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FirstId
    {
      get { return _firstId; }
      set { _firstId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SecondId
    {
      get { return _secondId; }
      set { _secondId = value; }
    }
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

}
