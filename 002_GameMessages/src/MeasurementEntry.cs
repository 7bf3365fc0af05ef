/*
 * Records one sample as a protobuf-net message: a required sample number, a required 32-bit float
 * weight, and four optional unsigned statistics whose default is zero. The four optional values
 * are left off the wire when they are zero. A reader therefore sees zero both when the sender set
 * zero and when it set nothing.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class MeasurementEntry : global::ProtoBuf.IExtensible
    {
        private int _sample;
        private float _weight;
        /// <summary>
        /// Starting the four statistics at 0 matches their declared defaults, so a fresh entry
        /// writes only tags 1 and 2.
        /// </summary>
        private uint _minimum = (uint)0;
        private uint _maximum = (uint)0;
        private uint _average = (uint)0;
        private uint _deviation = (uint)0;
        private global::ProtoBuf.IExtension extensionObject;

        public MeasurementEntry() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Sample
        {
            get { return this._sample; }
            set { this._sample = value; }
        }

        /// <summary>
        /// A FixedSize float uses key byte (2&lt;&lt;3)|5 = 21 followed by exactly four bytes,
        /// whatever the value, including 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Weight
        {
            get { return this._weight; }
            set { this._weight = value; }
        }

        /// <summary>
        /// Not required and defaulting to 0, so a Minimum of 7 costs two bytes on the wire and a
        /// Minimum of 0 costs none. Maximum, Average and Deviation follow the same rule.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Minimum
        {
            get { return this._minimum; }
            set { this._minimum = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Maximum
        {
            get { return this._maximum; }
            set { this._maximum = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Average
        {
            get { return this._average; }
            set { this._average = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Deviation
        {
            get { return this._deviation; }
            set { this._deviation = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
