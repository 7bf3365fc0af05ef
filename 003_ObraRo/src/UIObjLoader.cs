using UnityEngine;

/// <summary>
/// Loads a UI prefab from the window prefab folder (the one MyUIManager builds its windows from)
/// under a parent, then sends the new object to the receiver's szOkFunc; when the prefab is
/// missing it sends szFailFunc instead, if one is given.
/// </summary>
public class UIObjLoader : MonoBehaviour
{
	public bool LoadUIObj(string szPrefabName, GameObject parent, GameObject eventReceiver, string szOkFunc, string szFailFunc = "")
	{
		GameObject prefabObj = Resources.Load("UI/uiprefabwindow/" + szPrefabName) as GameObject;
		if (prefabObj == null)
		{
			if (eventReceiver != null && !string.IsNullOrEmpty(szFailFunc))
				eventReceiver.SendMessage(szFailFunc, SendMessageOptions.DontRequireReceiver);
			return false;
		}

		GameObject obj = Instantiate(prefabObj) as GameObject;
		if (parent != null)
			obj.transform.parent = parent.transform;
		obj.transform.localPosition = prefabObj.transform.localPosition;
		obj.transform.localRotation = prefabObj.transform.localRotation;
		obj.transform.localScale = prefabObj.transform.localScale;

		if (eventReceiver != null && !string.IsNullOrEmpty(szOkFunc))
			eventReceiver.SendMessage(szOkFunc, obj, SendMessageOptions.DontRequireReceiver);
		return true;
	}
}
