/*
 * Carries a request from one id to another as a protobuf-net message with four required integers:
 * sender, receiver, a numeric status and a send time. Status is a raw int rather than an enum, so
 * any value round-trips unchecked.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class FriendRequest : IExtensible
	{
		private int fromId;

		private int toId;

		private int status;

		private int sentAt;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int FromId
		{
			get
			{
				return this.fromId;
			}
			set
			{
				this.fromId = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int ToId
		{
			get
			{
				return this.toId;
			}
			set
			{
				this.toId = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int SentAt
		{
			get
			{
				return this.sentAt;
			}
			set
			{
				this.sentAt = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Gives protobuf-net the slot for unknown fields. With createIfMissing false it
			// returns null until something has been stored.
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
