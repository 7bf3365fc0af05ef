/*
 * Sends one required int, Level, under tag 1, which reads as 0 until assigned.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class LevelMessage : global::ProtoBuf.IExtensible
    {
        private int? _Level;
        /// <summary>
        /// A negative level would be written as a ten-byte varint, while levels 0 to 127 fit in one
        /// byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level ?? default(int); }
            set { _Level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
