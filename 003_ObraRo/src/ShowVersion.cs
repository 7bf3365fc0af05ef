/*
 * At startup, puts the app version string into the UILabel on the same GameObject, if there is
 * one.
 */
using UnityEngine;

public class ShowVersion : MonoBehaviour {
	private string m_version = string.Empty;

	// Use this for initialization
	void Start () {
		m_version = PlatformManager.GetAppVersionString();


		UILabel ui = this.gameObject.GetComponent<UILabel>();
		if(ui)
		{
			ui.text = m_version;
		}
	}
}
