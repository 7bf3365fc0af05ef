/*
 * Declares a protobuf-net reply of two required fields, a RET result under field 1 and an int
 * count under field 2, both written even at their defaults.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class StatusCountReply : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    private int _count;
    private global::ProtoBuf.IExtension extensionObject;
    public StatusCountReply() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return this._result; }
      set { this._result = value; }
    }
    /// <summary>
    /// Count is a plain varint: 0 to 127 costs one byte after key byte 16, and 128 costs two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return this._count; }
      set { this._count = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
