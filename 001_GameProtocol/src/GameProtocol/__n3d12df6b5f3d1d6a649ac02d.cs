using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n3d12df6b5f3d1d6a649ac02d : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// The first call with createIfMissing true allocates the store into extensionData.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
