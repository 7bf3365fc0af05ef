/*
 * Records one item exchange as a protobuf-net message: an int index, a ulong item id, an int
 * quantity, price and tax, and a ulong timestamp, at fields 1 to 6. Nothing here relates Price,
 * Quantity and Tax to each other; each is stored and sent exactly as set.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ExchangeRecord : global::ProtoBuf.IExtensible {
    private int _index;
    private ulong _itemId;
    private int _quantity;
    private int _price;
    private int _tax;
    private ulong _timestamp;
    private global::ProtoBuf.IExtension extensionObject;
    public ExchangeRecord() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// A ulong is a plain varint: any value up to 2^63 - 1 takes at most nine bytes, and larger
    /// values take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ItemId {
      get { return _itemId; }
      set { _itemId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Quantity {
      get { return _quantity; }
      set { _quantity = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Price {
      get { return _price; }
      set { _price = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Tax {
      get { return _tax; }
      set { _tax = value; }
    }
    /// <summary>
    /// Required like every scalar here, so a Timestamp of 0 is still written as the tag 0x30
    /// followed by 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
