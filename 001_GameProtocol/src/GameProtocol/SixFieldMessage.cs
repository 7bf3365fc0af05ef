using ProtoBuf;

namespace GameProtocol;

public sealed class SixFieldMessage : IExtensible {
    private IExtension extensionData;

    public ulong Id { get; set; }

    public int Field2 { get; set; }

    public int Field3 { get; set; }

    public int Field4 { get; set; }

    public int Field5 { get; set; }

    public int Field6 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
