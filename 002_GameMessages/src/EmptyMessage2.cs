/*
 * Declares no fields, so an instance encodes to an empty payload unless unknown fields from an
 * earlier read are kept in its extension store.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class EmptyMessage2 : global::ProtoBuf.IExtensible
    {
        public EmptyMessage2() {}
        
        private global::ProtoBuf.IExtension _extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
