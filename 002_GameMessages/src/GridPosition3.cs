/*
 * Holds five required integers, Column, Row, Width, Height and Layer, under tags 1 to 5. No check
 * ties them together, so a zero or negative width or height is stored and sent as given.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class GridPosition3 : global::ProtoBuf.IExtensible
    {
        public GridPosition3() {}
        
        /// <summary>
        /// Column is written even when zero. With key byte 0x08, Column = 3 encodes as 08 03.
        /// </summary>
        private int _processid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Column
        {
            get { return _processid; }
            set { _processid = value; }
        }
        private int _userid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Row
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// Width and Height are not validated against Column or Row. Any pair of ints round-trips
        /// unchanged.
        /// </summary>
        private int _curid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Width
        {
            get { return _curid; }
            set { _curid = value; }
        }
        private int _itemid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Height
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        /// <summary>
        /// Layer is tag 5 with key byte 0x28. A negative layer costs ten value bytes because the
        /// int is sign-extended into a 64-bit varint.
        /// </summary>
        private int _value;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Layer
        {
            get { return _value; }
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension _extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
