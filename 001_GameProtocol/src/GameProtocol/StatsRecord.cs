using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class StatsRecord : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Id { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int Level { get; set; }

    /// <summary>
    /// Wins, Losses and Draws are stored separately. Nothing here checks them against Level or
    /// Experience.
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int Wins { get; set; }

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int Losses { get; set; }

    [ProtoMember(5, DataFormat = DataFormat.TwosComplement)]
    public int Draws { get; set; }

    /// <summary>
    /// The only ulong field, on tag 6.
    /// </summary>
    [ProtoMember(6, DataFormat = DataFormat.TwosComplement)]
    public ulong Experience { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
