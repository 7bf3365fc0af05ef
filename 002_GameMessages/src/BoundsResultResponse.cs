/*
 * Pairs a RET result under tag 1 with a list of BoundsRecord entries under tag 2, so one reply
 * carries both the outcome and the bounds.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class BoundsResultResponse : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        /// <summary>
        /// Result is required, so it is written even when never assigned. In that case the getter
        /// supplies default(RET).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private readonly global::System.Collections.Generic.List<BoundsRecord> _Bounds = new global::System.Collections.Generic.List<BoundsRecord>();
        /// <summary>
        /// The list is readonly and created up front, so callers fill it with Bounds.Add instead of
        /// assigning a new list. Each entry is nested as a length-delimited sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoundsRecord> Bounds
        {
            get { return _Bounds; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
