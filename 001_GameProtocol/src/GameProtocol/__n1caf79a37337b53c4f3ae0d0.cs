using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Field numbers are all unknown here, so they survive only through extensionData.
/// </summary>
[ProtoContract]
public sealed class __n1caf79a37337b53c4f3ae0d0 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
