/*
 * Encodes and decodes several game message types in protocol buffer format, using protobuf-net's
 * ProtoWriter and ProtoReader directly. Each Write method first demands the exact declared type,
 * then emits its fields in field-number order and ends with any preserved extension data. Each
 * Read method merges into the instance it is given, or into a new one created on the first field
 * it sees, and dispatches on field number until the reader reports the end of the message. Fields
 * it does not recognise are kept as extension data, so a later Write can emit them again.
 * SquadRoster nests its entries as length-delimited sub-messages through WriteInventoryItem and
 * ReadInventoryItem.
 */
using System.Collections.Generic;
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolModel : TypeModel {
    /// <summary>
    /// Merges fields into value, or into a new instance if value is null, and never returns null.
    /// For example, the bytes 08 05 10 03 decode as field 1 with varint 5 and field 2 with varint
    /// 3, giving Id 5 and Count 3. If a field number appears twice, the later value overwrites the
    /// earlier one.
    /// </summary>
    private static CounterTable.CounterPair ReadCounterPair(CounterTable.CounterPair value, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns zero at the end of the current message or sub-message, and that
        // ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The instance is created only once a field has actually arrived, and NoteObject
            // registers it with the reader before any of its fields are assigned.
            if (value == null) {
                value = new CounterTable.CounterPair();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.Id = reader.ReadInt32();
                    break;
                case 2:
                    value.Count = reader.ReadInt32();
                    break;
                default:
                    // An unknown field number is stored on the object rather than skipped, so it
                    // survives a read followed by a write.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // Input with no fields still produces an empty, registered instance, so callers always get
        // an object back.
        if (value == null) {
            value = new CounterTable.CounterPair();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// All six values are written even when they are zero, so every field appears on the wire each
    /// time.
    /// </summary>
    private static void WriteMetrics(Metrics value, ProtoWriter writer) {
        // The exact type check stops a derived instance from being encoded as if it were only its
        // base fields.
        if (value.GetType() != typeof(Metrics)) {
            ThrowUnexpectedSubtype(typeof(Metrics), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Value1, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Value2, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Value3, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Value4, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Value5, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Value6, writer);
        // Extension data captured during an earlier read goes after the known fields, so any
        // unknown fields come last in the output.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Follows the same merge pattern as ReadCounterPair for fields 1 to 6. Fields missing from the
    /// input keep whatever the passed-in instance already held.
    /// </summary>
    private static Metrics ReadMetrics(Metrics value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new Metrics();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.Value1 = reader.ReadInt32();
                    break;
                case 2:
                    value.Value2 = reader.ReadInt32();
                    break;
                case 3:
                    value.Value3 = reader.ReadInt32();
                    break;
                case 4:
                    value.Value4 = reader.ReadInt32();
                    break;
                case 5:
                    value.Value5 = reader.ReadInt32();
                    break;
                case 6:
                    value.Value6 = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new Metrics();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// A string property is written only when it is not null, so a null string leaves no trace in
    /// the output. An empty string is still written, as a header followed by a zero length. For
    /// example, Nickname "ab" becomes the header byte 0x0A, a length of 2, then the two bytes.
    /// </summary>
    private static void WriteProfileRecord(global::GameMessages.PlayerProfile5 value, ProtoWriter writer) {
        if (value.GetType() != typeof(global::GameMessages.PlayerProfile5)) {
            ThrowUnexpectedSubtype(typeof(global::GameMessages.PlayerProfile5), value.GetType());
        }
        if (value.Nickname != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(value.Nickname, writer);
        }
        if (value.Avatar != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(value.Avatar, writer);
        }
        if (value.Signature != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(value.Signature, writer);
        }
        if (value.Region != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(value.Region, writer);
        }
        if (value.Language != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(value.Language, writer);
        }
        if (value.Platform != null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(value.Platform, writer);
        }
        if (value.DeviceModel != null) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(value.DeviceModel, writer);
        }
        if (value.OsVersion != null) {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(value.OsVersion, writer);
        }
        if (value.AppVersion != null) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(value.AppVersion, writer);
        }
        if (value.Channel != null) {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(value.Channel, writer);
        }
        if (value.Email != null) {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(value.Email, writer);
        }
        if (value.Phone != null) {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(value.Phone, writer);
        }
        // Gender has no null check and is written on every call, including when it is zero.
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Gender, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static global::GameMessages.PlayerProfile5 ReadProfileRecord(global::GameMessages.PlayerProfile5 value, ProtoReader reader) {
        int field;
        // A single scratch variable serves every string case, and each case overwrites it before
        // reading it.
        string text;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new global::GameMessages.PlayerProfile5();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    text = reader.ReadString();
                    // When ReadString yields null, the property keeps its existing value instead
                    // of being cleared.
                    if (text != null) {
                        value.Nickname = text;
                    }
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null) {
                        value.Avatar = text;
                    }
                    break;
                case 3:
                    text = reader.ReadString();
                    if (text != null) {
                        value.Signature = text;
                    }
                    break;
                case 4:
                    text = reader.ReadString();
                    if (text != null) {
                        value.Region = text;
                    }
                    break;
                case 5:
                    text = reader.ReadString();
                    if (text != null) {
                        value.Language = text;
                    }
                    break;
                case 6:
                    text = reader.ReadString();
                    if (text != null) {
                        value.Platform = text;
                    }
                    break;
                case 7:
                    text = reader.ReadString();
                    if (text != null) {
                        value.DeviceModel = text;
                    }
                    break;
                case 8:
                    text = reader.ReadString();
                    if (text != null) {
                        value.OsVersion = text;
                    }
                    break;
                case 9:
                    text = reader.ReadString();
                    if (text != null) {
                        value.AppVersion = text;
                    }
                    break;
                case 10:
                    text = reader.ReadString();
                    if (text != null) {
                        value.Channel = text;
                    }
                    break;
                case 11:
                    text = reader.ReadString();
                    if (text != null) {
                        value.Email = text;
                    }
                    break;
                case 12:
                    text = reader.ReadString();
                    if (text != null) {
                        value.Phone = text;
                    }
                    break;
                case 13:
                    value.Gender = reader.ReadInt32();
                    break;
                default:
                    // Unrecognised fields, including any numbered above 13, are kept as extension
                    // data.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new global::GameMessages.PlayerProfile5();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes Id and Kind, then each entry as its own field 3 sub-message, then Level and Rank. A
    /// null Items list writes no field 3 at all, and an empty list gives the same output.
    /// </summary>
    private static void WriteSquadRoster(SquadRoster value, ProtoWriter writer) {
        if (value.GetType() != typeof(SquadRoster)) {
            ThrowUnexpectedSubtype(typeof(SquadRoster), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Kind, writer);
        List<global::GameMessages.RankingBoard.RankEntry> items = value.Items;
        if (items != null) {
            foreach (global::GameMessages.RankingBoard.RankEntry item in items) {
                // The order of calls here is required: the header comes first, and StartSubItem
                // and EndSubItem must pair around the body so that the nested message gets its
                // length prefix.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                // The entry body is encoded by WriteInventoryItem, which receives the RankEntry as
                // it is.
                WriteInventoryItem(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Level and Rank come after the repeated entries, which keeps the fields in ascending
        // number order.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Level, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Rank, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static SquadRoster ReadSquadRoster(SquadRoster value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new SquadRoster();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.Id = reader.ReadInt32();
                    break;
                case 2:
                    value.Kind = reader.ReadInt32();
                    break;
                case 3:
                    // An existing Items list is reused, so merging into a populated roster appends
                    // entries rather than replacing them.
                    List<global::GameMessages.RankingBoard.RankEntry> items = value.Items;
                    if (items == null) {
                        items = new List<global::GameMessages.RankingBoard.RankEntry>();
                    }
                    // The current field number is saved so that the loop below consumes every
                    // consecutive field 3 entry in one pass. For example, three back-to-back
                    // entries are all read here before control returns to the outer loop.
                    int itemField = reader.FieldNumber;
                    do {
                        // StartSubItem limits reading to this entry's length-delimited bytes, and
                        // EndSubItem must follow so the reader moves on to the next field
                        // afterwards.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes ReadInventoryItem build a fresh entry each time,
                        // rather than merging into an earlier one.
                        global::GameMessages.RankingBoard.RankEntry item = ReadInventoryItem(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(itemField));
                    break;
                case 4:
                    value.Level = reader.ReadInt32();
                    break;
                case 5:
                    value.Rank = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new SquadRoster();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the four edges as varints in the order Left, Top, Right, Bottom, then any preserved
    /// extension data.
    /// </summary>
    private static void WriteBounds(global::GameMessages.Bounds value, ProtoWriter writer) {
        if (value.GetType() != typeof(global::GameMessages.Bounds)) {
            ThrowUnexpectedSubtype(typeof(global::GameMessages.Bounds), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Left, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Top, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Right, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Bottom, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Merges the four edges with the same lazy-creation pattern as the other readers. An empty
    /// message yields a new Bounds with no edge assigned.
    /// </summary>
    private static global::GameMessages.Bounds ReadBounds(global::GameMessages.Bounds value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new global::GameMessages.Bounds();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.Left = reader.ReadInt32();
                    break;
                case 2:
                    value.Top = reader.ReadInt32();
                    break;
                case 3:
                    value.Right = reader.ReadInt32();
                    break;
                case 4:
                    value.Bottom = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new global::GameMessages.Bounds();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes X, Y and Z as fields 1 to 3, always emitting all three values, followed by any
    /// preserved extension data.
    /// </summary>
    private static void WritePosition(Position value, ProtoWriter writer) {
        if (value.GetType() != typeof(Position)) {
            ThrowUnexpectedSubtype(typeof(Position), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.X, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Y, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Z, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }
}
