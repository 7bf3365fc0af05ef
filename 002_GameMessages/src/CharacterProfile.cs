/*
 * Describes one character as a protobuf-net message: field 1 is a RET code, followed by seven
 * integers numbered 2 through 8 in declaration order. Every member is required, so a
 * default-constructed profile still serializes all eight fields with zero values. Fields that a
 * sender adds under other numbers are not dropped. They are stored in the extension object and
 * written back out when the profile is serialized again.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class CharacterProfile : IExtensible
	{
		private GameProtocol.RET code;

		private int characterId;

		private int classId;

		private int level;

		private int experience;

		private int health;

		private int mana;

		private int gold;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public GameProtocol.RET Code
		{
			get
			{
				return this.code;
			}
			set
			{
				this.code = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int CharacterId
		{
			get
			{
				return this.characterId;
			}
			set
			{
				this.characterId = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int ClassId
		{
			get
			{
				return this.classId;
			}
			set
			{
				this.classId = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Level
		{
			get
			{
				return this.level;
			}
			set
			{
				this.level = value;
			}
		}

		/// <summary>
		/// Experience, like the other counters here, is a signed 32-bit varint. Values up to
		/// 2147483647 fit, and a negative value costs ten bytes on the wire.
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Experience
		{
			get
			{
				return this.experience;
			}
			set
			{
				this.experience = value;
			}
		}

		[ProtoMember(6, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Health
		{
			get
			{
				return this.health;
			}
			set
			{
				this.health = value;
			}
		}

		[ProtoMember(7, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Mana
		{
			get
			{
				return this.mana;
			}
			set
			{
				this.mana = value;
			}
		}

		[ProtoMember(8, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Gold
		{
			get
			{
				return this.gold;
			}
			set
			{
				this.gold = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
