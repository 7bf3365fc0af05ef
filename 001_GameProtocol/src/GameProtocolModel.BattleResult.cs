/*
 * Converts several game message types to and from the protobuf wire format, with one static Write
 * and Read method per type built on protobuf-net's ProtoWriter and ProtoReader. Each Write method
 * first insists on the exact declared type, then emits field headers and values in ascending
 * field-number order, and finally re-emits any unknown fields kept from an earlier read. Each Read
 * method loops over field headers until its message ends, creating the target object lazily and
 * merging values into it. Unknown field numbers are kept through AppendExtensionData so they
 * survive a read-then-write round trip. The BattleResult pair hands each reward entry to
 * WriteInventoryItem and ReadInventoryItem.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class GameProtocolModel : TypeModel
{
	/// <summary>
	/// Writes a BattleResult as fields 1–7. Fields 1–4, 6 and 7 are scalars, and field 5 is
	/// repeated, with one length-delimited sub-message per reward entry.
	/// </summary>
	private static void WritePlayerStatus(global::GameMessages.BattleResult foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		// Only the exact type is accepted, so a subclass instance throws here instead of being
		// written without its extra members.
		if (type != typeof(global::GameMessages.BattleResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.BattleResult), type);
		}
		// Scalars are always written, even when zero or false, so every message carries fields
		// 1–4, 6 and 7. For example, the header for field 1 is the single byte (1 << 3) | 0 = 8.
		bool flag =foo.Won;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(flag, writer);
		ulong id =foo.BattleId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		// Int32 values go out as plain varints, not zigzag, so a negative Damage such as -1 takes
		// 10 bytes on the wire while small positive values take 1.
		int value =foo.Damage;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		int value2 =foo.Turns;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value2, writer);
		global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> items = foo.Rewards;
		// A null list and an empty list both produce no field 5 at all, so a reader cannot tell
		// them apart.
		if (items != null)
		{
			global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>.Enumerator enumerator = items.GetEnumerator();
            try
			{
				while (enumerator.MoveNext())
				{
					global::GameMessages.RankingBoard.RankEntry current =enumerator.Current;
					// Every entry gets its own field 5 header with the String wire type. For field
					// 5 that header is the byte (5 << 3) | 2 = 42.
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					// StartSubItem and EndSubItem must bracket the nested write in this order,
					// because the entry's length prefix is settled when the token is closed.
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					WriteInventoryItem(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		int value3 =foo.Exp;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value3, writer);
		int value4 =foo.Gold;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value4, writer);
		// Extension data goes last, after all known fields, so unknown fields captured by a
		// previous read are written back unchanged.
		ProtoWriter.AppendExtensionData(foo, writer);
	}

	/// <summary>
	/// Reads a BattleResult, merging into foo when one is passed and creating one otherwise. Fields
	/// may arrive in any order, and a repeated scalar field keeps the last value read.
	/// </summary>
	private static global::GameMessages.BattleResult ReadPlayerStatus(global::GameMessages.BattleResult foo, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends
		// the loop.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			// The object is created on the first field and registered with NoteObject before any
			// value is stored, so the reader knows about it while its nested entries are being
			// read.
			if (foo == null)
			{
				global::GameMessages.BattleResult created = new global::GameMessages.BattleResult();
				ProtoReader.NoteObject(created, reader);
				foo = created;
			}
			switch (fieldNumber)
			{
			case 1:
				foo.Won = reader.ReadBoolean();
				continue;
			case 2:
				foo.BattleId = reader.ReadUInt64();
				continue;
			case 3:
				foo.Damage = reader.ReadInt32();
				continue;
			case 4:
				foo.Turns = reader.ReadInt32();
				continue;
			case 5:
			{
				global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> items = foo.Rewards;
				if (items == null)
				{
					items = new global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>();
				}
				// Consecutive field 5 entries are read in one run: TryReadFieldHeader only moves
				// forward when the next header has the same number. A field 5 entry that appears
				// later, after other fields, comes back into this case and adds to the same list
				// variable.
				int itemField = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes ReadInventoryItem build a fresh entry for every element
					// instead of reusing one.
					global::GameMessages.RankingBoard.RankEntry item = ReadInventoryItem(null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(itemField));
				continue;
			}
			case 6:
				foo.Exp = reader.ReadInt32();
				continue;
			case 7:
				foo.Gold = reader.ReadInt32();
				continue;
			}
			// Any field number not handled above, such as 8, is stored as extension data on foo
			// instead of being dropped.
			reader.AppendExtensionData(foo);
		}
		// With no fields at all, an empty object is still created and registered, so the method
		// never returns null.
		if (foo == null)
		{
			global::GameMessages.BattleResult created = new global::GameMessages.BattleResult();
			ProtoReader.NoteObject(created, reader);
			foo = created;
		}
		return foo;
	}

	/// <summary>
	/// EmptyMessage5 has no known fields, so after the exact-type check only stored extension data
	/// is written.
	/// </summary>
	private static void WriteEmptyMessage(GameProtocol.EmptyMessage5 foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		if (type != typeof(GameProtocol.EmptyMessage5))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.EmptyMessage5), type);
		}
		ProtoWriter.AppendExtensionData(foo, writer);
	}

	private static GameProtocol.EmptyMessage5 ReadEmptyMessage(GameProtocol.EmptyMessage5 foo, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (foo == null)
			{
				GameProtocol.EmptyMessage5 created = new GameProtocol.EmptyMessage5();
				ProtoReader.NoteObject(created, reader);
				foo = created;
			}
			// Every field of an EmptyMessage5 is unknown, so each one is kept as extension data.
			// An input with no fields yields a new empty instance.
			reader.AppendExtensionData(foo);
		}
		if (foo == null)
		{
			GameProtocol.EmptyMessage5 created = new GameProtocol.EmptyMessage5();
			ProtoReader.NoteObject(created, reader);
			foo = created;
		}
		return foo;
	}

	/// <summary>
	/// Writes ScoreRecord2 as four varint fields: an unsigned 64-bit Id as field 1, then three
	/// Int32 values as fields 2–4. All four are written even when zero.
	/// </summary>
	private static void WriteScoreRecord2(GameProtocol.ScoreRecord2 foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		if (type != typeof(GameProtocol.ScoreRecord2))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.ScoreRecord2), type);
		}
		ulong id =foo.Id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		int value =foo.Value;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		int value2 =foo.Value2;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value2, writer);
		int value3 =foo.Value3;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value3, writer);
		ProtoWriter.AppendExtensionData(foo, writer);
	}

	/// <summary>
	/// Reads ScoreRecord2 fields 1–4 in any order into foo, or into a new instance when foo is
	/// null. Other field numbers go to extension data.
	/// </summary>
	private static GameProtocol.ScoreRecord2 ReadScoreRecord2(GameProtocol.ScoreRecord2 foo, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (foo == null)
			{
				GameProtocol.ScoreRecord2 created = new GameProtocol.ScoreRecord2();
				ProtoReader.NoteObject(created, reader);
				foo = created;
			}
			switch (fieldNumber)
			{
			case 1:
				foo.Id = reader.ReadUInt64();
				continue;
			case 2:
				foo.Value = reader.ReadInt32();
				continue;
			case 3:
				foo.Value2 = reader.ReadInt32();
				continue;
			case 4:
				foo.Value3 = reader.ReadInt32();
				continue;
			}
			reader.AppendExtensionData(foo);
		}
		if (foo == null)
		{
			GameProtocol.ScoreRecord2 created = new GameProtocol.ScoreRecord2();
			ProtoReader.NoteObject(created, reader);
			foo = created;
		}
		return foo;
	}

	/// <summary>
	/// Writes PositionUpdate as four Int32 varint fields, 1 through 4, always present. Negative
	/// values take 10 bytes each.
	/// </summary>
	private static void WritePositionUpdate(GameProtocol.PositionUpdate foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		if (type != typeof(GameProtocol.PositionUpdate))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.PositionUpdate), type);
		}
		int value =foo.Value;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		int value2 =foo.Value2;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value2, writer);
		int value3 =foo.Value3;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value3, writer);
		int value4 =foo.Value4;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value4, writer);
		ProtoWriter.AppendExtensionData(foo, writer);
	}

	/// <summary>
	/// Reads PositionUpdate's four Int32 fields into foo, creating it on the first field or at the
	/// end if the input has no fields.
	/// </summary>
	private static GameProtocol.PositionUpdate ReadPositionUpdate(GameProtocol.PositionUpdate foo, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (foo == null)
			{
				GameProtocol.PositionUpdate created = new GameProtocol.PositionUpdate();
				ProtoReader.NoteObject(created, reader);
				foo = created;
			}
			switch (fieldNumber)
			{
			case 1:
				foo.Value = reader.ReadInt32();
				continue;
			case 2:
				foo.Value2 = reader.ReadInt32();
				continue;
			case 3:
				foo.Value3 = reader.ReadInt32();
				continue;
			case 4:
				foo.Value4 = reader.ReadInt32();
				continue;
			}
			reader.AppendExtensionData(foo);
		}
		if (foo == null)
		{
			GameProtocol.PositionUpdate created = new GameProtocol.PositionUpdate();
			ProtoReader.NoteObject(created, reader);
			foo = created;
		}
		return foo;
	}

	/// <summary>
	/// Writes PlayerInfo3. Name (field 1) is written only when non-null, while PlayerId (field 2)
	/// and Level (field 3) are always written.
	/// </summary>
	private static void WriteNamedEntry(global::GameMessages.PlayerInfo3 foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		if (type != typeof(global::GameMessages.PlayerInfo3))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.PlayerInfo3), type);
		}
		string text =foo.Name;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		ulong id =foo.PlayerId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		int value =foo.Level;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		ProtoWriter.AppendExtensionData(foo, writer);
	}

	/// <summary>
	/// Reads PlayerInfo3, accepting fields in any order and sending field numbers above 3 to
	/// extension data.
	/// </summary>
	private static global::GameMessages.PlayerInfo3 ReadNamedEntry(global::GameMessages.PlayerInfo3 foo, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (foo == null)
			{
				global::GameMessages.PlayerInfo3 created = new global::GameMessages.PlayerInfo3();
				ProtoReader.NoteObject(created, reader);
				foo = created;
			}
			switch (fieldNumber)
			{
			case 1:
			{
				string text = reader.ReadString();
				// When ReadString gives null, the existing Name is left as it was instead of being
				// cleared.
				if (text != null)
				{
					foo.Name = text;
				}
				continue;
			}
			case 2:
				foo.PlayerId = reader.ReadUInt64();
				continue;
			case 3:
				foo.Level = reader.ReadInt32();
				continue;
			}
			reader.AppendExtensionData(foo);
		}
		if (foo == null)
		{
			global::GameMessages.PlayerInfo3 created = new global::GameMessages.PlayerInfo3();
			ProtoReader.NoteObject(created, reader);
			foo = created;
		}
		return foo;
	}

	/// <summary>
	/// EmptyPacket, like EmptyMessage5, writes only its stored extension data after the exact-type
	/// check.
	/// </summary>
	private static void WriteEmptyPacket(GameProtocol.EmptyPacket foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		if (type != typeof(GameProtocol.EmptyPacket))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.EmptyPacket), type);
		}
		ProtoWriter.AppendExtensionData(foo, writer);
	}

	/// <summary>
	/// Every field of an EmptyPacket is kept as extension data, and a new instance is always
	/// returned when foo is null.
	/// </summary>
	private static GameProtocol.EmptyPacket ReadEmptyPacket(GameProtocol.EmptyPacket foo, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (foo == null)
			{
				GameProtocol.EmptyPacket created = new GameProtocol.EmptyPacket();
				ProtoReader.NoteObject(created, reader);
				foo = created;
			}
			reader.AppendExtensionData(foo);
		}
		if (foo == null)
		{
			GameProtocol.EmptyPacket created = new GameProtocol.EmptyPacket();
			ProtoReader.NoteObject(created, reader);
			foo = created;
		}
		return foo;
	}

	/// <summary>
	/// Writes ServerInfoMessage as 12 fields. Numeric fields 1–4 and 9–12 are always written, while
	/// string fields 5–8 are left out when null.
	/// </summary>
	private static void WriteProfileData(global::GameMessages.ServerInfoMessage foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		if (type != typeof(global::GameMessages.ServerInfoMessage))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.ServerInfoMessage), type);
		}
		int value =foo.ServerId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		ulong id =foo.StartTime;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		ulong id2 =foo.EndTime;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id2, writer);
		ulong id3 =foo.UpdateTime;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id3, writer);
		string text =foo.HostName;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		string text2 =foo.Address;
		if (text2 != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(text2, writer);
		}
		string text3 =foo.Region;
		if (text3 != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(text3, writer);
		}
		string text4 =foo.AccessKey;
		if (text4 != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			ProtoWriter.WriteString(text4, writer);
		}
		int value2 =foo.Capacity;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value2, writer);
		int value3 =foo.Population;
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value3, writer);
		int value4 =foo.MaxPlayers;
		ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value4, writer);
		int value5 =foo.Flags;
		// Field 12's header is (12 << 3) | 0 = 96, which still fits in one byte. Fields numbered
		// 16 and above would need two.
		ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value5, writer);
		ProtoWriter.AppendExtensionData(foo, writer);
	}

	/// <summary>
	/// Reads ServerInfoMessage. Its string cases keep an existing value when null is read, and each
	/// numeric case overwrites the field with the value read.
	/// </summary>
	private static global::GameMessages.ServerInfoMessage ReadProfileData(global::GameMessages.ServerInfoMessage foo, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (foo == null)
			{
				global::GameMessages.ServerInfoMessage created = new global::GameMessages.ServerInfoMessage();
				ProtoReader.NoteObject(created, reader);
				foo = created;
			}
			switch (fieldNumber)
			{
			case 1:
				foo.ServerId = reader.ReadInt32();
				continue;
			case 2:
				foo.StartTime = reader.ReadUInt64();
				continue;
			case 3:
				foo.EndTime = reader.ReadUInt64();
				continue;
			case 4:
				foo.UpdateTime = reader.ReadUInt64();
				continue;
			case 5:
			{
				string text = reader.ReadString();
				if (text != null)
				{
					foo.HostName = text;
				}
				continue;
			}
			case 6:
			{
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					foo.Address = text2;
				}
				continue;
			}
			case 7:
			{
				string text3 = reader.ReadString();
				if (text3 != null)
				{
					foo.Region = text3;
				}
				continue;
			}
			case 8:
			{
				string text4 = reader.ReadString();
				if (text4 != null)
				{
					foo.AccessKey = text4;
				}
				continue;
			}
			case 9:
				foo.Capacity = reader.ReadInt32();
				continue;
			case 10:
				foo.Population = reader.ReadInt32();
				continue;
			case 11:
				foo.MaxPlayers = reader.ReadInt32();
				continue;
			case 12:
				foo.Flags = reader.ReadInt32();
				continue;
			}
			// Field numbers outside 1–12 are kept as extension data, so WriteProfileData emits
			// them again after field 12.
			reader.AppendExtensionData(foo);
		}
		if (foo == null)
		{
			global::GameMessages.ServerInfoMessage created = new global::GameMessages.ServerInfoMessage();
			ProtoReader.NoteObject(created, reader);
			foo = created;
		}
		return foo;
	}
}
