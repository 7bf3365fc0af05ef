/*
 * Declares a protobuf-net reply with a single required RET value under field 1; the value is
 * written even when it equals its default.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultOnlyReply2 : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    private global::ProtoBuf.IExtension extensionObject;
    public ResultOnlyReply2() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return this._result; }
      set { this._result = value; }
    }
    /// <summary>
    /// Explicit interface member; other code reaches it only through IExtensible.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
