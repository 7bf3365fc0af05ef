using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class IntMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Zero is never written, so 0 and an absent field read the same.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int clothCoordinateType { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
