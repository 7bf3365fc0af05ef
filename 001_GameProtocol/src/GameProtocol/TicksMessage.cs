using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class TicksMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Values of 2^63 and above take the full ten varint bytes.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public ulong ticks { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
