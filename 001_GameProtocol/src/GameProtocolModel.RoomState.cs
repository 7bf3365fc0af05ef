/*
 * Serializes and deserializes the GameProtocol records field by field through protobuf-net's
 * ProtoWriter and ProtoReader, as static Write and Read methods on a partial TypeModel. Each
 * writer rejects any runtime type other than its own and emits every scalar field even when it is
 * zero. Nested RankEntry and ItemInfo values are framed as length-prefixed sub-items handled by
 * WriteInventoryItem and WriteHeader, and preserved unknown fields are appended last. Each reader
 * loops over field headers until the current message ends, creates its target lazily, merges into
 * an instance it is given, and stores unknown fields as extension data. Nested reads depend on the
 * caller opening a sub-item first, so that the end of the sub-item ends the inner loop.
 */
using System.Collections.Generic;
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolModel : TypeModel {
    /// <summary>
    /// Fills value from the reader, or a new CounterRecord when value is null; properties already
    /// set on a passed-in value stay unless the stream carries them again, so this merges rather
    /// than resets.
    /// </summary>
    private static CounterRecord ReadCounterRecord(CounterRecord value, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends
        // the loop; the tag holds both number and wire type, e.g. tag byte 0x10 is field 2 as a
        // varint.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The instance is created only when the first field arrives and is passed to
            // NoteObject before any property is set, so the reader records the object as soon as
            // it exists.
            if (value == null) {
                value = new CounterRecord();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.CounterId = reader.ReadInt32();
                    break;
                case 2:
                    value.Value = reader.ReadUInt64();
                    break;
                // Field numbers not handled here, such as a field 3, are stored in the record's
                // extension data instead of being dropped, so a writer calling AppendExtensionData
                // can emit them again.
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // A message with no fields still yields a fresh, zero-valued CounterRecord, so this method
        // never returns null.
        if (value == null) {
            value = new CounterRecord();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes all three fields in number order with no default check, so Id 0, Flag false and
    /// TargetId 0 still cost six bytes: three one-byte tags and three one-byte varints.
    /// </summary>
    private static void WriteFlagRecord(FlagRecord value, ProtoWriter writer) {
        // Only the exact type is accepted; any other runtime type is handed to
        // ThrowUnexpectedSubtype before anything is written.
        if (value.GetType() != typeof(FlagRecord)) {
            ThrowUnexpectedSubtype(typeof(FlagRecord), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(value.Flag, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.TargetId, writer);
        // Unknown fields kept from an earlier read go after the known ones, so they keep their own
        // numbers but move to the end of the message.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Uses WriteFlagRecord's numbering: 1 Id, 2 Flag, 3 TargetId; a field number that appears
    /// twice overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    private static FlagRecord ReadFlagRecord(FlagRecord value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new FlagRecord();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.Id = reader.ReadUInt64();
                    break;
                case 2:
                    value.Flag = reader.ReadBoolean();
                    break;
                case 3:
                    value.TargetId = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new FlagRecord();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Same shape as WriteFlagRecord, but field 2 carries TargetId and field 3 carries Flag;
    /// swapping these pairs would change the wire format that ReadStatusRecord expects.
    /// </summary>
    private static void WriteStatusRecord(StatusRecord value, ProtoWriter writer) {
        if (value.GetType() != typeof(StatusRecord)) {
            ThrowUnexpectedSubtype(typeof(StatusRecord), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.TargetId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(value.Flag, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads fields 1 to 3 into Id, TargetId and Flag with the same lazy creation, merging and
    /// empty-message handling as ReadFlagRecord.
    /// </summary>
    private static StatusRecord ReadStatusRecord(StatusRecord value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new StatusRecord();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.Id = reader.ReadUInt64();
                    break;
                case 2:
                    value.TargetId = reader.ReadUInt64();
                    break;
                case 3:
                    value.Flag = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new StatusRecord();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes fields 1 to 7 in number order; the RankEntry list falls between Level and Score
    /// because it is field 4.
    /// </summary>
    private static void WriteRoomStatus(RoomStatus value, ProtoWriter writer) {
        if (value.GetType() != typeof(RoomStatus)) {
            ThrowUnexpectedSubtype(typeof(RoomStatus), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.State, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Level, writer);
        // Each entry becomes its own field-4 record with tag byte 0x22 (4 << 3 | 2), so three
        // entries give three separate length-prefixed blocks rather than one packed block, and an
        // empty list writes nothing for field 4.
        List<global::GameMessages.RankingBoard.RankEntry> items = value.Items;
        if (items != null) {
            foreach (global::GameMessages.RankingBoard.RankEntry item in items) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so the entry gets its
                // length prefix; WriteInventoryItem must run between them and the same token must
                // go back to EndSubItem.
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteInventoryItem(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Score, Rank and Experience are written unconditionally; as plain varints a negative
        // value such as -1 takes ten bytes.
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Score, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Rank, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Experience, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Merges a RoomStatus message into value; scalars overwrite, and field 4 is handled apart from
    /// the others because it repeats.
    /// </summary>
    private static RoomStatus ReadRoomStatus(RoomStatus value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new RoomStatus();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.Id = reader.ReadUInt64();
                    break;
                case 2:
                    value.State = reader.ReadInt32();
                    break;
                case 3:
                    value.Level = reader.ReadInt32();
                    break;
                case 4: {
                    // Entries are added to the existing Items list, so reading into an already
                    // populated RoomStatus keeps the old entries and appends the new ones.
                    List<global::GameMessages.RankingBoard.RankEntry> items = value.Items ?? new List<global::GameMessages.RankingBoard.RankEntry>();
                    // The current field number is kept so the loop below can go on consuming
                    // consecutive field-4 records without returning to the outer switch.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        // StartSubItem limits the reader to this entry's bytes so
                        // ReadInventoryItem stops at its end, and EndSubItem returns to the outer
                        // message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // null is passed, so each entry is a new RankEntry rather than a merge
                        // into an earlier one.
                        global::GameMessages.RankingBoard.RankEntry item = ReadInventoryItem(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 5:
                    value.Score = reader.ReadInt32();
                    break;
                case 6:
                    value.Rank = reader.ReadInt32();
                    break;
                case 7:
                    value.Experience = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new RoomStatus();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes PlayerState2's nine fields in number order; Header is the only field that can be left
    /// out, and only when it is null.
    /// </summary>
    private static void WritePlayerState(PlayerState2 value, ProtoWriter writer) {
        if (value.GetType() != typeof(PlayerState2)) {
            ThrowUnexpectedSubtype(typeof(PlayerState2), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.State, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Level, writer);
        global::GameMessages.ItemInfo header = value.Header;
        // One token variable serves the header and every list entry; each StartSubItem and
        // EndSubItem pair completes before the next starts, so no two sub-items are open at once.
        SubItemToken token;
        // A null Header writes no field 4 at all, which ReadPlayerState treats as leaving any
        // existing Header untouched.
        if (header != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            token = ProtoWriter.StartSubItem(header, writer);
            WriteHeader(header, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Score, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Rank, writer);
        List<global::GameMessages.RankingBoard.RankEntry> items = value.Items;
        if (items != null) {
            foreach (global::GameMessages.RankingBoard.RankEntry item in items) {
                // List entries are field 7 here, not field 4 as in WriteRoomStatus, with tag byte
                // 0x3A (7 << 3 | 2) on each entry.
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                token = ProtoWriter.StartSubItem(item, writer);
                WriteInventoryItem(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Experience, writer);
        // Extra is field 9, the last known field, and any preserved unknown fields follow it.
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Extra, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Merges a PlayerState2 message into value: scalars overwrite, the header merges into any
    /// existing Header, and field-7 entries append to Items.
    /// </summary>
    private static PlayerState2 ReadPlayerState(PlayerState2 value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new PlayerState2();
                ProtoReader.NoteObject(value, reader);
            }
            SubItemToken token;
            switch (field) {
                case 1:
                    value.Id = reader.ReadUInt64();
                    break;
                case 2:
                    value.State = reader.ReadInt32();
                    break;
                case 3:
                    value.Level = reader.ReadInt32();
                    break;
                case 4: {
                    PlayerState2 target = value;
                    token = ProtoReader.StartSubItem(reader);
                    // The existing Header is passed in, so two field-4 records in one message
                    // merge into one ItemInfo instead of the second replacing the first.
                    global::GameMessages.ItemInfo header = ReadHeader(value.Header, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The result is assigned only when it is not null, so a null result leaves the
                    // current Header in place.
                    if (header != null) {
                        target.Header = header;
                    }
                    break;
                }
                case 5:
                    value.Score = reader.ReadInt32();
                    break;
                case 6:
                    value.Rank = reader.ReadInt32();
                    break;
                case 7: {
                    // Same repeated-field handling as field 4 in ReadRoomStatus, but under field
                    // 7; each entry is a fresh RankEntry appended to Items.
                    List<global::GameMessages.RankingBoard.RankEntry> items = value.Items ?? new List<global::GameMessages.RankingBoard.RankEntry>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        token = ProtoReader.StartSubItem(reader);
                        global::GameMessages.RankingBoard.RankEntry item = ReadInventoryItem(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 8:
                    value.Experience = reader.ReadInt32();
                    break;
                case 9:
                    value.Extra = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // A message with no fields still returns a new PlayerState2 with zero scalars, a null
        // Header and an empty Items list.
        if (value == null) {
            value = new PlayerState2();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes Kind, Start and End as fields 1 to 3; Start and End are unsigned, so any value up to
    /// 2^64 - 1 fits in at most ten varint bytes.
    /// </summary>
    private static void WriteTimeStamp(TimeStamp value, ProtoWriter writer) {
        if (value.GetType() != typeof(TimeStamp)) {
            ThrowUnexpectedSubtype(typeof(TimeStamp), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Kind, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.Start, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.End, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads fields 1 to 3 into Kind, Start and End with the same lazy creation, merging and
    /// extension-data rules as the other readers; an empty message gives Kind, Start and End all 0.
    /// </summary>
    private static TimeStamp ReadTimeStamp(TimeStamp value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new TimeStamp();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.Kind = reader.ReadInt32();
                    break;
                case 2:
                    value.Start = reader.ReadUInt64();
                    break;
                case 3:
                    value.End = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new TimeStamp();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes Kind, PlayerId, Score and Rank as fields 1 to 4, each unconditionally; with all four
    /// zero the body is eight bytes before any unknown fields are appended.
    /// </summary>
    private static void WriteScoreSnapshot(ScoreSnapshot value, ProtoWriter writer) {
        if (value.GetType() != typeof(ScoreSnapshot)) {
            ThrowUnexpectedSubtype(typeof(ScoreSnapshot), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Kind, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.PlayerId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(value.Score, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Rank, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }
}
