namespace ObraRo
{
	/// <summary>
	/// Anything with an identity key (Player, ClientPlayer).
	/// </summary>
	public interface IEntity
	{
		ulong Key { get; }
	}

	/// <summary>
	/// A player bound to a session proxy; the proxy calls OnClosedNet when the network closes.
	/// </summary>
	public interface IPlayer
	{
		PlayerSessionProxy m_SessionProxy { get; }
		void OnClosedNet();
	}
}
