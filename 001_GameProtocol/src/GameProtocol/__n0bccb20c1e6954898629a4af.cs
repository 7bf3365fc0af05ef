using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Every incoming field lands in extensionData and is written back unchanged on serialize.
/// </summary>
[ProtoContract]
public sealed class __n0bccb20c1e6954898629a4af : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
