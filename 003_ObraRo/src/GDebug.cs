using UnityEngine;

/// <summary>
/// Debug log of the packet handlers; writes to the Unity log.
/// </summary>
public static class GDebug
{
	public static void Log(object message)
	{
		Debug.Log(message);
	}
}
