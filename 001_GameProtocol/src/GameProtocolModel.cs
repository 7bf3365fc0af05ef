/*
 * Decodes and encodes a set of game protocol messages with protobuf-net's low-level ProtoReader
 * and ProtoWriter, using one static method per message type and direction. Each reader walks field
 * headers until the reader reports the end of the current message. It creates the target object on
 * the first field seen, or at the end if none arrived, dispatches on field number, and pushes
 * unknown fields into the object's extension data. Each writer first rejects any runtime subtype,
 * then emits its known fields in ascending field-number order as varints, then replays the stored
 * extension data so unknown fields survive a read-then-write round trip. Repeated fields in the
 * snapshot reader hand each length-prefixed entry to a nested reader between StartSubItem and
 * EndSubItem.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolModel : TypeModel {
    /// <summary>
    /// Merges one WorldSnapshot from the reader into __ss_object, or into a new instance when it is
    /// null, and returns the result. Scalar fields overwrite what is there, and if a field number
    /// appears twice on the wire the last value wins. A field absent from the wire leaves its
    /// property untouched, so merging into an existing snapshot keeps its old values. An empty
    /// message, where ReadFieldHeader returns 0 at once, still yields a new default instance rather
    /// than null.
    /// </summary>
    private static global::GameMessages.WorldSnapshot ReadProtocolEnvelope(global::GameMessages.WorldSnapshot __ss_object, ProtoReader __ss_source) {
        int __ss_fieldnumber;
        // ReadFieldHeader returns the next field number, or 0 at the end of the current message or
        // sub-item, and 0 ends the loop. The wire type read with the header is kept by the reader
        // for the Read call that follows. Example: the byte 0x08 decodes to field 1 with wire type
        // varint, since (1 << 3) | 0 = 8.
        while ((__ss_fieldnumber = __ss_source.ReadFieldHeader()) > 0) {
            switch (__ss_fieldnumber) {
                case 1: {
                    // Every case repeats this null check, so the object is allocated only once a
                    // field is actually seen. NoteObject registers the new instance with the
                    // reader for reference tracking before any of its fields are filled.
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // ReadBoolean decodes the varint payload of field 1, where 0 gives false and 1
                    // gives true.
                    __ss_object.IsOpen = __ss_source.ReadBoolean();
                    continue;
                }
                case 2: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.IsPvp = __ss_source.ReadBoolean();
                    continue;
                }
                case 3: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // Weather is read as a signed 32-bit varint. A value of 300 arrives as the
                    // bytes 0xAC 0x02, while negative values take ten bytes because they are
                    // sign-extended to 64 bits before encoding.
                    __ss_object.Weather = __ss_source.ReadInt32();
                    continue;
                }
                case 4: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // Field 4 is a repeated, length-prefixed message field. Entries are appended
                    // to the list already held in Quests, so merging adds to earlier entries
                    // rather than replacing them.
                    List<global::GameMessages.ServerTimeSync> __ss_mgValues4 = __ss_object.Quests;
                    if ((__ss_mgValues4 == null)) {
                        __ss_mgValues4 = new List<global::GameMessages.ServerTimeSync>();
                    };
                    // FieldNumber is the number of the header just read, which is 4 in this case.
                    // It is saved so the loop below keeps consuming entries only while the next
                    // header carries that same number.
                    int __ss_requiredEndFieldNumber2 = __ss_source.FieldNumber;
                    // A do/while is used because the header of the first entry was already
                    // consumed by ReadFieldHeader, so one entry must be read before any check.
                    // TryReadFieldHeader consumes the next header only when its number matches;
                    // otherwise it leaves the header for the outer ReadFieldHeader. Entries of
                    // field 4 that arrive later, after some other field, re-enter this case and
                    // are appended to the same list.
                    do {
                        List<global::GameMessages.ServerTimeSync> __ss_makeAssignments6 = __ss_mgValues4;
                        // StartSubItem reads the entry's length prefix and limits the reader to
                        // those bytes. The nested reader's own header loop therefore returns 0 at
                        // the entry's end instead of running on into the snapshot's next field.
                        // EndSubItem with the matching token restores the outer limit, so every
                        // StartSubItem needs its EndSubItem before the next entry starts.
                        SubItemToken __ss_token = ProtoReader.StartSubItem(__ss_source);
                        // Passing null rather than an existing entry lets the nested reader build
                        // a new item for each element.
                        global::GameMessages.ServerTimeSync __ss_newItem8 = ReadEnvelopeItem(null, __ss_source);
                        ProtoReader.EndSubItem(__ss_token, __ss_source);
                        __ss_makeAssignments6.Add(__ss_newItem8);
                    } while (__ss_source.TryReadFieldHeader(__ss_requiredEndFieldNumber2));
                    continue;
                }
                case 5: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // Field 5 follows the same repeated pattern: ItemEntry entries are decoded by
                    // ReadGroupRecord and appended to the list held in Achievements.
                    List<global::GameMessages.ItemEntry> __ss_mgValues10 = __ss_object.Achievements;
                    if ((__ss_mgValues10 == null)) {
                        __ss_mgValues10 = new List<global::GameMessages.ItemEntry>();
                    };
                    int __ss_requiredEndFieldNumber8 = __ss_source.FieldNumber;
                    do {
                        List<global::GameMessages.ItemEntry> __ss_makeAssignments12 = __ss_mgValues10;
                        SubItemToken __ss_token = ProtoReader.StartSubItem(__ss_source);
                        global::GameMessages.ItemEntry __ss_newItem14 = ReadGroupRecord(null, __ss_source);
                        ProtoReader.EndSubItem(__ss_token, __ss_source);
                        __ss_makeAssignments12.Add(__ss_newItem14);
                    } while (__ss_source.TryReadFieldHeader(__ss_requiredEndFieldNumber8));
                    continue;
                }
                case 6: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // MapId here and Tick in field 7 are plain int32 varints like Weather.
                    __ss_object.MapId = __ss_source.ReadInt32();
                    continue;
                }
                case 7: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.Tick = __ss_source.ReadInt32();
                    continue;
                }
                case 8: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // Field 8 collects CharacterStats entries through ReadScoreRecord. On the wire
                    // each entry starts with header byte 0x42, that is (8 << 3) | 2 for
                    // length-delimited, followed by the entry's byte length.
                    List<global::GameMessages.CharacterStats> __ss_mgValues22 = __ss_object.Shops;
                    if ((__ss_mgValues22 == null)) {
                        __ss_mgValues22 = new List<global::GameMessages.CharacterStats>();
                    };
                    int __ss_requiredEndFieldNumber20 = __ss_source.FieldNumber;
                    do {
                        List<global::GameMessages.CharacterStats> __ss_makeAssignments24 = __ss_mgValues22;
                        SubItemToken __ss_token = ProtoReader.StartSubItem(__ss_source);
                        global::GameMessages.CharacterStats __ss_newItem26 = ReadScoreRecord(null, __ss_source);
                        ProtoReader.EndSubItem(__ss_token, __ss_source);
                        __ss_makeAssignments24.Add(__ss_newItem26);
                    } while (__ss_source.TryReadFieldHeader(__ss_requiredEndFieldNumber20));
                    continue;
                }
                case 9: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // HasBoss is decoded like IsOpen and IsPvp, and if field 9 repeats, its last
                    // occurrence decides the value.
                    __ss_object.HasBoss = __ss_source.ReadBoolean();
                    continue;
                }
                case 10: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // Field 10 collects UnitInfo2 entries through ReadEffect, and its header byte
                    // is 0x52, that is (10 << 3) | 2.
                    List<global::GameMessages.UnitInfo2> __ss_mgValues32 = __ss_object.Skills;
                    if ((__ss_mgValues32 == null)) {
                        __ss_mgValues32 = new List<global::GameMessages.UnitInfo2>();
                    };
                    int __ss_requiredEndFieldNumber29 = __ss_source.FieldNumber;
                    do {
                        List<global::GameMessages.UnitInfo2> __ss_makeAssignments33 = __ss_mgValues32;
                        SubItemToken __ss_token = ProtoReader.StartSubItem(__ss_source);
                        global::GameMessages.UnitInfo2 __ss_newItem35 = ReadEffect(null, __ss_source);
                        ProtoReader.EndSubItem(__ss_token, __ss_source);
                        __ss_makeAssignments33.Add(__ss_newItem35);
                    } while (__ss_source.TryReadFieldHeader(__ss_requiredEndFieldNumber29));
                    continue;
                }
                case 11: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.IsNight = __ss_source.ReadBoolean();
                    continue;
                }
                case 12: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // Field 12 is the highest number this reader recognises. Its varint header
                    // 0x60, that is (12 << 3) | 0, still fits in one byte, as do all headers up to
                    // field 15.
                    __ss_object.Population = __ss_source.ReadInt32();
                    continue;
                }
                // Any field number not listed above lands here, whatever its wire type.
                default: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.WorldSnapshot();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // AppendExtensionData copies the unread field, both header and payload, into
                    // the object's extension store instead of skipping it, so a later writer can
                    // emit it again. The call takes the object as IExtensible.
                    __ss_source.AppendExtensionData(__ss_object);
                    continue;
                }
            }
        };
        // This is reached when the message had no fields at all and no object was passed in, so
        // the caller still gets a registered empty instance.
        if ((__ss_object == null)) {
            var __ss_item = new global::GameMessages.WorldSnapshot();
            ProtoReader.NoteObject(__ss_item, __ss_source);
            __ss_object = __ss_item;
        };
        return __ss_object;
    }

    /// <summary>
    /// Writes a PingMessage, which has no known fields. The output therefore holds only whatever
    /// unknown fields were kept from an earlier read, and an instance with no stored extension data
    /// adds nothing to the stream. __ss_obj must not be null, since GetType is called on it first.
    /// </summary>
    private static void WritePingMessage(global::GameMessages.PingMessage __ss_obj, ProtoWriter __ss_source2) {
        // This compares exact types, so a subclass of PingMessage fails the check and
        // ThrowUnexpectedSubtype raises an exception. Derived types cannot be written through this
        // method even if they add no fields.
        if ((__ss_obj.GetType() != typeof(global::GameMessages.PingMessage))) {
            ThrowUnexpectedSubtype(typeof(global::GameMessages.PingMessage), __ss_obj.GetType());
        };
        ProtoWriter.AppendExtensionData(__ss_obj, __ss_source2);
    }

    /// <summary>
    /// This reader has only a default branch, so every field on the wire is kept as extension data.
    /// The loop still runs to the end of the message, which leaves the reader positioned after it.
    /// </summary>
    private static global::GameMessages.PingMessage ReadPingMessage(global::GameMessages.PingMessage __ss_object, ProtoReader __ss_source) {
        int __ss_fieldnumber;
        while ((__ss_fieldnumber = __ss_source.ReadFieldHeader()) > 0) {
            switch (__ss_fieldnumber) {
                default: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.PingMessage();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_source.AppendExtensionData(__ss_object);
                    continue;
                }
            }
        };
        // With no fields present and null passed in, the caller still receives a new registered
        // instance.
        if ((__ss_object == null)) {
            var __ss_item = new global::GameMessages.PingMessage();
            ProtoReader.NoteObject(__ss_item, __ss_source);
            __ss_object = __ss_item;
        };
        return __ss_object;
    }

    /// <summary>
    /// Writes number1 as field 1 and number2 as field 2, both as int32 varints and both
    /// unconditionally, so zero values still appear on the wire. Example: number1 = 3 and number2 =
    /// 5 give the bytes 08 03 10 05, followed by any stored extension data.
    /// </summary>
    private static void WriteCoordinates(GameProtocol.Coordinates __ss_obj, ProtoWriter __ss_source2) {
        if ((__ss_obj.GetType() != typeof(GameProtocol.Coordinates))) {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Coordinates), __ss_obj.GetType());
        };
        int __ss_field_value = __ss_obj.number1;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value, __ss_source2);
        int __ss_field_value3 = __ss_obj.number2;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value3, __ss_source2);
        // Extension data is appended after the known fields. If it holds field 1 or 2,
        // ReadCoordinates keeps the last value seen, which is the stored one.
        ProtoWriter.AppendExtensionData(__ss_obj, __ss_source2);
    }

    /// <summary>
    /// Mirrors WriteCoordinates: field 1 goes into number1, field 2 into number2, and anything else
    /// into extension data. The two fields may arrive in either order, and repeats overwrite
    /// earlier values.
    /// </summary>
    private static GameProtocol.Coordinates ReadCoordinates(GameProtocol.Coordinates __ss_object, ProtoReader __ss_source) {
        int __ss_fieldnumber;
        while ((__ss_fieldnumber = __ss_source.ReadFieldHeader()) > 0) {
            switch (__ss_fieldnumber) {
                case 1: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Coordinates();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.number1 = __ss_source.ReadInt32();
                    continue;
                }
                case 2: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Coordinates();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.number2 = __ss_source.ReadInt32();
                    continue;
                }
                // Unknown fields are kept here, so a Coordinates object read and then written
                // again keeps them.
                default: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Coordinates();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_source.AppendExtensionData(__ss_object);
                    continue;
                }
            }
        };
        if ((__ss_object == null)) {
            var __ss_item = new GameProtocol.Coordinates();
            ProtoReader.NoteObject(__ss_item, __ss_source);
            __ss_object = __ss_item;
        };
        return __ss_object;
    }

    /// <summary>
    /// Uses the same layout as WriteCoordinates, two int32 varints in fields 1 and 2, applied to
    /// Dimensions. Because the two types share this wire format, bytes written by either writer are
    /// accepted by either reader.
    /// </summary>
    private static void WriteDimensions(GameProtocol.Dimensions __ss_obj, ProtoWriter __ss_source2) {
        if ((__ss_obj.GetType() != typeof(GameProtocol.Dimensions))) {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Dimensions), __ss_obj.GetType());
        };
        int __ss_field_value = __ss_obj.number1;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value, __ss_source2);
        int __ss_field_value3 = __ss_obj.number2;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value3, __ss_source2);
        ProtoWriter.AppendExtensionData(__ss_obj, __ss_source2);
    }

    /// <summary>
    /// Fills number1 and number2 from fields 1 and 2. A field absent from the wire leaves the
    /// existing value, which for a new instance is whatever its constructor sets.
    /// </summary>
    private static GameProtocol.Dimensions ReadDimensions(GameProtocol.Dimensions __ss_object, ProtoReader __ss_source) {
        int __ss_fieldnumber;
        while ((__ss_fieldnumber = __ss_source.ReadFieldHeader()) > 0) {
            switch (__ss_fieldnumber) {
                case 1: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Dimensions();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.number1 = __ss_source.ReadInt32();
                    continue;
                }
                case 2: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Dimensions();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.number2 = __ss_source.ReadInt32();
                    continue;
                }
                default: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Dimensions();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_source.AppendExtensionData(__ss_object);
                    continue;
                }
            }
        };
        if ((__ss_object == null)) {
            var __ss_item = new GameProtocol.Dimensions();
            ProtoReader.NoteObject(__ss_item, __ss_source);
            __ss_object = __ss_item;
        };
        return __ss_object;
    }

    /// <summary>
    /// Writes number1 to number3 of __n0b2971bb3cda0c3dbef0deb1 as int32 varints in fields 1, 2 and
    /// 3. Example: the values 1, -1 and 0 produce 08 01, then 10 followed by ten bytes for -1, then
    /// 18 00.
    /// </summary>
    private static void WritePosition(GameProtocol.__n0b2971bb3cda0c3dbef0deb1 __ss_obj, ProtoWriter __ss_source2) {
        if ((__ss_obj.GetType() != typeof(GameProtocol.__n0b2971bb3cda0c3dbef0deb1))) {
            ThrowUnexpectedSubtype(typeof(GameProtocol.__n0b2971bb3cda0c3dbef0deb1), __ss_obj.GetType());
        };
        int __ss_field_value = __ss_obj.number1;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value, __ss_source2);
        int __ss_field_value3 = __ss_obj.number2;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value3, __ss_source2);
        int __ss_field_value5 = __ss_obj.number3;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value5, __ss_source2);
        ProtoWriter.AppendExtensionData(__ss_obj, __ss_source2);
    }

    /// <summary>
    /// Fields 1 to 3 fill number1 to number3, unknown fields go to extension data, and a message
    /// with no fields yields a new instance.
    /// </summary>
    private static GameProtocol.__n0b2971bb3cda0c3dbef0deb1 ReadPosition(GameProtocol.__n0b2971bb3cda0c3dbef0deb1 __ss_object, ProtoReader __ss_source) {
        int __ss_fieldnumber;
        while ((__ss_fieldnumber = __ss_source.ReadFieldHeader()) > 0) {
            switch (__ss_fieldnumber) {
                case 1: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.__n0b2971bb3cda0c3dbef0deb1();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.number1 = __ss_source.ReadInt32();
                    continue;
                }
                case 2: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.__n0b2971bb3cda0c3dbef0deb1();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.number2 = __ss_source.ReadInt32();
                    continue;
                }
                case 3: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.__n0b2971bb3cda0c3dbef0deb1();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.number3 = __ss_source.ReadInt32();
                    continue;
                }
                default: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.__n0b2971bb3cda0c3dbef0deb1();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_source.AppendExtensionData(__ss_object);
                    continue;
                }
            }
        };
        if ((__ss_object == null)) {
            var __ss_item = new GameProtocol.__n0b2971bb3cda0c3dbef0deb1();
            ProtoReader.NoteObject(__ss_item, __ss_source);
            __ss_object = __ss_item;
        };
        return __ss_object;
    }

    /// <summary>
    /// EmptyMessage4 has no known fields, so, as in WritePingMessage, only stored extension data
    /// reaches the writer, after the same exact-type check.
    /// </summary>
    private static void WriteEmptyMessage(global::GameMessages.EmptyMessage4 __ss_obj, ProtoWriter __ss_source2) {
        if ((__ss_obj.GetType() != typeof(global::GameMessages.EmptyMessage4))) {
            ThrowUnexpectedSubtype(typeof(global::GameMessages.EmptyMessage4), __ss_obj.GetType());
        };
        ProtoWriter.AppendExtensionData(__ss_obj, __ss_source2);
    }

    /// <summary>
    /// Reads the whole message into extension data, and so keeps every field for a later
    /// WriteEmptyMessage.
    /// </summary>
    private static global::GameMessages.EmptyMessage4 ReadEmptyMessage(global::GameMessages.EmptyMessage4 __ss_object, ProtoReader __ss_source) {
        int __ss_fieldnumber;
        while ((__ss_fieldnumber = __ss_source.ReadFieldHeader()) > 0) {
            switch (__ss_fieldnumber) {
                default: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.EmptyMessage4();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_source.AppendExtensionData(__ss_object);
                    continue;
                }
            }
        };
        if ((__ss_object == null)) {
            var __ss_item = new global::GameMessages.EmptyMessage4();
            ProtoReader.NoteObject(__ss_item, __ss_source);
            __ss_object = __ss_item;
        };
        return __ss_object;
    }

    /// <summary>
    /// EmptyRequest2 has no known fields, so this writer emits only extension data and throws for
    /// any subtype.
    /// </summary>
    private static void WriteEmptyRequest(GameProtocol.EmptyRequest2 __ss_obj, ProtoWriter __ss_source2) {
        if ((__ss_obj.GetType() != typeof(GameProtocol.EmptyRequest2))) {
            ThrowUnexpectedSubtype(typeof(GameProtocol.EmptyRequest2), __ss_obj.GetType());
        };
        ProtoWriter.AppendExtensionData(__ss_obj, __ss_source2);
    }

    /// <summary>
    /// Every field of an EmptyRequest2 is stored as extension data, and the object is created even
    /// when the message is empty.
    /// </summary>
    private static GameProtocol.EmptyRequest2 ReadEmptyRequest(GameProtocol.EmptyRequest2 __ss_object, ProtoReader __ss_source) {
        int __ss_fieldnumber;
        while ((__ss_fieldnumber = __ss_source.ReadFieldHeader()) > 0) {
            switch (__ss_fieldnumber) {
                default: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.EmptyRequest2();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_source.AppendExtensionData(__ss_object);
                    continue;
                }
            }
        };
        if ((__ss_object == null)) {
            var __ss_item = new GameProtocol.EmptyRequest2();
            ProtoReader.NoteObject(__ss_item, __ss_source);
            __ss_object = __ss_item;
        };
        return __ss_object;
    }

    /// <summary>
    /// Uses the same three-field int32 layout as WritePosition, applied to Velocity. All three
    /// fields are written even when zero, each taking two bytes: a header of 0x08, 0x10 or 0x18
    /// plus 0x00.
    /// </summary>
    private static void WriteVelocity(GameProtocol.Velocity __ss_obj, ProtoWriter __ss_source2) {
        if ((__ss_obj.GetType() != typeof(GameProtocol.Velocity))) {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Velocity), __ss_obj.GetType());
        };
        int __ss_field_value = __ss_obj.number1;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value, __ss_source2);
        int __ss_field_value3 = __ss_obj.number2;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value3, __ss_source2);
        int __ss_field_value5 = __ss_obj.number3;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value5, __ss_source2);
        ProtoWriter.AppendExtensionData(__ss_obj, __ss_source2);
    }

    /// <summary>
    /// Fills number1 to number3 from fields 1 to 3, in whatever order they arrive. For repeated
    /// numbers the last value wins.
    /// </summary>
    private static GameProtocol.Velocity ReadVelocity(GameProtocol.Velocity __ss_object, ProtoReader __ss_source) {
        int __ss_fieldnumber;
        while ((__ss_fieldnumber = __ss_source.ReadFieldHeader()) > 0) {
            switch (__ss_fieldnumber) {
                case 1: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Velocity();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.number1 = __ss_source.ReadInt32();
                    continue;
                }
                case 2: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Velocity();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.number2 = __ss_source.ReadInt32();
                    continue;
                }
                case 3: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Velocity();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.number3 = __ss_source.ReadInt32();
                    continue;
                }
                default: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Velocity();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_source.AppendExtensionData(__ss_object);
                    continue;
                }
            }
        };
        if ((__ss_object == null)) {
            var __ss_item = new GameProtocol.Velocity();
            ProtoReader.NoteObject(__ss_item, __ss_source);
            __ss_object = __ss_item;
        };
        return __ss_object;
    }

    /// <summary>
    /// Writes id as an unsigned 64-bit varint in field 1. Values up to 127 take one byte and the
    /// largest ulong takes ten. Example: id = 300 gives 08 AC 02.
    /// </summary>
    private static void WriteIdentifier(GameProtocol.Identifier __ss_obj, ProtoWriter __ss_source2) {
        if ((__ss_obj.GetType() != typeof(GameProtocol.Identifier))) {
            ThrowUnexpectedSubtype(typeof(GameProtocol.Identifier), __ss_obj.GetType());
        };
        ulong __ss_field_value = __ss_obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, __ss_source2);
        ProtoWriter.WriteUInt64(__ss_field_value, __ss_source2);
        ProtoWriter.AppendExtensionData(__ss_obj, __ss_source2);
    }

    private static GameProtocol.Identifier ReadIdentifier(GameProtocol.Identifier __ss_object, ProtoReader __ss_source) {
        int __ss_fieldnumber;
        while ((__ss_fieldnumber = __ss_source.ReadFieldHeader()) > 0) {
            switch (__ss_fieldnumber) {
                case 1: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Identifier();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    // ReadUInt64 accepts the full unsigned 64-bit range, so any id written by
                    // WriteIdentifier reads back unchanged.
                    __ss_object.id = __ss_source.ReadUInt64();
                    continue;
                }
                default: {
                    if ((__ss_object == null)) {
                        var __ss_item = new GameProtocol.Identifier();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_source.AppendExtensionData(__ss_object);
                    continue;
                }
            }
        };
        if ((__ss_object == null)) {
            var __ss_item = new GameProtocol.Identifier();
            ProtoReader.NoteObject(__ss_item, __ss_source);
            __ss_object = __ss_item;
        };
        return __ss_object;
    }

    /// <summary>
    /// Writes Identifier as an int32 in field 1, then IsActive and IsEnabled as boolean varints in
    /// fields 2 and 3. Example: Identifier = 7, IsActive = true and IsEnabled = false give 08 07 10
    /// 01 18 00.
    /// </summary>
    private static void WriteStatus(global::GameMessages.FlagReply2 __ss_obj, ProtoWriter __ss_source2) {
        if ((__ss_obj.GetType() != typeof(global::GameMessages.FlagReply2))) {
            ThrowUnexpectedSubtype(typeof(global::GameMessages.FlagReply2), __ss_obj.GetType());
        };
        int __ss_field_value = __ss_obj.Identifier;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, __ss_source2);
        ProtoWriter.WriteInt32(__ss_field_value, __ss_source2);
        bool __ss_field_value4 = __ss_obj.IsActive;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, __ss_source2);
        ProtoWriter.WriteBoolean(__ss_field_value4, __ss_source2);
        bool __ss_field_value6 = __ss_obj.IsEnabled;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, __ss_source2);
        ProtoWriter.WriteBoolean(__ss_field_value6, __ss_source2);
        ProtoWriter.AppendExtensionData(__ss_obj, __ss_source2);
    }

    /// <summary>
    /// Reads the three fields written by WriteStatus back into Identifier, IsActive and IsEnabled.
    /// Any other field number goes to extension data so a later WriteStatus re-emits it.
    /// </summary>
    private static global::GameMessages.FlagReply2 ReadStatus(global::GameMessages.FlagReply2 __ss_object, ProtoReader __ss_source) {
        int __ss_fieldnumber;
        while ((__ss_fieldnumber = __ss_source.ReadFieldHeader()) > 0) {
            switch (__ss_fieldnumber) {
                case 1: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.FlagReply2();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.Identifier = __ss_source.ReadInt32();
                    continue;
                }
                case 2: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.FlagReply2();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.IsActive = __ss_source.ReadBoolean();
                    continue;
                }
                case 3: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.FlagReply2();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_object.IsEnabled = __ss_source.ReadBoolean();
                    continue;
                }
                default: {
                    if ((__ss_object == null)) {
                        var __ss_item = new global::GameMessages.FlagReply2();
                        ProtoReader.NoteObject(__ss_item, __ss_source);
                        __ss_object = __ss_item;
                    };
                    __ss_source.AppendExtensionData(__ss_object);
                    continue;
                }
            }
        };
        // As in the other readers, an empty message with no object passed in still yields a
        // registered default FlagReply2.
        if ((__ss_object == null)) {
            var __ss_item = new global::GameMessages.FlagReply2();
            ProtoReader.NoteObject(__ss_item, __ss_source);
            __ss_object = __ss_item;
        };
        return __ss_object;
    }

}
