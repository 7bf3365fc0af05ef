/*
 * Protobuf message with an unsigned Id, five int fields and a repeated RankEntry list in field 4.
 * It carries the same kinds of values as PlayerState2 but under different field numbers, and it
 * has no Header or Extra. Unknown fields are kept through IExtensible.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class RoomStatus : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public ulong Id { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int State { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int Level { get; set; }

    [ProtoMember(4)]
    public List<global::GameMessages.RankingBoard.RankEntry> Items { get; } = new List<global::GameMessages.RankingBoard.RankEntry>();

    [ProtoMember(5, DataFormat = DataFormat.TwosComplement)]
    public int Score { get; set; }

    [ProtoMember(6, DataFormat = DataFormat.TwosComplement)]
    public int Rank { get; set; }

    [ProtoMember(7, DataFormat = DataFormat.TwosComplement)]
    public int Experience { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
