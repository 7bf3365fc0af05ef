using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

public sealed class RoomStatus : IExtensible {
    private IExtension extensionData;

    public ulong Id { get; set; }

    public int State { get; set; }

    public int Level { get; set; }

    /// <summary>
    /// Get-only. Reading appends every field 4 entry, so reading into an existing instance keeps
    /// the items it already held.
    /// </summary>
    public List<global::GameMessages.RankingBoard.RankEntry> Items { get; } = new List<global::GameMessages.RankingBoard.RankEntry>();

    public int Score { get; set; }

    public int Rank { get; set; }

    public int Experience { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
