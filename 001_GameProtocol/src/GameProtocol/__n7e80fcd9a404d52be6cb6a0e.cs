using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// With createIfMissing false, this yields null until some field has been read.
/// </summary>
[ProtoContract]
public sealed class __n7e80fcd9a404d52be6cb6a0e : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
