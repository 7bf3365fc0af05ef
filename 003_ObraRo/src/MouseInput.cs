using UnityEngine;

/// <summary>
/// Both callbacks are empty, so this component does nothing per frame.
/// </summary>
public class MouseInput : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
