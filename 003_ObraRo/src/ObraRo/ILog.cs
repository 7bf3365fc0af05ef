namespace ObraRo
{
	/// <summary>
	/// Logger used by the network layer (FPacket.mDebugger); ConsoleLog implements it.
	/// </summary>
	public interface ILog
	{
		void Error(object message);
		void ErrorFormat(string format, object arg0, object arg1);
	}

	public interface ILogFactory
	{
		ILog GetLogger(string name);
	}
}
