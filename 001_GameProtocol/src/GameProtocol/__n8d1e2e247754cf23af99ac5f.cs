using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so protobuf-net keeps every incoming field in extensionData.
/// </summary>
[ProtoContract]
public sealed class __n8d1e2e247754cf23af99ac5f : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
