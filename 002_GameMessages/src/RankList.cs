/*
 * Declares a protobuf-net message holding a required ulong player id, an optional unpacked ulong
 * list under field 2, and required page and page-size ints.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class RankList : global::ProtoBuf.IExtensible
  {
    private ulong _playerId;
    /// <summary>
    /// Readonly and created with the object, so callers add to Entries instead of assigning it;
    /// protobuf-net appends decoded values to it.
    /// </summary>
    private readonly List<ulong> _entries = new List<ulong>();
    private int _page;
    private int _pageSize;
    private global::ProtoBuf.IExtension extensionObject;
    public RankList() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong PlayerId
    {
      get { return this._playerId; }
      set { this._playerId = value; }
    }
    /// <summary>
    /// Each entry is its own record, key byte 16 then a varint; an empty list adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<ulong> Entries
    {
      get { return this._entries; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Page
    {
      get { return this._page; }
      set { this._page = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PageSize
    {
      get { return this._pageSize; }
      set { this._pageSize = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
}
