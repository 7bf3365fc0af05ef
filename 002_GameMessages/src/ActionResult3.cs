/*
 * Holds the result of one action between an actor id and a target id as a protobuf-net message,
 * with a RET status, a critical flag, and damage and cooldown integers. All six members are marked
 * required, so the serializer writes each field on every message, even when the value is zero or
 * false. Fields this class does not declare are kept in the extension object.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class ActionResult3 : IExtensible
	{
		private GameProtocol.RET result;

		private int actorId;

		private int targetId;

		private bool isCritical;

		private int damage;

		private int cooldown;

		private IExtension extensionObject;

		/// <summary>
		/// Field 1 is written as a plain varint of the enum's numeric value. A negative value would
		/// take ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public GameProtocol.RET Result
		{
			get
			{
				return this.result;
			}
			set
			{
				this.result = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int ActorId
		{
			get
			{
				return this.actorId;
			}
			set
			{
				this.actorId = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int TargetId
		{
			get
			{
				return this.targetId;
			}
			set
			{
				this.targetId = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.Default, IsRequired = true)]
		public bool IsCritical
		{
			get
			{
				return this.isCritical;
			}
			set
			{
				this.isCritical = value;
			}
		}

		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Damage
		{
			get
			{
				return this.damage;
			}
			set
			{
				this.damage = value;
			}
		}

		[ProtoMember(6, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Cooldown
		{
			get
			{
				return this.cooldown;
			}
			set
			{
				this.cooldown = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
