using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// An empty payload deserializes to an instance whose extensionData stays null.
/// </summary>
[ProtoContract]
public sealed class __n34d9ef9208d1b26bc3c7c614 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
