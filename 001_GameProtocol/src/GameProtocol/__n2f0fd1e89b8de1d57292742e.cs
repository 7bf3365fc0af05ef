using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so every field read is held in extensionData.
/// </summary>
[ProtoContract]
public sealed class __n2f0fd1e89b8de1d57292742e : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
