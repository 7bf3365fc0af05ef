using ProtoBuf;

namespace GameProtocol;

public sealed class PositionUpdate : IExtensible {
    private IExtension extensionData;

    public int Value { get; set; }

    public int Value2 { get; set; }

    public int Value3 { get; set; }

    public int Value4 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
