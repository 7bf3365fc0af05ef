/*
 * Sends one point as three required signed integer coordinates on tags 1 to 3 of a protobuf-net
 * message.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class PointMessage : global::ProtoBuf.IExtensible
    {
        private int _posX;
        private int _posY;
        private int _posZ;
        private global::ProtoBuf.IExtension extensionObject;

        public PointMessage() { }

        /// <summary>
        /// Each coordinate is a plain varint. The point (1, 2, 3) encodes as six bytes, keys 8, 16
        /// and 24 each followed by a one-byte value, while any negative coordinate costs ten bytes
        /// for its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PosX
        {
            get { return this._posX; }
            set { this._posX = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PosY
        {
            get { return this._posY; }
            set { this._posY = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PosZ
        {
            get { return this._posZ; }
            set { this._posZ = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
