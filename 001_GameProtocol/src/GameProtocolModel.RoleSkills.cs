/*
 * Converts five game message types to and from the protobuf wire format. Each type has a Write
 * method that emits its fields in field-number order and a Read method that loops over field
 * headers and assigns matching members. Nested lists of sub-messages are handled by bracketing
 * each element with sub-item tokens and delegating to that element's own Read or Write method.
 * Unknown fields are kept as extension data on read and written back last on write, so they
 * survive a round trip.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using GameProtocol;

public sealed partial class GameProtocolModel : TypeModel {
	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, meaning the end of the stream or of the
	/// current length-delimited sub-item. The message object is created only when the first field
	/// arrives, or after the loop if no field came, so the result is never null. NoteObject
	/// registers the new instance with the reader as soon as it is created.
	/// </summary>
	private static GameProtocol.MixedListMessage ReadMixedMessage(MixedListMessage value, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader())>0) {
			List<int> __flatten;
			int __fieldNumber;
			switch(fieldNumber) {
				case 1:
					// This lazy-create guard is repeated in every case so that whichever field
					// arrives first creates the object.
					if(value == null) { value = new MixedListMessage(); ProtoReader.NoteObject(value, source); }
					__flatten = value.roles;
					if(__flatten == null) __flatten = new List<int>();
					// Repeated ints can arrive unpacked, as one varint per header, or packed, as
					// one length-delimited block. The wire type of the current header tells the
					// two apart, so both encodings are accepted.
					if(source.WireType != WireType.String) {
						__fieldNumber = source.FieldNumber;
						// The first value follows the header that was already read.
						// TryReadFieldHeader consumes the next header only if it carries the same
						// field number. For example, bytes 08 01 08 02 give 1 and then 2. A
						// different header is left in place for the outer loop.
						do { 
							__flatten.Add(source.ReadInt32());
						} while(source.TryReadFieldHeader(__fieldNumber));
					} else {
						// Packed form: header 0A (field 1, wire type 2), then a byte length, then
						// plain varints. For example, 0A 03 01 02 03 yields 1, 2 and 3.
						SubItemToken __riToken = ProtoReader.StartSubItem(source);
						// HasSubValue stays true until the reader reaches the length limit set by
						// StartSubItem, so exactly the declared bytes are consumed.
						while(ProtoReader.HasSubValue(WireType.Variant, source)) {
							__flatten.Add(source.ReadInt32());
						}
						// EndSubItem restores the outer limit. Skipping it would leave the reader
						// bounded to the packed block.
						ProtoReader.EndSubItem(__riToken, source);
					}
					break;
				case 2:
					if(value == null) { value = new MixedListMessage(); ProtoReader.NoteObject(value, source); }
					value.curRole = source.ReadInt32();
					break;
				case 3:
					if(value == null) { value = new MixedListMessage(); ProtoReader.NoteObject(value, source); }
					// Each list element is its own length-delimited message with its own field-3
					// header. Elements therefore repeat rather than being packed.
					List<global::GameMessages.RankingBoard.RankEntry> __flattened = value.displayInfo;
					if(__flattened == null) __flattened = new List<global::GameMessages.RankingBoard.RankEntry>();
					// Captured so that the do/while can collect consecutive elements of this same
					// field without going back through the switch.
					__fieldNumber = source.FieldNumber;
					do { 
						List<global::GameMessages.RankingBoard.RankEntry> __fromlst = __flattened;
						// StartSubItem reads the length prefix and limits the reader to it, so the
						// nested read stops at the element's end instead of running into the outer
						// fields.
						SubItemToken __value = ProtoReader.StartSubItem(source);
						// Called with null, not an existing entry, so each element is read as a
						// separate object.
						global::GameMessages.RankingBoard.RankEntry __fromvalue = ReadInventoryItem(null, source);
						ProtoReader.EndSubItem(__value, source);
						__fromlst.Add(__fromvalue);
					} while(source.TryReadFieldHeader(__fieldNumber));
					break;
				case 4:
					if(value == null) { value = new MixedListMessage(); ProtoReader.NoteObject(value, source); }
					value.nextUpdateTime = source.ReadInt32();
					break;
				case 5:
					if(value == null) { value = new MixedListMessage(); ProtoReader.NoteObject(value, source); }
					value.nextSkillUp = source.ReadInt32();
					break;
				// Any field number not listed above lands here. This includes fields added to the
				// schema later.
				default:
					if(value == null) { value = new MixedListMessage(); ProtoReader.NoteObject(value, source); }
					// The unknown field's bytes are stored on the object and the reader moves past
					// them. Without this, the unread payload would be taken for the next header.
					source.AppendExtensionData(value); // includes skip
					break;
			}
		}
		// An empty message (zero bytes, or a sub-item of length 0) still yields a default instance
		// here.
		if(value == null) { value = new MixedListMessage(); ProtoReader.NoteObject(value, source); }
		return value;
	}

	/// <summary>
	/// Writes all four fields unconditionally, so zero and false values still produce a header and
	/// a varint.
	/// </summary>
	private static void WriteFlagsMessage(global::GameMessages.FlagRecord value, ProtoWriter dest) {
		// Only the exact type is accepted. A subclass would have members this fixed layout cannot
		// write, so it throws rather than silently dropping them.
		if(value.GetType() != typeof(global::GameMessages.FlagRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.FlagRecord), value.GetType());
		var __value = value.Id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// The 64-bit unsigned value is written as a varint, so small ids take few bytes and the
		// largest take ten.
		ProtoWriter.WriteUInt64(__value, dest);
		var __flattened = value.Sequence;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__flattened, dest);
		var __member = value.Version;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		var __value1 = value.IsEnabled;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		// The bool is encoded as a varint 0 or 1 under field 4.
		ProtoWriter.WriteBoolean(__value1, dest);
		// Extension data collected by the matching Read method is emitted after the known fields,
		// keeping unknown fields on a round trip.
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Same read loop as the other Read methods. The field types here must match the writer: uint64
	/// for field 1 and a varint bool for field 4.
	/// </summary>
	private static global::GameMessages.FlagRecord ReadFlagsMessage(global::GameMessages.FlagRecord value, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader())>0) {
			switch(fieldNumber) {
				case 1:
					if(value == null) { value = new global::GameMessages.FlagRecord(); ProtoReader.NoteObject(value, source); }
					value.Id = source.ReadUInt64();
					break;
				case 2:
					if(value == null) { value = new global::GameMessages.FlagRecord(); ProtoReader.NoteObject(value, source); }
					value.Sequence = source.ReadInt32();
					break;
				case 3:
					if(value == null) { value = new global::GameMessages.FlagRecord(); ProtoReader.NoteObject(value, source); }
					value.Version = source.ReadInt32();
					break;
				case 4:
					if(value == null) { value = new global::GameMessages.FlagRecord(); ProtoReader.NoteObject(value, source); }
					value.IsEnabled = source.ReadBoolean();
					break;
				default:
					if(value == null) { value = new global::GameMessages.FlagRecord(); ProtoReader.NoteObject(value, source); }
					source.AppendExtensionData(value); // includes skip
					break;
			}
		}
		if(value == null) { value = new global::GameMessages.FlagRecord(); ProtoReader.NoteObject(value, source); }
		return value;
	}

	/// <summary>
	/// Four int32 fields are written as varints. A negative value such as -1 takes ten bytes,
	/// because int32 is sign-extended to 64 bits on the wire.
	/// </summary>
	private static void WriteCounterMessage(CounterMessage2 value, ProtoWriter dest) {
		if(value.GetType() != typeof(CounterMessage2)) TypeModel.ThrowUnexpectedSubtype(typeof(CounterMessage2), value.GetType());
		var __flattened = value.userId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__flattened, dest);
		var __member = value.curRoleId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		var __value = value.bianshenRoleId;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__value, dest);
		// The local from field 2 is reused for field 4. Only the value changes, and the header is
		// rewritten each time.
		__member = value.nextRoleId;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Mirrors WriteCounterMessage field for field. Repeated occurrences of one field keep the last
	/// value read.
	/// </summary>
	private static GameProtocol.CounterMessage2 ReadCounterMessage(CounterMessage2 value, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader())>0) {
			switch(fieldNumber) {
				case 1:
					if(value == null) { value = new CounterMessage2(); ProtoReader.NoteObject(value, source); }
					value.userId = source.ReadInt32();
					break;
				case 2:
					if(value == null) { value = new CounterMessage2(); ProtoReader.NoteObject(value, source); }
					value.curRoleId = source.ReadInt32();
					break;
				case 3:
					if(value == null) { value = new CounterMessage2(); ProtoReader.NoteObject(value, source); }
					value.bianshenRoleId = source.ReadInt32();
					break;
				case 4:
					if(value == null) { value = new CounterMessage2(); ProtoReader.NoteObject(value, source); }
					value.nextRoleId = source.ReadInt32();
					break;
				default:
					if(value == null) { value = new CounterMessage2(); ProtoReader.NoteObject(value, source); }
					source.AppendExtensionData(value); // includes skip
					break;
			}
		}
		if(value == null) { value = new CounterMessage2(); ProtoReader.NoteObject(value, source); }
		return value;
	}

	/// <summary>
	/// The list field 4 sits between scalar fields 3 and 5, so output stays in ascending
	/// field-number order.
	/// </summary>
	private static void WriteListBearingMessage(ListBearingMessage value, ProtoWriter dest) {
		if(value.GetType() != typeof(ListBearingMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(ListBearingMessage), value.GetType());
		var __flattened = value.param1;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__flattened, dest);
		var __member = value.param2;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		__member = value.param3;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		var __value = value.items;
		// A null list writes nothing at all. On read this is indistinguishable from an empty list.
		if(__value != null) {
			List<global::GameMessages.RankingBoard.RankEntry> __toobj = __value;
			foreach(global::GameMessages.RankingBoard.RankEntry __toitm in __toobj) {
				// Each element gets its own header. Field 4 with wire type 2 encodes as byte 22,
				// followed by a length prefix.
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				// StartSubItem reserves space for the length, which EndSubItem fills in once the
				// element's bytes are known. The two must stay paired.
				SubItemToken __to = ProtoWriter.StartSubItem(__toitm, dest);
				WriteInventoryItem(__toitm, dest);
				ProtoWriter.EndSubItem(__to, dest); }
		}
		__member = value.param4;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		__member = value.param5;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Field 4 is read element by element through ReadInventoryItem, the same path MixedListMessage
	/// uses for its field 3.
	/// </summary>
	private static GameProtocol.ListBearingMessage ReadListBearingMessage(ListBearingMessage value, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader())>0) {
			switch(fieldNumber) {
				case 1:
					if(value == null) { value = new ListBearingMessage(); ProtoReader.NoteObject(value, source); }
					value.param1 = source.ReadInt32();
					break;
				case 2:
					if(value == null) { value = new ListBearingMessage(); ProtoReader.NoteObject(value, source); }
					value.param2 = source.ReadInt32();
					break;
				case 3:
					if(value == null) { value = new ListBearingMessage(); ProtoReader.NoteObject(value, source); }
					value.param3 = source.ReadInt32();
					break;
				case 4:
					if(value == null) { value = new ListBearingMessage(); ProtoReader.NoteObject(value, source); }
					// An element arriving with a header other than the expected wire type is still
					// handed to StartSubItem, which enforces the length-delimited framing.
					List<global::GameMessages.RankingBoard.RankEntry> __flattened = value.items;
					if(__flattened == null) __flattened = new List<global::GameMessages.RankingBoard.RankEntry>();
					// Stops collecting as soon as the next header has a different field number.
					// Later interleaved occurrences of field 4 re-enter this case.
					var __fieldNumber = source.FieldNumber;
					do { 
						List<global::GameMessages.RankingBoard.RankEntry> __fromlst = __flattened;
						SubItemToken __value = ProtoReader.StartSubItem(source);
						global::GameMessages.RankingBoard.RankEntry __fromvalue = ReadInventoryItem(null, source);
						ProtoReader.EndSubItem(__value, source);
						__fromlst.Add(__fromvalue);
					} while(source.TryReadFieldHeader(__fieldNumber));
					break;
				case 5:
					if(value == null) { value = new ListBearingMessage(); ProtoReader.NoteObject(value, source); }
					value.param4 = source.ReadInt32();
					break;
				case 6:
					if(value == null) { value = new ListBearingMessage(); ProtoReader.NoteObject(value, source); }
					value.param5 = source.ReadInt32();
					break;
				default:
					if(value == null) { value = new ListBearingMessage(); ProtoReader.NoteObject(value, source); }
					source.AppendExtensionData(value); // includes skip
					break;
			}
		}
		if(value == null) { value = new ListBearingMessage(); ProtoReader.NoteObject(value, source); }
		return value;
	}

	/// <summary>
	/// Same layout as WriteListBearingMessage, but the list elements are PairEntry values written
	/// by WritePairEntry under field 3.
	/// </summary>
	private static void WriteNestedListMessage(NestedListMessage value, ProtoWriter dest) {
		if(value.GetType() != typeof(NestedListMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(NestedListMessage), value.GetType());
		var __flattened = value.param1;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__flattened, dest);
		var __member = value.param2;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		var __value = value.skillParams;
		// A null skillParams list produces no field 3 headers.
		if(__value != null) {
			List<NestedListMessage.PairEntry> __toobj = __value;
			foreach(NestedListMessage.PairEntry __toitm in __toobj) {
				// Field 3 with wire type 2 encodes as header byte 1A, written once per element.
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				SubItemToken __to = ProtoWriter.StartSubItem(__toitm, dest);
				WritePairEntry(__toitm, dest);
				ProtoWriter.EndSubItem(__to, dest); }
		}
		__member = value.level;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Each field-3 element is read inside its own sub-item bounds by ReadPairEntry. That method's
	/// loop ends when it reaches the element's length limit.
	/// </summary>
	private static GameProtocol.NestedListMessage ReadNestedListMessage(NestedListMessage value, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader())>0) {
			switch(fieldNumber) {
				case 1:
					if(value == null) { value = new NestedListMessage(); ProtoReader.NoteObject(value, source); }
					value.param1 = source.ReadInt32();
					break;
				case 2:
					if(value == null) { value = new NestedListMessage(); ProtoReader.NoteObject(value, source); }
					value.param2 = source.ReadInt32();
					break;
				case 3:
					if(value == null) { value = new NestedListMessage(); ProtoReader.NoteObject(value, source); }
					List<NestedListMessage.PairEntry> __flattened = value.skillParams;
					if(__flattened == null) __flattened = new List<NestedListMessage.PairEntry>();
					var __fieldNumber = source.FieldNumber;
					do { 
						List<NestedListMessage.PairEntry> __fromlst = __flattened;
						SubItemToken __value = ProtoReader.StartSubItem(source);
						NestedListMessage.PairEntry __fromvalue = ReadPairEntry(null, source);
						ProtoReader.EndSubItem(__value, source);
						__fromlst.Add(__fromvalue);
					} while(source.TryReadFieldHeader(__fieldNumber));
					break;
				case 4:
					if(value == null) { value = new NestedListMessage(); ProtoReader.NoteObject(value, source); }
					value.level = source.ReadInt32();
					break;
				default:
					if(value == null) { value = new NestedListMessage(); ProtoReader.NoteObject(value, source); }
					source.AppendExtensionData(value); // includes skip
					break;
			}
		}
		if(value == null) { value = new NestedListMessage(); ProtoReader.NoteObject(value, source); }
		return value;
	}

	/// <summary>
	/// Two int32 varints and then any preserved extension data. Nested inside NestedListMessage,
	/// this whole output is what the outer length prefix measures.
	/// </summary>
	private static void WritePairEntry(NestedListMessage.PairEntry value, ProtoWriter dest) {
		if(value.GetType() != typeof(NestedListMessage.PairEntry)) TypeModel.ThrowUnexpectedSubtype(typeof(NestedListMessage.PairEntry), value.GetType());
		var __flattened = value.param1;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__flattened, dest);
		var __member = value.param2;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Here ReadFieldHeader returning 0 means the sub-item limit was reached, not the end of the
	/// stream.
	/// </summary>
	private static GameProtocol.NestedListMessage.PairEntry ReadPairEntry(NestedListMessage.PairEntry value, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader())>0) {
			switch(fieldNumber) {
				case 1:
					if(value == null) { value = new NestedListMessage.PairEntry(); ProtoReader.NoteObject(value, source); }
					value.param1 = source.ReadInt32();
					break;
				case 2:
					if(value == null) { value = new NestedListMessage.PairEntry(); ProtoReader.NoteObject(value, source); }
					value.param2 = source.ReadInt32();
					break;
				default:
					if(value == null) { value = new NestedListMessage.PairEntry(); ProtoReader.NoteObject(value, source); }
					source.AppendExtensionData(value); // includes skip
					break;
			}
		}
		if(value == null) { value = new NestedListMessage.PairEntry(); ProtoReader.NoteObject(value, source); }
		return value;
	}

	/// <summary>
	/// Four int32 fields are always written, even when zero. A message of all zeros still takes
	/// eight bytes: a one-byte header and a one-byte value per field.
	/// </summary>
	private static void WriteSizedIntMessage(SizedIntMessage value, ProtoWriter dest) {
		if(value.GetType() != typeof(SizedIntMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(SizedIntMessage), value.GetType());
		var __flattened = value.param1;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__flattened, dest);
		var __member = value.param2;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		__member = value.param3;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		__member = value.param4;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__member, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads the four int32 fields written by WriteSizedIntMessage. Fields missing from the input
	/// keep their default values.
	/// </summary>
	private static GameProtocol.SizedIntMessage ReadSizedIntMessage(SizedIntMessage value, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader())>0) {
			switch(fieldNumber) {
				case 1:
					if(value == null) { value = new SizedIntMessage(); ProtoReader.NoteObject(value, source); }
					value.param1 = source.ReadInt32();
					break;
				case 2:
					if(value == null) { value = new SizedIntMessage(); ProtoReader.NoteObject(value, source); }
					value.param2 = source.ReadInt32();
					break;
				case 3:
					if(value == null) { value = new SizedIntMessage(); ProtoReader.NoteObject(value, source); }
					value.param3 = source.ReadInt32();
					break;
				case 4:
					if(value == null) { value = new SizedIntMessage(); ProtoReader.NoteObject(value, source); }
					value.param4 = source.ReadInt32();
					break;
				default:
					if(value == null) { value = new SizedIntMessage(); ProtoReader.NoteObject(value, source); }
					source.AppendExtensionData(value); // includes skip
					break;
			}
		}
		if(value == null) { value = new SizedIntMessage(); ProtoReader.NoteObject(value, source); }
		return value;
	}
}
