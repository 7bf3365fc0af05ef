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

		/// <summary>
		/// Other names callers use: Log and LOG for Debug, __n67586e98fad27da0b9968bc0 for Info
		/// (Player.cs used it for the same message).
		/// </summary>
		void Log(object message)
		{
			Debug(message);
		}

		void LOG(object message)
		{
			Debug(message);
		}

		/// <summary>
		/// Another name callers use for Info (Player.cs used it for the same message).
		/// </summary>
		void __n67586e98fad27da0b9968bc0(object message)
		{
			Info(message);
		}
	}

	public interface ILogFactory
	{
		ILog GetLogger(string name);
	}
}
