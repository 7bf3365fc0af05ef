using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Field numbers are all unknown here, so they survive only through extensionData.
/// </summary>
[ProtoContract]
public sealed class __n0d95dedc99951bc847fe9999 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
