/*
 * Describes one slot's contents as a protobuf-net message: four int values and a bool at fields 1
 * to 5. Each field is required, so zero counts and false flags are still written.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ItemSlot : global::ProtoBuf.IExtensible {
    private int _slotIndex;
    private int _itemId;
    private int _count;
    private int _durability;
    private bool _isBound;
    private global::ProtoBuf.IExtension extensionObject;
    public ItemSlot() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SlotIndex {
      get { return _slotIndex; }
      set { _slotIndex = value; }
    }
    /// <summary>
    /// ItemId is a 32-bit int, so it holds values only up to 2147483647.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemId {
      get { return _itemId; }
      set { _itemId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count {
      get { return _count; }
      set { _count = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Durability {
      get { return _durability; }
      set { _durability = value; }
    }
    /// <summary>
    /// A bool with DataFormat.Default is encoded as a one-byte varint, 0 or 1; with the tag 0x28, a
    /// false IsBound still costs two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsBound {
      get { return _isBound; }
      set { _isBound = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
