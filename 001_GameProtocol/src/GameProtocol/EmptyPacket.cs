using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members, so it writes zero bytes unless extension data holds fields.
/// </summary>
[ProtoContract]
public sealed class EmptyPacket : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
