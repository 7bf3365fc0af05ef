/*
 * Declares a compact protobuf-net player record of seven required fields numbered 1 to 7: six ints
 * and one string name. Every int goes out as a plain varint even at zero, so a default instance
 * still writes six int key-value pairs.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerSummary2 : global::ProtoBuf.IExtensible
  {
    private int _id;
    private int _level;
    private int _score;
    private string _name;
    private int _rank;
    private int _wins;
    private int _losses;
    private global::ProtoBuf.IExtension extensionObject;
    public PlayerSummary2() {}
    
    /// <summary>
    /// Id is an int here, unlike the ulong UserId of PlayerProfile3, so values above 2,147,483,647
    /// cannot be carried.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return this._id; }
      set { this._id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return this._level; }
      set { this._level = value; }
    }
    /// <summary>
    /// Score and Rank are stored exactly as assigned; the class computes nothing from them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return this._score; }
      set { this._score = value; }
    }
    /// <summary>
    /// Name is field 4, key byte 34, written as a UTF-8 byte count followed by the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return this._name; }
      set { this._name = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return this._rank; }
      set { this._rank = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Wins
    {
      get { return this._wins; }
      set { this._wins = value; }
    }
    /// <summary>
    /// Wins and Losses are independent fields; nothing here derives one from the other or from
    /// Score.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Losses
    {
      get { return this._losses; }
      set { this._losses = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
}
