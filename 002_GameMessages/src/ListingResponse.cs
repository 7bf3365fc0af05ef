/*
 * Returns one page of ranking entries as a protobuf-net message. It carries a result value, the
 * page number, the page count and a total, then the entries of that page as a repeated list on tag
 * 5. The class keeps no link between these numbers. It does not check that Page is below PageCount
 * or that Items.Count matches any of them.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class ListingResponse : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        private int _page;
        private int _pageCount;
        private int _total;
        /// <summary>
        /// Readonly and created with the object, so Items is never null. An empty page is an empty
        /// list, which writes no tag-5 records.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _items = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
        private global::ProtoBuf.IExtension extensionObject;

        public ListingResponse() { }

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
        public int PageCount
        {
            get { return this._pageCount; }
            set { this._pageCount = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Total
        {
            get { return this._total; }
            set { this._total = value; }
        }

        /// <summary>
        /// Each entry is its own length-prefixed record under key (5&lt;&lt;3)|2 = 42. Reading into
        /// an object that already has entries appends the new ones after them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankingBoard.RankEntry> Items
        {
            get { return this._items; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
