using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n5ea6d85d0fbe5fe428c0ac09 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Separate contract; the outer type declares no member of it, so outer fields are kept only as
    /// raw extension data.
    /// </summary>
    [ProtoContract]
    public sealed class __n9eefa461c6e7babd740914c9 : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
