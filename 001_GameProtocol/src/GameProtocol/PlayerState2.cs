using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

public sealed class PlayerState2 : IExtensible {
    private IExtension extensionData;

    public ulong Id { get; set; }

    public int State { get; set; }

    public int Level { get; set; }

    /// <summary>
    /// Field 4. It is written only when non-null, and a repeated field 4 on the wire merges into
    /// the existing header.
    /// </summary>
    public global::GameMessages.ItemInfo Header { get; set; }

    public int Score { get; set; }

    public int Rank { get; set; }

    /// <summary>
    /// Items are field 7 here, whereas RoomStatus puts items at field 4.
    /// </summary>
    public List<global::GameMessages.RankingBoard.RankEntry> Items { get; } = new List<global::GameMessages.RankingBoard.RankEntry>();

    public int Experience { get; set; }

    public int Extra { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
