/*
 * Sends one rectangle as a position and a size: four required signed integers on tags 1 to 4 of a
 * protobuf-net message.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class RectangleMessage : global::ProtoBuf.IExtensible
    {
        private int _x;
        private int _y;
        private int _width;
        private int _height;
        private global::ProtoBuf.IExtension extensionObject;

        public RectangleMessage() { }

        /// <summary>
        /// A rectangle at (10, 20) sized 100 by 50 encodes as eight bytes: four one-byte keys, each
        /// followed by a one-byte value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int X
        {
            get { return this._x; }
            set { this._x = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Y
        {
            get { return this._y; }
            set { this._y = value; }
        }

        /// <summary>
        /// Width and Height are stored as given. The class does not reject negative sizes or
        /// compute the far corner, and a negative size costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Width
        {
            get { return this._width; }
            set { this._width = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Height
        {
            get { return this._height; }
            set { this._height = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
