/*
 * Records a shop purchase as a protobuf-net message: a RET code, shop and item ids, quantity,
 * price, a currency number and a timestamp. These are seven required fields, each written on every
 * serialize. Unknown fields from a peer with more members survive a read-then-write cycle through
 * the extension object.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class ShopPurchase : IExtensible
	{
		private GameProtocol.RET code;

		private int shopId;

		private int itemId;

		private int quantity;

		private int price;

		private int currency;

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
		public int ShopId
		{
			get
			{
				return this.shopId;
			}
			set
			{
				this.shopId = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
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

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Quantity
		{
			get
			{
				return this.quantity;
			}
			set
			{
				this.quantity = value;
			}
		}

		/// <summary>
		/// Price and Quantity travel as separate 32-bit varints. The class stores no total and does
		/// no arithmetic on them.
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Price
		{
			get
			{
				return this.price;
			}
			set
			{
				this.price = value;
			}
		}

		/// <summary>
		/// Currency is a bare int rather than an enum, so protobuf-net passes any number through
		/// unchanged.
		/// </summary>
		[ProtoMember(6, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Currency
		{
			get
			{
				return this.currency;
			}
			set
			{
				this.currency = value;
			}
		}

		[ProtoMember(7, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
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
