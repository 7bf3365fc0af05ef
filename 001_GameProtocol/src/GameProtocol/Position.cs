using ProtoBuf;

namespace GameProtocol;

public sealed class Position : IExtensible {
    private IExtension extensionData;

    public int X { get; set; }

    public int Y { get; set; }

    public int Z { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
