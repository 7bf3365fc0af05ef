/*
 * Converts a set of game record types to and from the protocol buffers wire format by calling
 * protobuf-net's ProtoWriter and ProtoReader directly. Each writer rejects any runtime type other
 * than the exact declared one, writes every scalar property as a varint under a fixed field
 * number, and ends by writing out any extension data the object holds. Each reader loops over
 * field headers until the reader returns 0, sends each known field number to one property, and
 * passes any other field to AppendExtensionData so it is kept for a later write. Readers create
 * the target object only when they first need it and register it with NoteObject, so an instance
 * passed in is filled in place and an empty message still yields a default object. GuildMessage is
 * the only nested type: its Position and Members travel as length-delimited sub-messages through
 * WriteHeader/WriteItemRecord and ReadHeader/ReadItemRecord.
 */
using System;
using System.Collections.Generic;

public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a ScoreSnapshot message into obj, or into a new instance when obj is null, and returns
    /// that instance. Fields already set on a passed-in obj and not present in the stream keep
    /// their values, so the call merges rather than replaces.
    /// </summary>
    private static GameProtocol.ScoreSnapshot ReadScoreSnapshot(GameProtocol.ScoreSnapshot obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends
        // the loop. Inside the loop, num is the field number of the header just consumed, and the
        // matching Read call must consume that field's value.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The nested checks map field 1 to Kind, 2 to PlayerId, 3 to Score and 4 to Rank. Any
            // other number falls through to the innermost branch. A field that appears twice is
            // assigned twice, so the last occurrence wins.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            // Every branch repeats this lazy creation, so the instance exists
                            // before its first property is set. NoteObject registers it with the
                            // reader right after construction, before any value is read into it.
                            if (obj == null)
                            {
                                GameProtocol.ScoreSnapshot objNote = new GameProtocol.ScoreSnapshot();
                                ProtoBuf.ProtoReader.NoteObject(objNote, reader);
                                obj = objNote;
                            }
                            // An unrecognised field number is copied into the object's extension
                            // data instead of being dropped. A write method that calls
                            // ProtoWriter.AppendExtensionData can then emit it again. For example,
                            // a field 9 from a newer sender survives a read-and-write cycle.
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                GameProtocol.ScoreSnapshot objNote4 = new GameProtocol.ScoreSnapshot();
                                ProtoBuf.ProtoReader.NoteObject(objNote4, reader);
                                obj = objNote4;
                            }
                            // Rank and Kind are read as signed 32-bit varints, while PlayerId and
                            // Score are read as unsigned 64-bit varints. Each read must match the
                            // encoding the sender used for that field number.
                            obj.Rank = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            GameProtocol.ScoreSnapshot objNote3 = new GameProtocol.ScoreSnapshot();
                            ProtoBuf.ProtoReader.NoteObject(objNote3, reader);
                            obj = objNote3;
                        }
                        obj.Score = reader.ReadUInt64();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        GameProtocol.ScoreSnapshot objNote2 = new GameProtocol.ScoreSnapshot();
                        ProtoBuf.ProtoReader.NoteObject(objNote2, reader);
                        obj = objNote2;
                    }
                    obj.PlayerId = reader.ReadUInt64();
                }
            }
            else
            {
                if (obj == null)
                {
                    GameProtocol.ScoreSnapshot objNote1 = new GameProtocol.ScoreSnapshot();
                    ProtoBuf.ProtoReader.NoteObject(objNote1, reader);
                    obj = objNote1;
                }
                obj.Kind = reader.ReadInt32();
            }
        }
        // Reached when the message has no fields at all (a zero-length sub-message), or when every
        // field was handled without obj ever being assigned. In that case the caller gets a
        // default-valued instance, never null.
        if (obj == null)
        {
            GameProtocol.ScoreSnapshot objNote = new GameProtocol.ScoreSnapshot();
            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
            obj = objNote;
        }
        return obj;
    }

    /// <summary>
    /// Writes TimedRecord as three varint fields: Id as field 1, StartTime as field 2 and EndTime
    /// as field 3. Values are written even when zero, so each field costs at least two bytes. For
    /// example, Id 0 becomes 08 00.
    /// </summary>
    private static void WriteTimedRecord(GameProtocol.TimedRecord obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact TimedRecord type is accepted. A derived instance makes
        // ThrowUnexpectedSubtype throw before any bytes are written. Because GetType is called on
        // obj, a null obj throws a NullReferenceException here.
        if (((object)obj).GetType() != typeof(GameProtocol.TimedRecord))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.TimedRecord), ((object)obj).GetType());
        }
        var id = obj.Id;
        // A field header packs the field number and the wire type as (number << 3) | type. For
        // field 1 with the varint type 0 this gives the single byte 0x08.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        var startTime = obj.StartTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // Varints use seven bits per byte, low group first, with the top bit set on every byte
        // except the last. For example, StartTime 300 is written as AC 02.
        ProtoBuf.ProtoWriter.WriteUInt64(startTime, writer);
        var endTime = obj.EndTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(endTime, writer);
        // Runs after the known fields, so preserved unknown fields come out after them in the
        // stream. Readers that loop over headers accept fields in any order.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads a TimedRecord, mapping field 1 to Id, 2 to StartTime and 3 to EndTime, with the same
    /// lazy creation and merge behaviour as ReadScoreSnapshot.
    /// </summary>
    private static GameProtocol.TimedRecord ReadTimedRecord(GameProtocol.TimedRecord obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            GameProtocol.TimedRecord objNote = new GameProtocol.TimedRecord();
                            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
                            obj = objNote;
                        }
                        // Field numbers other than 1 to 3 go to extension data, so a fourth field
                        // written by a wider schema is kept on the object.
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            GameProtocol.TimedRecord objNote3 = new GameProtocol.TimedRecord();
                            ProtoBuf.ProtoReader.NoteObject(objNote3, reader);
                            obj = objNote3;
                        }
                        // EndTime is set independently of StartTime. The reader does not compare
                        // the two.
                        obj.EndTime = reader.ReadUInt64();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        GameProtocol.TimedRecord objNote2 = new GameProtocol.TimedRecord();
                        ProtoBuf.ProtoReader.NoteObject(objNote2, reader);
                        obj = objNote2;
                    }
                    obj.StartTime = reader.ReadUInt64();
                }
            }
            else
            {
                if (obj == null)
                {
                    GameProtocol.TimedRecord objNote1 = new GameProtocol.TimedRecord();
                    ProtoBuf.ProtoReader.NoteObject(objNote1, reader);
                    obj = objNote1;
                }
                // Id is decoded as a signed 32-bit varint, matching WriteInt32 in
                // WriteTimedRecord.
                obj.Id = reader.ReadInt32();
            }
        }
        // An empty TimedRecord message still produces an instance with default values.
        if (obj == null)
        {
            GameProtocol.TimedRecord objNote = new GameProtocol.TimedRecord();
            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
            obj = objNote;
        }
        return obj;
    }

    /// <summary>
    /// Serialises a StateSnapshot. Slot is field 1 and Level is field 2, both int32. Id is field 3
    /// as uint64, and IsActive is field 4 as a varint boolean. The local names differ from the
    /// properties they hold, so the property read on each line decides what is written.
    /// </summary>
    private static void WriteFlaggedRecord(global::GameMessages.StateSnapshot obj, ProtoBuf.ProtoWriter writer)
    {
        // The exact-type guard rejects subclasses of StateSnapshot before anything is written, as
        // in the other writers.
        if (((object)obj).GetType() != typeof(global::GameMessages.StateSnapshot))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.StateSnapshot), ((object)obj).GetType());
        }
        var id = obj.Slot;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        var flags = obj.Level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(flags, writer);
        var timestamp = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        // Field 3 carries obj.Id as an unsigned 64-bit varint, so its header byte is (3 << 3) | 0
        // = 0x18.
        ProtoBuf.ProtoWriter.WriteUInt64(timestamp, writer);
        var enabled = obj.IsActive;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        // A boolean is written as a one-byte varint, so IsActive true becomes 20 01 and false
        // becomes 20 00. It is written even when false.
        ProtoBuf.ProtoWriter.WriteBoolean(enabled, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads a StateSnapshot. Fields 1 to 4 go to Slot, Level, Id and IsActive, matching the field
    /// numbers used by WriteFlaggedRecord.
    /// </summary>
    private static global::GameMessages.StateSnapshot ReadFlaggedRecord(global::GameMessages.StateSnapshot obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (obj == null)
                            {
                                global::GameMessages.StateSnapshot objNote = new global::GameMessages.StateSnapshot();
                                ProtoBuf.ProtoReader.NoteObject(objNote, reader);
                                obj = objNote;
                            }
                            // Unknown fields on StateSnapshot are kept in extension data, and
                            // WriteFlaggedRecord appends them again.
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                global::GameMessages.StateSnapshot objNote4 = new global::GameMessages.StateSnapshot();
                                ProtoBuf.ProtoReader.NoteObject(objNote4, reader);
                                obj = objNote4;
                            }
                            // IsActive is decoded with ReadBoolean, the counterpart of
                            // WriteBoolean.
                            obj.IsActive = reader.ReadBoolean();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::GameMessages.StateSnapshot objNote3 = new global::GameMessages.StateSnapshot();
                            ProtoBuf.ProtoReader.NoteObject(objNote3, reader);
                            obj = objNote3;
                        }
                        // Id arrives as field 3, not field 1. Field 1 holds Slot.
                        obj.Id = reader.ReadUInt64();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::GameMessages.StateSnapshot objNote2 = new global::GameMessages.StateSnapshot();
                        ProtoBuf.ProtoReader.NoteObject(objNote2, reader);
                        obj = objNote2;
                    }
                    obj.Level = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    global::GameMessages.StateSnapshot objNote1 = new global::GameMessages.StateSnapshot();
                    ProtoBuf.ProtoReader.NoteObject(objNote1, reader);
                    obj = objNote1;
                }
                obj.Slot = reader.ReadInt32();
            }
        }
        // With no fields in the message, the result is a new StateSnapshot with default values.
        if (obj == null)
        {
            global::GameMessages.StateSnapshot objNote = new global::GameMessages.StateSnapshot();
            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
            obj = objNote;
        }
        return obj;
    }

    /// <summary>
    /// Writes a CountedRecord: Id as int32 field 1, then Count and Total as uint64 fields 2 and 3,
    /// followed by any extension data.
    /// </summary>
    private static void WriteCountedRecord(GameProtocol.CountedRecord obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(GameProtocol.CountedRecord))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.CountedRecord), ((object)obj).GetType());
        }
        var id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        var count = obj.Count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // Count and Total are written as separate varints, and nothing ties one to the other. For
        // example, Count 5 and Total 1000 become 10 05 18 E8 07.
        ProtoBuf.ProtoWriter.WriteUInt64(count, writer);
        var total = obj.Total;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(total, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads a CountedRecord: field 1 to Id, 2 to Count, 3 to Total. Anything else is kept as
    /// extension data.
    /// </summary>
    private static GameProtocol.CountedRecord ReadCountedRecord(GameProtocol.CountedRecord obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            GameProtocol.CountedRecord objNote = new GameProtocol.CountedRecord();
                            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
                            obj = objNote;
                        }
                        // For unknown fields this is the only step that runs, besides the lazy
                        // creation above it.
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            GameProtocol.CountedRecord objNote3 = new GameProtocol.CountedRecord();
                            ProtoBuf.ProtoReader.NoteObject(objNote3, reader);
                            obj = objNote3;
                        }
                        // Total and Count are read as unsigned 64-bit values, matching the
                        // WriteUInt64 calls in WriteCountedRecord.
                        obj.Total = reader.ReadUInt64();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        GameProtocol.CountedRecord objNote2 = new GameProtocol.CountedRecord();
                        ProtoBuf.ProtoReader.NoteObject(objNote2, reader);
                        obj = objNote2;
                    }
                    obj.Count = reader.ReadUInt64();
                }
            }
            else
            {
                if (obj == null)
                {
                    GameProtocol.CountedRecord objNote1 = new GameProtocol.CountedRecord();
                    ProtoBuf.ProtoReader.NoteObject(objNote1, reader);
                    obj = objNote1;
                }
                obj.Id = reader.ReadInt32();
            }
        }
        // Ensures a non-null CountedRecord is returned for an empty message.
        if (obj == null)
        {
            GameProtocol.CountedRecord objNote = new GameProtocol.CountedRecord();
            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
            obj = objNote;
        }
        return obj;
    }

    /// <summary>
    /// Writes a PairRecord with Id as int32 field 1 and Value as uint64 field 2. For example, Id 1
    /// and Value 2 become the four bytes 08 01 10 02.
    /// </summary>
    private static void WritePairRecord(GameProtocol.PairRecord obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(GameProtocol.PairRecord))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.PairRecord), ((object)obj).GetType());
        }
        // A negative Id is written as a sign-extended varint of ten bytes, because int32 varints
        // are not zigzag-encoded.
        var id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        var value = obj.Value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads a PairRecord: field 1 sets Id and field 2 sets Value. This is the reverse assignment
    /// from ReadSwappedPairRecord, so the two encodings cannot be swapped for each other.
    /// </summary>
    private static GameProtocol.PairRecord ReadPairRecord(GameProtocol.PairRecord obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        GameProtocol.PairRecord objNote = new GameProtocol.PairRecord();
                        ProtoBuf.ProtoReader.NoteObject(objNote, reader);
                        obj = objNote;
                    }
                    // Any field other than 1 or 2 is stored as extension data on the PairRecord.
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        GameProtocol.PairRecord objNote2 = new GameProtocol.PairRecord();
                        ProtoBuf.ProtoReader.NoteObject(objNote2, reader);
                        obj = objNote2;
                    }
                    obj.Value = reader.ReadUInt64();
                }
            }
            else
            {
                if (obj == null)
                {
                    GameProtocol.PairRecord objNote1 = new GameProtocol.PairRecord();
                    ProtoBuf.ProtoReader.NoteObject(objNote1, reader);
                    obj = objNote1;
                }
                obj.Id = reader.ReadInt32();
            }
        }
        // An empty PairRecord message yields a fresh default instance.
        if (obj == null)
        {
            GameProtocol.PairRecord objNote = new GameProtocol.PairRecord();
            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
            obj = objNote;
        }
        return obj;
    }

    /// <summary>
    /// Writes StatsRecord's six fields in field-number order. Id, Level, Wins, Losses and Draws are
    /// int32 fields 1 to 5, and Experience is a uint64 field 6. All six are always written, so even
    /// an all-zero record takes twelve bytes before extension data.
    /// </summary>
    private static void WriteStatsRecord(GameProtocol.StatsRecord obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(GameProtocol.StatsRecord))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.StatsRecord), ((object)obj).GetType());
        }
        var id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        var level = obj.Level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        var wins = obj.Wins;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(wins, writer);
        var losses = obj.Losses;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(losses, writer);
        var draws = obj.Draws;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(draws, writer);
        var experience = obj.Experience;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        // Experience is the only unsigned 64-bit field in this record, so values above
        // int.MaxValue fit here but not in the int32 counters.
        ProtoBuf.ProtoWriter.WriteUInt64(experience, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads a StatsRecord through a six-level chain of checks. For example, field 5 fails the
    /// first four tests and sets Draws, while field 7 fails all six and goes to extension data.
    /// </summary>
    private static GameProtocol.StatsRecord ReadStatsRecord(GameProtocol.StatsRecord obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (obj == null)
                                    {
                                        GameProtocol.StatsRecord objNote = new GameProtocol.StatsRecord();
                                        ProtoBuf.ProtoReader.NoteObject(objNote, reader);
                                        obj = objNote;
                                    }
                                    // Unrecognised fields on StatsRecord, such as a field 7, are
                                    // kept for a later write.
                                    reader.AppendExtensionData(obj);
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        GameProtocol.StatsRecord objNote6 = new GameProtocol.StatsRecord();
                                        ProtoBuf.ProtoReader.NoteObject(objNote6, reader);
                                        obj = objNote6;
                                    }
                                    obj.Experience = reader.ReadUInt64();
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    GameProtocol.StatsRecord objNote5 = new GameProtocol.StatsRecord();
                                    ProtoBuf.ProtoReader.NoteObject(objNote5, reader);
                                    obj = objNote5;
                                }
                                // Draws, Losses and Wins are each read as signed 32-bit varints
                                // and assigned directly, with no range or consistency checks.
                                obj.Draws = reader.ReadInt32();
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                GameProtocol.StatsRecord objNote4 = new GameProtocol.StatsRecord();
                                ProtoBuf.ProtoReader.NoteObject(objNote4, reader);
                                obj = objNote4;
                            }
                            obj.Losses = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            GameProtocol.StatsRecord objNote3 = new GameProtocol.StatsRecord();
                            ProtoBuf.ProtoReader.NoteObject(objNote3, reader);
                            obj = objNote3;
                        }
                        obj.Wins = reader.ReadInt32();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        GameProtocol.StatsRecord objNote2 = new GameProtocol.StatsRecord();
                        ProtoBuf.ProtoReader.NoteObject(objNote2, reader);
                        obj = objNote2;
                    }
                    obj.Level = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    GameProtocol.StatsRecord objNote1 = new GameProtocol.StatsRecord();
                    ProtoBuf.ProtoReader.NoteObject(objNote1, reader);
                    obj = objNote1;
                }
                obj.Id = reader.ReadInt32();
            }
        }
        // If the StatsRecord message is empty, the defaults of a new instance are returned.
        if (obj == null)
        {
            GameProtocol.StatsRecord objNote = new GameProtocol.StatsRecord();
            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
            obj = objNote;
        }
        return obj;
    }

    /// <summary>
    /// Writes a TaggedRecord with Id as int32 field 1 and Tag as uint64 field 2, then appends
    /// extension data.
    /// </summary>
    private static void WriteTaggedRecord(GameProtocol.TaggedRecord obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(GameProtocol.TaggedRecord))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.TaggedRecord), ((object)obj).GetType());
        }
        var id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        var tag = obj.Tag;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(tag, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads a TaggedRecord: field 1 to Id, field 2 to Tag, and any other field to extension data.
    /// </summary>
    private static GameProtocol.TaggedRecord ReadTaggedRecord(GameProtocol.TaggedRecord obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        GameProtocol.TaggedRecord objNote = new GameProtocol.TaggedRecord();
                        ProtoBuf.ProtoReader.NoteObject(objNote, reader);
                        obj = objNote;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        GameProtocol.TaggedRecord objNote2 = new GameProtocol.TaggedRecord();
                        ProtoBuf.ProtoReader.NoteObject(objNote2, reader);
                        obj = objNote2;
                    }
                    // A repeated field 2 overwrites Tag, so the last occurrence in the stream
                    // wins.
                    obj.Tag = reader.ReadUInt64();
                }
            }
            else
            {
                if (obj == null)
                {
                    GameProtocol.TaggedRecord objNote1 = new GameProtocol.TaggedRecord();
                    ProtoBuf.ProtoReader.NoteObject(objNote1, reader);
                    obj = objNote1;
                }
                obj.Id = reader.ReadInt32();
            }
        }
        // An empty TaggedRecord message still returns a new instance.
        if (obj == null)
        {
            GameProtocol.TaggedRecord objNote = new GameProtocol.TaggedRecord();
            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
            obj = objNote;
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GuildMessage. Index is written as int32 field 1 and Id as uint64 field 2. The
    /// optional Position is a nested field 3, and each entry of Members becomes its own nested
    /// field 4.
    /// </summary>
    private static void WriteCompositeRecord(global::GameMessages.GuildMessage obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::GameMessages.GuildMessage))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.GuildMessage), ((object)obj).GetType());
        }
        var id = obj.Index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        var timestamp = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(timestamp, writer);
        var header = obj.Position;
        // A null Position is skipped entirely, so no field 3 appears in the output.
        if (header != null)
        {
            // WireType.String marks a length-delimited value. The header for field 3 is (3 << 3) |
            // 2 = 0x1A, and the nested bytes follow with a length prefix.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested write so the writer can supply the
            // length. Each StartSubItem must be matched by EndSubItem with the same token, in
            // order.
            ProtoBuf.SubItemToken subToken1 = ProtoBuf.ProtoWriter.StartSubItem(header, writer);
            WriteHeader(header, writer);
            ProtoBuf.ProtoWriter.EndSubItem(subToken1, writer);
        }
        var items = obj.Members;
        // A null Members list writes nothing, and an empty list also writes no field 4. A reader
        // therefore cannot tell null from empty.
        if (items != null)
        {
            var itemList = items;
            foreach (var item in itemList)
            {
                // Elements are not packed: each one gets its own 0x22 header and length. For
                // example, a list of three members produces three separate field-4 entries in list
                // order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken subToken1 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteItemRecord(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subToken1, writer);
            }
        }
        // Extension data is written after the nested members, once for the GuildMessage itself.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads a GuildMessage. Fields 1 and 2 are scalars, field 3 is a nested Position message, and
    /// field 4 is a run of nested Members entries. Any other field goes to extension data.
    /// </summary>
    private static global::GameMessages.GuildMessage ReadCompositeRecord(global::GameMessages.GuildMessage obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (obj == null)
                            {
                                global::GameMessages.GuildMessage objNote = new global::GameMessages.GuildMessage();
                                ProtoBuf.ProtoReader.NoteObject(objNote, reader);
                                obj = objNote;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                global::GameMessages.GuildMessage objNote4 = new global::GameMessages.GuildMessage();
                                ProtoBuf.ProtoReader.NoteObject(objNote4, reader);
                                obj = objNote4;
                            }
                            // Starts from the object's current Members list when there is one, or
                            // from a new list otherwise. Each decoded element is added to
                            // itemList.
                            System.Collections.Generic.List<global::GameMessages.AccountInfo2> itemList = obj.Members;
                            if (itemList == null)
                            {
                                itemList = new System.Collections.Generic.List<global::GameMessages.AccountInfo2>();
                            }
                            // Keeps the field number of the header just read so the loop below can
                            // continue only while the following headers repeat that same number.
                            int fieldNumber = reader.FieldNumber;
                            // A do-while is used because the first field-4 header has already been
                            // consumed by ReadFieldHeader. TryReadFieldHeader then consumes the
                            // next header only if it matches. For example, three adjacent field-4
                            // entries are handled in one pass, and a field 1 after them stops the
                            // loop.
                            do
                            {
                                ProtoBuf.SubItemToken subToken4 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element is read with a null target, so ReadItemRecord
                                // decides what instance to return. It runs between StartSubItem
                                // and EndSubItem, which limit it to that element's length-prefixed
                                // bytes.
                                global::GameMessages.AccountInfo2 item = ReadItemRecord(null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(subToken4, reader);
                                // Elements are added in stream order, and separate runs of field 4
                                // elsewhere in the message are handled by separate passes through
                                // this branch.
                                itemList.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::GameMessages.GuildMessage objNote3 = new global::GameMessages.GuildMessage();
                            ProtoBuf.ProtoReader.NoteObject(objNote3, reader);
                            obj = objNote3;
                        }
                        global::GameMessages.GuildMessage instance = obj;
                        // The existing Position is passed to ReadHeader, so a nested field 3 can
                        // be merged into the current value.
                        global::GameMessages.ItemInfo existingHeader = obj.Position;
                        var subToken3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::GameMessages.ItemInfo header = ReadHeader(existingHeader, reader);
                        ProtoBuf.ProtoReader.EndSubItem(subToken3, reader);
                        // Position is replaced only when ReadHeader returns non-null. A null
                        // result leaves the previous value in place.
                        if (header != null)
                        {
                            instance.Position = header;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::GameMessages.GuildMessage objNote2 = new global::GameMessages.GuildMessage();
                        ProtoBuf.ProtoReader.NoteObject(objNote2, reader);
                        obj = objNote2;
                    }
                    // Field 2 is read as an unsigned 64-bit value into Id, matching the uint64
                    // write of obj.Id in WriteCompositeRecord.
                    obj.Id = reader.ReadUInt64();
                }
            }
            else
            {
                if (obj == null)
                {
                    global::GameMessages.GuildMessage objNote1 = new global::GameMessages.GuildMessage();
                    ProtoBuf.ProtoReader.NoteObject(objNote1, reader);
                    obj = objNote1;
                }
                obj.Index = reader.ReadInt32();
            }
        }
        // An empty GuildMessage returns a new instance, with whatever defaults its constructor
        // sets for Position and Members.
        if (obj == null)
        {
            global::GameMessages.GuildMessage objNote = new global::GameMessages.GuildMessage();
            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
            obj = objNote;
        }
        return obj;
    }

    /// <summary>
    /// Writes a SwappedPairRecord with Value as uint64 field 1 and Id as int32 field 2. For
    /// example, Id 1 and Value 2 become 08 02 10 01, the reverse of PairRecord's 08 01 10 02.
    /// </summary>
    private static void WriteSwappedPairRecord(GameProtocol.SwappedPairRecord obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(GameProtocol.SwappedPairRecord))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.SwappedPairRecord), ((object)obj).GetType());
        }
        var value = obj.Value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
        var id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads a SwappedPairRecord: field 1 to Value and field 2 to Id, following the field order
    /// used by WriteSwappedPairRecord.
    /// </summary>
    private static GameProtocol.SwappedPairRecord ReadSwappedPairRecord(GameProtocol.SwappedPairRecord obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        GameProtocol.SwappedPairRecord objNote = new GameProtocol.SwappedPairRecord();
                        ProtoBuf.ProtoReader.NoteObject(objNote, reader);
                        obj = objNote;
                    }
                    // Unknown fields are kept on the SwappedPairRecord's extension data.
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        GameProtocol.SwappedPairRecord objNote2 = new GameProtocol.SwappedPairRecord();
                        ProtoBuf.ProtoReader.NoteObject(objNote2, reader);
                        obj = objNote2;
                    }
                    obj.Id = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    GameProtocol.SwappedPairRecord objNote1 = new GameProtocol.SwappedPairRecord();
                    ProtoBuf.ProtoReader.NoteObject(objNote1, reader);
                    obj = objNote1;
                }
                // Field 1 holds the unsigned Value here, so a PairRecord message read by this
                // method would put its Id into Value.
                obj.Value = reader.ReadUInt64();
            }
        }
        // Returns a default SwappedPairRecord when the message has no fields.
        if (obj == null)
        {
            GameProtocol.SwappedPairRecord objNote = new GameProtocol.SwappedPairRecord();
            ProtoBuf.ProtoReader.NoteObject(objNote, reader);
            obj = objNote;
        }
        return obj;
    }
}
