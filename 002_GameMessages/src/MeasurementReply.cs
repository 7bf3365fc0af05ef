/*
 * Answers a measurement request with a result value, a success flag and an optional measurement
 * group.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class MeasurementReply : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        private bool _succeeded;
        /// <summary>
        /// Null until set, and null is the declared default. A reply without a group writes only
        /// tags 1 and 2, and a reader then leaves Group null.
        /// </summary>
        private MeasurementGroup _group = null;
        private global::ProtoBuf.IExtension extensionObject;

        public MeasurementReply() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        /// <summary>
        /// Succeeded is a separate required field; nothing in the class derives it from Result or
        /// keeps the two consistent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Succeeded
        {
            get { return this._succeeded; }
            set { this._succeeded = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public MeasurementGroup Group
        {
            get { return this._group; }
            set { this._group = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
