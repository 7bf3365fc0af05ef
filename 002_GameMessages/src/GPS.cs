/*
 * Declares message classes that protobuf-net turns into protocol buffer bytes and back; the
 * classes hold plain fields behind properties and carry no other logic. Each property's
 * ProtoMember number is its wire tag, so those numbers, not names or source order, decide how
 * bytes map back onto members. Some messages reuse others: BattleResultReply2 and BattleRecord2
 * both list BattleRecord2.BattleEntry, FormationReply and BattleSummary both list
 * FormationReply.UnitState, and BattleStartReply holds a BattleConfig and a list of PlayerSlot.
 * Every class implements IExtensible with a lazily filled extension field, so fields with tags a
 * class does not declare are kept when a message is read and written again.
 */
namespace GameMessages
{
  /// <summary>
  /// ProtoContract lets protobuf-net map this class. Only members that carry ProtoMember reach the
  /// wire, so the private fields below travel only through their properties.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class StatusReply4 : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Backing field for Result. On a new instance it holds the enum's zero value, and that zero is
    /// still written because the member is required.
    /// </summary>
    private GameProtocol.RET _result;
    /// <summary>
    /// Never reassigned and exposed without a setter, so protobuf-net fills it by calling Add on
    /// this same list. Deserializing into an instance that already has warnings appends to them
    /// rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _warnings = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Tag 1 as a varint without zigzag. A Result whose value is 2 goes out as 0x08 0x02, where
    /// 0x08 is (1 &lt;&lt; 3) | 0 for a varint field. IsRequired makes protobuf-net write the field
    /// even when the value is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Repeated and not required, so each string becomes its own length-prefixed entry under tag 2.
    /// For example, "ok" is written as 0x12 0x02 followed by its two bytes, and an empty list adds
    /// nothing to the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Warnings
    {
      get { return _warnings; }
    }
  
    private int _version;
    /// <summary>
    /// Tag 3 has the tag byte 0x18. Two's-complement varints take two bytes for 300 (0xAC 0x02) but
    /// ten for any negative value such as -1, because the sign is extended to 64 bits before
    /// encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Stays null until extension storage is asked for. After that it holds the fields read from
    /// the wire whose tag numbers this class does not declare, so they can be written back out with
    /// the known members.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member, so it is callable only through an IExtensible reference. With
    /// createIfMissing false the helper returns the field as it is, so null means no extra fields
    /// are stored. With true it creates the storage on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // The field is passed by ref so the helper can store a newly created object in this
      // instance. Later calls then return that same storage instead of creating another.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerInfo3 : global::ProtoBuf.IExtensible
  {
    
    private string _name;
    /// <summary>
    /// String members with DataFormat.Default are written as UTF-8 bytes after a length prefix. At
    /// tag 1 the tag byte is 0x0A, that is (1 &lt;&lt; 3) | 2 for a length-delimited field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }
  
    private ulong _playerId;
    /// <summary>
    /// A ulong marked TwosComplement is a plain unsigned varint. A PlayerId of 1 takes one byte
    /// after the tag, while values from 2^63 upward need the full ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong PlayerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
  
    private int _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultReply9 : global::ProtoBuf.IExtensible
  {
    
    private GameProtocol.RET _result;
    /// <summary>
    /// Result is the only member, so an instance left at its zero value still serializes to the two
    /// bytes 0x08 0x00 rather than to nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerIdList : global::ProtoBuf.IExtensible
  {
    
    private ulong _playerId;
    /// <summary>
    /// Follows the same getter-only list pattern as Warnings above. Names travel as repeated
    /// entries under tag 2 beside the single required PlayerId at tag 1, and this class does not
    /// tie the number of names to anything.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _names = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong PlayerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Names
    {
      get { return _names; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class BattleResultReply2 : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// All backing fields, the extension field included, are declared ahead of the properties.
    /// Source order has no effect on the bytes, where only the ProtoMember numbers count.
    /// </summary>
    private GameProtocol.RET _result;
    private ulong _battleId;
    /// <summary>
    /// The element type is the entry class nested inside BattleRecord2, so one BattleEntry object
    /// can be placed in the Entries list of either message without conversion.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMessages.BattleRecord2.BattleEntry> _entries = new global::System.Collections.Generic.List<GameMessages.BattleRecord2.BattleEntry>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong BattleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    /// <summary>
    /// Each entry is written as a nested message, length-prefixed under tag 3 (tag byte 0x1A).
    /// BattleRecord2 keeps the same list at tag 2, so the bytes of one of these message types do
    /// not decode as the other's entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.BattleRecord2.BattleEntry> Entries
    {
      get { return _entries; }
    }
    /// <summary>
    /// This is the same lazy extension lookup as in the other classes. It works on the field
    /// declared with the other backing fields at the top of this class.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class TagList2 : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The only member is repeated, so a TagList2 with no tags and no stored extension fields
    /// serializes to zero bytes. Reading zero bytes yields an instance with an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _tags = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Tags
    {
      get { return _tags; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class BattleRecord2 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nested under BattleRecord2 and also used as the element type of BattleResultReply2.Entries.
    /// All eight members are required, so the numeric ones are written even when they hold zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class BattleEntry : global::ProtoBuf.IExtensible
    {
      
      private ulong _unitId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong UnitId
      {
        get { return _unitId; }
        set { _unitId = value; }
      }
    
      private string _unitName;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string UnitName
      {
        get { return _unitName; }
        set { _unitName = value; }
      }
    
      private int _level;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Level
      {
        get { return _level; }
        set { _level = value; }
      }
    
      private string _title;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Title
      {
        get { return _title; }
        set { _title = value; }
      }
    
      private int _hp;
      /// <summary>
      /// Hp and Attack are plain ints with no range checks in this class. A negative value is
      /// accepted and, as a two's-complement varint, costs ten bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Hp
      {
        get { return _hp; }
        set { _hp = value; }
      }
    
      private int _attack;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Attack
      {
        get { return _attack; }
        set { _attack = value; }
      }
    
      private string _description;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Description
      {
        get { return _description; }
        set { _description = value; }
      }
    
      private int _rank;
      /// <summary>
      /// Rank at tag 8 still fits a single tag byte, 0x40, since any tag from 1 to 15 combined with
      /// a three-bit wire type stays below 0x80.
      /// </summary>
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Rank
      {
        get { return _rank; }
        set { _rank = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    private GameProtocol.RET _result;
    /// <summary>
    /// This is the list BattleRecord2 writes at tag 2. Because it is getter-only, deserializing
    /// into an existing instance adds entries to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMessages.BattleRecord2.BattleEntry> _entries = new global::System.Collections.Generic.List<GameMessages.BattleRecord2.BattleEntry>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.BattleRecord2.BattleEntry> Entries
    {
      get { return _entries; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class HeartbeatReply : global::ProtoBuf.IExtensible
  {
    
    private int _timestamp;
    /// <summary>
    /// A single required int, so a Timestamp of 0 still encodes as 0x08 0x00. This class attaches
    /// no unit or epoch to the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class FormationReply : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nested row type listed by both FormationReply and BattleSummary. Its six members are all
    /// required and numbered 1 to 6 in declaration order.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class UnitState : global::ProtoBuf.IExtensible
    {
      
      /// <summary>
      /// Unlike the int members, _info starts out null on a new UnitState, because nothing in this
      /// class assigns it before a caller or the deserializer does.
      /// </summary>
      private GameMessages.ItemInfo _info;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public GameMessages.ItemInfo Info
      {
        get { return _info; }
        set { _info = value; }
      }
    
      private int _hp;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Hp
      {
        get { return _hp; }
        set { _hp = value; }
      }
    
      private int _maxHp;
      /// <summary>
      /// MaxHp is stored independently of Hp, and this class does not check one against the other.
      /// Any relation between the two is left to the code that fills them.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int MaxHp
      {
        get { return _maxHp; }
        set { _maxHp = value; }
      }
    
      private int _attack;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Attack
      {
        get { return _attack; }
        set { _attack = value; }
      }
    
      private int _defense;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Defense
      {
        get { return _defense; }
        set { _defense = value; }
      }
    
      private int _speed;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Speed
      {
        get { return _speed; }
        set { _speed = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
    
    private GameProtocol.RET _result;
    /// <summary>
    /// Getter-only list of nested UnitState rows, written at tag 2 right after Result.
    /// Deserializing into a reused reply appends rows to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMessages.FormationReply.UnitState> _units = new global::System.Collections.Generic.List<GameMessages.FormationReply.UnitState>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.FormationReply.UnitState> Units
    {
      get { return _units; }
    }
  
    private int _round;
    /// <summary>
    /// Round, Turn and Score follow Units at tags 3, 4 and 5. BattleSummary uses tags 4, 5 and 6
    /// for members with the same names.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round
    {
      get { return _round; }
      set { _round = value; }
    }
  
    private int _turn;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Turn
    {
      get { return _turn; }
      set { _turn = value; }
    }
  
    private int _score;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _score; }
      set { _score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemStack : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// ItemId is an int here, while ItemGrant2 declares its ItemId as ulong at the same tag 1. Both
    /// are varints, so a non-negative id written by one class reads back the same in the other.
    /// </summary>
    private int _itemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    
    private ulong _amount;
    /// <summary>
    /// Unsigned, so it cannot hold a negative amount. An Amount of 1000 encodes as 0x10 0xE8 0x07:
    /// the tag byte, then the low seven bits 0x68 with the continuation bit set, then 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class BattleSummary : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Holds the members of FormationReply with BattleId inserted at tag 2, which moves every later
    /// tag up by one: Units 2 to 3, Round 3 to 4, Turn 4 to 5, Score 5 to 6. Tag numbers copied
    /// between the two classes would therefore land on different fields.
    /// </summary>
    private GameProtocol.RET _result;
    private ulong _battleId;
    /// <summary>
    /// Reuses FormationReply.UnitState as the element type, so the same unit objects can be placed
    /// in either message's list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMessages.FormationReply.UnitState> _units = new global::System.Collections.Generic.List<GameMessages.FormationReply.UnitState>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong BattleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.FormationReply.UnitState> Units
    {
      get { return _units; }
    }
  
    private int _round;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round
    {
      get { return _round; }
      set { _round = value; }
    }
  
    private int _turn;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Turn
    {
      get { return _turn; }
      set { _turn = value; }
    }
  
    private int _score;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// Works on the extension field declared at the top with the other backing fields, exactly as
    /// the lookup in FormationReply does.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class MailHeader : global::ProtoBuf.IExtensible
  {
    
    private ulong _mailId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong MailId
    {
      get { return _mailId; }
      set { _mailId = value; }
    }
    
    private string _title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Title
    {
      get { return _title; }
      set { _title = value; }
    }
    
    private ulong _sendTime;
    /// <summary>
    /// SendTime is stored as an unsigned varint at tag 3. This class only keeps the value it is
    /// given and does not interpret it as any particular time unit.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong SendTime
    {
      get { return _sendTime; }
      set { _sendTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class CodeReply : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Code is a raw int rather than the RET enum used by many neighbouring replies, so any int
    /// value round-trips unchanged.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class StateReply : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Same shape as CodeReply, with one required int at tag 1, so both produce identical bytes for
    /// the same number. Only the type the caller deserializes into tells them apart.
    /// </summary>
    private int _state;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int State
    {
      get { return _state; }
      set { _state = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerProfile5 : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Twelve string members occupy tags 1 to 12, then Gender at tag 13 is the only varint. Every
    /// tag here is 15 or less, so each takes one tag byte, with Gender's being 0x68.
    /// </summary>
    private string _nickname;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }

    private string _avatar;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }

    private string _signature;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Signature
    {
      get { return _signature; }
      set { _signature = value; }
    }

    private string _region;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Region
    {
      get { return _region; }
      set { _region = value; }
    }

    private string _language;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Language
    {
      get { return _language; }
      set { _language = value; }
    }
    
    private string _platform;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    
    private string _deviceModel;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string DeviceModel
    {
      get { return _deviceModel; }
      set { _deviceModel = value; }
    }

    private string _osVersion;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string OsVersion
    {
      get { return _osVersion; }
      set { _osVersion = value; }
    }

    private string _appVersion;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AppVersion
    {
      get { return _appVersion; }
      set { _appVersion = value; }
    }

    private string _channel;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Channel
    {
      get { return _channel; }
      set { _channel = value; }
    }

    private string _email;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Email
    {
      get { return _email; }
      set { _email = value; }
    }

    private string _phone;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Phone
    {
      get { return _phone; }
      set { _phone = value; }
    }

    private int _gender;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gender
    {
      get { return _gender; }
      set { _gender = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultStatus : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Result and Code are both varints. A result of 1 with code 0 is written as 0x08 0x01 0x10
    /// 0x00, and both fields appear even at zero because both are required.
    /// </summary>
    private GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    
    private int _code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerIdsRequest : global::ProtoBuf.IExtensible
  {
    
    private ulong _playerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong PlayerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    /// <summary>
    /// Not marked IsPacked, so each id is written as its own tag-2 entry. The ids 1, 2 and 3 take
    /// six bytes: 0x10 0x01 0x10 0x02 0x10 0x03.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _targetIds = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> TargetIds
    {
      get { return _targetIds; }
    }
  
    private ulong _requestId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong RequestId
    {
      get { return _requestId; }
      set { _requestId = value; }
    }

    /// <summary>
    /// Count is a separate required field at tag 4. This class does not keep it equal to
    /// TargetIds.Count, so whoever builds the request sets the two independently.
    /// </summary>
    private int _count;

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class BattleStartReply : global::ProtoBuf.IExtensible
  {
    
    private GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    
    private ulong _battleId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong BattleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    
    private ulong _startTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong StartTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    
    /// <summary>
    /// _config starts out null and this class never creates one. Config is the only required member
    /// here that holds a reference to another message, so a caller has to assign it.
    /// </summary>
    private GameMessages.BattleConfig _config = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameMessages.BattleConfig Config
    {
      get { return _config; }
      set { _config = value; }
    }
    private readonly global::System.Collections.Generic.List<GameMessages.PlayerSlot> _players = new global::System.Collections.Generic.List<GameMessages.PlayerSlot>();
    /// <summary>
    /// Repeated PlayerSlot messages under tag 5, each length-prefixed. The list is getter-only, so
    /// entries are added to it rather than the list being replaced.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.PlayerSlot> Players
    {
      get { return _players; }
    }
  
    private int _round;

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round
    {
      get { return _round; }
      set { _round = value; }
    }
    
    private ulong _seed;
    /// <summary>
    /// Seed is an unsigned varint at tag 7. Large seeds from 2^63 upward take ten bytes, while
    /// small ones take one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Seed
    {
      get { return _seed; }
      set { _seed = value; }
    }

    private int _turns;

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Turns
    {
      get { return _turns; }
      set { _turns = value; }
    }
    
    private bool _isFinished;
    /// <summary>
    /// A bool with DataFormat.Default is a varint of 0 or 1. As a required field, false still
    /// writes 0x48 0x00, where 0x48 is (9 &lt;&lt; 3) | 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsFinished
    {
      get { return _isFinished; }
      set { _isFinished = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class BattleConfig : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// All three members are required ints. A config of width 8, height 8 and 30 max turns
    /// serializes to six bytes: 0x08 0x08 0x10 0x08 0x18 0x1E.
    /// </summary>
    private int _width;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Width
    {
      get { return _width; }
      set { _width = value; }
    }
    
    private int _height;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Height
    {
      get { return _height; }
      set { _height = value; }
    }
    
    private int _maxTurns;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxTurns
    {
      get { return _maxTurns; }
      set { _maxTurns = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerSlot : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Slot, Team and Rank are required ints at tags 1 to 3. A slot 0 on team 1 with rank 5 is
    /// written as 0x08 0x00 0x10 0x01 0x18 0x05.
    /// </summary>
    private int _slot;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    
    private int _team;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Team
    {
      get { return _team; }
      set { _team = value; }
    }
    
    private int _rank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class MessageReply : global::ProtoBuf.IExtensible
  {
    
    private string _text;
    /// <summary>
    /// The single length-delimited member sits at tag 1, tag byte 0x0A. An empty Text writes 0x0A
    /// 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Text
    {
      get { return _text; }
      set { _text = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultMessageReply : global::ProtoBuf.IExtensible
  {
    
    private GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    
    /// <summary>
    /// Message follows the varint Result as a length-delimited string at tag 2, tag byte 0x12, with
    /// its UTF-8 byte length as the prefix.
    /// </summary>
    private string _message;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Message
    {
      get { return _message; }
      set { _message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemGrant2 : global::ProtoBuf.IExtensible
  {
    
    private ulong _itemId;
    /// <summary>
    /// ItemId is unsigned here, unlike the int ItemId in ItemStack. Ids of 2^31 and above fit this
    /// member but not that one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ItemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    
    private int _count;
    /// <summary>
    /// Count is a signed int at tag 2. A negative count is accepted by this class and encodes in
    /// ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class TradeResult : global::ProtoBuf.IExtensible
  {
    
    private GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    
    private ulong _targetId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong TargetId
    {
      get { return _targetId; }
      set { _targetId = value; }
    }
    
    private int _gold;
    /// <summary>
    /// Gold is a signed int with no range check in this class. A Gold of -5 writes the tag byte
    /// 0x18 followed by a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class LevelUpReply : global::ProtoBuf.IExtensible
  {
    
    private int _level;
    /// <summary>
    /// Level is the only member, required at tag 1. A Level of 0 still serializes as 0x08 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class ArenaReply : global::ProtoBuf.IExtensible
  {
    
    private GameProtocol.RET _result;
    /// <summary>
    /// Records is declared with Result at the top but sits at tag 3, between Rank at tag 2 and
    /// Score at tag 4. The wire order follows those numbers, not the order of the fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMessages.UnitInfo> _records = new global::System.Collections.Generic.List<GameMessages.UnitInfo>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
  
    private int _rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.UnitInfo> Records
    {
      get { return _records; }
    }
  
    private int _score;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _score; }
      set { _score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  [global::ProtoBuf.ProtoContract()]
  public sealed class ExpGain : global::ProtoBuf.IExtensible
  {
    
    private ulong _playerId;
    /// <summary>
    /// PlayerId is an unsigned varint at tag 1. It shares the tag number and encoding of
    /// PlayerInfo3.PlayerId.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong PlayerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }

    private int _exp;
    /// <summary>
    /// Exp is a signed int at tag 2. A gain of 250 encodes as 0x10 0xFA 0x01, while any negative
    /// value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
