using ProtoBuf;

namespace GameProtocol;

public sealed class TaggedRecord : IExtensible {
    private IExtension extensionData;

    public int Id { get; set; }

    public ulong Tag { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
