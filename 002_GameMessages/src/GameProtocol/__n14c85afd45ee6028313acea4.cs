using ProtoBuf;

namespace GameProtocol
{
    [ProtoContract]
    public sealed class __n14c85afd45ee6028313acea4 : IExtensible {
        private IExtension extensionData;

        [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
        public uint __ndbc1b4c900ffe48d575b5da5 { get; set; }

        [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
        public uint __n084fed08b978af4d7d196a74 { get; set; }

        [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
        public uint __n051e035252be9931151b6eb5 { get; set; }

        [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
        public uint __ne77b9a9ae9e30b0dbdb6f510 { get; set; }

        [ProtoMember(5, DataFormat = DataFormat.TwosComplement)]
        public uint __ne52d9c508c502347344d8c07 { get; set; }

        [ProtoMember(6, DataFormat = DataFormat.FixedSize)]
        public float time { get; set; }

        [ProtoMember(7, DataFormat = DataFormat.TwosComplement)]
        public ulong stateKey { get; set; }

        /// <summary>
        /// The command id (a StateCommandEnum): the name StateCommandQueue uses for __ndbc1b4c900ffe48d575b5da5.
        /// </summary>
        public int command {
            get { return (int)__ndbc1b4c900ffe48d575b5da5; }
            set { __ndbc1b4c900ffe48d575b5da5 = (uint)value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }
}
