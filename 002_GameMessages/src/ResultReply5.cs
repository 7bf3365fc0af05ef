/*
 * Declares a protobuf-net reply of nine required fields: a RET result under field 1, seven ints
 * and one bool, all always written. Fields with other numbers read from the wire are held in the
 * extension store.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultReply5 : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    private int _round;
    private int _score;
    private int _rank;
    private int _coins;
    /// <summary>
    /// A bool field defaults to false; with IsRequired the false value is still sent.
    /// </summary>
    private bool _isWinner;
    private int _bonus;
    private int _streak;
    private int _duration;
    private global::ProtoBuf.IExtension extensionObject;
    public ResultReply5() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return this._result; }
      set { this._result = value; }
    }
    /// <summary>
    /// Round, Score and Rank are independent values; the class neither checks nor derives any of
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round
    {
      get { return this._round; }
      set { this._round = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return this._score; }
      set { this._score = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return this._rank; }
      set { this._rank = value; }
    }
    /// <summary>
    /// Coins, like the other ints, uses TwosComplement; a negative amount is sign-extended to ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Coins
    {
      get { return this._coins; }
      set { this._coins = value; }
    }
    /// <summary>
    /// IsWinner is a bool varint under key (6 &lt;&lt; 3) = 48, so it always costs two bytes: the
    /// key and 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsWinner
    {
      get { return this._isWinner; }
      set { this._isWinner = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Bonus
    {
      get { return this._bonus; }
      set { this._bonus = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Streak
    {
      get { return this._streak; }
      set { this._streak = value; }
    }
    /// <summary>
    /// Duration is field 9, key byte 72; its unit is not fixed by this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Duration
    {
      get { return this._duration; }
      set { this._duration = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
