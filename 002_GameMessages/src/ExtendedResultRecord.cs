/*
 * Packs one status value and seven signed integers into a protobuf-net message, with all of them
 * required on tags 1 to 8. Four of the integers sit beside a width and a height, but the class
 * only stores them. No member here computes one value from another or checks that Right is at
 * least Left. Readers and writers must agree on the tag numbers alone, since property names never
 * go on the wire.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class ExtendedResultRecord : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _status;
        private int _width;
        private int _height;
        private int _left;
        private int _top;
        private int _right;
        private int _bottom;
        private int _flags;
        private global::ProtoBuf.IExtension extensionObject;

        public ExtendedResultRecord() { }

        /// <summary>
        /// Status shares the varint encoding used by the integers, and a zero value is still
        /// written because the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Status
        {
            get { return this._status; }
            set { this._status = value; }
        }

        /// <summary>
        /// Width and Height are independent of the four edges. A record with Left 10 and Right 30
        /// may carry any Width, since nothing here compares them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Width
        {
            get { return this._width; }
            set { this._width = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Height
        {
            get { return this._height; }
            set { this._height = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Left
        {
            get { return this._left; }
            set { this._left = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Top
        {
            get { return this._top; }
            set { this._top = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Right
        {
            get { return this._right; }
            set { this._right = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Bottom
        {
            get { return this._bottom; }
            set { this._bottom = value; }
        }

        /// <summary>
        /// Flags is a signed int, so a value with the top bit set is negative on the wire and costs
        /// ten bytes instead of five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Flags
        {
            get { return this._flags; }
            set { this._flags = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
