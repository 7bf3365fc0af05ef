using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so every field read is held in extensionData.
/// </summary>
[ProtoContract]
public sealed class __n3583fc672f8bba139cdb6f8a : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
