/*
 * Serves the receiving side of the game protocol. It exposes a protocol model and an int-keyed
 * ProtocolHelp table, returning the same instances rather than copies. It also reacts to session
 * control packets: offline and close notices shut the session down, a heartbeat is answered with
 * an ack, and a no-login notice goes to the login handler.
 */
using ObraRo;
using System.Collections.Generic;

public partial class GamePacketRecvDef : IGamePacketRecvDef
{
    private int protocolCount;
	private GameProtocolModel protoTypeList = new GameProtocolModel();
	private Dictionary<int, ProtocolHelp> dpq = new Dictionary<int, ProtocolHelp>();

	public GamePacketRecvDef()
	{
		// Field initialisers run before this call, so the model and dictionary already exist when
		// it executes.
		this.RegisterHandlers();
	}

	public override GameProtocolModel _getmodel_()
	{
		return this.protoTypeList;
	}

	public override Dictionary<int, ProtocolHelp> _protodef_()
	{
		return this.dpq;
	}

	// Session control ids that GamePacketRecv dispatches itself (1900, 1950, 1804, 1805, 1809),
	// read from the raw packet like the login reply below them.
	public override void _unical_ntf_sc_offline_(IPacketInterface sender, FPacket packet)
	{
		sender.m_PlayerSessionProxy.Shutdown();
	}

	public override void _unical_sms_sc_heart_beat_(IPacketInterface sender, FPacket packet)
	{
		GamePacketSendBase.SendHeartbeatPacket_Ack(sender);
	}

	public override void _unical_ntf_sc_no_login_(IPacketInterface sender, FPacket packet)
	{
		// Unlike the offline notices, this handler does no shutdown itself and passes the packet
		// on unchanged.
		this.Handle_SNLoginServerSend(sender, packet);
	}

	public override void _unical_ntf_sc_offline_ntf_(IPacketInterface sender, FPacket packet)
	{
		sender.m_PlayerSessionProxy.Shutdown();
	}

	public override void _unical_ntf_sc_ack_to_close_(IPacketInterface sender, FPacket packet)
	{
		sender.m_PlayerSessionProxy.Shutdown();
	}
}
