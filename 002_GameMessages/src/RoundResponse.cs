/*
 * Describes a round with a RET Result, a Round number, a list of int Tags and a list of
 * TimedActionRecord entries named Skills under tags 1 to 4. The two lists are readonly and start
 * empty. The scalars fall back to 0 or default(RET).
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class RoundResponse : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private int? _Round;
        /// <summary>
        /// Round is required and reads as 0 until set. Values from 0 to 127 take one varint byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Round
        {
            get { return _Round ?? default(int); }
            set { _Round = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _Tags = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Tags are not packed. Each tag value gets its own field header, so Tags {1, 2} costs four
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Tags
        {
            get { return _Tags; }
        }

        private readonly global::System.Collections.Generic.List<TimedActionRecord> _Skills = new global::System.Collections.Generic.List<TimedActionRecord>();
        /// <summary>
        /// Each TimedActionRecord is nested as its own length-delimited message, and its field
        /// layout is defined by that type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TimedActionRecord> Skills
        {
            get { return _Skills; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
