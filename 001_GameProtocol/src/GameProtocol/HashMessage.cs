using ProtoBuf;

namespace GameProtocol;

public sealed class HashMessage : IExtensible {
    private IExtension extensionData;

    public ulong hash { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
