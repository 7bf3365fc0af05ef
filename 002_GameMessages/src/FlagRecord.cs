/*
 * Holds a 64-bit id, two signed counters and an on/off flag as a four-field protobuf-net message,
 * with every field required.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class FlagRecord : global::ProtoBuf.IExtensible
    {
        private ulong _id;
        private int _sequence;
        private int _version;
        private bool _isEnabled;
        private global::ProtoBuf.IExtension extensionObject;

        public FlagRecord() { }

        /// <summary>
        /// Written even when the id is 0, so every encoded record carries tag 1. Its varint grows
        /// from one byte up to ten as the id grows.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Sequence
        {
            get { return this._sequence; }
            set { this._sequence = value; }
        }

        /// <summary>
        /// Sequence and Version are separate signed fields; nothing here orders one against the
        /// other or increments either.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        /// <summary>
        /// Stored as key byte (4&lt;&lt;3)|0 = 32 followed by one byte, 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsEnabled
        {
            get { return this._isEnabled; }
            set { this._isEnabled = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
