using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class GameProtocolModel : TypeModel
{
	private static void WritePlayerStatus(GameProtocol.PlayerStatus foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		// Only the exact type is accepted. A subclass is rejected because its extra members have
		// no fields here and would be lost.
		if (type != typeof(GameProtocol.PlayerStatus))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.PlayerStatus), type);
		}
		// These field numbers must stay in step with the cases in ReadPlayerStatus. Changing one
		// side alone sends values to the wrong property or into extension data.
		bool flag =foo.Flag;
		// Scalars are always written, even when zero. Each header is (field << 3) | 0, so field 1
		// gives 0x08 and field 3 gives 0x18.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// A bool travels as a varint of 0 or 1.
		ProtoWriter.WriteBoolean(flag, writer);
		ulong id =foo.Id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		int value =foo.Value;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		// An Int32 goes out as a plain varint: 300 takes two bytes (AC 02), while any negative
		// value takes ten.
		ProtoWriter.WriteInt32(value, writer);
		int value2 =foo.Value2;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value2, writer);
		global::System.Collections.Generic.List<GameProtocol.Inventory.InventoryItem> items = foo.Items;
		// A null list and an empty list both put no field 5 on the wire.
		if (items != null)
		{
			global::System.Collections.Generic.List<GameProtocol.Inventory.InventoryItem>.Enumerator enumerator = items.GetEnumerator();
            try
			{
				while (enumerator.MoveNext())
				{
					GameProtocol.Inventory.InventoryItem current =enumerator.Current;
					// Items are not packed. Every element gets its own header, 0x2A here ((5 << 3)
					// | 2 = 42), followed by a length prefix.
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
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
		int value3 =foo.Value3;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value3, writer);
		int value4 =foo.Value4;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value4, writer);
		// Unknown fields kept from an earlier read are written after the known ones, so fields
		// this model does not recognise survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(foo, writer);
	}

	private static GameProtocol.PlayerStatus ReadPlayerStatus(GameProtocol.PlayerStatus foo, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			// An instance is created on the first field only when the caller passed none. A passed
			// instance is updated in place, so fields absent from the stream keep their prior
			// values.
			if (foo == null)
			{
				GameProtocol.PlayerStatus created = new GameProtocol.PlayerStatus();
				// Registers the new instance with the reader before any field is read into it.
				ProtoReader.NoteObject(created, reader);
				foo = created;
			}
			switch (fieldNumber)
			{
			case 1:
				foo.Flag = reader.ReadBoolean();
				// The continue skips the extension-data call below, which is reserved for field
				// numbers the switch does not handle.
				continue;
			case 2:
				foo.Id = reader.ReadUInt64();
				continue;
			case 3:
				foo.Value = reader.ReadInt32();
				continue;
			case 4:
				foo.Value2 = reader.ReadInt32();
				continue;
			case 5:
			{
				global::System.Collections.Generic.List<GameProtocol.Inventory.InventoryItem> items = foo.Items;
				if (items == null)
				{
					items = new global::System.Collections.Generic.List<GameProtocol.Inventory.InventoryItem>();
				}
				int itemField = reader.FieldNumber;
				do
				{
					// Each element is its own length-delimited sub-message. The token limits the
					// reader to that element's bytes, so ReadInventoryItem stops at its end
					// instead of consuming the fields that follow.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes every element a fresh instance rather than merging into
					// an earlier one.
					GameProtocol.Inventory.InventoryItem item = ReadInventoryItem(null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(itemField));
				continue;
			}
			case 6:
				foo.Value3 = reader.ReadInt32();
				continue;
			case 7:
				foo.Value4 = reader.ReadInt32();
				continue;
			}
			// Field numbers with no case above are stored raw on the object, which is what lets
			// the matching Write method emit them again.
			reader.AppendExtensionData(foo);
		}
		// A message with no fields at all still yields an instance, so callers never get null
		// back.
		if (foo == null)
		{
			GameProtocol.PlayerStatus created = new GameProtocol.PlayerStatus();
			ProtoReader.NoteObject(created, reader);
			foo = created;
		}
		return foo;
	}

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

	private static void WriteScoreRecord(GameProtocol.ScoreRecord2 foo, global::ProtoBuf.ProtoWriter writer)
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

	private static GameProtocol.ScoreRecord2 ReadScoreRecord(GameProtocol.ScoreRecord2 foo, global::ProtoBuf.ProtoReader reader)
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

	private static void WriteNamedEntry(GameProtocol.NamedEntry foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		if (type != typeof(GameProtocol.NamedEntry))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NamedEntry), type);
		}
		string text =foo.Text;
		// A null string writes no field. On read, the property then keeps whatever the instance
		// already held.
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		ulong id =foo.Id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		int value =foo.Value;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		ProtoWriter.AppendExtensionData(foo, writer);
	}

	private static GameProtocol.NamedEntry ReadNamedEntry(GameProtocol.NamedEntry foo, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (foo == null)
			{
				GameProtocol.NamedEntry created = new GameProtocol.NamedEntry();
				ProtoReader.NoteObject(created, reader);
				foo = created;
			}
			switch (fieldNumber)
			{
			case 1:
			{
				string text = reader.ReadString();
				// Only a non-null result replaces the current value, so an existing Text is never
				// overwritten with null.
				if (text != null)
				{
					foo.Text = text;
				}
				continue;
			}
			case 2:
				foo.Id = reader.ReadUInt64();
				continue;
			case 3:
				foo.Value = reader.ReadInt32();
				continue;
			}
			reader.AppendExtensionData(foo);
		}
		if (foo == null)
		{
			GameProtocol.NamedEntry created = new GameProtocol.NamedEntry();
			ProtoReader.NoteObject(created, reader);
			foo = created;
		}
		return foo;
	}

	private static void WriteEmptyPacket(GameProtocol.EmptyPacket foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		if (type != typeof(GameProtocol.EmptyPacket))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.EmptyPacket), type);
		}
		ProtoWriter.AppendExtensionData(foo, writer);
	}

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

	private static void WriteProfileData(GameProtocol.ProfileData foo, global::ProtoBuf.ProtoWriter writer)
	{
		global::System.Type type = foo.GetType();
		if (type != typeof(GameProtocol.ProfileData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.ProfileData), type);
		}
		int value =foo.Value;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		ulong id =foo.Id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id, writer);
		ulong id2 =foo.Id2;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id2, writer);
		ulong id3 =foo.Id3;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(id3, writer);
		string text =foo.Text;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		string text2 =foo.Text2;
		if (text2 != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(text2, writer);
		}
		string text3 =foo.Text3;
		if (text3 != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(text3, writer);
		}
		string text4 =foo.Text4;
		if (text4 != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			ProtoWriter.WriteString(text4, writer);
		}
		int value2 =foo.Value2;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value2, writer);
		int value3 =foo.Value3;
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value3, writer);
		int value4 =foo.Value4;
		ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value4, writer);
		int value5 =foo.Value5;
		ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value5, writer);
		ProtoWriter.AppendExtensionData(foo, writer);
	}

	private static GameProtocol.ProfileData ReadProfileData(GameProtocol.ProfileData foo, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (foo == null)
			{
				GameProtocol.ProfileData created = new GameProtocol.ProfileData();
				ProtoReader.NoteObject(created, reader);
				foo = created;
			}
			switch (fieldNumber)
			{
			case 1:
				foo.Value = reader.ReadInt32();
				continue;
			case 2:
				foo.Id = reader.ReadUInt64();
				continue;
			case 3:
				foo.Id2 = reader.ReadUInt64();
				continue;
			case 4:
				foo.Id3 = reader.ReadUInt64();
				continue;
			case 5:
			{
				string text = reader.ReadString();
				if (text != null)
				{
					foo.Text = text;
				}
				continue;
			}
			case 6:
			{
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					foo.Text2 = text2;
				}
				continue;
			}
			case 7:
			{
				string text3 = reader.ReadString();
				if (text3 != null)
				{
					foo.Text3 = text3;
				}
				continue;
			}
			case 8:
			{
				string text4 = reader.ReadString();
				if (text4 != null)
				{
					foo.Text4 = text4;
				}
				continue;
			}
			case 9:
				foo.Value2 = reader.ReadInt32();
				continue;
			case 10:
				foo.Value3 = reader.ReadInt32();
				continue;
			case 11:
				foo.Value4 = reader.ReadInt32();
				continue;
			case 12:
				foo.Value5 = reader.ReadInt32();
				continue;
			}
			reader.AppendExtensionData(foo);
		}
		if (foo == null)
		{
			GameProtocol.ProfileData created = new GameProtocol.ProfileData();
			ProtoReader.NoteObject(created, reader);
			foo = created;
		}
		return foo;
	}
}
