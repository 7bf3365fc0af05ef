using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Field numbers are all unknown here, so they survive only through extensionData.
/// </summary>
[ProtoContract]
public sealed class __n2e02f7288d8ba05c1d03e7f5 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
