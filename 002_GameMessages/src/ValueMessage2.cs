/*
 * Carries one required int, Value, under tag 1. It reads as 0 until assigned.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class ValueMessage2 : global::ProtoBuf.IExtensible
    {
        private int? _Value;
        /// <summary>
        /// Values 0 to 127 take one byte, and a negative one takes ten, because TwosComplement does
        /// not use ZigZag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Value
        {
            get { return _Value ?? default(int); }
            set { _Value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
