using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Field numbers are all unknown here, so they survive only through extensionData.
/// </summary>
[ProtoContract]
public sealed class __n34edfdfc2088c063a0424caf : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
