using ProtoBuf;

namespace GameProtocol;

public sealed class CounterMessage2 : IExtensible {
    private IExtension extensionData;

    public int userId { get; set; }

    public int curRoleId { get; set; }

    public int bianshenRoleId { get; set; }

    public int nextRoleId { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
