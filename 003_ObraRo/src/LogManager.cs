using UnityEngine;

/// <summary>
/// Debug log of the UI; writes to the Unity log.
/// </summary>
public static class LogManager
{
	public static void Log(object message)
	{
		Debug.Log(message);
	}
}
