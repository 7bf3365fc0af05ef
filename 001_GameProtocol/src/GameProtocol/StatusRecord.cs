using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Wire fields are Id=1, TargetId=2 and Flag=3. Do not swap payloads with FlagRecord, whose
/// numbering differs.
/// </summary>
public sealed class StatusRecord : IExtensible {
    private IExtension extensionData;

    public ulong Id { get; set; }

    public ulong TargetId { get; set; }

    public bool Flag { get; set; } = default;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
