/*
 * Protobuf message of an unsigned Id, a Flag that is false unless set, and an unsigned TargetId in
 * fields 1 to 3, with unknown fields kept through IExtensible.
 */
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class FlagRecord : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public ulong Id { get; set; }

    [ProtoMember(2)]
    public bool Flag { get; set; } = default;

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public ulong TargetId { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
