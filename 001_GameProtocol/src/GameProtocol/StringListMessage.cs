using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

public sealed class StringListMessage : IExtensible {
    private IExtension extensionData;

    public List<string> idnameResult { get; } = new List<string>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
