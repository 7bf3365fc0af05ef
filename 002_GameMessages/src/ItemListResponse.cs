/*
 * Returns a page of UnitInfo items with a RET Result, a 64-bit PlayerId, a Page number and a Total
 * under tags 1 to 5. Items is a readonly list built with the object. The scalars read as 0 or
 * default(RET) until assigned.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class ItemListResponse : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private ulong? _PlayerId;
        /// <summary>
        /// The player id is required and is written as a varint, for example 0 when never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
            get { return _PlayerId ?? default(ulong); }
            set { _PlayerId = value; }
        }

        private readonly global::System.Collections.Generic.List<UnitInfo> _Items = new global::System.Collections.Generic.List<UnitInfo>();
        /// <summary>
        /// Each UnitInfo is nested as a length-delimited sub-message whose fields are defined by
        /// UnitInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnitInfo> Items
        {
            get { return _Items; }
        }

        private int? _Page;
        /// <summary>
        /// Page and Total are set separately and are not derived from Items. For example, a reply
        /// holding 10 items may carry Total = 57 if the caller sets it so.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Page
        {
            get { return _Page ?? default(int); }
            set { _Page = value; }
        }

        private int? _Total;
        /// <summary>
        /// Total is required like Page, so an unset total still travels as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Total
        {
            get { return _Total ?? default(int); }
            set { _Total = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
