/*
 * Reports a RET Result, a list of int Items and an Amount under tags 1 to 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class ItemResultMessage : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        /// <summary>
        /// Required result, written even when unassigned. In that case the value comes from
        /// default(RET).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _Items = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// These are int values, not sub-messages. Each is written as a varint with its own tag,
        /// and a negative one takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Items
        {
            get { return _Items; }
        }

        private int? _Amount;
        /// <summary>
        /// Amount is not tied to Items.Count. If left unset it reads as 0 and is sent as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Amount
        {
            get { return _Amount ?? default(int); }
            set { _Amount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
