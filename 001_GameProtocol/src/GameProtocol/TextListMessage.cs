using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class TextListMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Strings arrive in written order. An empty list writes nothing.
    /// </summary>
    [ProtoMember(1)]
    public List<string> Items { get; } = new List<string>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
