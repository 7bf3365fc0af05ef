using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// An empty payload deserializes to an instance whose extensionData stays null.
/// </summary>
[ProtoContract]
public sealed class __n3da5c199770b6698291ece54 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
