/*
 * Declares a protobuf-net reply holding a RET result, paging ints and a repeated list of
 * RankingBoard.RankEntry items under field 4. Every scalar field is required and written even at
 * zero; the list is optional and contributes nothing when empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemListReply4 : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    private int _page;
    private int _total;
    /// <summary>
    /// The list is created once and the field is readonly, so callers fill it through Items rather
    /// than replacing it; protobuf-net adds decoded entries to this same instance.
    /// </summary>
    private readonly List<GameMessages.RankingBoard.RankEntry> _items = new List<GameMessages.RankingBoard.RankEntry>();
    private int _cursor;
    private int _flags;
    private int _version;
    private global::ProtoBuf.IExtension extensionObject;
    public ItemListReply4() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return this._result; }
      set { this._result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Page
    {
      get { return this._page; }
      set { this._page = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Total
    {
      get { return this._total; }
      set { this._total = value; }
    }
    /// <summary>
    /// Without IsPacked, each entry is written as its own field-4 record, so the item count equals
    /// the number of field-4 records on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GameMessages.RankingBoard.RankEntry> Items
    {
      get { return this._items; }
    }

    /// <summary>
    /// Cursor, Flags and Version, fields 5 to 7, are required like the leading scalars, so a reply
    /// with no items still carries all six scalar values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cursor
    {
      get { return this._cursor; }
      set { this._cursor = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Flags
    {
      get { return this._flags; }
      set { this._flags = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return this._version; }
      set { this._version = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
}
