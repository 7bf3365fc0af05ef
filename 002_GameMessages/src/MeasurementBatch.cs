/*
 * Bundles a start value and an end value with one nested measurement group into a three-field
 * protobuf-net message, with each field required.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class MeasurementBatch : global::ProtoBuf.IExtensible
    {
        private ulong _start;
        private ulong _end;
        private MeasurementGroup _group;
        private global::ProtoBuf.IExtension extensionObject;

        public MeasurementBatch() { }

        /// <summary>
        /// Start and End are unsigned varints, and nothing checks that End is not before Start.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Start
        {
            get { return this._start; }
            set { this._start = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong End
        {
            get { return this._end; }
            set { this._end = value; }
        }

        /// <summary>
        /// The group is written as a length-prefixed record under key (3&lt;&lt;3)|2 = 26, which
        /// holds the group's own encoded fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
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
