using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Field numbers are all unknown here, so they survive only through extensionData.
/// </summary>
[ProtoContract]
public sealed class __n403b038ed432e940e9c04d2e : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
