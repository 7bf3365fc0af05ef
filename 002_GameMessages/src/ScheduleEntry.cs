/*
 * Describes one scheduled slot as a protobuf-net message: a start time, a duration, a repeat
 * count, an end time and a priority, all required on tags 1 to 5. StartTime and EndTime are both
 * stored. The class neither derives one from the other using Duration nor checks that they agree.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class ScheduleEntry : global::ProtoBuf.IExtensible
    {
        private ulong _startTime;
        private int _duration;
        private int _repeat;
        private ulong _endTime;
        private int _priority;
        private global::ProtoBuf.IExtension extensionObject;

        public ScheduleEntry() { }

        /// <summary>
        /// Times are unsigned 64-bit varints; a value of 2000000000 takes five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong StartTime
        {
            get { return this._startTime; }
            set { this._startTime = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Duration
        {
            get { return this._duration; }
            set { this._duration = value; }
        }

        /// <summary>
        /// Repeat is a plain signed int, so a negative value is accepted and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Repeat
        {
            get { return this._repeat; }
            set { this._repeat = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong EndTime
        {
            get { return this._endTime; }
            set { this._endTime = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Priority
        {
            get { return this._priority; }
            set { this._priority = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
