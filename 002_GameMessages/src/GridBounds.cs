/*
 * Stores a rectangle as minimum and maximum corners plus an x and y offset: six required signed
 * integers sent as a protobuf-net message. The class only stores these values. It does not check
 * that MinX is at most MaxX or apply the offsets to the corners, so any such rule must be kept by
 * the code that fills or reads it.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class GridBounds : global::ProtoBuf.IExtensible
    {
        private int _minX;
        private int _minY;
        private int _maxX;
        private int _maxY;
        private int _offsetX;
        private int _offsetY;
        private global::ProtoBuf.IExtension extensionObject;

        public GridBounds() { }

        /// <summary>
        /// Corners may be negative, and each negative value costs ten varint bytes. A box from -1
        /// to 1 on both axes spends twenty bytes on MinX and MinY alone, against two bytes for the
        /// maximums.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MinX
        {
            get { return this._minX; }
            set { this._minX = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MinY
        {
            get { return this._minY; }
            set { this._minY = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxX
        {
            get { return this._maxX; }
            set { this._maxX = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxY
        {
            get { return this._maxY; }
            set { this._maxY = value; }
        }

        /// <summary>
        /// The offsets are stored and sent exactly as given on tags 5 and 6, and they are never
        /// added to the corners here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OffsetX
        {
            get { return this._offsetX; }
            set { this._offsetX = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OffsetY
        {
            get { return this._offsetY; }
            set { this._offsetY = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
