using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n30f3eb204192f8496e6b3b83 : IExtensible {
    /// <summary>
    /// Passed by ref below, so it must stay a field, not a property.
    /// </summary>
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
