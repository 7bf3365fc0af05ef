/*
 * Carries one mail entry as a protobuf-net message: three ids, send and expiry times, a repeated
 * RankingBoard.RankEntry attachment list, and flags and category integers. The seven scalars are
 * required and always written. The list is optional and left out when empty. Nothing here checks
 * that ExpiresAt comes after SentAt.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GameMessages
{
	[ProtoContract]
	public sealed class MailBatch : IExtensible
	{
		private int mailId;

		private int senderId;

		private int receiverId;

		private int sentAt;

		private int expiresAt;

		/// <summary>
		/// The list is readonly and created up front, so Attachments is never null. Deserialization
		/// appends into it rather than replacing it, so merging a second message into the same
		/// instance adds to the entries already there.
		/// </summary>
		private readonly List<RankingBoard.RankEntry> attachments = new List<RankingBoard.RankEntry>();

		private int flags;

		private int category;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int MailId
		{
			get
			{
				return this.mailId;
			}
			set
			{
				this.mailId = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int SenderId
		{
			get
			{
				return this.senderId;
			}
			set
			{
				this.senderId = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int ReceiverId
		{
			get
			{
				return this.receiverId;
			}
			set
			{
				this.receiverId = value;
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

		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int ExpiresAt
		{
			get
			{
				return this.expiresAt;
			}
			set
			{
				this.expiresAt = value;
			}
		}

		[ProtoMember(6, DataFormat = DataFormat.Default)]
		public List<RankingBoard.RankEntry> Attachments
		{
			get
			{
				return this.attachments;
			}
		}

		/// <summary>
		/// Flags is sent as a single varint int, and the class gives no meaning to its bits.
		/// </summary>
		[ProtoMember(7, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Flags
		{
			get
			{
				return this.flags;
			}
			set
			{
				this.flags = value;
			}
		}

		[ProtoMember(8, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Category
		{
			get
			{
				return this.category;
			}
			set
			{
				this.category = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
