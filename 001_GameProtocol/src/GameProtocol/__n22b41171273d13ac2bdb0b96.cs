using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so every field read is held in extensionData.
/// </summary>
[ProtoContract]
public sealed class __n22b41171273d13ac2bdb0b96 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
