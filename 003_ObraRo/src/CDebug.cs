using UnityEngine;

/// <summary>
/// Debug log of the UI; writes to the Unity log.
/// </summary>
public static class CDebug
{
	public static void DebugLog(object message)
	{
		Debug.Log(message);
	}
}
