using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Incoming fields land in extensionData and are written back when serialized again.
/// </summary>
[ProtoContract]
public sealed class __n7c2f2290b282a9630f38a244 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
