/*
 * Groups a required header record, a repeated list of sample entries and a required float scale
 * into one protobuf-net message. MeasurementBatch nests it as a required field, and
 * MeasurementReply nests it as an optional one.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class MeasurementGroup : global::ProtoBuf.IExtensible
    {
        private PlayerProfile2 _head;
        /// <summary>
        /// Readonly and created with the object, so Samples is never null. Samples are added to
        /// this list, and each is written as its own tag-2 record in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MeasurementEntry> _samples = new global::System.Collections.Generic.List<MeasurementEntry>();
        private float _scale;
        private global::ProtoBuf.IExtension extensionObject;

        public MeasurementGroup() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlayerProfile2 Head
        {
            get { return this._head; }
            set { this._head = value; }
        }

        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MeasurementEntry> Samples
        {
            get { return this._samples; }
        }

        /// <summary>
        /// Scale is a fixed four-byte float written after key byte (3&lt;&lt;3)|5 = 29.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Scale
        {
            get { return this._scale; }
            set { this._scale = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
