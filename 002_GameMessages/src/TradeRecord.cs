/*
 * Holds one account's five int amounts plus a ulong account id as a protobuf-net message, at
 * fields 1 to 6, all required, so zero amounts are still written.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class TradeRecord : global::ProtoBuf.IExtensible {
    private ulong _accountId;
    private int _gold;
    private int _diamonds;
    private int _coupons;
    private int _tickets;
    private int _points;
    private global::ProtoBuf.IExtension extensionObject;
    public TradeRecord() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AccountId {
      get { return _accountId; }
      set { _accountId = value; }
    }
    /// <summary>
    /// Each amount is a signed 32-bit int, holding -2147483648 to 2147483647; a negative amount
    /// costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold {
      get { return _gold; }
      set { _gold = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Diamonds {
      get { return _diamonds; }
      set { _diamonds = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Coupons {
      get { return _coupons; }
      set { _coupons = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Tickets {
      get { return _tickets; }
      set { _tickets = value; }
    }
    /// <summary>
    /// Points is field 6, with tag 0x30; the five amounts are independent, and nothing here sums
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Points {
      get { return _points; }
      set { _points = value; }
    }
    /// <summary>
    /// Returns the stored unknown-field buffer, creating it first only when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
