using ProtoBuf;

namespace GameProtocol;

public sealed class CounterRecord : IExtensible {
    /// <summary>
    /// Keeps fields this type does not know, so they are written back after a read.
    /// </summary>
    private IExtension extensionData;

    public int CounterId { get; set; }

    public ulong Value { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
