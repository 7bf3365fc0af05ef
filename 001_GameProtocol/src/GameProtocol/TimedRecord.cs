using ProtoBuf;

namespace GameProtocol;

public sealed class TimedRecord : IExtensible {
    private IExtension extensionData;

    public int Id { get; set; }

    public ulong StartTime { get; set; }

    public ulong EndTime { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
