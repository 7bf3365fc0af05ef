using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// With createIfMissing false, this yields null until some field has been read.
/// </summary>
[ProtoContract]
public sealed class __n8cbe9b40a9caad8751f0d148 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
