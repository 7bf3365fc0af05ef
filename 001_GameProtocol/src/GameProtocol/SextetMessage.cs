using ProtoBuf;

namespace GameProtocol;

public sealed class SextetMessage : IExtensible {
    private IExtension extensionData;

    public int Id { get; set; }

    public int Param2 { get; set; }

    public int Param3 { get; set; }

    public int Param4 { get; set; }

    public int Param5 { get; set; }

    public int Param6 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
