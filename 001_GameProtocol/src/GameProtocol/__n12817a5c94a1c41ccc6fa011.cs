using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n12817a5c94a1c41ccc6fa011 : IExtensible {
    /// <summary>
    /// Passed by ref below, so it must stay a field, not a property.
    /// </summary>
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
