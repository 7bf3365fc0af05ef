using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Unknown fields read from the wire are kept in extensionData and written back on serialize.
/// </summary>
[ProtoContract]
public sealed class TimestampedValue : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public ulong Length { get; set; }

    /// <summary>
    /// Negative values are sign-extended, so -1 costs ten bytes on the wire.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int Position { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
