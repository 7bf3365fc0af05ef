using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Incoming fields land in extensionData and are written back when serialized again.
/// </summary>
[ProtoContract]
public sealed class __n8d7f7d4d96368539325e532f : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
