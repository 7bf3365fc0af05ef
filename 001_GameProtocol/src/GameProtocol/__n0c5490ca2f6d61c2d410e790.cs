using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n0c5490ca2f6d61c2d410e790 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// The first call with createIfMissing true allocates the store into extensionData.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
