using UnityEngine;

/// <summary>
/// Session log of the TCP client (UnityTcpSession): e writes an error, warn a warning.
/// </summary>
public static class Log
{
	public static void e(string message)
	{
		Debug.LogError(message);
	}

	public static void warn(string format, params object[] args)
	{
		Debug.LogWarning(args.Length == 0 ? format : string.Format(format, args));
	}
}
