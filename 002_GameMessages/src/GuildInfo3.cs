/*
 * Declares a protobuf-net message of fourteen required guild fields numbered 1 to 14: eleven ints,
 * one ulong and two strings. Numbers go out as plain varints and strings as length-prefixed UTF-8,
 * and IsRequired forces each numeric field onto the wire even when it is zero. Fields read with
 * numbers outside 1 to 14 are held in the extension store.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class GuildInfo3 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No constructor or initializer sets these, so they start at zero or null until the properties
    /// are assigned.
    /// </summary>
    private int _guildId;
    private int _memberCount;
    private int _level;
    private string _guildName;
    private int _leaderId;
    private string _notice;
    private int _prestige;
    private int _funds;
    private int _rank;
    private int _honor;
    private ulong _createdAt;
    private int _wins;
    private int _losses;
    private int _draws;
    private global::ProtoBuf.IExtension extensionObject;
    public GuildInfo3() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuildId
    {
      get { return this._guildId; }
      set { this._guildId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MemberCount
    {
      get { return this._memberCount; }
      set { this._memberCount = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return this._level; }
      set { this._level = value; }
    }
    /// <summary>
    /// Field 4 is length-delimited, so its key byte is (4 &lt;&lt; 3) | 2 = 34, followed by the
    /// UTF-8 byte count and the bytes; a 5-character ASCII name takes 7 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string GuildName
    {
      get { return this._guildName; }
      set { this._guildName = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LeaderId
    {
      get { return this._leaderId; }
      set { this._leaderId = value; }
    }
    /// <summary>
    /// Notice uses the same length-prefixed string encoding under key (6 &lt;&lt; 3) | 2 = 50.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Notice
    {
      get { return this._notice; }
      set { this._notice = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Prestige
    {
      get { return this._prestige; }
      set { this._prestige = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Funds
    {
      get { return this._funds; }
      set { this._funds = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return this._rank; }
      set { this._rank = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Honor
    {
      get { return this._honor; }
      set { this._honor = value; }
    }
    /// <summary>
    /// CreatedAt is a ulong varint under key 88; values of 2^63 and above need the full ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong CreatedAt
    {
      get { return this._createdAt; }
      set { this._createdAt = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Wins
    {
      get { return this._wins; }
      set { this._wins = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Losses
    {
      get { return this._losses; }
      set { this._losses = value; }
    }
    /// <summary>
    /// Draws is field 14, key (14 &lt;&lt; 3) = 112, still a single byte; any field numbered 16 or
    /// above needs a two-byte key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Draws
    {
      get { return this._draws; }
      set { this._draws = value; }
    }
    /// <summary>
    /// Explicit interface member, reachable only through an IExtensible reference; the library call
    /// creates the unknown-field store when createIfMissing is true and otherwise returns whatever
    /// is stored, possibly null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
