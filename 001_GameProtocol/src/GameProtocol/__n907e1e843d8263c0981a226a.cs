using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// With createIfMissing false, this yields null until some field has been read.
/// </summary>
[ProtoContract]
public sealed class __n907e1e843d8263c0981a226a : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
