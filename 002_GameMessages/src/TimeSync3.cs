/*
 * Carries server time, client time and an offset as three required integers in a protobuf-net
 * message. Offset is a field of its own and is not computed from the other two. Because it is
 * signed it may be negative, which costs ten bytes as a varint.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class TimeSync3 : IExtensible
	{
		private int serverTime;

		private int clientTime;

		private int offset;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int ServerTime
		{
			get
			{
				return this.serverTime;
			}
			set
			{
				this.serverTime = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int ClientTime
		{
			get
			{
				return this.clientTime;
			}
			set
			{
				this.clientTime = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Offset
		{
			get
			{
				return this.offset;
			}
			set
			{
				this.offset = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
