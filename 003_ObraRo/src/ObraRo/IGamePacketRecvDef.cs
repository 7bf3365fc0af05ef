using System.Collections.Generic;

namespace ObraRo
{
	/// <summary>
	/// What GamePacketRecv needs from the generated handler table (GamePacketRecvDef): the table
	/// of id to ProtocolHelp, the model that decodes messages, and the handlers of the session
	/// control ids it dispatches itself (1900, 1950, 1804, 1805, 1809).
	/// </summary>
	public abstract class IGamePacketRecvDef
	{
		public abstract Dictionary<int, ProtocolHelp> _protodef_();
		public abstract GameProtocolModel _getmodel_();
		public abstract void _unical_ntf_sc_offline_(IPacketInterface sender, FPacket packet);
		public abstract void _unical_sms_sc_heart_beat_(IPacketInterface sender, FPacket packet);
		public abstract void _unical_ntf_sc_no_login_(IPacketInterface sender, FPacket packet);
		public abstract void _unical_ntf_sc_offline_ntf_(IPacketInterface sender, FPacket packet);
		public abstract void _unical_ntf_sc_ack_to_close_(IPacketInterface sender, FPacket packet);
	}
}
