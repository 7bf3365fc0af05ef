/*
 * Describes a team as a protobuf-net message with a nested TeamMember message type. Team id,
 * leader id, capacity and score are required integers, and the members travel as a repeated list
 * under field 4. Each TeamMember is itself a message of three required integers with its own
 * extension store, separate from the roster's. Capacity is not enforced against the list's length,
 * and LeaderId is not checked against any member's PlayerId.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GameMessages
{
	[ProtoContract]
	public sealed class TeamRoster : IExtensible
	{
		/// <summary>
		/// Each instance in Members is encoded as its own length-prefixed sub-message inside field
		/// 4 of the roster.
		/// </summary>
		[ProtoContract]
		public sealed class TeamMember : IExtensible
		{
			private int playerId;

			private int role;

			private int joinedAt;

			private IExtension extensionObject;

			[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
			public int PlayerId
			{
				get
				{
					return this.playerId;
				}
				set
				{
					this.playerId = value;
				}
			}

			[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
			public int Role
			{
				get
				{
					return this.role;
				}
				set
				{
					this.role = value;
				}
			}

			[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
			public int JoinedAt
			{
				get
				{
					return this.joinedAt;
				}
				set
				{
					this.joinedAt = value;
				}
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}

		private int teamId;

		private int leaderId;

		private int capacity;

		/// <summary>
		/// The list is readonly and filled in place, so Members never returns null and
		/// deserializing appends TeamMember entries to it.
		/// </summary>
		private readonly List<TeamRoster.TeamMember> members = new List<TeamRoster.TeamMember>();

		private int score;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int TeamId
		{
			get
			{
				return this.teamId;
			}
			set
			{
				this.teamId = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int LeaderId
		{
			get
			{
				return this.leaderId;
			}
			set
			{
				this.leaderId = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Capacity
		{
			get
			{
				return this.capacity;
			}
			set
			{
				this.capacity = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.Default)]
		public List<TeamRoster.TeamMember> Members
		{
			get
			{
				return this.members;
			}
		}

		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Score
		{
			get
			{
				return this.score;
			}
			set
			{
				this.score = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
