/*
 * Reports a RET Result with a list of int Ids and a separate Count, under tags 1, 2 and 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class IdResultMessage : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        /// <summary>
        /// Required, so the result is written even when unset, in which case the getter supplies
        /// default(RET).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _Ids = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The list exists from construction and is never replaced. Every id is encoded as its own
        /// tag and value, and an empty list adds no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Ids
        {
            get { return _Ids; }
        }

        private int? _Count;
        /// <summary>
        /// Count is independent of Ids.Count. For example, three ids with Count left unset go out
        /// with Count = 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _Count ?? default(int); }
            set { _Count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
