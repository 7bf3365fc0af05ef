/*
 * Protobuf message pairing an int Kind and Rank with an unsigned PlayerId and Score, all plain
 * varints. TwosComplement means a negative Kind or Rank is sign-extended, not zigzag-encoded.
 * Unknown fields go through IExtensible.
 */
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class ScoreSnapshot : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Kind { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public ulong PlayerId { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public ulong Score { get; set; }

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int Rank { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
