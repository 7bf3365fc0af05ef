/*
 * Serializes and deserializes several game message types for this TypeModel with protobuf-net's
 * ProtoWriter and ProtoReader, using one Write and one Read method per type. Each Write method
 * rejects subclasses, emits the known fields in ascending field-number order, and then writes back
 * any unknown fields kept from an earlier read. Each Read method loops over field headers until
 * the reader reports 0, creates the instance the first time it is needed, stores fields 1..n by
 * number, and keeps any other field as extension data. Every Read method returns a non-null
 * instance, including for empty input. List elements in NestedItemsMessage are nested
 * length-delimited messages handled by WriteRectBounds and ReadRectBounds.
 */
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class GameProtocolModel : TypeModel {
        /// <summary>
        /// Writes the Items list as an unpacked repeated string field 1, so each element gets its
        /// own header rather than one shared length prefix.
        /// </summary>
        private static void WriteTextListMessage(TextListMessage message, ProtoWriter writer) {
            // Only the exact type is accepted; a subclass is handed to ThrowUnexpectedSubtype
            // instead of being written as if it were a TextListMessage.
            if (message.GetType() != typeof (TextListMessage)) {
                ThrowUnexpectedSubtype(typeof (TextListMessage), message.GetType());
            }
            List<string> items = message.Items;
            // A null list writes no bytes for field 1, and an empty list writes none either, so on
            // the wire both read back the same way.
            if (items != null) {
                foreach (string item in items) {
                    // Field 1 with WireType.String gives tag byte (1 << 3) | 2 = 10, followed by
                    // the UTF-8 length and bytes of the item.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
            // Fields that an earlier read kept as extension data are written after the known
            // fields, so unknown data survives a read and write round trip.
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Fills the caller's instance when one is passed in, otherwise builds a new one; the first
        /// unknown or known field creates the object, so an instance is only made once there is
        /// something to store.
        /// </summary>
        private static TextListMessage ReadTextListMessage(TextListMessage message, ProtoReader reader) {
            int field;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop.
            while ((field = reader.ReadFieldHeader()) > 0) {
                // Any field number other than 1 is not dropped; AppendExtensionData keeps its raw
                // bytes on the message for a later write.
                if (field != 1) {
                    if (message == null) {
                        TextListMessage created = new TextListMessage();
                        // The new object is registered with the reader before any field is stored
                        // into it, following protobuf-net's pattern for objects it creates.
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                } else {
                    if (message == null) {
                        TextListMessage created = new TextListMessage();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    List<string> items = message.Items;
                    if (items == null) {
                        items = new List<string>();
                    }
                    // The field number is saved so the inner loop can keep taking consecutive
                    // field-1 entries without going back through the outer dispatch.
                    int fieldNumber = reader.FieldNumber;
                    // A do-while is used because the header for the first entry has already been
                    // consumed; TryReadFieldHeader only moves on when the next header is also
                    // field 1, otherwise the outer ReadFieldHeader picks it up.
                    do {
                        items.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
            // For a zero-length message the loop never runs, so this creates and registers an
            // empty instance instead of returning null.
            if (message == null) {
                TextListMessage created = new TextListMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// The type has no known fields, so only kept extension data is written; an instance read
        /// from empty input writes zero bytes.
        /// </summary>
        private static void WriteEmptyMessage2(global::GameMessages.EmptyMessage2 message, ProtoWriter writer) {
            if (message.GetType() != typeof (global::GameMessages.EmptyMessage2)) {
                ThrowUnexpectedSubtype(typeof (global::GameMessages.EmptyMessage2), message.GetType());
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Every incoming field is unknown to this type, so each one is kept as extension data on a
        /// lazily created instance.
        /// </summary>
        private static global::GameMessages.EmptyMessage2 ReadEmptyMessage2(global::GameMessages.EmptyMessage2 message, ProtoReader reader) {
            while (reader.ReadFieldHeader() > 0) {
                if (message == null) {
                    global::GameMessages.EmptyMessage2 created = new global::GameMessages.EmptyMessage2();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
            if (message == null) {
                global::GameMessages.EmptyMessage2 created = new global::GameMessages.EmptyMessage2();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Value is written on every call, even when it is 0, so the field is always present on the
        /// wire.
        /// </summary>
        private static void WriteInt32Message(Int32Message message, ProtoWriter writer) {
            if (message.GetType() != typeof (Int32Message)) {
                ThrowUnexpectedSubtype(typeof (Int32Message), message.GetType());
            }
            int value = message.Value;
            // Field 1 as a varint gives tag byte 8; a Value of 5 is then written as the single
            // byte 5, while a negative Int32 takes 10 bytes as a sign-extended varint.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Reads field 1 into Value and keeps all other fields as extension data; if field 1 is
        /// absent, Value is left as the passed-in instance has it or at the new instance's default.
        /// </summary>
        private static Int32Message ReadInt32Message(Int32Message message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (field != 1) {
                    if (message == null) {
                        Int32Message created = new Int32Message();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                } else {
                    if (message == null) {
                        Int32Message created = new Int32Message();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // If field 1 occurs more than once, each occurrence overwrites Value, so the
                    // last one read wins.
                    message.Value = reader.ReadInt32();
                }
            }
            if (message == null) {
                Int32Message created = new Int32Message();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Id is always written as field 1, while Text is only written as field 2 when it is not
        /// null.
        /// </summary>
        private static void WriteIdTextMessage(IdTextMessage message, ProtoWriter writer) {
            if (message.GetType() != typeof (IdTextMessage)) {
                ThrowUnexpectedSubtype(typeof (IdTextMessage), message.GetType());
            }
            ulong id = message.Id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(id, writer);
            string text = message.Text;
            // A null Text writes nothing; an empty string still writes tag 18 (field 2,
            // length-delimited) and a zero length.
            if (text != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(text, writer);
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Field 1 goes to Id as an unsigned varint and field 2 to Text; other numbers are kept as
        /// extension data.
        /// </summary>
        private static IdTextMessage ReadIdTextMessage(IdTextMessage message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (field != 1) {
                    if (field != 2) {
                        if (message == null) {
                            IdTextMessage created = new IdTextMessage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        reader.AppendExtensionData(message);
                    } else {
                        if (message == null) {
                            IdTextMessage created = new IdTextMessage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        IdTextMessage target = message;
                        string text = reader.ReadString();
                        // Text is only assigned when ReadString returns non-null, so an existing
                        // Text on a passed-in instance is left alone in that case.
                        if (text != null) {
                            target.Text = text;
                        }
                    }
                } else {
                    if (message == null) {
                        IdTextMessage created = new IdTextMessage();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // ReadUInt64 takes the full 64-bit varint, so values above Int64.MaxValue
                    // round-trip unchanged.
                    message.Id = reader.ReadUInt64();
                }
            }
            if (message == null) {
                IdTextMessage created = new IdTextMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Like the other empty types, this writes nothing of its own beyond kept extension data.
        /// </summary>
        private static void WriteEmptyEnvelope(EmptyEnvelope message, ProtoWriter writer) {
            if (message.GetType() != typeof (EmptyEnvelope)) {
                ThrowUnexpectedSubtype(typeof (EmptyEnvelope), message.GetType());
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Each field found is kept as extension data; with no fields an empty instance is still
        /// created and returned.
        /// </summary>
        private static EmptyEnvelope ReadEmptyEnvelope(EmptyEnvelope message, ProtoReader reader) {
            while (reader.ReadFieldHeader() > 0) {
                if (message == null) {
                    EmptyEnvelope created = new EmptyEnvelope();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
            if (message == null) {
                EmptyEnvelope created = new EmptyEnvelope();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes Key as field 1 and Enabled as field 2, both as varints and both on every call.
        /// </summary>
        private static void WriteIdFlagMessage(global::GameMessages.FlagUpdate message, ProtoWriter writer) {
            if (message.GetType() != typeof (global::GameMessages.FlagUpdate)) {
                ThrowUnexpectedSubtype(typeof (global::GameMessages.FlagUpdate), message.GetType());
            }
            ulong id = message.Key;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(id, writer);
            bool flag = message.Enabled;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // The Boolean goes out as a varint, 1 for true and 0 for false, so false is still
            // written rather than skipped.
            ProtoWriter.WriteBoolean(flag, writer);
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Field 1 fills Key and field 2 fills Enabled; if either is missing the value already on
        /// the instance stays unchanged.
        /// </summary>
        private static global::GameMessages.FlagUpdate ReadIdFlagMessage(global::GameMessages.FlagUpdate message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (field != 1) {
                    if (field != 2) {
                        if (message == null) {
                            global::GameMessages.FlagUpdate created = new global::GameMessages.FlagUpdate();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        reader.AppendExtensionData(message);
                    } else {
                        if (message == null) {
                            global::GameMessages.FlagUpdate created = new global::GameMessages.FlagUpdate();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        // Later occurrences of field 2 overwrite earlier ones, so the last flag
                        // read is the one kept.
                        message.Enabled = reader.ReadBoolean();
                    }
                } else {
                    if (message == null) {
                        global::GameMessages.FlagUpdate created = new global::GameMessages.FlagUpdate();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    message.Key = reader.ReadUInt64();
                }
            }
            if (message == null) {
                global::GameMessages.FlagUpdate created = new global::GameMessages.FlagUpdate();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// No known fields; only kept extension data is written back.
        /// </summary>
        private static void WriteEmptyRecord(EmptyRecord message, ProtoWriter writer) {
            if (message.GetType() != typeof (EmptyRecord)) {
                ThrowUnexpectedSubtype(typeof (EmptyRecord), message.GetType());
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// All incoming fields are kept as extension data, and empty input still yields a new
        /// registered instance.
        /// </summary>
        private static EmptyRecord ReadEmptyRecord(EmptyRecord message, ProtoReader reader) {
            while (reader.ReadFieldHeader() > 0) {
                if (message == null) {
                    EmptyRecord created = new EmptyRecord();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
            if (message == null) {
                EmptyRecord created = new EmptyRecord();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes Value as field 1 in the same form as Int32Message: always present, tag byte 8,
        /// then a signed 32-bit varint.
        /// </summary>
        private static void WriteIntValueMessage(IntValueMessage message, ProtoWriter writer) {
            if (message.GetType() != typeof (IntValueMessage)) {
                ThrowUnexpectedSubtype(typeof (IntValueMessage), message.GetType());
            }
            int value = message.Value;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Reads field 1 into Value, the last occurrence winning, and keeps every other field as
        /// extension data.
        /// </summary>
        private static IntValueMessage ReadIntValueMessage(IntValueMessage message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (field != 1) {
                    if (message == null) {
                        IntValueMessage created = new IntValueMessage();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                } else {
                    if (message == null) {
                        IntValueMessage created = new IntValueMessage();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    message.Value = reader.ReadInt32();
                }
            }
            if (message == null) {
                IntValueMessage created = new IntValueMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Id goes out as an unsigned 64-bit varint in field 1 and Field2 to Field6 as Int32
        /// varints in fields 2 to 6; all six are written even when zero.
        /// </summary>
        private static void WriteSixFieldMessage(SixFieldMessage message, ProtoWriter writer) {
            if (message.GetType() != typeof (SixFieldMessage)) {
                ThrowUnexpectedSubtype(typeof (SixFieldMessage), message.GetType());
            }
            ulong id = message.Id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(id, writer);
            int field2 = message.Field2;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field2, writer);
            int field3 = message.Field3;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field3, writer);
            int field4 = message.Field4;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field4, writer);
            int field5 = message.Field5;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field5, writer);
            int field6 = message.Field6;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field6, writer);
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Reads back the six fields written above; a field that is absent leaves its property as
        /// it was on the instance.
        /// </summary>
        private static SixFieldMessage ReadSixFieldMessage(SixFieldMessage message, ProtoReader reader) {
            int field;
            // The nested checks test 1, then 2, up to 6; anything that matches none of them, such
            // as field 7, ends in the innermost branch and is kept as extension data.
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (field != 1) {
                    if (field != 2) {
                        if (field != 3) {
                            if (field != 4) {
                                if (field != 5) {
                                    if (field != 6) {
                                        if (message == null) {
                                            SixFieldMessage created = new SixFieldMessage();
                                            ProtoReader.NoteObject(created, reader);
                                            message = created;
                                        }
                                        reader.AppendExtensionData(message);
                                    } else {
                                        if (message == null) {
                                            SixFieldMessage created = new SixFieldMessage();
                                            ProtoReader.NoteObject(created, reader);
                                            message = created;
                                        }
                                        message.Field6 = reader.ReadInt32();
                                    }
                                } else {
                                    if (message == null) {
                                        SixFieldMessage created = new SixFieldMessage();
                                        ProtoReader.NoteObject(created, reader);
                                        message = created;
                                    }
                                    message.Field5 = reader.ReadInt32();
                                }
                            } else {
                                if (message == null) {
                                    SixFieldMessage created = new SixFieldMessage();
                                    ProtoReader.NoteObject(created, reader);
                                    message = created;
                                }
                                message.Field4 = reader.ReadInt32();
                            }
                        } else {
                            if (message == null) {
                                SixFieldMessage created = new SixFieldMessage();
                                ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            message.Field3 = reader.ReadInt32();
                        }
                    } else {
                        if (message == null) {
                            SixFieldMessage created = new SixFieldMessage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        message.Field2 = reader.ReadInt32();
                    }
                } else {
                    if (message == null) {
                        SixFieldMessage created = new SixFieldMessage();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    message.Id = reader.ReadUInt64();
                }
            }
            if (message == null) {
                SixFieldMessage created = new SixFieldMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Each list element is written as its own length-delimited field 1 entry, with the
        /// element's contents produced by WriteRectBounds.
        /// </summary>
        private static void WriteNestedItemsMessage(NestedItemsMessage message, ProtoWriter writer) {
            if (message.GetType() != typeof (NestedItemsMessage)) {
                ThrowUnexpectedSubtype(typeof (NestedItemsMessage), message.GetType());
            }
            List<NestedItem> items = message.Items;
            if (items != null) {
                foreach (NestedItem item in items) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // The header has to be written before StartSubItem; the returned token marks
                    // where the nested message begins so EndSubItem can close it.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    WriteRectBounds(item, writer);
                    // EndSubItem must get the token from the matching StartSubItem; it finishes
                    // the nested message so its length prefix is correct before the next element
                    // is written.
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Reads repeated field 1 as nested messages and keeps any other field as extension data.
        /// </summary>
        private static NestedItemsMessage ReadNestedItemsMessage(NestedItemsMessage message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (field != 1) {
                    if (message == null) {
                        NestedItemsMessage created = new NestedItemsMessage();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                } else {
                    if (message == null) {
                        NestedItemsMessage created = new NestedItemsMessage();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    List<NestedItem> items = message.Items;
                    if (items == null) {
                        items = new List<NestedItem>();
                    }
                    // As in ReadTextListMessage, the saved field number lets the inner loop take
                    // consecutive field-1 entries in one pass.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        List<NestedItem> target = items;
                        // StartSubItem reads the length prefix and limits the reader to this
                        // element, so ReadRectBounds sees the end of its data at the element's
                        // end.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes ReadRectBounds create a new element rather than fill
                        // an existing one.
                        NestedItem item = ReadRectBounds(null, reader);
                        // EndSubItem closes the limit set by StartSubItem and returns the reader
                        // to the outer message before the element is added.
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
            if (message == null) {
                NestedItemsMessage created = new NestedItemsMessage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }
        
        /// <summary>
        /// Writes fifteen fields in ascending order: UserId as an unsigned 64-bit varint, Nickname
        /// and Signature as strings, and the others as Int32 varints.
        /// </summary>
        private static void WriteWideStatsMessage(global::GameMessages.PlayerProfile3 message, ProtoWriter writer) {
            if (message.GetType() != typeof (global::GameMessages.PlayerProfile3)) {
                ThrowUnexpectedSubtype(typeof (global::GameMessages.PlayerProfile3), message.GetType());
            }
            ulong id = message.UserId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(id, writer);
            int field2 = message.Level;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field2, writer);
            int field3 = message.Experience;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field3, writer);
            int field4 = message.Vip;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field4, writer);
            string field5 = message.Nickname;
            // Nickname, like Signature in field 14, is skipped when null; every numeric field is
            // written even when zero.
            if (field5 != null) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(field5, writer);
            }
            int field6 = message.Avatar;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field6, writer);
            int field7 = message.Title;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field7, writer);
            int field8 = message.Guild;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field8, writer);
            int field9 = message.Power;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field9, writer);
            int field10 = message.Wins;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field10, writer);
            int field11 = message.Losses;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field11, writer);
            int field12 = message.Rating;
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field12, writer);
            int field13 = message.Gold;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field13, writer);
            string field14 = message.Signature;
            if (field14 != null) {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                ProtoWriter.WriteString(field14, writer);
            }
            int field15 = message.Region;
            // Field 15 as a varint has tag 15 << 3 = 120, which still fits in one byte; field
            // numbers from 16 up need a two-byte tag.
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(field15, writer);
            ProtoWriter.AppendExtensionData(message, writer);
        }
}
