using ProtoBuf;

namespace GameProtocol
{
    // The mail entry of SNMailBoxListResponse (MyMailManager.OnAddMailInfo order); members split by type where the hashed names collide.
    [ProtoContract]
    public sealed class __n1e2eadba7fb98449151906ce : IExtensible {
        [ProtoMember(1)] public bool newMail { get; set; }
        [ProtoMember(2, DataFormat = DataFormat.TwosComplement)] public int __ne77b9a9ae9e30b0dbdb6f510 { get; set; }
        [ProtoMember(3, DataFormat = DataFormat.TwosComplement)] public int __ne52d9c508c502347344d8c07 { get; set; }
        /// <summary>
        /// This name is field 4 and a ulong here, but field 1 and a uint in the command message.
        /// Each class keeps its own number and type, so values cannot be copied between them by
        /// name.
        /// </summary>
        [ProtoMember(4, DataFormat = DataFormat.TwosComplement)] public ulong __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [ProtoMember(5, DataFormat = DataFormat.TwosComplement)] public int mailType { get; set; }
        /// <summary>
        /// msg stays null when the field is absent from the message.
        /// </summary>
        [ProtoMember(6)] public string msg { get; set; }
        [ProtoMember(7, DataFormat = DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [ProtoMember(8, DataFormat = DataFormat.TwosComplement)] public int __n67586e98fad27da0b9968bc0 { get; set; }
        [ProtoMember(9, DataFormat = DataFormat.TwosComplement)] public ulong fromPlayerId { get; set; }
        [ProtoMember(10, DataFormat = DataFormat.TwosComplement)] public int __nbeead77994cf573341ec17b5 { get; set; }
        [ProtoMember(11, DataFormat = DataFormat.TwosComplement)] public int __nca358758f6d27e6cf4527293 { get; set; }
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }
}
