namespace ObraRo
{
	/// <summary>
	/// Logger used by the network layer (FPacket.eav); ConsoleLog implements it.
	/// </summary>
	public interface ILog
	{
		void Debug(object message);
		void Info(object message);
		void Error(object message);
		void ErrorFormat(string format, object arg0, object arg1);

		/// <summary>
		/// The request trace GamePacketSend writes before each send; logged at info level.
		/// </summary>
		void dww(object message)
		{
			Info(message);
		}
	}

	public interface ILogFactory
	{
		ILog GetLogger(string name);
	}
}
