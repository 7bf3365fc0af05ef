/*
 * Holds a two-field protobuf message, an int CounterId and an unsigned 64-bit Value, and keeps
 * fields it doesn't know in extensionData through IExtensible.
 */
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class CounterRecord : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int CounterId { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public ulong Value { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
