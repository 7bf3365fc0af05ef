using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// With createIfMissing false, this yields null until some field has been read.
/// </summary>
[ProtoContract]
public sealed class __n82cb0b6c8239aa1dad7532c6 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
