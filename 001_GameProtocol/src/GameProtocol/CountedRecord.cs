using ProtoBuf;

namespace GameProtocol;

public sealed class CountedRecord : IExtensible {
    private IExtension extensionData;

    public int Id { get; set; }

    public ulong Count { get; set; }

    public ulong Total { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
