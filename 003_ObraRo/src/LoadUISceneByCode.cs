using UnityEngine;
using System.Collections;

/// <summary>
/// Adds the "mainui" scene on top of the current scene after a fixed wait.
/// </summary>
public class LoadUISceneByCode : MonoBehaviour {

	public bool m_bNeedToLoadUIScene = true;
	
	// Use this for initialization
	IEnumerator Start () {
		
		yield return StartCoroutine ( LoadUIScene() );
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private IEnumerator LoadUIScene() {
		// The 5 second delay runs before the flag is read, so clearing it during the wait still
		// cancels the load.
		yield return new WaitForSeconds ( 5.0f );
		
	    if ( m_bNeedToLoadUIScene ) {
	    	Application.LoadLevelAdditive("mainui");
	    }
	}
}
