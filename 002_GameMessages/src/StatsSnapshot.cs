/*
 * Groups four required integer stats into a protobuf-net message under field numbers 1 to 4. Each
 * is written every time, even when zero.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class StatsSnapshot : IExtensible
	{
		private int strength;

		private int agility;

		private int intellect;

		private int stamina;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Strength
		{
			get
			{
				return this.strength;
			}
			set
			{
				this.strength = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Agility
		{
			get
			{
				return this.agility;
			}
			set
			{
				this.agility = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Intellect
		{
			get
			{
				return this.intellect;
			}
			set
			{
				this.intellect = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Stamina
		{
			get
			{
				return this.stamina;
			}
			set
			{
				this.stamina = value;
			}
		}

		/// <summary>
		/// Returns the per-instance store of unread fields so protobuf-net can write them out
		/// again. Passing false does not allocate one.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
