using ProtoBuf;

namespace GameProtocol;

public sealed class SizedIntMessage : IExtensible {
    private IExtension extensionData;

    public int param1 { get; set; }

    public int param2 { get; set; }

    public int param3 { get; set; }

    public int param4 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
