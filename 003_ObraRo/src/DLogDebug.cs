using UnityEngine;

/// <summary>
/// Trace log of the network receive path (GamePacketRecv); writes to the Unity log.
/// </summary>
public static class DLogDebug
{
	public static void normal(string format, params object[] args)
	{
		Debug.Log(args.Length == 0 ? format : string.Format(format, args));
	}
}
