/*
 * Holds one account entry as a protobuf-net message: an unsigned 64-bit PlayerId, a Name, a
 * ServerId and a string named m_FacebookId under tags 1 to 4. The numbers sit in nullable backing
 * fields, so an unset one reads as 0 and is written as 0, while an unset string reads as null.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class AccountRecord : global::ProtoBuf.IExtensible
    {
        private ulong? _PlayerId;
        /// <summary>
        /// IsRequired makes the serializer write tag 1 even when the id is 0. TwosComplement sends
        /// it as a plain varint, so an id of 300 takes two bytes after the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
            get { return _PlayerId ?? default(ulong); }
            set { _PlayerId = value; }
        }

        private string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private int? _ServerId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ServerId
        {
            get { return _ServerId ?? default(int); }
            set { _ServerId = value; }
        }

        private string _m_FacebookId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_FacebookId
        {
            get { return _m_FacebookId; }
            set { _m_FacebookId = value; }
        }
        /// <summary>
        /// Stores tags this class does not declare, so a message read from a peer with more fields
        /// can be written back without losing them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
