/*
 * Declares a protobuf-net message with one required field, number 1, holding a PlayerProfile
 * instance set by the caller.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class PayloadWrapper : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null; only the Payload setter assigns it in this class.
    /// </summary>
    private PlayerProfile _payload;
    private global::ProtoBuf.IExtension extensionObject;
    public PayloadWrapper() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerProfile Payload
    {
      get { return this._payload; }
      set { this._payload = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
