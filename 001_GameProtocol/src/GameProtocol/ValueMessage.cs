using ProtoBuf;

namespace GameProtocol;

public sealed class ValueMessage : IExtensible {
    private IExtension extensionData;

    public int Id { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
