/*
 * Protobuf message of an int Kind and two unsigned 64-bit values, Start and End, all written as
 * plain varints, with unrecognised fields held in extensionData via IExtensible.
 */
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class TimeStamp : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Kind { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public ulong Start { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public ulong End { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
