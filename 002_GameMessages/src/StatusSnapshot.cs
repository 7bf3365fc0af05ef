/*
 * Captures one status snapshot as a protobuf-net message with seven required fields on tags 1 to
 * 7. Level, experience and rank are signed integers, followed by a 64-bit timestamp, an active
 * flag, and a slot and index. The class stores these as given. It does not check Level against
 * Experience or keep Slot and Index apart.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class StatusSnapshot : global::ProtoBuf.IExtensible
    {
        private int _level;
        private int _experience;
        private int _rank;
        private ulong _timestamp;
        private bool _isActive;
        private int _slot;
        private int _index;
        private global::ProtoBuf.IExtension extensionObject;

        public StatusSnapshot() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return this._level; }
            set { this._level = value; }
        }

        /// <summary>
        /// Experience is a signed 32-bit int, so it tops out at 2147483647. A value of 1000000
        /// takes three varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Experience
        {
            get { return this._experience; }
            set { this._experience = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return this._rank; }
            set { this._rank = value; }
        }

        /// <summary>
        /// The timestamp is an unsigned 64-bit varint, and it is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Timestamp
        {
            get { return this._timestamp; }
            set { this._timestamp = value; }
        }

        /// <summary>
        /// The flag sits between Timestamp and Slot on tag 5: key byte 40, then 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsActive
        {
            get { return this._isActive; }
            set { this._isActive = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot
        {
            get { return this._slot; }
            set { this._slot = value; }
        }

        /// <summary>
        /// Index on tag 7 has key byte 56 and is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get { return this._index; }
            set { this._index = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
