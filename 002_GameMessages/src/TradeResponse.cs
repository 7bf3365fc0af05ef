/*
 * Answers a trade as a protobuf-net message: a RET code, a trade id, the initiator's and partner's
 * ids, an accepted flag and a timestamp. All six members are required, so a false IsAccepted is
 * still sent explicitly rather than left out. Nothing here relates Code to IsAccepted, and both
 * are sent exactly as set.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class TradeResponse : IExtensible
	{
		private GameProtocol.RET code;

		private int tradeId;

		private int initiatorId;

		private int partnerId;

		private bool isAccepted;

		private int timestamp;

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
		public int TradeId
		{
			get
			{
				return this.tradeId;
			}
			set
			{
				this.tradeId = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int InitiatorId
		{
			get
			{
				return this.initiatorId;
			}
			set
			{
				this.initiatorId = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int PartnerId
		{
			get
			{
				return this.partnerId;
			}
			set
			{
				this.partnerId = value;
			}
		}

		/// <summary>
		/// Field 5 goes out as a varint 0 or 1. It defaults to false, so an instance where it was
		/// never set reads as not accepted.
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.Default, IsRequired = true)]
		public bool IsAccepted
		{
			get
			{
				return this.isAccepted;
			}
			set
			{
				this.isAccepted = value;
			}
		}

		[ProtoMember(6, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Timestamp
		{
			get
			{
				return this.timestamp;
			}
			set
			{
				this.timestamp = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
