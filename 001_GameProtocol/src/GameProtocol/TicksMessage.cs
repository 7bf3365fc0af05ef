using ProtoBuf;

namespace GameProtocol;

public sealed class TicksMessage : IExtensible {
    private IExtension extensionData;

    public ulong ticks { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
