/*
 * Hand-written protobuf-net serializers for eight message types, with one Write and one Read
 * method per type; each pair encodes and decodes the same field numbers and wire types. Each
 * writer first checks that the runtime type matches exactly, then emits its fields in ascending
 * field-number order, and finally appends any preserved unknown-field data. Each reader loops over
 * field headers until the reader returns 0, dispatches on the field number, and routes unknown
 * fields into extension data. The readers accept an existing instance to merge into, or null, and
 * they always return a non-null object. ComplexRecord nests a PlayerProfile2 as a length-delimited
 * sub-message through WriteChildRecord and ReadChildRecord.
 */
using System.Collections.Generic;
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolModel : TypeModel {
	/// <summary>
	/// Writes Value as field 1 and Id as field 2, both as varints and always emitted, even when
	/// zero. For example, Value = 5 and Id = 300 encode as 08 05 10 AC 02. A negative Value is
	/// sign-extended and takes ten bytes.
	/// </summary>
	private static void WriteIntPair(IntPairMessage message, ProtoWriter writer) {
		// The comparison uses exact type equality, so a derived instance goes to
		// ThrowUnexpectedSubtype instead of being written with only its base fields.
		if (message.GetType() != typeof(IntPairMessage)) {
			ThrowUnexpectedSubtype(typeof(IntPairMessage), message.GetType());
		}
		int value = message.Value;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		ulong id = message.Id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		// Re-emits fields that an earlier read kept but did not recognise, so a read-then-write
		// round trip does not drop them.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes fields 1 and 2 into the given instance, or into a new one when message is null. A
	/// repeated field number simply overwrites the earlier value, so the last occurrence wins.
	/// </summary>
	private static IntPairMessage ReadIntPair(IntPairMessage message, ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0) {
			// The instance is created only once a field actually arrives, and NoteObject registers
			// it with the reader before any field is stored.
			if (message == null) {
				message = new IntPairMessage();
				ProtoReader.NoteObject(message, reader);
			}
			switch (field) {
				case 1:
					message.Value = reader.ReadInt32();
					break;
				case 2:
					message.Id = reader.ReadUInt64();
					break;
				// Unrecognised field numbers are kept on the message instead of being skipped, so
				// WriteIntPair can write them back out later.
				default:
					reader.AppendExtensionData(message);
					break;
			}
		}
		// An empty input never enters the loop, so this fallback guarantees that a non-null,
		// default-valued object is returned.
		if (message == null) {
			message = new IntPairMessage();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Uses the same layout as WriteIntPair: Value as field 1 and Id as field 2. The two types
	/// therefore produce identical bytes for identical values.
	/// </summary>
	private static void WriteIdPair(IdPairMessage message, ProtoWriter writer) {
		if (message.GetType() != typeof(IdPairMessage)) {
			ThrowUnexpectedSubtype(typeof(IdPairMessage), message.GetType());
		}
		int value = message.Value;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		ulong id = message.Id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Mirrors ReadIntPair, but creates IdPairMessage instances.
	/// </summary>
	private static IdPairMessage ReadIdPair(IdPairMessage message, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (message == null) {
				message = new IdPairMessage();
				ProtoReader.NoteObject(message, reader);
			}
			switch (field) {
				case 1:
					message.Value = reader.ReadInt32();
					break;
				case 2:
					message.Id = reader.ReadUInt64();
					break;
				default:
					reader.AppendExtensionData(message);
					break;
			}
		}
		if (message == null) {
			message = new IdPairMessage();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes PlayerDataMessage fields 1 to 6. The integer fields and Timestamp are always written,
	/// including zeros, while Nickname is written only when it is not null.
	/// </summary>
	private static void WriteStatusMessage(global::GameMessages.PlayerDataMessage message, ProtoWriter writer) {
		if (message.GetType() != typeof(global::GameMessages.PlayerDataMessage)) {
			ThrowUnexpectedSubtype(typeof(global::GameMessages.PlayerDataMessage), message.GetType());
		}
		int code = message.Level;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(code, writer);
		int status = message.Rank;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(status, writer);
		int count = message.Score;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		string text = message.Nickname;
		// A null Nickname leaves out field 4 entirely, whereas an empty string is still written as
		// a zero-length field.
		if (text != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		int result = message.Zone;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		ulong id = message.Timestamp;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads fields 1 to 6 back into PlayerDataMessage. Any field that is absent from the input
	/// keeps whatever value the passed-in or newly created instance already holds.
	/// </summary>
	private static global::GameMessages.PlayerDataMessage ReadStatusMessage(global::GameMessages.PlayerDataMessage message, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (message == null) {
				message = new global::GameMessages.PlayerDataMessage();
				ProtoReader.NoteObject(message, reader);
			}
			switch (field) {
				case 1:
					message.Level = reader.ReadInt32();
					break;
				case 2:
					message.Rank = reader.ReadInt32();
					break;
				case 3:
					message.Score = reader.ReadInt32();
					break;
				// Nickname is assigned only when ReadString yields a non-null value, so a null
				// result leaves the existing value in place.
				case 4: {
					string text = reader.ReadString();
					if (text != null) {
						message.Nickname = text;
					}
					break;
				}
				case 5:
					message.Zone = reader.ReadInt32();
					break;
				case 6:
					message.Timestamp = reader.ReadUInt64();
					break;
				default:
					reader.AppendExtensionData(message);
					break;
			}
		}
		if (message == null) {
			message = new global::GameMessages.PlayerDataMessage();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Same scalar layout as WriteStatusMessage, except that field 4 is the nested Kind record and
	/// field 5 is Index.
	/// </summary>
	private static void WriteNestedMessage(global::GameMessages.ComplexRecord message, ProtoWriter writer) {
		if (message.GetType() != typeof(global::GameMessages.ComplexRecord)) {
			ThrowUnexpectedSubtype(typeof(global::GameMessages.ComplexRecord), message.GetType());
		}
		int code = message.Level;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(code, writer);
		int status = message.Rank;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(status, writer);
		int count = message.Score;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		global::GameMessages.PlayerProfile2 child = message.Kind;
		if (child != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			// StartSubItem and EndSubItem bracket the child's bytes so that field 4 gets its
			// length prefix. WriteChildRecord must run between the two calls.
			SubItemToken token = ProtoWriter.StartSubItem(child, writer);
			WriteChildRecord(child, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		int result = message.Index;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		ulong id = message.Timestamp;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads ComplexRecord. Field 4 is read as a length-delimited sub-message, and every other
	/// field is handled as in ReadStatusMessage.
	/// </summary>
	private static global::GameMessages.ComplexRecord ReadNestedMessage(global::GameMessages.ComplexRecord message, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (message == null) {
				message = new global::GameMessages.ComplexRecord();
				ProtoReader.NoteObject(message, reader);
			}
			switch (field) {
				case 1:
					message.Level = reader.ReadInt32();
					break;
				case 2:
					message.Rank = reader.ReadInt32();
					break;
				case 3:
					message.Score = reader.ReadInt32();
					break;
				case 4: {
					// The current Kind is passed to ReadChildRecord together with the reader,
					// which is positioned inside the sub-item's bounds.
					global::GameMessages.PlayerProfile2 existing = message.Kind;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::GameMessages.PlayerProfile2 child = ReadChildRecord(existing, reader);
					ProtoReader.EndSubItem(token, reader);
					// Kind is replaced only when a non-null child comes back, so a null result
					// keeps any earlier child.
					if (child != null) {
						message.Kind = child;
					}
					break;
				}
				case 5:
					message.Index = reader.ReadInt32();
					break;
				case 6:
					message.Timestamp = reader.ReadUInt64();
					break;
				default:
					reader.AppendExtensionData(message);
					break;
			}
		}
		if (message == null) {
			message = new global::GameMessages.ComplexRecord();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes Count as field 1, each element of Values as its own field 2, and Total as field 3.
	/// Count and Total are written as they are and are not derived from the list.
	/// </summary>
	private static void WriteIntListMessage(IntListMessage message, ProtoWriter writer) {
		if (message.GetType() != typeof(IntListMessage)) {
			ThrowUnexpectedSubtype(typeof(IntListMessage), message.GetType());
		}
		int count = message.Count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		List<int> values = message.Values;
		if (values != null) {
			// Elements are written unpacked, with one header per element. For example, the values
			// 7 and 9 become 10 07 10 09, and a null or empty list writes nothing for field 2.
			foreach (int value in values) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}
		}
		int total = message.Total;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(total, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads Count and Total as plain varints. Field 2 accepts both the packed and the unpacked
	/// encodings of the integer list.
	/// </summary>
	private static IntListMessage ReadIntListMessage(IntListMessage message, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (message == null) {
				message = new IntListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			switch (field) {
				case 1:
					message.Count = reader.ReadInt32();
					break;
				case 2: {
					List<int> values = message.Values;
					if (values == null) {
						values = new List<int>();
					}
					// A length-delimited wire type on a varint list means the packed form.
					// Anything else means one header per element.
					if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						// TryReadFieldHeader consumes the next header only if it is field 2 again.
						// This lets a run of consecutive unpacked elements be read in one pass
						// without returning to the outer loop.
						do {
							values.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						// The packed form is a single length-prefixed block of varints. For
						// example, 12 02 01 02 yields 1 and 2, and HasSubValue becomes false once
						// the block's two bytes are used up.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							values.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					break;
				}
				case 3:
					message.Total = reader.ReadInt32();
					break;
				default:
					reader.AppendExtensionData(message);
					break;
			}
		}
		if (message == null) {
			message = new IntListMessage();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes each element of Scores unpacked as field 1, followed by Count as field 2.
	/// </summary>
	private static void WriteScoreList(ScoreListMessage message, ProtoWriter writer) {
		if (message.GetType() != typeof(ScoreListMessage)) {
			ThrowUnexpectedSubtype(typeof(ScoreListMessage), message.GetType());
		}
		List<int> scores = message.Scores;
		if (scores != null) {
			foreach (int score in scores) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(score, writer);
			}
		}
		int count = message.Count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 1 holds the score list in either packed or unpacked form, and field 2 holds Count.
	/// </summary>
	private static ScoreListMessage ReadScoreList(ScoreListMessage message, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (message == null) {
				message = new ScoreListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			switch (field) {
				case 1: {
					List<int> scores = message.Scores;
					if (scores == null) {
						scores = new List<int>();
					}
					// The wire type chooses between the packed and the unpacked decoding, exactly
					// as in ReadIntListMessage.
					if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							scores.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							scores.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					break;
				}
				case 2:
					message.Count = reader.ReadInt32();
					break;
				default:
					reader.AppendExtensionData(message);
					break;
			}
		}
		if (message == null) {
			message = new ScoreListMessage();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Same shape as WriteScoreList: each element of Ids is written unpacked as field 1, and Count
	/// is written as field 2.
	/// </summary>
	private static void WriteIdList(IdListMessage message, ProtoWriter writer) {
		if (message.GetType() != typeof(IdListMessage)) {
			ThrowUnexpectedSubtype(typeof(IdListMessage), message.GetType());
		}
		List<int> ids = message.Ids;
		if (ids != null) {
			foreach (int id in ids) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
		}
		int count = message.Count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Mirrors ReadScoreList, with Ids taking the place of Scores.
	/// </summary>
	private static IdListMessage ReadIdList(IdListMessage message, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (message == null) {
				message = new IdListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			switch (field) {
				case 1: {
					List<int> ids = message.Ids;
					if (ids == null) {
						ids = new List<int>();
					}
					// Both encodings are accepted, so data written packed by another encoder still
					// decodes correctly.
					if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							ids.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							ids.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					break;
				}
				case 2:
					message.Count = reader.ReadInt32();
					break;
				default:
					reader.AppendExtensionData(message);
					break;
			}
		}
		if (message == null) {
			message = new IdListMessage();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes Value as field 1, which is always present, and Name as a string in field 2 only when
	/// Name is not null.
	/// </summary>
	private static void WriteNamedMessage(NamedMessage message, ProtoWriter writer) {
		if (message.GetType() != typeof(NamedMessage)) {
			ThrowUnexpectedSubtype(typeof(NamedMessage), message.GetType());
		}
		int value = message.Value;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		string name = message.Name;
		if (name != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads Value and Name. Unknown fields are kept as extension data, and an empty input yields a
	/// new default instance.
	/// </summary>
	private static NamedMessage ReadNamedMessage(NamedMessage message, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (message == null) {
				message = new NamedMessage();
				ProtoReader.NoteObject(message, reader);
			}
			switch (field) {
				case 1:
					message.Value = reader.ReadInt32();
					break;
				// Name is overwritten only by a non-null string.
				case 2: {
					string name = reader.ReadString();
					if (name != null) {
						message.Name = name;
					}
					break;
				}
				default:
					reader.AppendExtensionData(message);
					break;
			}
		}
		if (message == null) {
			message = new NamedMessage();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}
}
