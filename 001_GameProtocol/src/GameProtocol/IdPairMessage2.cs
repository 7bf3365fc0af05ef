using ProtoBuf;

namespace GameProtocol;

public sealed class IdPairMessage2 : IExtensible {
    private IExtension extensionData;

    public int Id { get; set; }

    public ulong Uid { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
