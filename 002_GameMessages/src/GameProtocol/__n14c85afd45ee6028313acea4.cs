using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Field numbers 1 to 7 are the wire identity. Properties can be renamed freely, but
    /// renumbering or retyping a member breaks messages from the other side.
    /// </summary>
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

        /// <summary>
        /// FixedSize writes the float as four raw bytes rather than a varint, so the peer must
        /// decode field 6 as a 32-bit float.
        /// </summary>
        [ProtoMember(6, DataFormat = DataFormat.FixedSize)]
        public float time { get; set; }

        [ProtoMember(7, DataFormat = DataFormat.TwosComplement)]
        public ulong stateKey { get; set; }

        /// <summary>
        /// The command id (a StateCommandEnum): the name StateCommandQueue uses for __ndbc1b4c900ffe48d575b5da5.
        /// </summary>
        public int command {
            // The cast wraps rather than throws: a stored 3000000000 reads back as -1294967296,
            // and setting -1 stores 4294967295.
            get { return (int)__ndbc1b4c900ffe48d575b5da5; }
            set { __ndbc1b4c900ffe48d575b5da5 = (uint)value; }
        }

        /// <summary>
        /// The names the client's AI and state code use for the fields above (AIMan writes CmdType, ObjectId,
        /// TargetId, MapIndex, PosIndex and ETime on one command; the Sim* states read them back).
        /// </summary>
        public int CmdType { get => (int)__ndbc1b4c900ffe48d575b5da5; set => __ndbc1b4c900ffe48d575b5da5 = (uint)value; }
        public float ETime { get => time; set => time = value; }
        public uint ObjectId { get => __n051e035252be9931151b6eb5; set => __n051e035252be9931151b6eb5 = value; }
        /// <summary>
        /// These aliases have no ProtoMember, so only the backing field is serialized. All eight
        /// target names share one store, so setting TargetId after m_Guid overwrites it.
        /// </summary>
        public uint m_TargetUniqueId { get => __n084fed08b978af4d7d196a74; set => __n084fed08b978af4d7d196a74 = value; }
        public uint targetUid { get => __n084fed08b978af4d7d196a74; set => __n084fed08b978af4d7d196a74 = value; }
        public uint __targetid { get => __n084fed08b978af4d7d196a74; set => __n084fed08b978af4d7d196a74 = value; }
        public uint iTargetID { get => __n084fed08b978af4d7d196a74; set => __n084fed08b978af4d7d196a74 = value; }
        public uint m_Guid { get => __n084fed08b978af4d7d196a74; set => __n084fed08b978af4d7d196a74 = value; }
        public uint targetguid { get => __n084fed08b978af4d7d196a74; set => __n084fed08b978af4d7d196a74 = value; }
        public uint TargetId { get => __n084fed08b978af4d7d196a74; set => __n084fed08b978af4d7d196a74 = value; }
        public uint CombinedTargetId { get => __n084fed08b978af4d7d196a74; set => __n084fed08b978af4d7d196a74 = value; }
        /// <summary>
        /// MapIndex through m_Param1 likewise share field 4, and PosIndex through
        /// iCurrentRotateIndex share field 5, so one command carries one value per field.
        /// </summary>
        public uint MapIndex { get => __ne77b9a9ae9e30b0dbdb6f510; set => __ne77b9a9ae9e30b0dbdb6f510 = value; }
        public uint Cell { get => __ne77b9a9ae9e30b0dbdb6f510; set => __ne77b9a9ae9e30b0dbdb6f510 = value; }
        public uint CombinedLocIndex { get => __ne77b9a9ae9e30b0dbdb6f510; set => __ne77b9a9ae9e30b0dbdb6f510 = value; }
        public uint __pos { get => __ne77b9a9ae9e30b0dbdb6f510; set => __ne77b9a9ae9e30b0dbdb6f510 = value; }
        public uint position { get => __ne77b9a9ae9e30b0dbdb6f510; set => __ne77b9a9ae9e30b0dbdb6f510 = value; }
        public uint targetpos { get => __ne77b9a9ae9e30b0dbdb6f510; set => __ne77b9a9ae9e30b0dbdb6f510 = value; }
        public uint m_LargeParm { get => __ne77b9a9ae9e30b0dbdb6f510; set => __ne77b9a9ae9e30b0dbdb6f510 = value; }
        public uint m_Param1 { get => __ne77b9a9ae9e30b0dbdb6f510; set => __ne77b9a9ae9e30b0dbdb6f510 = value; }
        public uint PosIndex { get => __ne52d9c508c502347344d8c07; set => __ne52d9c508c502347344d8c07 = value; }
        public uint SearchLimit { get => __ne52d9c508c502347344d8c07; set => __ne52d9c508c502347344d8c07 = value; }
        public uint m_Param0 { get => __ne52d9c508c502347344d8c07; set => __ne52d9c508c502347344d8c07 = value; }
        public uint m_MediumParm { get => __ne52d9c508c502347344d8c07; set => __ne52d9c508c502347344d8c07 = value; }
        public uint option { get => __ne52d9c508c502347344d8c07; set => __ne52d9c508c502347344d8c07 = value; }
        public uint iCurrentRotateIndex { get => __ne52d9c508c502347344d8c07; set => __ne52d9c508c502347344d8c07 = value; }

        /// <summary>
        /// Unrecognised fields land in extensionData, so they are kept when the message is
        /// serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }
}
