using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n6bd92ceb13f2f8646af0b964 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Own contract with its own extension store; the outer type holds no member of it, so nothing
    /// nests on the wire.
    /// </summary>
    [ProtoContract]
    public sealed class __n1e663005acad0bb6b5e951ce : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
