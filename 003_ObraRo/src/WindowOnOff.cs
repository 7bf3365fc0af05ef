using UnityEngine;

/// <summary>
/// Put on a window body: OpenWindow shows it and CloseWindow hides it.
/// </summary>
public class WindowOnOff : MonoBehaviour
{
	public void OpenWindow()
	{
		NGUITools.SetActive(gameObject, true);
	}

	public void CloseWindow()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
