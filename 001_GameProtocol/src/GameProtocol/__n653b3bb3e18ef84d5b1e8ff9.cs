using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n653b3bb3e18ef84d5b1e8ff9 : IExtensible {
    /// <summary>
    /// Passed by ref below, so it must stay a field, not a property.
    /// </summary>
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
