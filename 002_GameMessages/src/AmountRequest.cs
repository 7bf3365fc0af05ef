/*
 * Declares a protobuf-net message carrying one required int under field 1; fields with other
 * numbers read from the wire are held in the extension store.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class AmountRequest : global::ProtoBuf.IExtensible
  {
    private int _amount;
    private global::ProtoBuf.IExtension extensionObject;
    public AmountRequest() {}
    
    /// <summary>
    /// Written even at 0, as key byte 8 followed by a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Amount
    {
      get { return this._amount; }
      set { this._amount = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
