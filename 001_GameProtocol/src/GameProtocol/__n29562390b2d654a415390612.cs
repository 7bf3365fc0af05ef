using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n29562390b2d654a415390612 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// The first call with createIfMissing true allocates the store into extensionData.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
