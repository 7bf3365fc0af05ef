/*
 * Holds six int stats as one protobuf-net message at fields 1 to 6, in declaration order. Every
 * stat is required, so all six are written even when zero. A zeroed instance from the
 * parameterless constructor still serializes to six entries.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class Attributes : global::ProtoBuf.IExtensible {
    private int _strength;
    private int _agility;
    private int _intellect;
    private int _stamina;
    private int _armor;
    private int _resistance;
    private global::ProtoBuf.IExtension extensionObject;
    public Attributes() {
    }
    
    /// <summary>
    /// Each varint tag here fits in one byte: field 1 gives (1 &lt;&lt; 3) | 0 = 0x08 and field 6
    /// gives 0x30. The field numbers, not the property order, fix the wire layout.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Strength {
      get { return _strength; }
      set { _strength = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Agility {
      get { return _agility; }
      set { _agility = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Intellect {
      get { return _intellect; }
      set { _intellect = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Stamina {
      get { return _stamina; }
      set { _stamina = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Armor {
      get { return _armor; }
      set { _armor = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Resistance {
      get { return _resistance; }
      set { _resistance = value; }
    }
    /// <summary>
    /// Keeps the fields this contract does not declare; when createIfMissing is false and nothing
    /// is stored, it returns null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
