/*
 * Carries an unsigned 64-bit PlayerId, an int Slot and a UnitInfo2 named Position under tags 1 to
 * 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class SlotPositionMessage : global::ProtoBuf.IExtensible
    {
        private ulong? _PlayerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
            get { return _PlayerId ?? default(ulong); }
            set { _PlayerId = value; }
        }

        private int? _Slot;
        /// <summary>
        /// Slot is required. If it was never set, the getter returns 0 and that value is sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot
        {
            get { return _Slot ?? default(int); }
            set { _Slot = value; }
        }

        private UnitInfo2 _Position;
        /// <summary>
        /// Position is a nested UnitInfo2 message marked required, and its contents are defined by
        /// UnitInfo2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UnitInfo2 Position
        {
            // default(UnitInfo2) is null, so an unset Position reads as null and no placeholder
            // object is created.
            get { return _Position ?? default(UnitInfo2); }
            set { _Position = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
