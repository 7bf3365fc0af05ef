using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// With createIfMissing false, this yields null until some field has been read.
/// </summary>
[ProtoContract]
public sealed class __n9652595f37edd08c51dfa265 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
