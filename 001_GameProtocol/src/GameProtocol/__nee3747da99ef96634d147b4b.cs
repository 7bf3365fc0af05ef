using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __nee3747da99ef96634d147b4b : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// This nested type keeps its own extensionData, apart from the outer one, and is written under
    /// its own model key, 16.
    /// </summary>
    [ProtoContract]
    public sealed class __n2ecc640698d4b261e06ed01d : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
