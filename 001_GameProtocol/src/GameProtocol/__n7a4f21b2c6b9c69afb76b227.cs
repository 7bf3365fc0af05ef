using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared; every field read is held in extensionData.
/// </summary>
[ProtoContract]
public sealed class __n7a4f21b2c6b9c69afb76b227 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// This nested type keeps its own extensionData, separate from the outer message's.
    /// </summary>
    [ProtoContract]
    public sealed class __n8d5e7ecfce08e1f05caf21a2 : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
