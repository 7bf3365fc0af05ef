/*
 * Declares a protobuf-net record of fifteen required player fields numbered 1 to 15: one ulong id,
 * twelve ints and two strings. Because every field is required, a serialized profile always
 * includes each numeric field, zeros included, and fields with other numbers read from the wire
 * are kept in the extension store.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerProfile3 : global::ProtoBuf.IExtensible
  {
    private ulong _userId;
    private int _level;
    private int _experience;
    private int _vip;
    private string _nickname;
    private int _avatar;
    private int _title;
    private int _guild;
    private int _power;
    private int _wins;
    private int _losses;
    private int _rating;
    private int _gold;
    private string _signature;
    private int _region;
    private global::ProtoBuf.IExtension extensionObject;
    public PlayerProfile3() {}
    
    /// <summary>
    /// Field 1 key byte is 8; a UserId of 1000 follows as the varint 0xE8 0x07, three bytes for the
    /// whole field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong UserId
    {
      get { return this._userId; }
      set { this._userId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return this._level; }
      set { this._level = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Experience
    {
      get { return this._experience; }
      set { this._experience = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Vip
    {
      get { return this._vip; }
      set { this._vip = value; }
    }
    /// <summary>
    /// Nickname is length-delimited under key (5 &lt;&lt; 3) | 2 = 42; a 4-byte UTF-8 name costs 6
    /// bytes with key and length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Nickname
    {
      get { return this._nickname; }
      set { this._nickname = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Avatar
    {
      get { return this._avatar; }
      set { this._avatar = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Title
    {
      get { return this._title; }
      set { this._title = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Guild
    {
      get { return this._guild; }
      set { this._guild = value; }
    }
    /// <summary>
    /// Power, like every int here, uses TwosComplement, so a negative value is sign-extended to ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Power
    {
      get { return this._power; }
      set { this._power = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Wins
    {
      get { return this._wins; }
      set { this._wins = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Losses
    {
      get { return this._losses; }
      set { this._losses = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rating
    {
      get { return this._rating; }
      set { this._rating = value; }
    }
    /// <summary>
    /// Gold at field 13 encodes 128 as two bytes, 0x80 0x01, since a varint holds seven bits per
    /// byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return this._gold; }
      set { this._gold = value; }
    }
    /// <summary>
    /// Signature uses key (14 &lt;&lt; 3) | 2 = 114, still one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Signature
    {
      get { return this._signature; }
      set { this._signature = value; }
    }
    /// <summary>
    /// Region is field 15, the highest number whose key, 15 &lt;&lt; 3 = 120, fits in one byte; a
    /// field 16 would need two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Region
    {
      get { return this._region; }
      set { this._region = value; }
    }
    /// <summary>
    /// Reachable only through an IExtensible reference; the library allocates the unknown-field
    /// store on request when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
