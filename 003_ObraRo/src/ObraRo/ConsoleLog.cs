/*
 * Implements ILog by printing each message to the console as the logger name, a level word and the
 * text, and hands out such loggers through ConsoleLogFactory. Every level reports itself as
 * enabled, so nothing is filtered. Each of the five levels has the same overloads: a plain
 * message, a message with an exception joined by a space, and format variants that run
 * string.Format first and then pass the result to Write.
 */
using System;

namespace ObraRo
{
	public class ConsoleLog : ILog
	{
		/// <summary>
		/// With name "Net", level ERROR and message "timeout", the output is "Net-ERROR: timeout".
		/// </summary>
		private const string LogFormat = "{0}-{1}: {2}";
		private const string LevelDebug = "DEBUG";
		private const string LevelError = "ERROR";
		private const string LevelFatal = "FATAL";
		private const string LevelInfo = "INFO";
		private const string LevelWarn = "WARN";

		/// <summary>
		/// Set once in the constructor and put at the front of every line.
		/// </summary>
		private string name;

		public ConsoleLog(string name)
		{
			this.name = name;
		}

		private void Write(string level, object message)
		{
			// string.Format turns a null message into empty text and calls ToString on anything
			// else.
			Console.WriteLine(string.Format(LogFormat, name, level, message));
		}

		/// <summary>
		/// All five flags return true, so guards such as if (log.IsDebugEnabled) always pass.
		/// </summary>
		public bool IsDebugEnabled { get { return true; } }
		public bool IsErrorEnabled { get { return true; } }
		public bool IsFatalEnabled { get { return true; } }
		public bool IsInfoEnabled { get { return true; } }
		public bool IsWarnEnabled { get { return true; } }

		public void Debug(object message) { Write(LevelDebug, message); }
		/// <summary>
		/// Concatenation uses the exception's ToString, which carries its type, message and stack
		/// trace; a null exception leaves only a trailing space.
		/// </summary>
		public void Debug(object message, Exception exception) { Write(LevelDebug, message + " " + exception); }
		/// <summary>
		/// A format string that asks for more arguments than given makes string.Format throw a
		/// FormatException before anything is written.
		/// </summary>
		public void DebugFormat(string format, object arg0) { Write(LevelDebug, string.Format(format, arg0)); }
		public void DebugFormat(string format, params object[] args) { Write(LevelDebug, string.Format(format, args)); }
		/// <summary>
		/// The provider sets culture-specific formatting, such as the decimal separator used for
		/// numbers.
		/// </summary>
		public void DebugFormat(IFormatProvider provider, string format, params object[] args) { Write(LevelDebug, string.Format(provider, format, args)); }
		public void DebugFormat(string format, object arg0, object arg1) { Write(LevelDebug, string.Format(format, arg0, arg1)); }
		public void DebugFormat(string format, object arg0, object arg1, object arg2) { Write(LevelDebug, string.Format(format, arg0, arg1, arg2)); }

		/// <summary>
		/// Error, Fatal, Info and Warn below repeat the Debug overloads, differing only in the
		/// level word.
		/// </summary>
		public void Error(object message) { Write(LevelError, message); }
		public void Error(object message, Exception exception) { Write(LevelError, message + " " + exception); }
		public void ErrorFormat(string format, object arg0) { Write(LevelError, string.Format(format, arg0)); }
		public void ErrorFormat(string format, params object[] args) { Write(LevelError, string.Format(format, args)); }
		public void ErrorFormat(IFormatProvider provider, string format, params object[] args) { Write(LevelError, string.Format(provider, format, args)); }
		public void ErrorFormat(string format, object arg0, object arg1) { Write(LevelError, string.Format(format, arg0, arg1)); }
		public void ErrorFormat(string format, object arg0, object arg1, object arg2) { Write(LevelError, string.Format(format, arg0, arg1, arg2)); }

		public void Fatal(object message) { Write(LevelFatal, message); }
		public void Fatal(object message, Exception exception) { Write(LevelFatal, message + " " + exception); }
		public void FatalFormat(string format, object arg0) { Write(LevelFatal, string.Format(format, arg0)); }
		public void FatalFormat(string format, params object[] args) { Write(LevelFatal, string.Format(format, args)); }
		public void FatalFormat(IFormatProvider provider, string format, params object[] args) { Write(LevelFatal, string.Format(provider, format, args)); }
		public void FatalFormat(string format, object arg0, object arg1) { Write(LevelFatal, string.Format(format, arg0, arg1)); }
		public void FatalFormat(string format, object arg0, object arg1, object arg2) { Write(LevelFatal, string.Format(format, arg0, arg1, arg2)); }

		public void Info(object message) { Write(LevelInfo, message); }
		public void Info(object message, Exception exception) { Write(LevelInfo, message + " " + exception); }
		public void InfoFormat(string format, object arg0) { Write(LevelInfo, string.Format(format, arg0)); }
		public void InfoFormat(string format, params object[] args) { Write(LevelInfo, string.Format(format, args)); }
		public void InfoFormat(IFormatProvider provider, string format, params object[] args) { Write(LevelInfo, string.Format(provider, format, args)); }
		public void InfoFormat(string format, object arg0, object arg1) { Write(LevelInfo, string.Format(format, arg0, arg1)); }
		public void InfoFormat(string format, object arg0, object arg1, object arg2) { Write(LevelInfo, string.Format(format, arg0, arg1, arg2)); }

		public void Warn(object message) { Write(LevelWarn, message); }
		public void Warn(object message, Exception exception) { Write(LevelWarn, message + " " + exception); }
		public void WarnFormat(string format, object arg0) { Write(LevelWarn, string.Format(format, arg0)); }
		public void WarnFormat(string format, params object[] args) { Write(LevelWarn, string.Format(format, args)); }
		public void WarnFormat(IFormatProvider provider, string format, params object[] args) { Write(LevelWarn, string.Format(provider, format, args)); }
		public void WarnFormat(string format, object arg0, object arg1) { Write(LevelWarn, string.Format(format, arg0, arg1)); }
		public void WarnFormat(string format, object arg0, object arg1, object arg2) { Write(LevelWarn, string.Format(format, arg0, arg1, arg2)); }
	}

	public class ConsoleLogFactory : ILogFactory
	{
		/// <summary>
		/// Each call builds a new logger, so loggers with the same name are separate objects
		/// writing to the same console.
		/// </summary>
		public ILog GetLogger(string name)
		{
			return new ConsoleLog(name);
		}
	}
}
