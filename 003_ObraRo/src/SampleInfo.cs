/*
 * Draws an on-screen text panel about iTween with a button that opens its website.
 */
using UnityEngine;

public class SampleInfo : MonoBehaviour {

	void OnGUI ()
	{
		GUILayout.Label("iTween can spin, shake, punch, move, handle audio, fade color and transparency \nand much more with each task needing only one line of code.");
		GUILayout.BeginHorizontal();
		GUILayout.Label("iTween works with C#, JavaScript and Boo. For full documentation and examples visit:");
		// Button returns true only on the click, so the URL opens once per press.
		if(GUILayout.Button("http://itween.pixelplacement.com")){Application.OpenURL("http://itween.pixelplacement.com");}
		GUILayout.EndHorizontal();
	}
}
