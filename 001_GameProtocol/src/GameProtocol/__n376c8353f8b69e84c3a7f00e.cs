using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n376c8353f8b69e84c3a7f00e : IExtensible {
    /// <summary>
    /// Passed by ref below, so it must stay a field, not a property.
    /// </summary>
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
