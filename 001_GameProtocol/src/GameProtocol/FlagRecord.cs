using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Wire fields are Id=1, Flag=2 and TargetId=3. StatusRecord gives TargetId and Flag the opposite
/// numbers.
/// </summary>
public sealed class FlagRecord : IExtensible {
    private IExtension extensionData;

    public ulong Id { get; set; }

    public bool Flag { get; set; } = default;

    public ulong TargetId { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
