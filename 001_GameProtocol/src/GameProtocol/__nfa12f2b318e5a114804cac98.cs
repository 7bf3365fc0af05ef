using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __nfa12f2b318e5a114804cac98 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// This nested type keeps its own extensionData, apart from the outer one, and is written under
    /// its own model key, 446.
    /// </summary>
    [ProtoContract]
    public sealed class __n8ee1a3c3b090eb0882d86423 : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
