using ProtoBuf;

namespace GameProtocol;

public sealed class PairRecord : IExtensible {
    private IExtension extensionData;

    public int Id { get; set; }

    public ulong Value { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
