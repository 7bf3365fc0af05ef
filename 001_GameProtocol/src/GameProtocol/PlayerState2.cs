/*
 * Describes a nine-field protobuf message: an unsigned Id, several ints written as plain varints,
 * an optional nested ItemInfo in field 4 and a repeated RankEntry list in field 7. The list has no
 * setter and starts empty, so the shown reader appends into it rather than replacing it. Unknown
 * fields are kept in extensionData through IExtensible.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class PlayerState2 : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public ulong Id { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int State { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int Level { get; set; }

    [ProtoMember(4)]
    public global::GameMessages.ItemInfo Header { get; set; }

    [ProtoMember(5, DataFormat = DataFormat.TwosComplement)]
    public int Score { get; set; }

    [ProtoMember(6, DataFormat = DataFormat.TwosComplement)]
    public int Rank { get; set; }

    [ProtoMember(7)]
    public List<global::GameMessages.RankingBoard.RankEntry> Items { get; } = new List<global::GameMessages.RankingBoard.RankEntry>();

    [ProtoMember(8, DataFormat = DataFormat.TwosComplement)]
    public int Experience { get; set; }

    [ProtoMember(9, DataFormat = DataFormat.TwosComplement)]
    public int Extra { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
