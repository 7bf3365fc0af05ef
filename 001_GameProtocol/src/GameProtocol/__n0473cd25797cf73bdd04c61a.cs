using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n0473cd25797cf73bdd04c61a : IExtensible {
    /// <summary>
    /// Passed by ref below, so it must stay a field, not a property.
    /// </summary>
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
