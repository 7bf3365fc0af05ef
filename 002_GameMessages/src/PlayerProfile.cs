/*
 * Captures a character's combat stats and two status flags as a protobuf-net message: eleven int
 * values at fields 1 to 11 and two bools at fields 12 and 13. All thirteen are required, so even a
 * default instance serializes every field. Each field then takes two bytes, 26 bytes in total.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class PlayerProfile : global::ProtoBuf.IExtensible {
    private int _hp;
    private int _maxHp;
    private int _mp;
    private int _maxMp;
    private int _attack;
    private int _defense;
    private int _speed;
    private int _critical;
    private int _dodge;
    private int _accuracy;
    private int _level;
    private bool _isOnline;
    private bool _isVip;
    private global::ProtoBuf.IExtension extensionObject;
    public PlayerProfile() {
    }
    
    /// <summary>
    /// Hp is not clamped against MaxHp, and Mp is not clamped against MaxMp; the setters accept any
    /// int, including values above the maximum or below zero.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Hp {
      get { return _hp; }
      set { _hp = value; }
    }
    /// <summary>
    /// At field 2, a value such as 1000 takes two varint bytes, 0xE8 0x07, after the tag 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxHp {
      get { return _maxHp; }
      set { _maxHp = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Mp {
      get { return _mp; }
      set { _mp = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxMp {
      get { return _maxMp; }
      set { _maxMp = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Attack {
      get { return _attack; }
      set { _attack = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Defense {
      get { return _defense; }
      set { _defense = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Speed {
      get { return _speed; }
      set { _speed = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Critical {
      get { return _critical; }
      set { _critical = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Dodge {
      get { return _dodge; }
      set { _dodge = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Accuracy {
      get { return _accuracy; }
      set { _accuracy = value; }
    }
    /// <summary>
    /// Level is field 11, with tag (11 &lt;&lt; 3) | 0 = 0x58; every tag up to field 15 fits in one
    /// byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Both flags use DataFormat.Default, which encodes a bool as a varint 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsOnline {
      get { return _isOnline; }
      set { _isOnline = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsVip {
      get { return _isVip; }
      set { _isVip = value; }
    }
    /// <summary>
    /// Fields that a peer sends beyond field 13 land in extensionObject and are written back when
    /// this instance is serialized again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
