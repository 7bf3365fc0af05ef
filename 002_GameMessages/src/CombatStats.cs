/*
 * Declares a protobuf-net message of six int combat values numbered 1 to 6, each required and
 * written as a plain varint, so every serialized instance carries all six, zeros included. Fields
 * with other numbers read from the wire are held in the extension store and written back when the
 * object is serialized again.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class CombatStats : global::ProtoBuf.IExtensible
  {
    private int _attack;
    private int _defense;
    private int _health;
    private int _speed;
    private int _critical;
    private int _evasion;
    private global::ProtoBuf.IExtension extensionObject;
    public CombatStats() {}
    
    /// <summary>
    /// Field numbers, not property names or order, identify values on the wire, so renumbering
    /// changes how any peer using the current numbers decodes them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Attack
    {
      get { return this._attack; }
      set { this._attack = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Defense
    {
      get { return this._defense; }
      set { this._defense = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Health
    {
      get { return this._health; }
      set { this._health = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Speed
    {
      get { return this._speed; }
      set { this._speed = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Critical
    {
      get { return this._critical; }
      set { this._critical = value; }
    }
    /// <summary>
    /// TwosComplement sign-extends a negative int to 64 bits, so Evasion = -1 costs ten varint
    /// bytes while values 0 to 127 take one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Evasion
    {
      get { return this._evasion; }
      set { this._evasion = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
