/*
 * Returns a RET Result together with a list of StatusRecord entries named Rewards under tags 1 and
 * 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class RewardListResponse : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        /// <summary>
        /// The result is required and is sent even when unset, as default(RET).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private readonly global::System.Collections.Generic.List<StatusRecord> _Rewards = new global::System.Collections.Generic.List<StatusRecord>();
        /// <summary>
        /// Rewards is readonly and never null. Each StatusRecord is nested as a length-delimited
        /// message, and an empty list writes no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StatusRecord> Rewards
        {
            get { return _Rewards; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
