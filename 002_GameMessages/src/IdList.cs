/*
 * Carries a repeated list of ulong ids under tag 1. The list is created with the object and has no
 * setter, so it is never null. Decoding appends to it, and an empty list writes no bytes.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class IdList : global::ProtoBuf.IExtensible
    {
        public IdList() {}
        
        private readonly global::System.Collections.Generic.List<ulong> _users = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> Ids
        {
            get { return _users; }
        }

        private global::ProtoBuf.IExtension _extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
