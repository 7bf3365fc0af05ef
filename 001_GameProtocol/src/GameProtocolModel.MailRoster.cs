/*
 * Converts a set of game message classes to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader with one hand-written writer and reader per message
 * type. Each writer here emits its known fields in ascending field-number order, then appends any
 * unknown fields kept from an earlier read, so a read-then-write round trip carries along data
 * this model does not interpret. Each reader loops over field headers, creates the target object
 * on first need, registers it with the reader, and routes unrecognised field numbers into
 * extension data. Nested messages go through paired StartSubItem and EndSubItem calls, and the
 * list fields of the mail and roster messages call the entry reader and writer for each element.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolModel:TypeModel
	{
	/// <summary>
	/// Reads a message with no known fields: every field header found is handed to
	/// AppendExtensionData, so the payload is kept but never interpreted.
	/// </summary>
	private static global::GameMessages.EmptyRequest ReadEmptyRequest(global::GameMessages.EmptyRequest value,ProtoReader reader){
		int field;
		while((field=reader.ReadFieldHeader())>0){
		// The object is created only once a field arrives, and NoteObject registers it with the
		// reader before any data is stored in it.
		if(value==null){
		global::GameMessages.EmptyRequest created=new global::GameMessages.EmptyRequest();ProtoReader.NoteObject(created,reader);value=created;}
		reader.AppendExtensionData(value);	}
		// With an empty payload the loop never runs, so this fallback makes the method return a
		// fresh instance instead of null; every reader below ends the same way.
		if(value==null){
		global::GameMessages.EmptyRequest created=new global::GameMessages.EmptyRequest();ProtoReader.NoteObject(created,reader);value=created;}
		return value;
	}
	/// <summary>
	/// Writes each string of idnameResult as its own field 1 entry rather than one packed block.
	/// For example, the list "a", "b" produces header byte 10 (1&lt;&lt;3 | 2), length 1, 'a', then
	/// the same header, length 1, 'b'.
	/// </summary>
	private static void WriteStringListMessage(StringListMessage value,ProtoWriter writer) {
		// Only the exact class is accepted, since this writer knows only that class's fields; an
		// instance of a derived type goes to ThrowUnexpectedSubtype instead.
		if(value.GetType()!=typeof(StringListMessage)){
		ThrowUnexpectedSubtype(typeof(StringListMessage),value.GetType());}
		List<string> items = value.idnameResult;
		// A null list writes nothing, which is the same output as an empty list, so the bytes
		// alone cannot tell the two apart.
		if(items!=null)
		{
		using (List<string>.Enumerator enumerator = items.GetEnumerator())
		{
			while(enumerator.MoveNext()){
			string item=enumerator.Current;
			ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
			ProtoWriter.WriteString(item,writer);
			}
		}
		}
		// Unknown fields kept from an earlier read are written after all known fields.
		ProtoWriter.AppendExtensionData(value,writer);
	}
	private static StringListMessage ReadStringListMessage(StringListMessage value,ProtoReader reader){
		int field;
		while((field=reader.ReadFieldHeader())>0){
		if(field==1){
		if(value==null){
		StringListMessage created=new StringListMessage();ProtoReader.NoteObject(created,reader);value=created;}
		List<string> items=value.idnameResult;
		if(items==null){
		items=new List<string>();
		}
		// Remembering the field number lets the do-while pull a run of back-to-back field 1
		// entries in one pass; TryReadFieldHeader stops at the first header with another number
		// and leaves it for the outer loop.
		int fieldNumber=reader.FieldNumber;
		do{items.Add(reader.ReadString());}while(reader.TryReadFieldHeader(fieldNumber));
		continue;	}
		if(value==null){
		StringListMessage created=new StringListMessage();ProtoReader.NoteObject(created,reader);value=created;}
		reader.AppendExtensionData(value);	}
		if(value==null){
		StringListMessage created=new StringListMessage();ProtoReader.NoteObject(created,reader);value=created;}
		return value;
	}
	/// <summary>
	/// Field 1 is written even when clothCoordinateType is zero, so the output is never empty for
	/// this type. A negative value is written as a ten-byte varint, so -1 takes eleven bytes
	/// counting its one-byte header.
	/// </summary>
	private static void WriteIntMessage(IntMessage value,ProtoWriter writer) {
		if(value.GetType()!=typeof(IntMessage)){
		ThrowUnexpectedSubtype(typeof(IntMessage),value.GetType());}
		int number = value.clothCoordinateType;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(number,writer);
		ProtoWriter.AppendExtensionData(value,writer);
	}
	/// <summary>
	/// Field 1 is read as a 32-bit varint; if field 1 appears more than once, each read overwrites
	/// the last, so the final one wins.
	/// </summary>
	private static IntMessage ReadIntMessage(IntMessage value,ProtoReader reader){
		int field;
		while((field=reader.ReadFieldHeader())>0){
		if(field==1){
		if(value==null){
		IntMessage created=new IntMessage();ProtoReader.NoteObject(created,reader);value=created;}
		value.clothCoordinateType = reader.ReadInt32();
		continue;	}
		if(value==null){
		IntMessage created=new IntMessage();ProtoReader.NoteObject(created,reader);value=created;}
		reader.AppendExtensionData(value);	}
		if(value==null){
		IntMessage created=new IntMessage();ProtoReader.NoteObject(created,reader);value=created;}
		return value;
	}
	/// <summary>
	/// Same single-field layout as WriteIntMessage but taken from Value; the header byte is 8
	/// (1&lt;&lt;3 | 0 for Variant).
	/// </summary>
	private static void WriteValueMessage(global::GameMessages.ValueMessage2 value,ProtoWriter writer) {
		if(value.GetType()!=typeof(global::GameMessages.ValueMessage2)){
		ThrowUnexpectedSubtype(typeof(global::GameMessages.ValueMessage2),value.GetType());}
		int number = value.Value;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(number,writer);
		ProtoWriter.AppendExtensionData(value,writer);
	}
	/// <summary>
	/// Mirrors ReadIntMessage: field 1 sets Value, a repeated field 1 keeps its last value, and
	/// other numbers go to extension data.
	/// </summary>
	private static global::GameMessages.ValueMessage2 ReadValueMessage(global::GameMessages.ValueMessage2 value,ProtoReader reader){
		int field;
		while((field=reader.ReadFieldHeader())>0){
		if(field==1){
		if(value==null){
		global::GameMessages.ValueMessage2 created=new global::GameMessages.ValueMessage2();ProtoReader.NoteObject(created,reader);value=created;}
		value.Value = reader.ReadInt32();
		continue;	}
		if(value==null){
		global::GameMessages.ValueMessage2 created=new global::GameMessages.ValueMessage2();ProtoReader.NoteObject(created,reader);value=created;}
		reader.AppendExtensionData(value);	}
		if(value==null){
		global::GameMessages.ValueMessage2 created=new global::GameMessages.ValueMessage2();ProtoReader.NoteObject(created,reader);value=created;}
		return value;
	}
	/// <summary>
	/// Writes codeResult as a field 1 varint, zero included.
	/// </summary>
	private static void WriteCodeMessage(CodeMessage2 value,ProtoWriter writer) {
		if(value.GetType()!=typeof(CodeMessage2)){
		ThrowUnexpectedSubtype(typeof(CodeMessage2),value.GetType());}
		int code = value.codeResult;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(code,writer);
		ProtoWriter.AppendExtensionData(value,writer);
	}
	/// <summary>
	/// Field 1 sets codeResult; any other field number is kept as extension data.
	/// </summary>
	private static CodeMessage2 ReadCodeMessage(CodeMessage2 value,ProtoReader reader){
		int field;
		while((field=reader.ReadFieldHeader())>0){
		if(field==1){
		if(value==null){
		CodeMessage2 created=new CodeMessage2();ProtoReader.NoteObject(created,reader);value=created;}
		value.codeResult = reader.ReadInt32();
		continue;	}
		if(value==null){
		CodeMessage2 created=new CodeMessage2();ProtoReader.NoteObject(created,reader);value=created;}
		reader.AppendExtensionData(value);	}
		if(value==null){
		CodeMessage2 created=new CodeMessage2();ProtoReader.NoteObject(created,reader);value=created;}
		return value;
	}
	/// <summary>
	/// Writes a MailBatch. It emits five int fields numbered 1 to 5, then the Attachments list as
	/// repeated field 6, then Flags and Category as fields 7 and 8. Every int field is written even
	/// when it is zero.
	/// </summary>
	private static void WritePlayerState(global::GameMessages.MailBatch value,ProtoWriter writer) {
		if(value.GetType()!=typeof(global::GameMessages.MailBatch)){
		ThrowUnexpectedSubtype(typeof(global::GameMessages.MailBatch),value.GetType());}
		int baseType = value.MailId;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(baseType,writer);
		int type = value.SenderId;
		ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
		ProtoWriter.WriteInt32(type,writer);
		int showPos = value.ReceiverId;
		ProtoWriter.WriteFieldHeader(3,WireType.Variant,writer);
		ProtoWriter.WriteInt32(showPos,writer);
		int showRote = value.SentAt;
		ProtoWriter.WriteFieldHeader(4,WireType.Variant,writer);
		ProtoWriter.WriteInt32(showRote,writer);
		int rotate = value.ExpiresAt;
		ProtoWriter.WriteFieldHeader(5,WireType.Variant,writer);
		ProtoWriter.WriteInt32(rotate,writer);
		List<global::GameMessages.RankingBoard.RankEntry> items = value.Attachments;
		if(items!=null)
		{
		using (List<global::GameMessages.RankingBoard.RankEntry>.Enumerator enumerator = items.GetEnumerator())
		{
			while(enumerator.MoveNext()){
			global::GameMessages.RankingBoard.RankEntry item=enumerator.Current;
			// Each attachment gets its own field 6 header with wire type String (header byte 50,
			// that is 6<<3 | 2), because nested messages travel as length-delimited blocks.
			ProtoWriter.WriteFieldHeader(6,WireType.String,writer);
			// StartSubItem opens the length-delimited block, and EndSubItem closes it with the
			// token it returned. The pairs must stay balanced and nested so each block's length
			// covers exactly what WriteInventoryItem wrote.
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			WriteInventoryItem(item,writer);
			ProtoWriter.EndSubItem(token,writer);
			}
		}
		}
		// Flags and Category come after the list, so on the wire the attachments sit between
		// fields 5 and 7.
		int minClothCount = value.Flags;
		ProtoWriter.WriteFieldHeader(7,WireType.Variant,writer);
		ProtoWriter.WriteInt32(minClothCount,writer);
		int extendPos = value.Category;
		ProtoWriter.WriteFieldHeader(8,WireType.Variant,writer);
		ProtoWriter.WriteInt32(extendPos,writer);
		ProtoWriter.AppendExtensionData(value,writer);
	}
	/// <summary>
	/// Reads a MailBatch. Fields may arrive in any order, and each branch sets one member; a scalar
	/// field seen twice keeps its last value.
	/// </summary>
	private static global::GameMessages.MailBatch ReadPlayerState(global::GameMessages.MailBatch value,ProtoReader reader){
		int field;
		while((field=reader.ReadFieldHeader())>0){
		if(field==1){
		if(value==null){
		global::GameMessages.MailBatch created=new global::GameMessages.MailBatch();ProtoReader.NoteObject(created,reader);value=created;}
		value.MailId = reader.ReadInt32();
		continue;	}
		if(field==2){
		if(value==null){
		global::GameMessages.MailBatch created=new global::GameMessages.MailBatch();ProtoReader.NoteObject(created,reader);value=created;}
		value.SenderId = reader.ReadInt32();
		continue;	}
		if(field==3){
		if(value==null){
		global::GameMessages.MailBatch created=new global::GameMessages.MailBatch();ProtoReader.NoteObject(created,reader);value=created;}
		value.ReceiverId = reader.ReadInt32();
		continue;	}
		if(field==4){
		if(value==null){
		global::GameMessages.MailBatch created=new global::GameMessages.MailBatch();ProtoReader.NoteObject(created,reader);value=created;}
		value.SentAt = reader.ReadInt32();
		continue;	}
		if(field==5){
		if(value==null){
		global::GameMessages.MailBatch created=new global::GameMessages.MailBatch();ProtoReader.NoteObject(created,reader);value=created;}
		value.ExpiresAt = reader.ReadInt32();
		continue;	}
		if(field==6){
		if(value==null){
		global::GameMessages.MailBatch created=new global::GameMessages.MailBatch();ProtoReader.NoteObject(created,reader);value=created;}
		List<global::GameMessages.RankingBoard.RankEntry> items=value.Attachments;
		if(items==null){
		items=new List<global::GameMessages.RankingBoard.RankEntry>();
		}
		// Consecutive field 6 entries are read in one do-while. Entries that are interleaved with
		// other fields come back into this branch through the outer loop.
		int fieldNumber=reader.FieldNumber;
		do{
		SubItemToken token = ProtoReader.StartSubItem(reader);
		// Each element is read starting from null, never from an existing list entry.
		global::GameMessages.RankingBoard.RankEntry item=ReadInventoryItem(null,reader);
		ProtoReader.EndSubItem(token, reader);
		items.Add(item);}while(reader.TryReadFieldHeader(fieldNumber));
		continue;	}
		if(field==7){
		if(value==null){
		global::GameMessages.MailBatch created=new global::GameMessages.MailBatch();ProtoReader.NoteObject(created,reader);value=created;}
		value.Flags = reader.ReadInt32();
		continue;	}
		if(field==8){
		if(value==null){
		global::GameMessages.MailBatch created=new global::GameMessages.MailBatch();ProtoReader.NoteObject(created,reader);value=created;}
		value.Category = reader.ReadInt32();
		continue;	}
		// Any field number outside 1 to 8 is kept as extension data, which WritePlayerState
		// appends again on output.
		if(value==null){
		global::GameMessages.MailBatch created=new global::GameMessages.MailBatch();ProtoReader.NoteObject(created,reader);value=created;}
		reader.AppendExtensionData(value);	}
		if(value==null){
		global::GameMessages.MailBatch created=new global::GameMessages.MailBatch();ProtoReader.NoteObject(created,reader);value=created;}
		return value;
	}
	/// <summary>
	/// Length is written with WriteUInt64, so values above the 32-bit range fit; Position follows
	/// as a signed 32-bit varint in field 2.
	/// </summary>
	private static void WriteTimestampedValue(TimestampedValue value,ProtoWriter writer) {
		if(value.GetType()!=typeof(TimestampedValue)){
		ThrowUnexpectedSubtype(typeof(TimestampedValue),value.GetType());}
		ulong length = value.Length;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteUInt64(length,writer);
		int position = value.Position;
		ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
		ProtoWriter.WriteInt32(position,writer);
		ProtoWriter.AppendExtensionData(value,writer);
	}
	/// <summary>
	/// Reads field 1 as UInt64 and field 2 as Int32, the same widths the writer uses; other field
	/// numbers go to extension data.
	/// </summary>
	private static TimestampedValue ReadTimestampedValue(TimestampedValue value,ProtoReader reader){
		int field;
		while((field=reader.ReadFieldHeader())>0){
		if(field==1){
		if(value==null){
		TimestampedValue created=new TimestampedValue();ProtoReader.NoteObject(created,reader);value=created;}
		value.Length = reader.ReadUInt64();
		continue;	}
		if(field==2){
		if(value==null){
		TimestampedValue created=new TimestampedValue();ProtoReader.NoteObject(created,reader);value=created;}
		value.Position = reader.ReadInt32();
		continue;	}
		if(value==null){
		TimestampedValue created=new TimestampedValue();ProtoReader.NoteObject(created,reader);value=created;}
		reader.AppendExtensionData(value);	}
		if(value==null){
		TimestampedValue created=new TimestampedValue();ProtoReader.NoteObject(created,reader);value=created;}
		return value;
	}
	/// <summary>
	/// Writes a RosterInfo. It emits the Leader sub-message as field 1, six int fields numbered 2
	/// to 6, the Members list as repeated field 7, then Flags and Version as fields 8 and 9.
	/// </summary>
	private static void WriteGameState(global::GameMessages.RosterInfo value,ProtoWriter writer) {
		if(value.GetType()!=typeof(global::GameMessages.RosterInfo)){
		ThrowUnexpectedSubtype(typeof(global::GameMessages.RosterInfo),value.GetType());}
		global::GameMessages.ItemInfo header = value.Leader;
		// One token variable serves both the Leader block and each Members block; this works
		// because each block is closed before the next one opens.
		SubItemToken token;
		// A null Leader is skipped entirely rather than written as an empty block, so a reader
		// sees no field 1 at all.
		if(header!=null)
		{
		ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		token = ProtoWriter.StartSubItem(header, writer);
		WriteHeader(header,writer);
		ProtoWriter.EndSubItem(token,writer);
		}
		int baseType = value.Size;
		ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
		ProtoWriter.WriteInt32(baseType,writer);
		int type = value.Capacity;
		ProtoWriter.WriteFieldHeader(3,WireType.Variant,writer);
		ProtoWriter.WriteInt32(type,writer);
		int showPos = value.Seed;
		ProtoWriter.WriteFieldHeader(4,WireType.Variant,writer);
		ProtoWriter.WriteInt32(showPos,writer);
		int showRote = value.Round;
		ProtoWriter.WriteFieldHeader(5,WireType.Variant,writer);
		ProtoWriter.WriteInt32(showRote,writer);
		int rotate = value.Slot;
		ProtoWriter.WriteFieldHeader(6,WireType.Variant,writer);
		ProtoWriter.WriteInt32(rotate,writer);
		// As with MailBatch attachments, each member becomes a separate field 7 entry written by
		// WriteInventoryItem inside its own sub-item.
		List<global::GameMessages.RankingBoard.RankEntry> items = value.Members;
		if(items!=null)
		{
		using (List<global::GameMessages.RankingBoard.RankEntry>.Enumerator enumerator = items.GetEnumerator())
		{
			while(enumerator.MoveNext()){
			global::GameMessages.RankingBoard.RankEntry item=enumerator.Current;
			ProtoWriter.WriteFieldHeader(7,WireType.String,writer);
			token = ProtoWriter.StartSubItem(item, writer);
			WriteInventoryItem(item,writer);
			ProtoWriter.EndSubItem(token,writer);
			}
		}
		}
		int minClothCount = value.Flags;
		ProtoWriter.WriteFieldHeader(8,WireType.Variant,writer);
		ProtoWriter.WriteInt32(minClothCount,writer);
		int extendPos = value.Version;
		ProtoWriter.WriteFieldHeader(9,WireType.Variant,writer);
		ProtoWriter.WriteInt32(extendPos,writer);
		ProtoWriter.AppendExtensionData(value,writer);
	}
	/// <summary>
	/// Reads a RosterInfo. Scalar fields 2 to 6, 8 and 9 each overwrite one member, field 7 reads
	/// list entries, and field 1 reads the Leader sub-message.
	/// </summary>
	private static global::GameMessages.RosterInfo ReadGameState(global::GameMessages.RosterInfo value,ProtoReader reader){
		int field;
		while((field=reader.ReadFieldHeader())>0){
		SubItemToken token;
		if(field==1){
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		// The current Leader is passed to ReadHeader, unlike list entries, which start from null.
		// The result is stored back on the target only when it is non-null.
		global::GameMessages.RosterInfo target=value;
		global::GameMessages.ItemInfo existing=value.Leader;
		token = ProtoReader.StartSubItem(reader);
		global::GameMessages.ItemInfo header=ReadHeader(existing,reader);
		ProtoReader.EndSubItem(token, reader);
		if(header!=null){target.Leader = header;}
		continue;	}
		if(field==2){
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		value.Size = reader.ReadInt32();
		continue;	}
		if(field==3){
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		value.Capacity = reader.ReadInt32();
		continue;	}
		if(field==4){
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		value.Seed = reader.ReadInt32();
		continue;	}
		if(field==5){
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		value.Round = reader.ReadInt32();
		continue;	}
		if(field==6){
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		value.Slot = reader.ReadInt32();
		continue;	}
		if(field==7){
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		List<global::GameMessages.RankingBoard.RankEntry> items=value.Members;
		if(items==null){
		items=new List<global::GameMessages.RankingBoard.RankEntry>();
		}
		// Same run-reading pattern as the attachments, here for consecutive field 7 entries; the
		// shared token is opened and closed once per element.
		int fieldNumber=reader.FieldNumber;
		do{
		token = ProtoReader.StartSubItem(reader);
		// Each member is read starting from null, never from an existing list entry.
		global::GameMessages.RankingBoard.RankEntry item=ReadInventoryItem(null,reader);
		ProtoReader.EndSubItem(token, reader);
		items.Add(item);}while(reader.TryReadFieldHeader(fieldNumber));
		continue;	}
		if(field==8){
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		value.Flags = reader.ReadInt32();
		continue;	}
		if(field==9){
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		value.Version = reader.ReadInt32();
		continue;	}
		// Field numbers outside 1 to 9 are kept as extension data, which WriteGameState appends
		// again on output.
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		reader.AppendExtensionData(value);	}
		if(value==null){
		global::GameMessages.RosterInfo created=new global::GameMessages.RosterInfo();ProtoReader.NoteObject(created,reader);value=created;}
		return value;
	}
	/// <summary>
	/// Writes Id as a signed varint in field 1 and Uid as an unsigned 64-bit varint in field 2. The
	/// header for field 2 is byte 16 (2&lt;&lt;3 | 0).
	/// </summary>
	private static void WriteSequencedMessage(SequencedMessage value,ProtoWriter writer) {
		if(value.GetType()!=typeof(SequencedMessage)){
		ThrowUnexpectedSubtype(typeof(SequencedMessage),value.GetType());}
		int coordinate = value.Id;
		ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
		ProtoWriter.WriteInt32(coordinate,writer);
		ulong clothKind = value.Uid;
		ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
		ProtoWriter.WriteUInt64(clothKind,writer);
		ProtoWriter.AppendExtensionData(value,writer);
	}
	}
