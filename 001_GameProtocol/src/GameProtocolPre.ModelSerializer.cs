/*
 * Serializes game protocol messages and enums to and from the protobuf wire format through a
 * protobuf-net TypeModel. Each message writer emits every field, in ascending field-number order.
 * Each message reader loops over field headers until the reader reports zero, and creates the
 * instance only when it is first needed, so an empty payload still returns an object. Readers keep
 * unknown fields as extension data and writers append them back, so those fields survive a
 * read-then-write round trip. Enum routines translate between members and fixed wire numbers and
 * throw on anything outside the mapped set, while GetKeyImpl resolves a type to its position in
 * knownTypes.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a list message whose entries are nested messages under field 1. When the caller passes
    /// null, the object is created on the first field or at the end, so input with no fields still
    /// yields a new instance with no entries read.
    /// </summary>
    private static global::GameMessages.EntryList ReadResponseBatch(global::GameMessages.EntryList instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The instance is created and registered with the reader through NoteObject
                    // before anything is stored in it. The same guard appears in every branch
                    // because any field may arrive first.
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameMessages.EntryList(), reader);
                    {
                        global::System.Collections.Generic.List<global::GameMessages.EntryList.Entry> list = instance.Entries;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::GameMessages.EntryList.Entry>();
                        }
                        // The current field number is kept so the do-while below keeps reading
                        // entries only while the next header repeats it. TryReadFieldHeader leaves
                        // any other header for the outer loop, so an entry that arrives after some
                        // other field re-enters case 1.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // Each entry is length-delimited. StartSubItem limits the reader to
                            // that entry's bytes and EndSubItem returns to the enclosing message,
                            // so the two calls must stay paired around the entry read.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes ReadResponseEntry build a fresh Entry for each
                            // element, so no two elements share an object.
                            global::GameMessages.EntryList.Entry item = ReadResponseEntry(null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameMessages.EntryList(), reader);
                    // Any field number other than 1 is stored as extension data rather than
                    // dropped, so a writer that appends extension data can send it back out.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameMessages.EntryList(), reader);
        return instance;
    }

    /// <summary>
    /// Writes an Entry as two varint fields, Key as 1 and Value as 2. Both are written even when
    /// zero, so a zero entry still costs four bytes.
    /// </summary>
    private static void WriteResponseEntry(global::GameMessages.EntryList.Entry instance, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact Entry type is accepted. A subclass instance throws here instead of being
        // written with fields this method doesn't know.
        if (((object)instance).GetType() != typeof(global::GameMessages.EntryList.Entry)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.EntryList.Entry), ((object)instance).GetType());
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(instance.Key, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(instance.Value, writer);
        // Unknown fields collected by ReadResponseEntry are emitted after the known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Fields are matched by number, not position, and a repeated number overwrites the earlier
    /// value. For example, fields 2=7, 1=3, 2=9 give Key 3 and Value 9.
    /// </summary>
    private static global::GameMessages.EntryList.Entry ReadResponseEntry(global::GameMessages.EntryList.Entry instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameMessages.EntryList.Entry(), reader);
                    instance.Key = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameMessages.EntryList.Entry(), reader);
                    instance.Value = reader.ReadInt32();
                    break;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameMessages.EntryList.Entry(), reader);
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameMessages.EntryList.Entry(), reader);
        return instance;
    }

    /// <summary>
    /// Writes the hash as an unsigned varint in field 1. A value up to 127 takes one byte, while a
    /// value with the top bit set takes ten.
    /// </summary>
    private static void WriteHashMessage(global::GameProtocol.HashMessage instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.HashMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.HashMessage), ((object)instance).GetType());
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(instance.hash, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Same pattern as ReadResponseEntry with a single ulong field. If field 1 is absent, hash
    /// keeps whatever the new instance starts with.
    /// </summary>
    private static global::GameProtocol.HashMessage ReadHashMessage(global::GameProtocol.HashMessage instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.HashMessage(), reader);
                    instance.hash = reader.ReadUInt64();
                    break;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.HashMessage(), reader);
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.HashMessage(), reader);
        return instance;
    }

    /// <summary>
    /// Mirrors WriteHashMessage for ticks. Zero is still written and costs two bytes, one for the
    /// header and one for the value.
    /// </summary>
    private static void WriteTicksMessage(global::GameProtocol.TicksMessage instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.TicksMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.TicksMessage), ((object)instance).GetType());
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(instance.ticks, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads field 1 into ticks. Every other field goes to extension data, which WriteTicksMessage
    /// appends again.
    /// </summary>
    private static global::GameProtocol.TicksMessage ReadTicksMessage(global::GameProtocol.TicksMessage instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.TicksMessage(), reader);
                    instance.ticks = reader.ReadUInt64();
                    break;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.TicksMessage(), reader);
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.TicksMessage(), reader);
        return instance;
    }

    /// <summary>
    /// Writes the four int fields of a NestedItem as field numbers 1 to 4, in that order. A
    /// negative value takes ten bytes plus its header.
    /// </summary>
    private static void WriteRectBounds(global::GameProtocol.NestedItem instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.NestedItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.NestedItem), ((object)instance).GetType());
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(instance.userLv, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(instance.weaponLv, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(instance.lastMoney, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(instance.thisMoney, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads the fields written by WriteRectBounds by number, so reordered or missing fields are
    /// tolerated. A missing field keeps the value the new instance starts with, and a repeated one
    /// keeps the last value read.
    /// </summary>
    private static global::GameProtocol.NestedItem ReadRectBounds(global::GameProtocol.NestedItem instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NestedItem(), reader);
                    instance.userLv = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NestedItem(), reader);
                    instance.weaponLv = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NestedItem(), reader);
                    instance.lastMoney = reader.ReadInt32();
                    break;
                case 4:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NestedItem(), reader);
                    instance.thisMoney = reader.ReadInt32();
                    break;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NestedItem(), reader);
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NestedItem(), reader);
        return instance;
    }

    /// <summary>
    /// Writes a ReasonEnvelope.Reason as field 1, with NotEnoughMoney as 1 and AlreadyExit as 2.
    /// The overload taking ReasonMessage.Reason is picked by the argument's enum type.
    /// </summary>
    private static void WriteBattleReason(global::GameProtocol.ReasonEnvelope.Reason value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::GameProtocol.ReasonEnvelope.Reason.NotEnoughMoney:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::GameProtocol.ReasonEnvelope.Reason.AlreadyExit:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                // Any other value, including an unmapped integer cast to the enum, throws here. By
                // then the field header above has already been written.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Inverse of the ReasonEnvelope writer, reading the bare number without a header. The value
    /// argument is not used.
    /// </summary>
    private static global::GameProtocol.ReasonEnvelope.Reason ReadStatusReason(global::GameProtocol.ReasonEnvelope.Reason value, global::ProtoBuf.ProtoReader reader)
    {
        // The default is assigned only so that result is definitely assigned. An unmapped number
        // such as 0 or 3 reaches ThrowEnumException instead of being returned.
        global::GameProtocol.ReasonEnvelope.Reason result = default(global::GameProtocol.ReasonEnvelope.Reason);
        int num = reader.ReadInt32();
        switch (num)
        {
            case 1:
                result = global::GameProtocol.ReasonEnvelope.Reason.NotEnoughMoney;
                break;
            case 2:
                result = global::GameProtocol.ReasonEnvelope.Reason.AlreadyExit;
                break;
            default:
                reader.ThrowEnumException(typeof(global::GameProtocol.ReasonEnvelope.Reason), num);
                break;
        }

        return result;
    }

    private static void WriteActionResult(global::GameProtocol.RET value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // The cast exposes the underlying integer, so a whole range of members can be checked at
        // once.
        int num = (int)value;
        // Only -65 through -1, 1 and 2 are accepted; 0 and every other value throw instead of
        // being written. For example, -65 and 2 go out as they are, while -66, 0 and 3 throw. A
        // negative value is written as a ten-byte varint, so -1 costs eleven bytes with its
        // header.
        if ((num >= -65 && num <= -1) || num == 1 || num == 2)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        else
        {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        }
    }

    /// <summary>
    /// Accepts exactly the numbers that the GameProtocol.RET writer emits, so any written value
    /// reads back unchanged. For example, 5 arriving from the wire throws.
    /// </summary>
    private static global::GameProtocol.RET ReadRet(global::GameProtocol.RET value, global::ProtoBuf.ProtoReader reader)
    {
        global::GameProtocol.RET result = default(global::GameProtocol.RET);
        int num = reader.ReadInt32();
        if ((num >= -65 && num <= -1) || num == 1 || num == 2)
        {
            // Inside the accepted range each number casts straight to RET, so no per-member table
            // is needed.
            result = (global::GameProtocol.RET)num;
        }
        else
        {
            reader.ThrowEnumException(typeof(global::GameProtocol.RET), num);
        }

        return result;
    }

    /// <summary>
    /// ReasonMessage.Reason has three mapped members, written as 1 to 3. This overload shares its
    /// name with the ReasonEnvelope writer and is selected by the argument's enum type.
    /// </summary>
    private static void WriteBattleReason(global::GameProtocol.ReasonMessage.Reason value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::GameProtocol.ReasonMessage.Reason.NotEnoughMoney:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::GameProtocol.ReasonMessage.Reason.NotEnoughLevel:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case global::GameProtocol.ReasonMessage.Reason.Unknow:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Maps 1, 2 and 3 back to their members; 0 or anything above 3 throws. The value argument is
    /// not used.
    /// </summary>
    private static global::GameProtocol.ReasonMessage.Reason ReadBattleReason(global::GameProtocol.ReasonMessage.Reason value, global::ProtoBuf.ProtoReader reader)
    {
        global::GameProtocol.ReasonMessage.Reason result = default(global::GameProtocol.ReasonMessage.Reason);
        int num = reader.ReadInt32();
        switch (num)
        {
            case 1:
                result = global::GameProtocol.ReasonMessage.Reason.NotEnoughMoney;
                break;
            case 2:
                result = global::GameProtocol.ReasonMessage.Reason.NotEnoughLevel;
                break;
            case 3:
                result = global::GameProtocol.ReasonMessage.Reason.Unknow;
                break;
            default:
                reader.ThrowEnumException(typeof(global::GameProtocol.ReasonMessage.Reason), num);
                break;
        }

        return result;
    }

    /// <summary>
    /// Writes ActionCodes.RET with Succeed, Toomanypeople and Unknow as 1, 2 and 3. This overload
    /// is chosen over the GameProtocol.RET and LoginCodes.RET ones by the argument's enum type.
    /// </summary>
    private static void WriteActionResult(global::GameProtocol.ActionCodes.RET value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::GameProtocol.ActionCodes.RET.Succeed:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::GameProtocol.ActionCodes.RET.Toomanypeople:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case global::GameProtocol.ActionCodes.RET.Unknow:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reverses the ActionCodes.RET mapping number by number and ignores the value parameter.
    /// </summary>
    private static global::GameProtocol.ActionCodes.RET ReadActionResult(global::GameProtocol.ActionCodes.RET value, global::ProtoBuf.ProtoReader reader)
    {
        global::GameProtocol.ActionCodes.RET result = default(global::GameProtocol.ActionCodes.RET);
        int num = reader.ReadInt32();
        switch (num)
        {
            case 1:
                result = global::GameProtocol.ActionCodes.RET.Succeed;
                break;
            case 2:
                result = global::GameProtocol.ActionCodes.RET.Toomanypeople;
                break;
            case 3:
                result = global::GameProtocol.ActionCodes.RET.Unknow;
                break;
            default:
                reader.ThrowEnumException(typeof(global::GameProtocol.ActionCodes.RET), num);
                break;
        }

        return result;
    }

    /// <summary>
    /// Same shape for LoginCodes.RET, where 2 stands for Empty and 3 for Unknow.
    /// </summary>
    private static void WriteActionResult(global::GameProtocol.LoginCodes.RET value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::GameProtocol.LoginCodes.RET.Succeed:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::GameProtocol.LoginCodes.RET.Empty:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case global::GameProtocol.LoginCodes.RET.Unknow:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads the bare LoginCodes.RET number. Only 1 to 3 map to members; any other number throws.
    /// </summary>
    private static global::GameProtocol.LoginCodes.RET ReadLoginResult(global::GameProtocol.LoginCodes.RET value, global::ProtoBuf.ProtoReader reader)
    {
        global::GameProtocol.LoginCodes.RET result = default(global::GameProtocol.LoginCodes.RET);
        int num = reader.ReadInt32();
        switch (num)
        {
            case 1:
                result = global::GameProtocol.LoginCodes.RET.Succeed;
                break;
            case 2:
                result = global::GameProtocol.LoginCodes.RET.Empty;
                break;
            case 3:
                result = global::GameProtocol.LoginCodes.RET.Unknow;
                break;
            default:
                reader.ThrowEnumException(typeof(global::GameProtocol.LoginCodes.RET), num);
                break;
        }

        return result;
    }

    /// <summary>
    /// Returns the type's position in knownTypes, or -1 when the type is not in that array.
    /// </summary>
    protected override int GetKeyImpl(System.Type key) { return System.Array.IndexOf(this.knownTypes, key); }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
