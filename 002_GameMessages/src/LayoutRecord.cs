/*
 * Places one element on a grid as a protobuf-net message: a kind value, a cell position with
 * column and row spans, four paddings and two margins. All eleven fields are required and sit on
 * tags 1 to 11, and each is a signed varint, so every encoded record carries all eleven keys. The
 * class holds values only; it does not check that spans are positive or that the cell lies inside
 * any grid. Tags up to 15 fit their key in one byte, so tags 12 to 15 would keep that size, while
 * tag 16 and above needs two bytes.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class LayoutRecord : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _kind;
        private int _column;
        private int _row;
        private int _columnSpan;
        private int _rowSpan;
        private int _paddingLeft;
        private int _paddingTop;
        private int _paddingRight;
        private int _paddingBottom;
        private int _marginX;
        private int _marginY;
        private global::ProtoBuf.IExtension extensionObject;

        public LayoutRecord() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Kind
        {
            get { return this._kind; }
            set { this._kind = value; }
        }

        /// <summary>
        /// A cell at column 3, row 1 with both spans 1 encodes as keys 16, 24, 32 and 40, each
        /// followed by a one-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Column
        {
            get { return this._column; }
            set { this._column = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Row
        {
            get { return this._row; }
            set { this._row = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ColumnSpan
        {
            get { return this._columnSpan; }
            set { this._columnSpan = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RowSpan
        {
            get { return this._rowSpan; }
            set { this._rowSpan = value; }
        }

        /// <summary>
        /// The four paddings are independent fields on tags 6 to 9. A zero padding still costs two
        /// bytes: its key and a zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PaddingLeft
        {
            get { return this._paddingLeft; }
            set { this._paddingLeft = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PaddingTop
        {
            get { return this._paddingTop; }
            set { this._paddingTop = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PaddingRight
        {
            get { return this._paddingRight; }
            set { this._paddingRight = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PaddingBottom
        {
            get { return this._paddingBottom; }
            set { this._paddingBottom = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MarginX
        {
            get { return this._marginX; }
            set { this._marginX = value; }
        }

        /// <summary>
        /// MarginY on tag 11 has key byte (11&lt;&lt;3)|0 = 88, which is still a single byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MarginY
        {
            get { return this._marginY; }
            set { this._marginY = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
