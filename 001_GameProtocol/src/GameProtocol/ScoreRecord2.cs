using ProtoBuf;

namespace GameProtocol;

public sealed class ScoreRecord2 : IExtensible {
    private IExtension extensionData;

    public ulong Id { get; set; }

    public int Value { get; set; }

    public int Value2 { get; set; }

    public int Value3 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
