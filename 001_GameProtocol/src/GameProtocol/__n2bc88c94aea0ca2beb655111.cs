using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// An empty payload deserializes to an instance whose extensionData stays null.
/// </summary>
[ProtoContract]
public sealed class __n2bc88c94aea0ca2beb655111 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
