using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so protobuf-net keeps every incoming field in extensionData.
/// </summary>
[ProtoContract]
public sealed class __n7a53cc5deb60512f3dacacc7 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
