/*
 * Holds one entry with a RET Result, an Index, a Title string, a Duration and a Reward under tags
 * 1 to 5. Integers read as 0 and Title reads as null while unset, and every member is marked
 * required.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class ExpeditionRecord : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        /// <summary>
        /// Result is sent first, under tag 1. If it was never assigned, the getter supplies
        /// default(RET) and that value is what gets written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private int? _Index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get { return _Index ?? default(int); }
            set { _Index = value; }
        }

        private string _Title;
        /// <summary>
        /// Unlike the integer members, Title has no fallback, so an unset title reads as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        private int? _Duration;
        /// <summary>
        /// No unit or range is enforced here. A negative Duration is accepted and would cost ten
        /// bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Duration
        {
            get { return _Duration ?? default(int); }
            set { _Duration = value; }
        }

        private int? _Reward;
        /// <summary>
        /// Reward is a plain int with the same required, zero-when-unset behaviour as Duration.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Reward
        {
            get { return _Reward ?? default(int); }
            set { _Reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
