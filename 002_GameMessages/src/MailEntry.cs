/*
 * Declares a protobuf-net record of nine required mail fields numbered 1 to 9: five ints, two
 * ulongs and two strings. Numbers go out as plain varints and strings as length-prefixed UTF-8;
 * fields with other numbers read from the wire are kept in the extension store.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class MailEntry : global::ProtoBuf.IExtensible
  {
    private int _mailId;
    private string _title;
    private int _sender;
    private int _kind;
    private int _status;
    private ulong _itemId;
    private int _quantity;
    private ulong _expireAt;
    private string _body;
    private global::ProtoBuf.IExtension extensionObject;
    public MailEntry() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MailId
    {
      get { return this._mailId; }
      set { this._mailId = value; }
    }
    /// <summary>
    /// Title uses key (2 &lt;&lt; 3) | 2 = 18 followed by a varint byte count, so a title over 127
    /// UTF-8 bytes needs a two-byte length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Title
    {
      get { return this._title; }
      set { this._title = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Sender
    {
      get { return this._sender; }
      set { this._sender = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Kind
    {
      get { return this._kind; }
      set { this._kind = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Status
    {
      get { return this._status; }
      set { this._status = value; }
    }
    /// <summary>
    /// ItemId and ExpireAt are ulongs written unsigned as varints; 300, for example, encodes as the
    /// two bytes 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ItemId
    {
      get { return this._itemId; }
      set { this._itemId = value; }
    }
    /// <summary>
    /// Quantity is an int with TwosComplement, so a negative value is sign-extended and takes ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Quantity
    {
      get { return this._quantity; }
      set { this._quantity = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ExpireAt
    {
      get { return this._expireAt; }
      set { this._expireAt = value; }
    }
    /// <summary>
    /// Body is the last field, key (9 &lt;&lt; 3) | 2 = 74, and is length-prefixed like Title.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Body
    {
      get { return this._body; }
      set { this._body = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
