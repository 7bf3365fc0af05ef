using ProtoBuf;

namespace GameProtocol;

public sealed class StatsRecord : IExtensible {
    private IExtension extensionData;

    public int Id { get; set; }

    public int Level { get; set; }

    public int Wins { get; set; }

    public int Losses { get; set; }

    public int Draws { get; set; }

    public ulong Experience { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
