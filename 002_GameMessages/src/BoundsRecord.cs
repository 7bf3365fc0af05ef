/*
 * Carries four signed integers, Left, Top, Right and Bottom, under tags 1 to 4, each kept in a
 * nullable field that reads as 0 until set. Nothing here checks that Left is at most Right or that
 * Top is at most Bottom.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class BoundsRecord : global::ProtoBuf.IExtensible
    {
        private int? _Left;
        /// <summary>
        /// TwosComplement writes a negative int as a ten-byte varint, not the ZigZag form. For
        /// example, Left = -1 costs ten bytes plus the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Left
        {
            // An edge that was never set reads as 0, and the getter cannot tell it apart from an
            // edge set to 0 on purpose.
            get { return _Left ?? default(int); }
            set { _Left = value; }
        }

        private int? _Top;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Top
        {
            get { return _Top ?? default(int); }
            set { _Top = value; }
        }

        private int? _Right;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Right
        {
            get { return _Right ?? default(int); }
            set { _Right = value; }
        }

        private int? _Bottom;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Bottom
        {
            get { return _Bottom ?? default(int); }
            set { _Bottom = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
