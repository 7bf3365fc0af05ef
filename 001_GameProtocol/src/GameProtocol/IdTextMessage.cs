using ProtoBuf;

namespace GameProtocol;

public sealed class IdTextMessage : IExtensible {
    private IExtension extensionData;

    public ulong Id { get; set; }

    public string Text { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
