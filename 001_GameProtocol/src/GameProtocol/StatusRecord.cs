/*
 * Protobuf message with the same three properties as FlagRecord, but TargetId is field 2 and Flag
 * is field 3, so the same bytes map to different properties in the two types.
 */
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class StatusRecord : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public ulong Id { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public ulong TargetId { get; set; }

    [ProtoMember(3)]
    public bool Flag { get; set; } = default;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
