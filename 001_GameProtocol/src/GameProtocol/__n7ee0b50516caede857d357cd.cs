using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Incoming fields land in extensionData and are written back when serialized again.
/// </summary>
[ProtoContract]
public sealed class __n7ee0b50516caede857d357cd : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
