namespace ObraRo
{
	/// <summary>
	/// State of a PlayerSessionProxy (its field edl): eee at start, efd, efb, edf, efa as it
	/// connects and reconnects; UnityTcpSession reads E_RECONNECTING and E_EXIT.
	/// </summary>
	public enum PlayerSessionProxyStateEnum
	{
		eee,
		efd,
		efb,
		edf,
		efa,
		E_RECONNECTING,
		E_EXIT,
	}
}
