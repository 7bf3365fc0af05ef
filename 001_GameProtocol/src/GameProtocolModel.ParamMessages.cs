/*
 * Protobuf-net serializers for a set of small protocol messages, written as static Write and Read
 * methods inside a TypeModel subclass; each message type here has a reader, a writer or both.
 * Every writer first rejects subclasses. It then emits each known property under a fixed field
 * number and wire type, and finally replays any unknown fields kept from an earlier read. Every
 * reader loops over field headers until the reader returns zero, assigns known field numbers to
 * properties and stores all others as extension data. Each reader creates its target lazily, so a
 * caller can pass an existing object to merge into, or null. Field numbers and value types must
 * match between a Write method and its Read counterpart, or values end up in extension data after
 * a round trip.
 */
using global::ProtoBuf.Meta;

public sealed partial class GameProtocolModel : TypeModel
{
    /// <summary>
    /// Reads a SequencedMessage with field 1 as a signed 32-bit Id and field 2 as an unsigned
    /// 64-bit Uid, both varint-encoded. If message is non-null the stream is merged into it,
    /// overwriting only the fields that appear. A field repeated in the stream keeps its last
    /// value.
    /// </summary>
    private static global::GameProtocol.SequencedMessage ReadDualIdMessage(global::GameProtocol.SequencedMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns the next field number, or zero once the message or stream ends,
        // which is how this loop exits normally.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The instance is created on first use rather than up front, so a
                    // caller-supplied object is reused and a new one is built only when null was
                    // passed. NoteObject registers the new instance with the reader.
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.SequencedMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    // Example: bytes 08 96 01 are header 0x08 (field 1, varint) followed by the
                    // varint 150, so Id becomes 150.
                    message.Id = reader.ReadInt32();
                    continue;
                case 2:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.SequencedMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Uid = reader.ReadUInt64();
                    continue;
            }
            // Reached only for field numbers the switch does not handle; each known case ends with
            // continue and skips this block.
            if (message == null)
            {
                object created = (message = new global::GameProtocol.SequencedMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            // Unknown fields are copied into the message's extension data instead of being
            // dropped, so a writer's AppendExtensionData call can emit them again.
            reader.AppendExtensionData(message);
        }
        // An empty payload never enters the loop, yet the method still returns a default instance
        // rather than null.
        if (message == null)
        {
            object created = (message = new global::GameProtocol.SequencedMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// Writes a CountersMessage as three varint fields: Id (field 1), Uid (field 2) and Param2
    /// (field 3). Each field is written even when its value is zero, so the output always carries
    /// all three headers.
    /// </summary>
    private static void WriteCountersMessage(global::GameProtocol.CountersMessage message, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted; ThrowUnexpectedSubtype is reached for a derived
        // instance before any bytes are written.
        if (message.GetType() != typeof(global::GameProtocol.CountersMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CountersMessage), message.GetType());
        }
        int id = message.Id;
        // The header packs field number and wire type as (field << 3) | type, so field 1 with
        // Variant becomes the single byte 0x08, field 2 becomes 0x10 and field 3 becomes 0x18.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // A negative Int32 is sign-extended to 64 bits before varint encoding, so Id = -1 takes
        // ten bytes on the wire while Id = 1 takes one.
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        ulong uid = message.Uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // Uid uses the unsigned 64-bit varint range at seven bits per byte, so values up to 127
        // fit in one byte and ulong.MaxValue needs ten.
        global::ProtoBuf.ProtoWriter.WriteUInt64(uid, writer);
        // Param2 is carried as field 3 here, whereas QuintetMessage and SextetMessage put their
        // Param2 in field 2; the digit in the property name is not the field number.
        int param2 = message.Param2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(param2, writer);
        // Appended after the known fields, so unknown fields captured by ReadCountersMessage are
        // written back unchanged.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Counterpart of WriteCountersMessage; field 3 must map to Param2 in both methods, or a round
    /// trip moves the value into extension data.
    /// </summary>
    private static global::GameProtocol.CountersMessage ReadCountersMessage(global::GameProtocol.CountersMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.CountersMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Id = reader.ReadInt32();
                    continue;
                case 2:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.CountersMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Uid = reader.ReadUInt64();
                    continue;
                // Case 3 is what separates this reader from ReadDualIdMessage and
                // ReadIdPairMessage, which send field 3 to extension data.
                case 3:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.CountersMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Param2 = reader.ReadInt32();
                    continue;
            }
            if (message == null)
            {
                object created = (message = new global::GameProtocol.CountersMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameProtocol.CountersMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// Writes an IdPairMessage2 as Id in field 1 and Uid in field 2, the same field layout that
    /// WriteCountedIdMessage writes and ReadDualIdMessage reads.
    /// </summary>
    private static void WriteIdPairMessage(global::GameProtocol.IdPairMessage2 message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameProtocol.IdPairMessage2))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.IdPairMessage2), message.GetType());
        }
        int id = message.Id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        ulong uid = message.Uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(uid, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Parses the two-field Id/Uid layout; any further fields, such as the field 3 a
    /// CountersMessage carries, are kept as extension data rather than discarded.
    /// </summary>
    private static global::GameProtocol.IdPairMessage2 ReadIdPairMessage(global::GameProtocol.IdPairMessage2 message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.IdPairMessage2());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Id = reader.ReadInt32();
                    continue;
                case 2:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.IdPairMessage2());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Uid = reader.ReadUInt64();
                    continue;
            }
            if (message == null)
            {
                object created = (message = new global::GameProtocol.IdPairMessage2());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameProtocol.IdPairMessage2());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// Writes the single Id value as field 1; for Id = 150 the known-field output is 08 96 01,
    /// followed by any extension data.
    /// </summary>
    private static void WriteSingleIntMessage(global::GameProtocol.SingleIntMessage message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameProtocol.SingleIntMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SingleIntMessage), message.GetType());
        }
        int id = message.Id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 into Id and keeps every other field as extension data; an empty payload yields
    /// an instance whose Id is untouched by this method.
    /// </summary>
    private static global::GameProtocol.SingleIntMessage ReadSingleIntMessage(global::GameProtocol.SingleIntMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.SingleIntMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Id = reader.ReadInt32();
                    continue;
            }
            if (message == null)
            {
                object created = (message = new global::GameProtocol.SingleIntMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameProtocol.SingleIntMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// Same two-field Id/Uid encoding as WriteIdPairMessage, differing only in the type it accepts.
    /// </summary>
    private static void WriteCountedIdMessage(global::GameProtocol.CountedIdMessage message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameProtocol.CountedIdMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CountedIdMessage), message.GetType());
        }
        int id = message.Id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        ulong uid = message.Uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(uid, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Parses fields 1 and 2 into Id and Uid; they may arrive in either order because each header
    /// is dispatched on its own.
    /// </summary>
    private static global::GameProtocol.CountedIdMessage ReadCountedIdMessage(global::GameProtocol.CountedIdMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.CountedIdMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Id = reader.ReadInt32();
                    continue;
                case 2:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.CountedIdMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Uid = reader.ReadUInt64();
                    continue;
            }
            if (message == null)
            {
                object created = (message = new global::GameProtocol.CountedIdMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameProtocol.CountedIdMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// Encodes only Id as field 1, giving the same known-field bytes that WriteSingleIntMessage and
    /// WriteCodeMessage produce for an equal value.
    /// </summary>
    private static void WriteValueMessage(global::GameProtocol.ValueMessage message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameProtocol.ValueMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ValueMessage), message.GetType());
        }
        int id = message.Id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 into Id. A stream containing field 1 twice, such as 08 05 08 07, leaves Id at
    /// 7, since each occurrence overwrites the previous one.
    /// </summary>
    private static global::GameProtocol.ValueMessage ReadValueMessage(global::GameProtocol.ValueMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.ValueMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Id = reader.ReadInt32();
                    continue;
            }
            if (message == null)
            {
                object created = (message = new global::GameProtocol.ValueMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameProtocol.ValueMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// Writes five Int32 varint fields numbered 1 to 5 in order: Id, then Param2 through Param5.
    /// With all values zero the known-field output is ten bytes: headers 08, 10, 18, 20 and 28,
    /// each followed by 00.
    /// </summary>
    private static void WriteQuintetMessage(global::GameProtocol.QuintetMessage message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameProtocol.QuintetMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.QuintetMessage), message.GetType());
        }
        int id = message.Id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        // Here Param2 is field 2, unlike CountersMessage, where field 2 is the 64-bit Uid.
        int param2 = message.Param2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(param2, writer);
        int param3 = message.Param3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(param3, writer);
        int param4 = message.Param4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(param4, writer);
        int param5 = message.Param5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(param5, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads fields 1 to 5 back into Id and Param2 to Param5. A field missing from the stream
    /// leaves that property at the value the supplied or newly constructed instance already had.
    /// </summary>
    private static global::GameProtocol.QuintetMessage ReadQuintetMessage(global::GameProtocol.QuintetMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.QuintetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Id = reader.ReadInt32();
                    continue;
                // Fields 2 to 5 follow the same pattern as Id; a new property needs its own case
                // here and a header with the same number in WriteQuintetMessage.
                case 2:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.QuintetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Param2 = reader.ReadInt32();
                    continue;
                case 3:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.QuintetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Param3 = reader.ReadInt32();
                    continue;
                case 4:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.QuintetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Param4 = reader.ReadInt32();
                    continue;
                case 5:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.QuintetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Param5 = reader.ReadInt32();
                    continue;
            }
            if (message == null)
            {
                object created = (message = new global::GameProtocol.QuintetMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameProtocol.QuintetMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// Writes Id as field 1; CodeMessage has no other known fields.
    /// </summary>
    private static void WriteCodeMessage(global::GameProtocol.CodeMessage message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameProtocol.CodeMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CodeMessage), message.GetType());
        }
        int id = message.Id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 into Id; every other field number is retained as extension data.
    /// </summary>
    private static global::GameProtocol.CodeMessage ReadCodeMessage(global::GameProtocol.CodeMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.CodeMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Id = reader.ReadInt32();
                    continue;
            }
            if (message == null)
            {
                object created = (message = new global::GameProtocol.CodeMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameProtocol.CodeMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// EmptyMessage has no known fields, so after the exact-type check the output consists only of
    /// its extension data.
    /// </summary>
    private static void WriteEmptyMessage(global::GameMessages.EmptyMessage message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameMessages.EmptyMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.EmptyMessage), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Without a switch, every field header read goes to extension data, so any fields present
    /// survive a read followed by a write through this type.
    /// </summary>
    private static global::GameMessages.EmptyMessage ReadEmptyMessage(global::GameMessages.EmptyMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Created inside the loop only when at least one field is present; otherwise the block
            // after the loop creates it.
            if (message == null)
            {
                object created = (message = new global::GameMessages.EmptyMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameMessages.EmptyMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// MarkerMessage carries no fields of its own; only extension data, if any, is written.
    /// </summary>
    private static void WriteMarkerMessage(global::GameProtocol.MarkerMessage message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameProtocol.MarkerMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.MarkerMessage), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Works like ReadEmptyMessage: each field is preserved as extension data, and an empty input
    /// yields a default MarkerMessage.
    /// </summary>
    private static global::GameProtocol.MarkerMessage ReadMarkerMessage(global::GameProtocol.MarkerMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                object created = (message = new global::GameProtocol.MarkerMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameProtocol.MarkerMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// Writes Text as length-delimited field 1: a varint byte length, then the UTF-8 bytes, so "hi"
    /// becomes 0A 02 68 69.
    /// </summary>
    private static void WriteTextMessage(global::GameMessages.TextMessage message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameMessages.TextMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.TextMessage), message.GetType());
        }
        string text = message.Text;
        // A null Text is left out entirely rather than written as an empty string, so a reader
        // sees no field 1 at all; an empty string is still written, as 0A 00.
        if (text != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(text, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    private static global::GameMessages.TextMessage ReadTextMessage(global::GameMessages.TextMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (message == null)
                        {
                            object created = (message = new global::GameMessages.TextMessage());
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        }
                        // target refers to the same object as message; the string is read before
                        // the null check because its bytes must be consumed either way.
                        global::GameMessages.TextMessage target = message;
                        string text = reader.ReadString();
                        // Assignment is skipped on a null result, so Text keeps its existing
                        // value; an empty string is still assigned.
                        if (text != null)
                        {
                            target.Text = text;
                        }
                        continue;
                    }
            }
            if (message == null)
            {
                object created = (message = new global::GameMessages.TextMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameMessages.TextMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// Extends the QuintetMessage layout with a sixth Int32, Param6, as field 6. Fields 1 to 5 are
    /// encoded as in WriteQuintetMessage, so ReadQuintetMessage would read them the same way and
    /// keep field 6 as extension data.
    /// </summary>
    private static void WriteSextetMessage(global::GameProtocol.SextetMessage message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameProtocol.SextetMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SextetMessage), message.GetType());
        }
        int id = message.Id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        int param2 = message.Param2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(param2, writer);
        int param3 = message.Param3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(param3, writer);
        int param4 = message.Param4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(param4, writer);
        int param5 = message.Param5;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(param5, writer);
        // Param6 is written last, after Param5, keeping the field numbers ascending as in every
        // other writer here.
        int param6 = message.Param6;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(param6, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads fields 1 to 6 into Id and Param2 to Param6; any other field number goes to extension
    /// data.
    /// </summary>
    private static global::GameProtocol.SextetMessage ReadSextetMessage(global::GameProtocol.SextetMessage message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.SextetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Id = reader.ReadInt32();
                    continue;
                case 2:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.SextetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Param2 = reader.ReadInt32();
                    continue;
                case 3:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.SextetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Param3 = reader.ReadInt32();
                    continue;
                case 4:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.SextetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Param4 = reader.ReadInt32();
                    continue;
                case 5:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.SextetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Param5 = reader.ReadInt32();
                    continue;
                // Case 6 is the only field this reader handles that ReadQuintetMessage does not;
                // its number must match the header in WriteSextetMessage.
                case 6:
                    if (message == null)
                    {
                        object created = (message = new global::GameProtocol.SextetMessage());
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    message.Param6 = reader.ReadInt32();
                    continue;
            }
            if (message == null)
            {
                object created = (message = new global::GameProtocol.SextetMessage());
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            object created = (message = new global::GameProtocol.SextetMessage());
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return message;
    }
    
    /// <summary>
    /// Writes an EmptyMessage3, which has no known fields; after the exact-type check only its
    /// extension data is emitted.
    /// </summary>
    private static void WritePlainMessage(global::GameMessages.EmptyMessage3 message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::GameMessages.EmptyMessage3))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.EmptyMessage3), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
