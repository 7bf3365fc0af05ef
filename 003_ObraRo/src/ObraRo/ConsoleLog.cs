using System;

namespace ObraRo
{
	public class ConsoleLog : ILog
	{
		private const string LogFormat = "{0}-{1}: {2}";
		private const string LevelDebug = "DEBUG";
		private const string LevelError = "ERROR";
		private const string LevelFatal = "FATAL";
		private const string LevelInfo = "INFO";
		private const string LevelWarn = "WARN";

		private string name;

		public ConsoleLog(string name)
		{
			this.name = name;
		}

		public bool IsDebugEnabled { get { return true; } }
		public bool IsErrorEnabled { get { return true; } }
		public bool IsFatalEnabled { get { return true; } }
		public bool IsInfoEnabled { get { return true; } }
		public bool IsWarnEnabled { get { return true; } }

		public void Debug(object message) { }
		public void Debug(object message, Exception exception) { }
		public void DebugFormat(string format, object arg0) { }
		public void DebugFormat(string format, params object[] args) { }
		public void DebugFormat(IFormatProvider provider, string format, params object[] args) { }
		public void DebugFormat(string format, object arg0, object arg1) { }
		public void DebugFormat(string format, object arg0, object arg1, object arg2) { }

		public void Error(object message) { }
		public void Error(object message, Exception exception) { }
		public void ErrorFormat(string format, object arg0) { }
		public void ErrorFormat(string format, params object[] args) { }
		public void ErrorFormat(IFormatProvider provider, string format, params object[] args) { }
		public void ErrorFormat(string format, object arg0, object arg1) { }
		public void ErrorFormat(string format, object arg0, object arg1, object arg2) { }

		public void Fatal(object message) { }
		public void Fatal(object message, Exception exception) { }
		public void FatalFormat(string format, object arg0) { }
		public void FatalFormat(string format, params object[] args) { }
		public void FatalFormat(IFormatProvider provider, string format, params object[] args) { }
		public void FatalFormat(string format, object arg0, object arg1) { }
		public void FatalFormat(string format, object arg0, object arg1, object arg2) { }

		public void Info(object message) { }
		public void Info(object message, Exception exception) { }
		public void InfoFormat(string format, object arg0) { }
		public void InfoFormat(string format, params object[] args) { }
		public void InfoFormat(IFormatProvider provider, string format, params object[] args) { }
		public void InfoFormat(string format, object arg0, object arg1) { }
		public void InfoFormat(string format, object arg0, object arg1, object arg2) { }

		public void Warn(object message) { }
		public void Warn(object message, Exception exception) { }
		public void WarnFormat(string format, object arg0) { }
		public void WarnFormat(string format, params object[] args) { }
		public void WarnFormat(IFormatProvider provider, string format, params object[] args) { }
		public void WarnFormat(string format, object arg0, object arg1) { }
		public void WarnFormat(string format, object arg0, object arg1, object arg2) { }
	}

	public class ConsoleLogFactory : ILogFactory
	{
		public ILog GetLogger(string name)
		{
			return new ConsoleLog(name);
		}
	}
}
