/*
 * Serializes and deserializes a set of game messages with protobuf-net's ProtoWriter and
 * ProtoReader, using one static Write and Read method per message type inside a TypeModel
 * subclass. Each writer first rejects subclass instances, then emits every field in ascending
 * field-number order as a header plus a value, and finally appends any unknown fields kept from an
 * earlier read so they survive a round trip. Each reader loops over field headers until the reader
 * reports zero and dispatches on the field number. It creates the target object lazily on the
 * first field it sees, registers it with NoteObject, stores unknown fields as extension data, and
 * still creates an object if no field was seen, so the readers shown never return null. Nested
 * RankEntry values go through WriteInventoryItem and ReadInventoryItem inside length-delimited
 * sub-items, which must stay wrapped in matching StartSubItem and EndSubItem calls.
 */
using System.Collections.Generic;

public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a message that declares no fields, so every header found goes to AppendExtensionData
    /// and the data is kept on the instance rather than dropped. If value is passed in, the fields
    /// are merged into it. If value is null and no field arrives, a fresh instance is still
    /// created, so an empty payload yields an empty object instead of null.
    /// </summary>
    private static global::GameMessages.EmptyMessage3 ReadEmptyMessage(global::GameMessages.EmptyMessage3 value, ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            // The object is built only once the first field exists, so a caller-supplied instance
            // is reused, and NoteObject registers a new one with the reader straight after
            // construction.
            if (value == null)
            {
                global::GameMessages.EmptyMessage3 data = new global::GameMessages.EmptyMessage3();
                ProtoBuf.ProtoReader.NoteObject(data, source);
                value = data;
            }
            // Copies the current unknown field into the instance's extension storage; the instance
            // must already exist here, which is why creation comes first.
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            global::GameMessages.EmptyMessage3 data = new global::GameMessages.EmptyMessage3();
            ProtoBuf.ProtoReader.NoteObject(data, source);
            value = data;
        }
        return value;
    }
    /// <summary>
    /// Writes StatsMessage as three varint fields: Id (1), Value (2) and Total (3, unsigned
    /// 64-bit). Zero values are not skipped, so the body is at least six bytes. For example, Id 5,
    /// Value 0 and Total 300 encode as 08 05 10 00 18 AC 02.
    /// </summary>
    private static void WriteStatsMessage(GameProtocol.StatsMessage instance, ProtoBuf.ProtoWriter dest)
    {
        // Requires an exact type match: a subclass instance is rejected through
        // ThrowUnexpectedSubtype instead of being written with only the base type's fields.
        if (instance.GetType() != typeof(GameProtocol.StatsMessage))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.StatsMessage), instance.GetType());
        }
        int value1 = instance.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // A negative int32 is sign-extended to 64 bits in protobuf varint encoding, so Id = -1
        // costs ten bytes after its header.
        ProtoBuf.ProtoWriter.WriteInt32(value1, dest);
        int value2 = instance.Value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        ulong value3 = instance.Total;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(value3, dest);
        // Unknown fields captured by an earlier read are written after the known ones, so data
        // from a newer schema survives a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Accepts fields in any order. When a field number repeats, the later value overwrites the
    /// earlier one, so the last occurrence wins. Fields that never appear keep whatever the
    /// passed-in or newly built instance already holds.
    /// </summary>
    private static GameProtocol.StatsMessage ReadStatsMessage(GameProtocol.StatsMessage value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, and that is
        // the only way this loop ends.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Every case repeats the lazy creation so that whichever field arrives first
                // builds the object; when value was supplied, the read merges into it instead.
                case 1:
                    if (value == null)
                    {
                        GameProtocol.StatsMessage data = new GameProtocol.StatsMessage();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Id = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null)
                    {
                        GameProtocol.StatsMessage data = new GameProtocol.StatsMessage();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Value = source.ReadInt32();
                    continue;
                case 3:
                    if (value == null)
                    {
                        GameProtocol.StatsMessage data = new GameProtocol.StatsMessage();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    // Total is read as unsigned 64-bit to match WriteUInt64 in the writer; a
                    // signed or 32-bit read would misread large values.
                    value.Total = source.ReadUInt64();
                    continue;
                // Any field number other than 1 to 3 is stored as extension data, and
                // WriteStatsMessage writes it back through AppendExtensionData.
                default:
                    if (value == null)
                    {
                        GameProtocol.StatsMessage data = new GameProtocol.StatsMessage();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        // Reached when the payload held no fields at all; the method still returns a new instance,
        // never null.
        if (value == null)
        {
            GameProtocol.StatsMessage data = new GameProtocol.StatsMessage();
            ProtoBuf.ProtoReader.NoteObject(data, source);
            value = data;
        }
        return value;
    }
    /// <summary>
    /// Writes TimeReply's only field, Timestamp, as field 1 in unsigned varint form. For example,
    /// 1000 encodes as 08 E8 07, while a value near the top of the 64-bit range takes ten bytes.
    /// </summary>
    private static void WriteTimestampMessage(global::GameMessages.TimeReply instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::GameMessages.TimeReply))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.TimeReply), instance.GetType());
        }
        ulong value1 = instance.Timestamp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(value1, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Only field 1 is known here and is read with ReadUInt64 to match the writer; every other
    /// field number goes to extension data.
    /// </summary>
    private static global::GameMessages.TimeReply ReadTimestampMessage(global::GameMessages.TimeReply value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        global::GameMessages.TimeReply data = new global::GameMessages.TimeReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Timestamp = source.ReadUInt64();
                    continue;
                default:
                    if (value == null)
                    {
                        global::GameMessages.TimeReply data = new global::GameMessages.TimeReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == null)
        {
            global::GameMessages.TimeReply data = new global::GameMessages.TimeReply();
            ProtoBuf.ProtoReader.NoteObject(data, source);
            value = data;
        }
        return value;
    }
    /// <summary>
    /// Writes CountInfo as four varints in field order 1 to 4: Id, Count, IsActive and Index.
    /// IsActive is written with WriteBoolean, so it takes one byte, 00 or 01. For example, Id 2,
    /// Count 10, IsActive true and Index 0 give the body 08 02 10 0A 18 01 20 00.
    /// </summary>
    private static void WriteScoreMessage(global::GameMessages.CountInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::GameMessages.CountInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.CountInfo), instance.GetType());
        }
        int value1 = instance.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value1, dest);
        int value2 = instance.Count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        bool value3 = instance.IsActive;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(value3, dest);
        int value4 = instance.Index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value4, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirrors WriteScoreMessage field for field. The case numbers must stay equal to the writer's
    /// field numbers, or values land in the wrong property.
    /// </summary>
    private static global::GameMessages.CountInfo ReadScoreMessage(global::GameMessages.CountInfo value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        global::GameMessages.CountInfo data = new global::GameMessages.CountInfo();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Id = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null)
                    {
                        global::GameMessages.CountInfo data = new global::GameMessages.CountInfo();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Count = source.ReadInt32();
                    continue;
                case 3:
                    if (value == null)
                    {
                        global::GameMessages.CountInfo data = new global::GameMessages.CountInfo();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.IsActive = source.ReadBoolean();
                    continue;
                case 4:
                    if (value == null)
                    {
                        global::GameMessages.CountInfo data = new global::GameMessages.CountInfo();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Index = source.ReadInt32();
                    continue;
                default:
                    if (value == null)
                    {
                        global::GameMessages.CountInfo data = new global::GameMessages.CountInfo();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == null)
        {
            global::GameMessages.CountInfo data = new global::GameMessages.CountInfo();
            ProtoBuf.ProtoReader.NoteObject(data, source);
            value = data;
        }
        return value;
    }
    /// <summary>
    /// Writes PlayerInfoReply as scalar fields 1 to 6, then the repeated Items as field 7, then
    /// Rank and Stamina as fields 8 and 9, so numbers stay ascending on the wire. Items is written
    /// unpacked, with one field-7 header per entry.
    /// </summary>
    private static void WritePlayerMessage(global::GameMessages.PlayerInfoReply instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::GameMessages.PlayerInfoReply))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.PlayerInfoReply), instance.GetType());
        }
        int value1 = instance.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value1, dest);
        int value2 = instance.Level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        int value3 = instance.Exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
        int value4 = instance.Gold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value4, dest);
        bool value5 = instance.IsOnline;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(value5, dest);
        int value6 = instance.Score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value6, dest);
        List<global::GameMessages.RankingBoard.RankEntry> list = instance.Items;
        // A null Items list writes nothing for field 7, exactly like an empty list, so a reader
        // cannot tell the two apart.
        if (list != null)
        {
            // Uses the list's enumerator directly, so changing Items while the message is being
            // written makes MoveNext throw.
            List<global::GameMessages.RankingBoard.RankEntry>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::GameMessages.RankingBoard.RankEntry value7 = enumerator.Current;
                // Each entry is length-delimited. StartSubItem opens it, WriteInventoryItem writes
                // the entry's fields, and EndSubItem completes the length using the token, so the
                // three calls must stay paired and in this order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value7, dest);
                WriteInventoryItem(value7, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        int value8 = instance.Rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value8, dest);
        int value9 = instance.Stamina;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value9, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields 1 to 9 in any order. Scalar fields overwrite earlier values, while field 7
    /// entries are each read as their own nested sub-item and added to a list.
    /// </summary>
    private static global::GameMessages.PlayerInfoReply ReadPlayerMessage(global::GameMessages.PlayerInfoReply value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Id = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null)
                    {
                        global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Level = source.ReadInt32();
                    continue;
                case 3:
                    if (value == null)
                    {
                        global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Exp = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null)
                    {
                        global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Gold = source.ReadInt32();
                    continue;
                case 5:
                    if (value == null)
                    {
                        global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.IsOnline = source.ReadBoolean();
                    continue;
                case 6:
                    if (value == null)
                    {
                        global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Score = source.ReadInt32();
                    continue;
                case 7:
                    if (value == null)
                    {
                        global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    List<global::GameMessages.RankingBoard.RankEntry> list = value.Items;
                    if (list == null)
                    {
                        list = new List<global::GameMessages.RankingBoard.RankEntry>();
                    }
                    // The field number is captured so that TryReadFieldHeader keeps consuming
                    // headers only while they repeat field 7; the first different header is left
                    // for the outer loop. Entries separated by other fields re-enter this case
                    // later.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::GameMessages.RankingBoard.RankEntry> list2 = list;
                        // ReadInventoryItem receives null, so every entry becomes a new object.
                        // The token bounds the read to this entry, and EndSubItem returns the
                        // reader to the enclosing message.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameMessages.RankingBoard.RankEntry item = ReadInventoryItem(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                case 8:
                    if (value == null)
                    {
                        global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Rank = source.ReadInt32();
                    continue;
                case 9:
                    if (value == null)
                    {
                        global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Stamina = source.ReadInt32();
                    continue;
                default:
                    if (value == null)
                    {
                        global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == null)
        {
            global::GameMessages.PlayerInfoReply data = new global::GameMessages.PlayerInfoReply();
            ProtoBuf.ProtoReader.NoteObject(data, source);
            value = data;
        }
        return value;
    }
    /// <summary>
    /// Writes LoginReply2 as five varints in fields 1 to 5: AccountId, ServerId, SessionId,
    /// IsNewPlayer as a boolean, and Flags. Defaults are not skipped, so with every value zero or
    /// false the body is still ten bytes: 08 00 10 00 18 00 20 00 28 00.
    /// </summary>
    private static void WriteResultMessage(global::GameMessages.LoginReply2 instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::GameMessages.LoginReply2))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.LoginReply2), instance.GetType());
        }
        int value1 = instance.AccountId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value1, dest);
        int value2 = instance.ServerId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        int value3 = instance.SessionId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
        bool value4 = instance.IsNewPlayer;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(value4, dest);
        int value5 = instance.Flags;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value5, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the five LoginReply2 fields in any order. A field missing from the payload leaves the
    /// current value untouched, which matters when a non-null instance is passed in to be merged
    /// into.
    /// </summary>
    private static global::GameMessages.LoginReply2 ReadResultMessage(global::GameMessages.LoginReply2 value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        global::GameMessages.LoginReply2 data = new global::GameMessages.LoginReply2();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.AccountId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null)
                    {
                        global::GameMessages.LoginReply2 data = new global::GameMessages.LoginReply2();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.ServerId = source.ReadInt32();
                    continue;
                case 3:
                    if (value == null)
                    {
                        global::GameMessages.LoginReply2 data = new global::GameMessages.LoginReply2();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.SessionId = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null)
                    {
                        global::GameMessages.LoginReply2 data = new global::GameMessages.LoginReply2();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.IsNewPlayer = source.ReadBoolean();
                    continue;
                case 5:
                    if (value == null)
                    {
                        global::GameMessages.LoginReply2 data = new global::GameMessages.LoginReply2();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    value.Flags = source.ReadInt32();
                    continue;
                default:
                    if (value == null)
                    {
                        global::GameMessages.LoginReply2 data = new global::GameMessages.LoginReply2();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if (value == null)
        {
            global::GameMessages.LoginReply2 data = new global::GameMessages.LoginReply2();
            ProtoBuf.ProtoReader.NoteObject(data, source);
            value = data;
        }
        return value;
    }
    /// <summary>
    /// Writes Ids unpacked, with a field-1 varint header before every element. For example, Ids [1,
    /// 300] becomes 08 01 08 AC 02. A null or empty list writes no field-1 data, leaving only
    /// extension data, if any.
    /// </summary>
    private static void WriteIdListMessage(global::GameMessages.IdList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::GameMessages.IdList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.IdList), instance.GetType());
        }
        List<ulong> list = instance.Ids;
        if (list != null)
        {
            List<ulong>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ulong value1 = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt64(value1, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Accepts field 1 in both encodings protobuf allows for a repeated scalar: separate varint
    /// entries, as WriteIdListMessage produces, or a single packed, length-delimited block.
    /// </summary>
    private static global::GameMessages.IdList ReadIdListMessage(global::GameMessages.IdList value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        global::GameMessages.IdList data = new global::GameMessages.IdList();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    List<ulong> list = value.Ids;
                    if (list == null)
                    {
                        list = new List<ulong>();
                    }
                    // Any wire type other than String means the unpacked form. TryReadFieldHeader
                    // keeps reading while the next header is field 1 again, so 08 01 08 AC 02
                    // yields 1 and 300 in one pass.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadUInt64());
                        } while (source.TryReadFieldHeader(fieldNumber));
                        // This break leaves only the switch; the while loop then reads the next
                        // header, so it behaves like continue in the other readers.
                        break;
                    }
                    // The packed form is one length-prefixed block of varints, and HasSubValue
                    // reports more values until the block's length is used up. For example, 0A 03
                    // 01 AC 02 also yields 1 and 300.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                    {
                        list.Add(source.ReadUInt64());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    break;
                default:
                    if (value == null)
                    {
                        global::GameMessages.IdList data = new global::GameMessages.IdList();
                        ProtoBuf.ProtoReader.NoteObject(data, source);
                        value = data;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            global::GameMessages.IdList data = new global::GameMessages.IdList();
            ProtoBuf.ProtoReader.NoteObject(data, source);
            value = data;
        }
        return value;
    }
    /// <summary>
    /// Writes MixedListMessage with repeated and scalar fields interleaved by number: roles as
    /// unpacked int32 entries in field 1, curRole in field 2, displayInfo entries as
    /// length-delimited sub-items in field 3, then nextUpdateTime and nextSkillUp in fields 4 and
    /// 5.
    /// </summary>
    private static void WriteMixedListMessage(GameProtocol.MixedListMessage instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GameProtocol.MixedListMessage))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.MixedListMessage), instance.GetType());
        }
        List<int> list = instance.roles;
        // A null roles list writes nothing for field 1, but curRole after it is always written,
        // even when it is zero.
        if (list != null)
        {
            List<int>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Each role is a separate field-1 entry, and a negative role value costs ten
                // bytes, as with any negative WriteInt32.
                int value1 = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(value1, dest);
            }
        }
        int value2 = instance.curRole;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        List<global::GameMessages.RankingBoard.RankEntry> list2 = instance.displayInfo;
        if (list2 != null)
        {
            List<global::GameMessages.RankingBoard.RankEntry>.Enumerator enumerator = list2.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::GameMessages.RankingBoard.RankEntry value3 = enumerator.Current;
                // Uses the same per-entry sub-item pattern as Items in WritePlayerMessage: a
                // String header, then StartSubItem, WriteInventoryItem and EndSubItem with the
                // token.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value3, dest);
                WriteInventoryItem(value3, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        int value4 = instance.nextUpdateTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value4, dest);
        int value5 = instance.nextSkillUp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value5, dest);
        // Extension data goes after field 5, so every known field is emitted before any preserved
        // unknown field.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
