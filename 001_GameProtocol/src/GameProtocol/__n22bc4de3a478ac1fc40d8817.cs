using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n22bc4de3a478ac1fc40d8817 : IExtensible {
    /// <summary>
    /// Passed by ref below, so it must stay a field, not a property.
    /// </summary>
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
