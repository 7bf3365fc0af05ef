using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared; every field read is held in extensionData.
/// </summary>
[ProtoContract]
public sealed class __ncf13d96a83a46484f881f389 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// This nested type keeps its own extensionData, separate from the outer message's.
    /// </summary>
    [ProtoContract]
    public sealed class __n83cc0c779806c41457a9e876 : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
