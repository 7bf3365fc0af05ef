/*
 * Carries a RET code plus an item id, count, slot, a new flag and a version integer as a
 * protobuf-net message. All six members are required and written every time, zeros included.
 * Unknown fields are preserved through the extension object.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class ItemUpdate : IExtensible
	{
		private GameProtocol.RET code;

		private int itemId;

		private int count;

		private int slot;

		private bool isNew;

		private int version;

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
		public int ItemId
		{
			get
			{
				return this.itemId;
			}
			set
			{
				this.itemId = value;
			}
		}

		/// <summary>
		/// A count of zero is still written because the member is required, so a receiver sees an
		/// explicit 0 rather than a missing field.
		/// </summary>
		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Count
		{
			get
			{
				return this.count;
			}
			set
			{
				this.count = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Slot
		{
			get
			{
				return this.slot;
			}
			set
			{
				this.slot = value;
			}
		}

		[ProtoMember(5, DataFormat = DataFormat.Default, IsRequired = true)]
		public bool IsNew
		{
			get
			{
				return this.isNew;
			}
			set
			{
				this.isNew = value;
			}
		}

		/// <summary>
		/// Version is stored and sent as given. Nothing in this class compares or increments it.
		/// </summary>
		[ProtoMember(6, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Version
		{
			get
			{
				return this.version;
			}
			set
			{
				this.version = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
