namespace ObraRo
{
	/// <summary>
	/// A client connection as the network layer sees it; UnityTcpSession implements it (its
	/// "interface methods" region).
	/// </summary>
	public interface IPacketInterface
	{
		PlayerSessionProxy m_PlayerSessionProxy { get; set; }
		RequestResponseCache mRRC { get; set; }
		PacketStream _GetInStream();
		void _OnPlayerStateChanged(PlayerSessionProxyStateEnum e);
		void ErrorOrTimeout(PacketGroup p);
		void Sendint(FPacket r);
	}
}
